/*
 * Creates one MonosumComponentControlViewModel for each entry in the model's MonoSums, in order.
 * Each entry's zero-based position is passed along so its labels number from 1.
 */
using System.Collections.Generic;
using System.Linq;
using EventEditor.Core.Models.FaParameters.Audios;

namespace EventEditor.UserControls.Audios
{
    public class MonosumControlViewModel
    {
        public List<MonosumComponentControlViewModel> Monosums { get; }

        public MonosumControlViewModel(MonoSum model)
        {
            Monosums = model.MonoSums.Select((val, index) => new MonosumComponentControlViewModel(val, index)).ToList();
        }

    }

    /// <summary>
    /// Uses the mono sum settings under CoreModel.Get.Param.
    /// </summary>
    public class MonosumControlViewModelDesignTime : MonosumControlViewModel
    {
        public MonosumControlViewModelDesignTime() 
            : base(Core.Models.CoreModel.Get.Param.Audio.MonoSum)
        {
        }
    }
}

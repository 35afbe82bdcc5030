using FenveLia.FA9600.Enums.Audio;
using EventEditor.Core.Models;
using EventEditor.Core.Models.FaParameters.Audios;

namespace EventEditor.UserControls.Audios
{
    /// <summary>
    /// Design-time instance bound to the Emb1 multiplex of the shared core model.
    /// </summary>
    public class AudioMuxControlViewModelDesignTime : AudioMuxControlViewModel
    {
        public AudioMuxControlViewModelDesignTime() : base(CoreModel.Get.Param.Audio.Multiplexes, AudioType.Emb1)
        {

        }
    }
}

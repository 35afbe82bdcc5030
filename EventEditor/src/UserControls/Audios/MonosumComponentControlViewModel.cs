/*
 * Builds the view model for one mono sum: left and right SingleChannel menus that share one array
 * of channel choices and are labelled with the one-based mono sum number.
 */
using System.Linq;
using EventEditor.Core.Models.FaParameters.Audios;
using EventEditor.Core.Utility;
using EventEditor.UserControls.ParamControls;
using FenveLia.FA9600.Enums.Audio;

namespace EventEditor.UserControls.Audios
{
    public class MonosumComponentControlViewModel
    {
        public EnumToMenuViewModel<SingleChannel> Left { get; }
        public EnumToMenuViewModel<SingleChannel> Right { get; }

        /// <summary>
        /// index is zero-based, so index 0 produces the labels "Mono Sum 1 L" and "Mono Sum 1 R".
        /// </summary>
        public MonosumComponentControlViewModel(MonoSumComponent model, int index)
        {
            var title = $"Mono Sum {index + 1}";

            // Mono sum inputs are limited to channels whose enum value is below 64; downmix
            // allows values below 80.
            var itemSource = EnumUtility
                .GetCollection<SingleChannel>()
                .Where(val => (int) val < 64)
                .ToArray();
            Left = new EnumToMenuViewModel<SingleChannel>(model.Left, title + " L", itemSource);
            Right = new EnumToMenuViewModel<SingleChannel>(model.Right, title + " R", itemSource);
        }
    }

    /// <summary>
    /// Wraps the first mono sum under CoreModel.Get.Param, with index 0.
    /// </summary>
    public class MonosumComponentControlViewModelDesignTime : MonosumComponentControlViewModel
    {
        public   MonosumComponentControlViewModelDesignTime()
            : base(Core.Models.CoreModel.Get.Param.Audio.MonoSum.MonoSums[0], 0)
        {
        }
    }
}

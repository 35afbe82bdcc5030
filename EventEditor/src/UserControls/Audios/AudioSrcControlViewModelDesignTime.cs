/*
 * Gives the designer a view model over the shared core model's audio sampling-rate settings.
 */
using FenveLia.FA9600.Enums.Audio;
using EventEditor.Core.Models;

namespace EventEditor.UserControls.Audios
{
    public class AudioSrcControlViewModelDesignTime : AudioSrcControlViewModel
    {
        public AudioSrcControlViewModelDesignTime() : base(CoreModel.Get.Param.Audio.Src)
        {

        }
    }
}

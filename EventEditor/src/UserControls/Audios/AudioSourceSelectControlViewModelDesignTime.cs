/*
 * Gives the designer a source select view model built from the shared core model's audio source
 * selection, with a visibility selector made over the same parameter set.
 */
using FenveLia.FA9600.Enums.Audio;
using EventEditor.Core.Models;
using EventEditor.Core.Models.Parameters;
using EventEditor.UserControls.ParamControls;
using EventEditor.ViewModels;

namespace EventEditor.UserControls.Audios
{
    public class AudioSourceSelectControlViewModelDesignTime : AudioSourceSelectControlViewModel
    {
        public AudioSourceSelectControlViewModelDesignTime() : base(CoreModel.Get.Param.Audio.SourceSelect,
            new VisibilitySelector(CoreModel.Get.Param))
        {

        }
    }
}

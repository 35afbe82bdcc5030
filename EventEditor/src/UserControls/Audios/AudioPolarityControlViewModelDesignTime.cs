using FenveLia.FA9600.Enums.Audio;
using EventEditor.Core.Models;
using EventEditor.Core.Models.FaParameters.Audios;

namespace EventEditor.UserControls.Audios
{
    /// <summary>
    /// Design-time instance showing the Emb1 polarity of the shared core model.
    /// </summary>
    public class AudioPolarityControlViewModelDesignTime : AudioPolarityControlViewModel
    {
        public AudioPolarityControlViewModelDesignTime() : base(CoreModel.Get.Param.Audio.Polarities,
            AudioType.Emb1)
        {

        }
    }
}

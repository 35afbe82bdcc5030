using EventEditor.Core.Models;
using EventEditor.Core.Models.FaParameters.Audios;
using EventEditor.UserControls.ParamControls;

namespace EventEditor.UserControls.Audios
{
    /// <summary>
    /// Design-time view model that shows the Emb1 multiplex's first component, read from the shared
    /// core model.
    /// </summary>
    public class AudioMuxComponentControlViewModelDesignTime : AudioMuxComponentControlViewModel
    {
        public AudioMuxComponentControlViewModelDesignTime() :
            base(CoreModel.Get.Param.Audio.Multiplexes[AudioType.Emb1].Components, 0)
        {

        }
    }
}

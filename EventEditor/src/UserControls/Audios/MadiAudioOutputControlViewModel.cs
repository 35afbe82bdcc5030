/*
 * Builds the MADI output panel: a fixed header plus output mode and output select menus bound to
 * the given MadiAudio model. The design-time subclass reads Madi from the shared
 * CoreModel.Get.Param.Audio.
 */
using EventEditor.Core.Models;
using EventEditor.UserControls.ParamControls;
using FenveLia.FA9600.Enums.Audio;
using Reactive.Bindings;

namespace EventEditor.UserControls.Audios
{
    public class MadiAudioOutputControlViewModelDesignTime : MadiAudioOutputControlViewModel
    {
        public MadiAudioOutputControlViewModelDesignTime() : base(CoreModel.Get.Param.Audio.Madi)
        { }
    }
    public class MadiAudioOutputControlViewModel
    {
        public MadiAudioOutputControlViewModel(Core.Models.FaParameters.Audios.MadiAudio param)
        {
            // The header is fixed text; unlike the analog output panel, it does not depend on an
            // audio type.
            this.Header = new ReactivePropertySlim<string>("OPTION B(MADI) OUT");
            this.OutputMode = new EnumToMenuViewModel<MadiOutputMode>(param.OutputMode,
                $"Output Mode");
            this.OutputSelect = new EnumToMenuViewModel<MadiOutputSelect>(param.OutputSelect,
                $"Output Select Ch.33-64");
        }

        public IReadOnlyReactiveProperty<string> Header { get; }
        public EnumToMenuViewModel<MadiOutputMode> OutputMode { get; }
        public EnumToMenuViewModel<MadiOutputSelect> OutputSelect { get; }
    }
}

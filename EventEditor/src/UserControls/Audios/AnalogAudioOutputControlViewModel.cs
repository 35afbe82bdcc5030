/*
 * Builds the analog audio output panel's view model from one entry of an analog audio dictionary
 * keyed by audio type: a header string, one level menu per output channel and one load impedance
 * menu. The design-time subclass supplies the AnalogB entry of the shared
 * CoreModel.Get.Param.Audio.
 */
using System.Collections.Generic;
using System.Linq;
using EventEditor.Core.Models;
using EventEditor.UserControls.ParamControls;
using FenveLia.FA9600.Enums;
using FenveLia.FA9600.Enums.Audio;
using Reactive.Bindings;

namespace EventEditor.UserControls.Audios
{
    public class AnalogAudioOutputControlViewModelDesignTime : AnalogAudioOutputControlViewModel
    {
        public AnalogAudioOutputControlViewModelDesignTime() : base(CoreModel.Get.Param.Audio.AnalogAudios, Core.Models.FaParameters.Audios.AudioType.AnalogB)
        {
        }
    }

    public class AnalogAudioOutputControlViewModel
    {
        public AnalogAudioOutputControlViewModel(IReadOnlyDictionary<Core.Models.FaParameters.Audios.AudioType, Core.Models.FaParameters.Audios.AnalogAudio> param, Core.Models.FaParameters.Audios.AudioType type)
        {
            // Any type other than AnalogB gets the option C header, so passing a non-analog
            // type still yields "OPTION C".
            this.Header = new ReactivePropertySlim<string>((type == Core.Models.FaParameters.Audios.AudioType.AnalogB)
                ? "OPTION B(ANA) OUT" :"OPTION C(ANA) OUT");

            // The type must be a key of param, otherwise the indexer throws KeyNotFoundException.
            var model = param[type];
            // Builds one menu per element of OutputLevels, in order. The Select index is
            // zero-based, so the third element is labelled "Ch 3". An empty OutputLevels gives an
            // empty list.
            this.Levels = model.OutputLevels
                .Select((val, index) => new EnumToMenuViewModel<AnalogAudioLevel>(val,
                    $"Ch {index + 1}"))
                .ToList();
            this.LoadImpedance = new EnumToMenuViewModel<AnalogAudioTerminal>(model.LoadImpedance,
                $"Load Impedance Matching");
        }

        public IReadOnlyReactiveProperty<string> Header { get; }
        public List<EnumToMenuViewModel<AnalogAudioLevel>> Levels { get; }
        public EnumToMenuViewModel<AnalogAudioTerminal> LoadImpedance { get; }
    }
}

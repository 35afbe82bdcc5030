/*
 * Builds the view model for one analog audio input option from the AnalogAudio entry stored under
 * the given AudioType. It provides a header, one level picker per channel, polarity, gain and an
 * impedance picker. Each child view model wraps that entry's own parameter objects.
 */
using EventEditor.Core.Models;
using EventEditor.Core.Models.FaParameters.Audios;
using Reactive.Bindings;
using System.Collections.Generic;
using System.Linq;

namespace EventEditor.UserControls.Audios
{
    public class AnalogAudioInputControlViewModel
    {
        public AnalogAudioInputControlViewModel(Dictionary<AudioType, AnalogAudio> param, AudioType type)
        {
            // Any type other than AnalogB gets the option C header.
            Header = new ReactivePropertySlim<string>(type == AudioType.AnalogB ? "OPTION B(ANA) IN" : "OPTION C(ANA) IN");
            // The indexer throws KeyNotFoundException when the dictionary has no entry for type,
            // so callers must pass a type present in AnalogAudios.
            var data = param[type];
            // Channel labels start at one, so the first input level is shown as "Ch 1".
            Levels = data.InputLevels.Select((val, index) => new ParamControls.EnumToMenuViewModel<FenveLia.FA9600.Enums.Audio.AnalogAudioLevel>(val, $"Ch {index + 1}")).ToList();
            Polarity = new AudioPolarityControlViewModel(data.Polarities, type);
            Gain = new AudioGainControlViewModel(data.InGains, type);
            Impedance = new ParamControls.EnumToMenuViewModel<FenveLia.FA9600.Enums.Audio.AnalogAudioTerminal>(param[type].Impedance, "Impedance");
        }
        public IReadOnlyReactiveProperty<string> Header { get; }
        public List<ParamControls.EnumToMenuViewModel<FenveLia.FA9600.Enums.Audio.AnalogAudioLevel>> Levels { get; }
        public AudioPolarityControlViewModel Polarity { get; }
        public AudioGainControlViewModel Gain { get; }
        public ParamControls.EnumToMenuViewModel<FenveLia.FA9600.Enums.Audio.AnalogAudioTerminal> Impedance { get; }
    }
    public class AnalogAudioInputControlViewModelDesignTime : AnalogAudioInputControlViewModel
    {
        public AnalogAudioInputControlViewModelDesignTime() : base(CoreModel.Get.Param.Audio.AnalogAudios, AudioType.AnalogB)
        {

        }
    }
}

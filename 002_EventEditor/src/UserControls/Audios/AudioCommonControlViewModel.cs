using System.Collections.Generic;
using System.Windows;
using EventEditor.Core;
using EventEditor.Core.Models;
using EventEditor.Core.Models.FaParameters.Audios;
using EventEditor.UserControls.Combines;
using EventEditor.UserControls.ParamControls;
using EventEditor.ViewModels;
using EventEditor.Views;
using FenveLia.FA9600.Enums;
using Prism.Common;
using Reactive.Bindings;
using CombineModel = EventEditor.Core.Models.FaParameters.Audios.Audio;
using CombineModelVer = EventEditor.Core.Models.FaParameters.ExSettingVersion;

namespace EventEditor.UserControls.Audios
{
    public class AudioCommonControlViewModelDesignTime : AudioCommonControlViewModel
    {
        public AudioCommonControlViewModelDesignTime() :
            base(CoreModel.Get.Param.Audio,
                new VisibilitySelector(CoreModel.Get.Param))
        { }
    }

    public class AudioCommonControlViewModel
    {
        public AudioCommonControlViewModel(AudioParams param, VisibilitySelector selector)
        {
            // Order here is the display order; index 0 is Embedded 1 and index 1 is Embedded 2.
            this.Demuxes = new List<AudioDemuxControlViewModel>
            {
                new AudioDemuxControlViewModel(param.Demuxes, DemuxType.Embedded1),
                new AudioDemuxControlViewModel(param.Demuxes, DemuxType.Embedded2),
            };

            // Both mux views read the same Multiplexes dictionary, keyed by type, so each type
            // must be present there.
            this.Muxes = new List<AudioMuxControlViewModel>
            {
                new AudioMuxControlViewModel(param.Multiplexes, AudioType.Multiplex),
                new AudioMuxControlViewModel(param.Multiplexes, AudioType.ChannelMemory),
            };

            // AES and AES UBL share one view model type and take the whole parameter set,
            // selecting their part by type.
            this.AesIn = new AesControlViewModel(param, AudioType.AES);
            this.AesUblIn = new AesControlViewModel(param, AudioType.AESUBL);

            // Only option B analog is listed, although the analog dictionary is keyed by type and
            // the analog output header also names option C.
            this.AnalogInputs = new List<AnalogAudioInputControlViewModel>
            {
                new AnalogAudioInputControlViewModel(param.AnalogAudios, AudioType.AnalogAudioB),
            };

            this.AnalogOutputs = new List<AnalogAudioOutputControlViewModel>
            {
                new AnalogAudioOutputControlViewModel(param.AnalogAudios, AudioType.AnalogAudioB),
            };

            this.MadiOutput = new MadiAudioOutputControlViewModel(param.Madi);

            this.Polarities = new List<AudioPolarityControlViewModel>
            {
                new AudioPolarityControlViewModel(param.Polarities, AudioType.Multiplex),
                new AudioPolarityControlViewModel(param.Polarities, AudioType.ChannelMemory),
            };

            this.SourceSelect = new AudioSourceSelectControlViewModel(param.SourceSelect, selector);
            this.Src = new AudioSrcControlViewModel(param.Src);
            this.Monosum = new MonosumControlViewModel(param.MonoSum);

            this.Downmixes = new List<DownmixControlViewModel>
            {
                new DownmixControlViewModel(param.DownMixs, DownMixType.Primary, selector),
                new DownmixControlViewModel(param.DownMixs, DownMixType.Secondary, selector),
            };
            
            // Multiplex, channel memory and AES remaps come from the shared Mappings dictionary;
            // the rest come from each interface's own model. List order sets display order and
            // matches the gain list below.
            this.Remaps = new List<RemapControlViewModel>
            {
                new RemapControlViewModel(param.Mappings, AudioType.Multiplex),
                new RemapControlViewModel(param.Mappings, AudioType.ChannelMemory),
                new RemapControlViewModel(param.Mappings, AudioType.AES),
                new RemapControlViewModel(param.AesUbl.Mappings, AudioType.AESUBL),
                new RemapControlViewModel(param.AnalogAudios[AudioType.AnalogAudioB].Mappings,
                    AudioType.AnalogAudioB),
                new RemapControlViewModel(param.Madi.Mappings, AudioType.MADI),
                new RemapControlViewModel(param.Dante.Mappings, AudioType.Dante),
            };

            this.Hdmi = new HdmiOutControlViewModel(param.Hdmi);

            // Same source split and order as the remap list: shared Gains for the first three
            // types, per-interface gains for the rest.
            this.Gains = new List<AudioGainControlViewModel>
            {
                new AudioGainControlViewModel(param.Gains, AudioType.Multiplex),
                new AudioGainControlViewModel(param.Gains, AudioType.ChannelMemory),
                new AudioGainControlViewModel(param.Gains, AudioType.AES),
                new AudioGainControlViewModel(param.AesUbl.Gains, AudioType.AESUBL),
                new AudioGainControlViewModel(param.AnalogAudios[AudioType.AnalogAudioB].OutGains,
                    AudioType.AnalogAudioB),
                new AudioGainControlViewModel(param.Madi.Gains, AudioType.MADI),
                new AudioGainControlViewModel(param.Dante.Gains, AudioType.Dante),
            };

            this.InputDelaies = new List<InputDelayControlViewModel>
            {
                new InputDelayControlViewModel(param.Delays, DelayType.Main),
                new InputDelayControlViewModel(param.Delays, DelayType.Reference),
            };

            // Output delay, source select, downmixes and mute test take the selector, so their
            // visibility can follow the setting version.
            this.OutputDelay = new OutputDelayControlViewModel(param.OutputDelay,
                selector);
            this.System = new AudioSystemControlViewModel(param.AudioSystem);
            this.MuteTest = new MuteTestControlViewModel(param.AudioTest, selector);
            // These visibilities are the selector's own properties, not copies, so version changes
            // reach the view without extra wiring.
            this.HiddenCubeLutMode = selector.HiddenCubeLutMode;
            this.ShowGreaterThanVer3 = selector.ShowGreaterThanVer3;
            this.ShowGreaterThanVer3Rev3 = selector.ShowGreaterThanVer3Rev3;
            this.ShowGreaterThanVer3Rev6 = selector.ShowGreaterThanVer3Rev6;
            this.ShowGreaterThanVer5 = selector.ShowGreaterThanVer5;
        }
        
        public List<AudioDemuxControlViewModel> Demuxes { get; }

        public List<AudioMuxControlViewModel> Muxes { get; }

        public AesControlViewModel AesIn { get; }

        public AesControlViewModel AesUblIn { get; }

        public List<AnalogAudioInputControlViewModel> AnalogInputs { get; }
        public List<AnalogAudioOutputControlViewModel> AnalogOutputs { get; }

        public MadiAudioOutputControlViewModel MadiOutput { get; }

        public List<AudioPolarityControlViewModel> Polarities { get; }

        public AudioSourceSelectControlViewModel SourceSelect { get; }

        public AudioSrcControlViewModel Src { get; }
        public MonosumControlViewModel Monosum { get; }

        public List<DownmixControlViewModel> Downmixes { get; }

        public List<RemapControlViewModel> Remaps { get; }

        public HdmiOutControlViewModel Hdmi { get; }

        public List<AudioGainControlViewModel> Gains { get; }

        public List<InputDelayControlViewModel> InputDelaies { get; }
        public OutputDelayControlViewModel OutputDelay{ get; }
        public AudioSystemControlViewModel System { get; }
        public MuteTestControlViewModel MuteTest { get; }
        public IReadOnlyReactiveProperty<Visibility> HiddenCubeLutMode {get;}
        public IReadOnlyReactiveProperty<Visibility> ShowGreaterThanVer3 { get; }
        public IReadOnlyReactiveProperty<Visibility> ShowGreaterThanVer3Rev3 { get; }
        public IReadOnlyReactiveProperty<Visibility> ShowGreaterThanVer3Rev6 { get; }
        public IReadOnlyReactiveProperty<Visibility> ShowGreaterThanVer5 { get; }
    }
}

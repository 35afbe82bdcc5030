/*
 * Assembles the view model for the whole audio settings page from an AudioParams object and a
 * VisibilitySelector. The constructor builds every child view model at once. Each child is given
 * the slice of AudioParams it edits and, for list entries, the type key that picks its entry. The
 * properties have no setters, so the set of children is fixed at construction. The selector is
 * handed to the children that depend on it, and its visibility properties are re-exposed so the
 * page can bind to them directly.
 */
using System.Collections.Generic;
using System.Windows;
using EventEditor.Core;
using EventEditor.Core.Models;
using EventEditor.Core.Models.FaParameters.Audios;
using EventEditor.UserControls.ParamControls;
using EventEditor.ViewModels;
using FenveLia.FA9600.Enums;
using Reactive.Bindings;

namespace EventEditor.UserControls.Audios
{
    /// <summary>
    /// The design-time subclass builds from the shared CoreModel.Get.Param.Audio, with a new
    /// VisibilitySelector made over the same CoreModel.Get.Param.
    /// </summary>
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
            // Each demux entry reads its own key of param.Demuxes, so Dmx1 and Dmx2 must both be
            // present or building that child fails.
            this.Demuxes = new List<AudioDemuxControlViewModel>
            {
                new AudioDemuxControlViewModel(param.Demuxes, DemuxType.Dmx1),
                new AudioDemuxControlViewModel(param.Demuxes, DemuxType.Dmx2),
            };

            this.Muxes = new List<AudioMuxControlViewModel>
            {
                new AudioMuxControlViewModel(param.Multiplexes, AudioType.Emb1),
                new AudioMuxControlViewModel(param.Multiplexes, AudioType.Emb2),
            };

            // Both AES controls receive the whole AudioParams rather than a sub-dictionary and
            // differ only by the AudioType key, Aes or Ubl.
            this.AesIn = new AesControlViewModel(param, AudioType.Aes);
            this.AesUblIn = new AesControlViewModel(param, AudioType.Ubl);

            // Only AnalogB gets analog panels, so the input and output lists each hold a single
            // entry.
            this.AnalogInputs = new List<AnalogAudioInputControlViewModel>
            {
                new AnalogAudioInputControlViewModel(param.AnalogAudios, AudioType.AnalogB),
            };

            this.AnalogOutputs = new List<AnalogAudioOutputControlViewModel>
            {
                new AnalogAudioOutputControlViewModel(param.AnalogAudios, AudioType.AnalogB),
            };

            this.MadiOutput = new MadiAudioOutputControlViewModel(param.Madi);

            // Polarity panels exist only for the two embedded types, Emb1 and Emb2, both read from
            // param.Polarities.
            this.Polarities = new List<AudioPolarityControlViewModel>
            {
                new AudioPolarityControlViewModel(param.Polarities, AudioType.Emb1),
                new AudioPolarityControlViewModel(param.Polarities, AudioType.Emb2),
            };

            this.SourceSelect = new AudioSourceSelectControlViewModel(param.SourceSelect, selector);
            this.Src = new AudioSrcControlViewModel(param.Src);
            this.Monosum = new MonosumControlViewModel(param.MonoSum);

            // Both downmix panels share the same selector instance and differ only by the
            // DownMixType key into param.DownMixs.
            this.Downmixes = new List<DownmixControlViewModel>
            {
                new DownmixControlViewModel(param.DownMixs, DownMixType.DownMix1, selector),
                new DownmixControlViewModel(param.DownMixs, DownMixType.DownMix2, selector),
            };
            
            // Emb1, Emb2 and AES remaps come from the shared Mappings dictionary;
            // the rest come from each interface's own model. List order sets display order and
            // matches the gain list below.
            this.Remaps = new List<RemapControlViewModel>
            {
                new RemapControlViewModel(param.Mappings, AudioType.Emb1),
                new RemapControlViewModel(param.Mappings, AudioType.Emb2),
                new RemapControlViewModel(param.Mappings, AudioType.Aes),
                new RemapControlViewModel(param.AesUbl.Mappings, AudioType.Ubl),
                new RemapControlViewModel(param.AnalogAudios[AudioType.AnalogB].Mappings,
                    AudioType.AnalogB),
                new RemapControlViewModel(param.Madi.Mappings, AudioType.Madi),
                new RemapControlViewModel(param.Dante.Mappings, AudioType.Dante),
            };

            this.Hdmi = new HdmiOutControlViewModel(param.Hdmi);

            // Emb1, Emb2 and AES index the shared Gains dictionary, and the other four use each
            // interface's own gain model. AnalogB takes OutGains from the AnalogB entry, so
            // param.AnalogAudios must contain AnalogB or construction throws here and in the remap
            // list.
            this.Gains = new List<AudioGainControlViewModel>
            {
                new AudioGainControlViewModel(param.Gains, AudioType.Emb1),
                new AudioGainControlViewModel(param.Gains, AudioType.Emb2),
                new AudioGainControlViewModel(param.Gains, AudioType.Aes),
                new AudioGainControlViewModel(param.AesUbl.Gains, AudioType.Ubl),
                new AudioGainControlViewModel(param.AnalogAudios[AudioType.AnalogB].OutGains,
                    AudioType.AnalogB),
                new AudioGainControlViewModel(param.Madi.Gains, AudioType.Madi),
                new AudioGainControlViewModel(param.Dante.Gains, AudioType.Dante),
            };

            // Input delays cover two groups, Group1 and Group2, both keyed into param.Delays.
            this.InputDelaies = new List<InputDelayControlViewModel>
            {
                new InputDelayControlViewModel(param.Delays, DelayType.Group1),
                new InputDelayControlViewModel(param.Delays, DelayType.Group2),
            };

            // Output delay, source select, downmixes and mute test take the selector, so their
            // visibility or choices can follow the command version.
            this.OutputDelay = new OutputDelayControlViewModel(param.OutputDelay,
                selector);
            this.System = new AudioSystemControlViewModel(param.AudioSystem);
            this.MuteTest = new MuteTestControlViewModel(param.AudioTest, selector);
            // These five properties are the selector's own objects, not new ones, so any change
            // the selector makes to their values is seen through this view model too.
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

        /// <summary>
        /// Entries of Remaps and Gains line up by position. For example, index 4 is AnalogB in both
        /// and index 6 is Dante.
        /// </summary>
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

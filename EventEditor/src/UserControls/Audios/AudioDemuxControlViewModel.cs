/*
 * Builds the menus for one audio demux: a fixed "Demux" name plus group alignment and audio clock
 * menus bound to the Demux entry chosen by type. The design-time subclass uses Dmx1 from the
 * shared CoreModel.Get.Param.Audio.Demuxes.
 */
using System.Collections.Generic;
using EventEditor.Core;
using EventEditor.Core.Models;
using EventEditor.Core.Models.FaParameters.Audios;
using EventEditor.UserControls.ParamControls;
using EventEditor.Utility;
using FenveLia.FA9600.Enums.Audio;
using Reactive.Bindings;

namespace EventEditor.UserControls.Audios
{
    public class AudioDemuxControlViewModelDesignTime : AudioDemuxControlViewModel
    {
        public AudioDemuxControlViewModelDesignTime() :
            base(CoreModel.Get.Param.Audio.Demuxes,
                DemuxType.Dmx1)
        { }
    }

    public class AudioDemuxControlViewModel
    {
        public AudioDemuxControlViewModel(IReadOnlyDictionary<DemuxType, Demux> parameters, DemuxType type)
        {
            // The name is the same for every type, so the Dmx1 and Dmx2 panels show one identical
            // label.
            this.Name = new ReactivePropertySlim<string>("Demux");

            // The type must be a key of parameters, otherwise the indexer throws
            // KeyNotFoundException before any menu is built.
            var param = parameters[type];
            
            this.Alignment = new EnumToMenuViewModel<DisableEnable>(param.Alignment,
                $"Group Alignment");

            this.Clock = new EnumToMenuViewModel<HdSdiDemuxAudioClock>(param.AudioClock,
                $"Audio Clock");
        }

        /// <summary>
        /// Maps Dmx1 to "Embedded 1" and every other type to "Embedded 2"; the constructor
        /// does not call it.
        /// </summary>
        private static string CreateName(DemuxType type) =>
            (type == DemuxType.Dmx1) ? "Embedded 1" : "Embedded 2";


        public IReadOnlyReactiveProperty<string> Name { get; }

        public EnumToMenuViewModel<DisableEnable> Alignment { get; }

        public EnumToMenuViewModel<HdSdiDemuxAudioClock> Clock { get; }
    }
}

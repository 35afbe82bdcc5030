/*
 * Builds the menu view models for one time code generator, LTC or VITC/DVITC, chosen by type from
 * a dictionary of time code settings. Each setting of the selected TimeCode is wrapped in an enum
 * or decimal menu with a fixed label, and the header names which generator it is.
 */
using System.Collections.Generic;
using EventEditor.Core.Models;
using EventEditor.Core.Models.FaParameters.Videos.Ancillaries;
using EventEditor.UserControls.ParamControls;
using FenveLia.FA9600.Enums.Ancillary;
using Reactive.Bindings;
namespace EventEditor.UserControls.Videos
{
    public class TimeCodeGenControlViewModel
    {
        public TimeCodeGenControlViewModel(Dictionary<TimeCodeType, TimeCode> models, TimeCodeType type)
        {
            // For example, TimeCodeType.Ltc yields the header "Generator (LTC)".
            Header = new ReactivePropertySlim<string>("Generator (" + CreateHeader(type) + ")");
            // models must contain type, or this lookup throws KeyNotFoundException before any menu
            // is built.
            var timeCode = models[type];
            SourceSelect = new EnumToMenuViewModel<TimeCodeSource>(timeCode.Source, "Source Select");
            Loss = new EnumToMenuViewModel<TimeCodeSourceLossMode>(timeCode.LossMode, "Loss Mode");
            Run = new EnumToMenuViewModel<TimeCodeToggleSwitch>(timeCode.Run, "Start / Stop");
            Adjust = new DecimalToMenuViewModel(timeCode.FrameAdjust, "Frame Adjust");
            Hour = new DecimalToMenuViewModel(timeCode.PresetHH, "HH");
            Min = new DecimalToMenuViewModel(timeCode.PresetMM, "MM");
            Sec = new DecimalToMenuViewModel(timeCode.PresetSS, "SS");
            Frame = new DecimalToMenuViewModel(timeCode.PresetFF, "FF");
            DropFrame = new EnumToMenuViewModel<TimeCodeFrameType>(timeCode.DropFrame, "Drop Frame");
        }

        /// <summary>
        /// Only Ltc is tested; every other TimeCodeType value gets the VITC/DVITC label.
        /// </summary>
        private static string CreateHeader(TimeCodeType type) => type == TimeCodeType.Ltc ? "LTC" : "VITC/DVITC";
        public IReadOnlyReactiveProperty<string> Header { get; }
        public EnumToMenuViewModel<TimeCodeSource> SourceSelect { get; }
        public EnumToMenuViewModel<TimeCodeSourceLossMode> Loss { get; }
        public EnumToMenuViewModel<TimeCodeToggleSwitch> Run { get; }
        public DecimalToMenuViewModel Adjust { get; }
        public DecimalToMenuViewModel Hour { get; }
        public DecimalToMenuViewModel Min { get; }
        public DecimalToMenuViewModel Sec { get; }
        public DecimalToMenuViewModel Frame { get; }
        public EnumToMenuViewModel<TimeCodeFrameType> DropFrame { get; }
    }
    public class TimeCodeGenControlViewModelDesignTime : TimeCodeGenControlViewModel
    {
        /// <summary>
        /// Design-time data: the Fs1 target's time codes, shown as the LTC generator.
        /// </summary>
        public TimeCodeGenControlViewModelDesignTime() : base(
            Core.Models.CoreModel.Get.Param.Video.Individuals[TargetType.Fs1].Ancillary.TimeCodes,
            TimeCodeType.Ltc) { }
    }
}

/*
 * Builds the menu view models for one target's video synchronizer settings. The constructor picks
 * the target's entry from the per-target parameters and wraps each of its enum settings in an
 * EnumToMenuViewModel and each timing value in a DecimalToMenuViewModel. The UHD input link is
 * read from the common parameters instead. Source menu labels are rewritten, and for Fs2 some loss
 * modes and one standard are removed from the choices. Visibility flags come from the shared
 * VisibilitySelector, and a design-time subclass supplies core-model data for Fs2.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using EventEditor.Core.Models;
using EventEditor.Core.Models.FaParameters.Videos;
using EventEditor.Core.Models.FaParameters.Videos.Synchronizers;
using EventEditor.Core.Utility;
using EventEditor.UserControls.ParamControls;
using EventEditor.ViewModels;
using FenveLia.FA9600.Enums.Video;
using Reactive.Bindings;
namespace EventEditor.UserControls.Videos
{
    public class SynchronizerControlViewModel
    {
        /// <summary>
        /// type must be a key in parameters; the next line reads it once, and every per-target menu
        /// below binds to that one synchronizer.
        /// </summary>
        public SynchronizerControlViewModel(IReadOnlyDictionary<TargetType, VideoIndividual> parameters, VideoCommon comParameters, VisibilitySelector selector, TargetType type)
        {
            var synchronizer = parameters[type].Synchronizer;
            // Set once from type and exposed read-only, so it does not change after construction;
            // Fs1 gives true, any other target false.
            IsFs1 = new ReactivePropertySlim<bool>(type == TargetType.Fs1);
            Source = new EnumToMenuViewModel<InputSources>(synchronizer.InputSource, "Source Select");
            // Only the four HDMI inputs get a relabelled entry; the SDI inputs and Genlock keep
            // their default label. Any other enum value throws, so a value added to InputSources must be handled
            // here or building the menu fails.
            Source.Collection.ForEach(item =>
            {
                // item.Index is the entry's enum value, which the switch compares against
                // InputSources members.
                switch (item.Index)
                {
                    case InputSources.Hdmi1:
                        item.Label = "IN 1 (EX3G) / Rx 1 (SFPC4)";
                        break;
                    case InputSources.Hdmi2:
                        item.Label = "IN 2 (EX3G) / Rx 2 (SFPC4)";
                        break;
                    case InputSources.Hdmi3:
                        item.Label = "IN 3 (EX3G) / Rx 3 (SFPC4)";
                        break;
                    case InputSources.Hdmi4:
                        item.Label = "IN 4 (EX3G) / Rx 4 (SFPC4)";
                        break;
                    case InputSources.Sdi1:
                    case InputSources.Sdi2:
                    case InputSources.Sdi3:
                    case InputSources.Genlock:
                        break;
                    default:
                        throw new System.ArgumentOutOfRangeException();
                }
            });
            // Unlike the other settings here, the UHD input link comes from comParameters rather
            // than from the per-target synchronizer.
            UhdLink = new EnumToMenuViewModel<InputUhdLink>(comParameters.UhdLink, "Input Link (UHD)");
            LossMode = new EnumToMenuViewModel<LossModes>(synchronizer.LossMode, "Loss Mode");
            LossColor = new EnumToMenuViewModel<LossColorMode>(synchronizer.LossColorMode, "Loss Color");
            DetectMode = new EnumToMenuViewModel<FormatDetectMode>(synchronizer.DetectMode, "Detection Mode");
            Standard = new EnumToMenuViewModel<FormatStandard>(synchronizer.Format.Standard, "Standard");
            FrameRate = new EnumToMenuViewModel<FormatFrameRate>(synchronizer.Format.FrameRate, "Frame Rate");
            Level = new EnumToMenuViewModel<FormatMappingStructure>(synchronizer.Format.Level, "Level");
            Division = new EnumToMenuViewModel<FormatDivision>(synchronizer.Format.Division, "Division (UHD)");
            SynchronizerMode = new EnumToMenuViewModel<SynchronizerMode>(synchronizer.SyncMode, "Synchronizer Mode");
            // H and V timing use the decimal menu type, not the enum one, because HPhase and
            // VPhase are numeric values rather than choices from a list.
            HAdjust = new DecimalToMenuViewModel(synchronizer.HPhase, "H Timing");
            VAdjust = new DecimalToMenuViewModel(synchronizer.VPhase, "V Timing");
            FreezeMode = new EnumToMenuViewModel<FreezeMode>(synchronizer.FreezeMode, "Mode");
            FrameDelay = new EnumToMenuViewModel<NormalFrameDelay>(synchronizer.FrameDelay, "Frame Delay");

            // Runs after all menus are built, so ChangeCollection replaces the lists those menus
            // were built with; for Fs2 the Mute and DelayedMute loss modes and the HdDuo60
            // standard are dropped from the choices, while Fs1 keeps every value.
            if (type == TargetType.Fs2)
            {
                LossMode.ChangeCollection(EnumUtility.GetCollection<LossModes>().Where(val => val != LossModes.Mute && val != LossModes.DelayedMute));
                Standard.ChangeCollection(EnumUtility.GetCollection<FormatStandard>().Where(val => val != FormatStandard.HdDuo60));
            }
            // These four visibility values are taken directly from the selector rather than
            // computed here, so any change to them belongs in VisibilitySelector.
            HiddenDualHdMode = selector.HideDualHdMode;
            ShowGreaterThanVer3 = selector.ShowGreaterThanVer3;
            ShowGreaterThanVer3Rev3 = selector.ShowGreaterThanVer3Rev3;
            ShowGreaterThanVer3Rev5 = selector.ShowGreaterThanVer3Rev5;
        }

        public EnumToMenuViewModel<InputSources> Source { get; }
        public EnumToMenuViewModel<InputUhdLink> UhdLink { get; }
        public EnumToMenuViewModel<LossModes> LossMode { get; }
        public EnumToMenuViewModel<LossColorMode> LossColor { get; }
        public EnumToMenuViewModel<FormatDetectMode> DetectMode { get; }
        public EnumToMenuViewModel<FormatStandard> Standard { get; }
        public EnumToMenuViewModel<FormatFrameRate> FrameRate { get; }
        public EnumToMenuViewModel<FormatMappingStructure> Level { get; }
        public EnumToMenuViewModel<FormatDivision> Division { get; }
        public EnumToMenuViewModel<SynchronizerMode> SynchronizerMode { get; }
        public DecimalToMenuViewModel HAdjust { get; }
        public DecimalToMenuViewModel VAdjust { get; }
        public EnumToMenuViewModel<FreezeMode> FreezeMode { get; }
        public EnumToMenuViewModel<NormalFrameDelay> FrameDelay { get; }

        public EnumToMenuViewModel<FenveLia.FA9600.Enums.Ancillary.UserPacketDID> DID { get; }
        public EnumToMenuViewModel<FenveLia.FA9600.Enums.Ancillary.UserPacketSDID> SDID { get; }
        
        public IReadOnlyReactiveProperty<bool> IsFs1 { get; }
        public IReadOnlyReactiveProperty<Visibility> HiddenDualHdMode { get; }
        public IReadOnlyReactiveProperty<Visibility> ShowGreaterThanVer3 { get; }
        public IReadOnlyReactiveProperty<Visibility> ShowGreaterThanVer3Rev3 { get; }
        public IReadOnlyReactiveProperty<Visibility> ShowGreaterThanVer3Rev5 { get; }
    }

    public class SynchronizerControlViewModelDesignTime : SynchronizerControlViewModel
    {
        /// <summary>
        /// Uses Fs2 so the designer shows the filtered loss-mode and standard menus, with values
        /// read from CoreModel.Get.
        /// </summary>
        public SynchronizerControlViewModelDesignTime() : base(
            CoreModel.Get.Param.Video.Individuals,
            CoreModel.Get.Param.Video.Common,
            new VisibilitySelector(CoreModel.Get.Param),
            TargetType.Fs2) { }
    }
}

/*
 * Builds the menu view models for the ancillary-data settings of one target, chosen by type from
 * the per-target video parameters. Each menu entry wraps one field of the target's horizontal
 * (HAnc) or vertical (VAnc) ancillary model and gives it a display label. The selector is used in
 * two ways. Its command-version stream re-filters the CS/DR embedded choices whenever it emits a
 * value. Its visibility property is shared so that version-dependent parts of the view follow it.
 * Two time-code generator entries are built over the same time-code parameters.
 */
using EventEditor.Core.Models;
using EventEditor.Core.Models.FaParameters.Videos;
using EventEditor.Core.Models.FaParameters.Videos.Ancillaries;
using EventEditor.Core.Utility;
using EventEditor.UserControls.ParamControls;
using EventEditor.ViewModels;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System;
using System.Collections.Generic;
using FenveLia.FA9600.Enums;
using FenveLia.FA9600.Enums.Ancillary;
using System.Linq;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace EventEditor.UserControls.Videos
{
    public class AncillaryControlViewModel
    {
        /// <summary>
        /// The parameters are indexed by type, so a type missing from the dictionary makes the
        /// indexer throw KeyNotFoundException before any menu is built.
        /// </summary>
        public AncillaryControlViewModel(IReadOnlyDictionary<TargetType, VideoIndividual> parameters, VisibilitySelector selector, TargetType type)
        {
            var ancillary = parameters[type].Ancillary;

            // Every menu from here to the CS/DR section reads and writes the target's HAnc model,
            // so an edit in a menu changes that model directly.
            HorizontalMux = new EnumToMenuViewModel<HorizontalMuxMode>(ancillary.HAnc.MuxMode, "ANC MUX Mode");
            PayloadId = new EnumToMenuViewModel<PayloadId>(ancillary.HAnc.Payload, "Payload ID");
            HdPayloadId = new EnumToMenuViewModel<VpidHdMode>(ancillary.HAnc.PyloadHd, "HD Payload ID");
            LtcOutputEnabled = new EnumToMenuViewModel<DisableEnable>(ancillary.HAnc.LtcOut, "LTC Output");
            VitcOutputEnabled = new EnumToMenuViewModel<DisableEnable>(ancillary.HAnc.VitcOut, "VITC Output");
            DvitcOutputEnabled = new EnumToMenuViewModel<DisableEnable>(ancillary.HAnc.DvitcOut, "DVITC Output");

            // The full enum list is materialized once so that each version change filters from the
            // complete set. For example, a switch from a version below Ver5Rev2 back to a newer
            // one brings DrLine back instead of keeping the earlier, reduced list.
            var drCsModes = EnumUtility.GetCollection<VpidEmbeddedMode>().ToArray();
            // The CS/DR menu must exist before the subscription below is made. If CommandVer
            // delivers its current value on subscription, the callback calls ChangeCollection on
            // this menu right away.
            DrCsMode = new EnumToMenuViewModel<VpidEmbeddedMode>(ancillary.HAnc.DrCsMode, "CS / DR Embedded");
            CsForVpid = new EnumToMenuViewModel<Colorimetry>(ancillary.HAnc.ColorimetryType, "Color Space");
            DrForVpid = new EnumToMenuViewModel<TransferCharacteristics>(ancillary.HAnc.TransferCharacteristicsType, "Dynamic Range");
            VpidLinkageForSmpte = new EnumToMenuViewModel<DisableEnable>(ancillary.HAnc.VpidLinkageSmpte, "Link (SMPTE)");
            // Command versions below Ver5Rev2 do not offer the DR line mode, so it is hidden
            // from the choices for them.
            selector.CommandVer.Subscribe(val =>
            {
                var modes = val < CommandVersion.Ver5Rev2
                    ? drCsModes.Where(mode => mode != VpidEmbeddedMode.DrLine)
                    : drCsModes;
                // The menu's choices are replaced on each emitted version, not just once, so the
                // list stays in step with later version changes made through the selector.
                DrCsMode.ChangeCollection(modes);
            });

            // From here on the menus bind to the VAnc model. The same "ANC MUX Mode" label is
            // reused, so the view has to tell the horizontal and vertical entries apart by where
            // they are placed.
            VerticalMux = new EnumToMenuViewModel<VerticalMuxMode>(ancillary.VAnc.MuxMode, "ANC MUX Mode");
            // The third argument supplies the menu's choices explicitly. PacketEmbedded is
            // filtered out of the enum's values, so that value cannot be chosen from this menu.
            AribB37 = new EnumToMenuViewModel<AribB37Embedded>(ancillary.VAnc.AribB37, "ARIB STD-B37",
                EnumUtility.GetCollection<AribB37Embedded>().Where(val => val!= AribB37Embedded.PacketEmbedded));
            AribB39 = new EnumToMenuViewModel<AribB39Embedded>(ancillary.VAnc.AribB39, "ARIB STD-B39");
            AribB39AudioEnabled = new EnumToMenuViewModel<AribB39AudioModeEnabled>(ancillary.VAnc.AribB39AudioModeEnable, "ARIB STD-B39 Audio Method");
            AribB39Audio= new EnumToMenuViewModel<AribB39AudioMode>(ancillary.VAnc.AribB39AudioMode, "ARIB STD-B39 Audio Mode Data");
            VpidLinkageForArib = new EnumToMenuViewModel<DisableEnable>(ancillary.VAnc.AribLinkage, "Link (ARIB)");
            // One generator entry for LTC and one for VITC/DVITC, each bound to its own entry of
            // the time code parameters.
            TimeCodeGens = new List<TimeCodeGenControlViewModel>
            {
                new TimeCodeGenControlViewModel(ancillary.TimeCodes,TimeCodeType.Ltc),
                new TimeCodeGenControlViewModel(ancillary.TimeCodes,TimeCodeType.Vitc)
            };
            UserPacket = new EnumToMenuViewModel<UserPacketEnable>(ancillary.VAnc.UserPacketEnabled, "Mode");

            // The selector's property is shared rather than copied into a new one, so visibility
            // changes in the selector reach this view without extra wiring.
            ShowGreaterThanVer3Rev5 = selector.ShowGreaterThanVer3Rev5;
        }
        public EnumToMenuViewModel<HorizontalMuxMode> HorizontalMux { get; }
        public EnumToMenuViewModel<PayloadId> PayloadId { get; }
        public EnumToMenuViewModel<VpidHdMode> HdPayloadId { get; }
        public EnumToMenuViewModel<VpidEmbeddedMode> DrCsMode { get; }
        public EnumToMenuViewModel<Colorimetry> CsForVpid { get; }
        public EnumToMenuViewModel<TransferCharacteristics> DrForVpid { get; }
        public EnumToMenuViewModel<DisableEnable> VpidLinkageForSmpte { get; }
        public EnumToMenuViewModel<DisableEnable> LtcOutputEnabled { get; }
        public EnumToMenuViewModel<DisableEnable> VitcOutputEnabled { get; }
        public EnumToMenuViewModel<DisableEnable> DvitcOutputEnabled { get; }
        public EnumToMenuViewModel<VerticalMuxMode> VerticalMux { get; }
        public EnumToMenuViewModel<AribB37Embedded> AribB37 { get; }
        public EnumToMenuViewModel<AribB39Embedded> AribB39 { get; }
        public EnumToMenuViewModel<AribB39AudioModeEnabled> AribB39AudioEnabled { get; }
        public EnumToMenuViewModel<AribB39AudioMode> AribB39Audio { get; }
        public List<TimeCodeGenControlViewModel> TimeCodeGens { get; }
        public EnumToMenuViewModel<DisableEnable> VpidLinkageForArib { get; }
        public EnumToMenuViewModel<UserPacketEnable> UserPacket { get; }
        public EnumToMenuViewModel<UserPacketLineFor525> Line525 { get; }
        public EnumToMenuViewModel<UserPacketLineFor625> Line625 { get; }
        public EnumToMenuViewModel<UserPacketLineFor720p> Line720 { get; }
        public EnumToMenuViewModel<UserPacketLineFor1080i> Line1080i { get; }
        public EnumToMenuViewModel<UserPacketLineFor1080p> Line1080p { get; }
        public EnumToMenuViewModel<UserPacketLineFor1080p> Line1080pA { get; }
        public EnumToMenuViewModel<UserPacketLineFor1080i> Line1080pB { get; }

        public IReadOnlyReactiveProperty<Visibility> ShowGreaterThanVer3Rev5 { get; }
    }
    /// <summary>
    /// Design-time preview bound to FS1, with a selector built from the live
    /// parameters.
    /// </summary>
    public class AncillaryControlViewModelDesignTime : AncillaryControlViewModel
    {
        public AncillaryControlViewModelDesignTime() : base(CoreModel.Get.Param.Video.Individuals, new VisibilitySelector(CoreModel.Get.Param), TargetType.Fs1) { }
    }
}

/*
 * Builds the menu view models for the shared video settings, wrapping each field of a VideoCommon
 * parameter set and a caption in an EnumToMenuViewModel, DecimalToMenuViewModel or
 * HdmiMetadataGamutControlViewModel for the view to bind to. All of the wrapping happens once, in
 * the constructor. The properties are get-only and are never replaced afterwards. Several SDI,
 * HDMI and expansion output menus have their item labels rewritten through EnumUtility.GetAlias
 * right after they are created. The SFPC4 link and TX menus are relabelled from three nested
 * lookup tables whenever the operation mode in the shared core model, or the chosen SFPC4 link,
 * changes. Version-dependent visibility is taken straight from the VisibilitySelector passed in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Windows;
using EventEditor.Core.Models;
using EventEditor.Core.Models.FaParameters.Videos;
using EventEditor.Core.Models.FaParameters.Videos.Options;
using FenveLia.FA9600.Enums.Ancillary;
using FenveLia.FA9600.Enums.Common;
using FenveLia.FA9600.Enums.Video;
using EventEditor.Core.Utility;
using EventEditor.UserControls.ParamControls;
using EventEditor.ViewModels;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace EventEditor.UserControls.Videos
{
    /// <summary>
    /// View model for the common video settings page. Beyond the menu objects it creates and the
    /// three label tables, the only work it does is relabel menu items. It never writes a parameter
    /// value itself.
    /// </summary>
    public class VideoCommonControlViewModel
    {
        /// <summary>
        /// Display names for the SFPC4 output link menu, looked up first by system mode and then by
        /// link. Only CubeLutMode, DualMode and SimulModeUhd have entries, so any other mode value
        /// reaching the lookup makes the dictionary indexer throw KeyNotFoundException. In DualMode
        /// only Single Link keeps a real name and the other two links read "Not Used". The other
        /// two modes name all three links.
        /// </summary>
        private Dictionary<SystemMode, Dictionary<SFPC4OutputUhdLink, string>> SFPC4LinkName { get; } =
            new Dictionary<SystemMode, Dictionary<SFPC4OutputUhdLink, string>>()
            {
                [SystemMode.CubeLutMode] = new Dictionary<SFPC4OutputUhdLink, string>()
                {
                    [SFPC4OutputUhdLink.SingleLink] = "Single Link",
                    [SFPC4OutputUhdLink.DualLink] = "Dual Link",
                    [SFPC4OutputUhdLink.QuadLink] = "Quad Link"
                },
                [SystemMode.DualMode] = new Dictionary<SFPC4OutputUhdLink, string>()
                {
                    [SFPC4OutputUhdLink.SingleLink] = "Single Link",
                    [SFPC4OutputUhdLink.DualLink] = "Not Used",
                    [SFPC4OutputUhdLink.QuadLink] = "Not Used"
                },
                [SystemMode.SimulModeUhd] = new Dictionary<SFPC4OutputUhdLink, string>()
                {
                    [SFPC4OutputUhdLink.SingleLink] = "Single Link",
                    [SFPC4OutputUhdLink.DualLink] = "Dual Link",
                    [SFPC4OutputUhdLink.QuadLink] = "Quad Link"
                }
            };

        /// <summary>
        /// Display names for the TX 1/2 source menu, keyed by system mode, then link, then source.
        /// Each mode holds all three links and each link holds all four sources, so any pairing of
        /// those enum values resolves. DualMode names sources only under SingleLink. SimulModeUhd
        /// names only SingleLinkProc1 under each link. For example, SimulModeUhd with DualLink
        /// shows "DL L1 / L2" for SingleLinkProc1 and "Not Used" for the other three sources.
        /// </summary>
        private Dictionary<SystemMode, Dictionary<SFPC4OutputUhdLink, Dictionary<SFPC4OutputSource, string>>>
            SFPC4Out12Name { get; } = new Dictionary<SystemMode, Dictionary<SFPC4OutputUhdLink, Dictionary<SFPC4OutputSource, string>>>()
            {
                [SystemMode.CubeLutMode] = new Dictionary<SFPC4OutputUhdLink, Dictionary<SFPC4OutputSource, string>>()
                {
                    [SFPC4OutputUhdLink.SingleLink] = new Dictionary<SFPC4OutputSource, string>()
                    {
                        [SFPC4OutputSource.SingleLinkProc1] = "SL (Proc.1)",
                        [SFPC4OutputSource.SingleLinkProc2] = "SL (Proc.2)",
                        [SFPC4OutputSource.SingleLinkProc1Proc2] = "SL (P1) / SL (P2)",
                        [SFPC4OutputSource.SingleLinkProc2Proc1] = "SL (P2) / SL (P1)"
                    },
                    [SFPC4OutputUhdLink.DualLink] = new Dictionary<SFPC4OutputSource, string>()
                    {
                        [SFPC4OutputSource.SingleLinkProc1] = "DL L1 / L2 (Proc.1)",
                        [SFPC4OutputSource.SingleLinkProc2] = "Not Used",
                        [SFPC4OutputSource.SingleLinkProc1Proc2] = "Not Used",
                        [SFPC4OutputSource.SingleLinkProc2Proc1] = "Not Used"
                    },
                    [SFPC4OutputUhdLink.QuadLink] = new Dictionary<SFPC4OutputSource, string>()
                    {
                        [SFPC4OutputSource.SingleLinkProc1] = "QL L1 / L2 (Proc.1)",
                        [SFPC4OutputSource.SingleLinkProc2] = "Not Used",
                        [SFPC4OutputSource.SingleLinkProc1Proc2] = "Not Used",
                        [SFPC4OutputSource.SingleLinkProc2Proc1] = "Not Used"
                    }
                },
                [SystemMode.DualMode] = new Dictionary<SFPC4OutputUhdLink, Dictionary<SFPC4OutputSource, string>>()
                {
                    [SFPC4OutputUhdLink.SingleLink] = new Dictionary<SFPC4OutputSource, string>()
                    {
                        [SFPC4OutputSource.SingleLinkProc1] = "Proc.1",
                        [SFPC4OutputSource.SingleLinkProc2] = "Proc.2",
                        [SFPC4OutputSource.SingleLinkProc1Proc2] = "Proc.1 / Proc.2",
                        [SFPC4OutputSource.SingleLinkProc2Proc1] = "Proc.2 / Proc.1"
                    },
                    [SFPC4OutputUhdLink.DualLink] = new Dictionary<SFPC4OutputSource, string>()
                    {
                        [SFPC4OutputSource.SingleLinkProc1] = "Not Used",
                        [SFPC4OutputSource.SingleLinkProc2] = "Not Used",
                        [SFPC4OutputSource.SingleLinkProc1Proc2] = "Not Used",
                        [SFPC4OutputSource.SingleLinkProc2Proc1] = "Not Used"
                    },
                    [SFPC4OutputUhdLink.QuadLink] = new Dictionary<SFPC4OutputSource, string>()
                    {
                        [SFPC4OutputSource.SingleLinkProc1] = "Not Used",
                        [SFPC4OutputSource.SingleLinkProc2] = "Not Used",
                        [SFPC4OutputSource.SingleLinkProc1Proc2] = "Not Used",
                        [SFPC4OutputSource.SingleLinkProc2Proc1] = "Not Used"
                    }
                },
                [SystemMode.SimulModeUhd] = new Dictionary<SFPC4OutputUhdLink, Dictionary<SFPC4OutputSource, string>>()
                {
                    [SFPC4OutputUhdLink.SingleLink] = new Dictionary<SFPC4OutputSource, string>()
                    {
                        [SFPC4OutputSource.SingleLinkProc1] = "SL (Proc.1)",
                        [SFPC4OutputSource.SingleLinkProc2] = "Not Used",
                        [SFPC4OutputSource.SingleLinkProc1Proc2] = "Not Used",
                        [SFPC4OutputSource.SingleLinkProc2Proc1] = "Not Used"
                    },
                    [SFPC4OutputUhdLink.DualLink] = new Dictionary<SFPC4OutputSource, string>()
                    {
                        [SFPC4OutputSource.SingleLinkProc1] = "DL L1 / L2",
                        [SFPC4OutputSource.SingleLinkProc2] = "Not Used",
                        [SFPC4OutputSource.SingleLinkProc1Proc2] = "Not Used",
                        [SFPC4OutputSource.SingleLinkProc2Proc1] = "Not Used"
                    },
                    [SFPC4OutputUhdLink.QuadLink] = new Dictionary<SFPC4OutputSource, string>()
                    {
                        [SFPC4OutputSource.SingleLinkProc1] = "QL L1 / L2",
                        [SFPC4OutputSource.SingleLinkProc2] = "Not Used",
                        [SFPC4OutputSource.SingleLinkProc1Proc2] = "Not Used",
                        [SFPC4OutputSource.SingleLinkProc2Proc1] = "Not Used"
                    }
                }
            };

        /// <summary>
        /// Same shape as the TX 1/2 table and identical to it except for the QuadLink rows of
        /// CubeLutMode and SimulModeUhd. Both tables must keep the same keys, because the combined
        /// subscription indexes each of them with the same mode and link in one callback. A key
        /// missing from either table would throw there.
        /// </summary>
        private Dictionary<SystemMode, Dictionary<SFPC4OutputUhdLink, Dictionary<SFPC4OutputSource, string>>>
            SFPC4Out34Name { get; } = new Dictionary<SystemMode, Dictionary<SFPC4OutputUhdLink, Dictionary<SFPC4OutputSource, string>>>()
            {
                [SystemMode.CubeLutMode] = new Dictionary<SFPC4OutputUhdLink, Dictionary<SFPC4OutputSource, string>>()
                {
                    [SFPC4OutputUhdLink.SingleLink] = new Dictionary<SFPC4OutputSource, string>()
                    {
                        [SFPC4OutputSource.SingleLinkProc1] = "SL (Proc.1)",
                        [SFPC4OutputSource.SingleLinkProc2] = "SL (Proc.2)",
                        [SFPC4OutputSource.SingleLinkProc1Proc2] = "SL (P1) / SL (P2)",
                        [SFPC4OutputSource.SingleLinkProc2Proc1] = "SL (P2) / SL (P1)"
                    },
                    [SFPC4OutputUhdLink.DualLink] = new Dictionary<SFPC4OutputSource, string>()
                    {
                        [SFPC4OutputSource.SingleLinkProc1] = "DL L1 / L2 (Proc.1)",
                        [SFPC4OutputSource.SingleLinkProc2] = "Not Used",
                        [SFPC4OutputSource.SingleLinkProc1Proc2] = "Not Used",
                        [SFPC4OutputSource.SingleLinkProc2Proc1] = "Not Used"
                    },
                    [SFPC4OutputUhdLink.QuadLink] = new Dictionary<SFPC4OutputSource, string>()
                    {
                        [SFPC4OutputSource.SingleLinkProc1] = "QL L3 / L4 (Proc.1)",
                        [SFPC4OutputSource.SingleLinkProc2] = "Not Used",
                        [SFPC4OutputSource.SingleLinkProc1Proc2] = "Not Used",
                        [SFPC4OutputSource.SingleLinkProc2Proc1] = "Not Used"
                    }
                },
                [SystemMode.DualMode] = new Dictionary<SFPC4OutputUhdLink, Dictionary<SFPC4OutputSource, string>>()
                {
                    [SFPC4OutputUhdLink.SingleLink] = new Dictionary<SFPC4OutputSource, string>()
                    {
                        [SFPC4OutputSource.SingleLinkProc1] = "Proc.1",
                        [SFPC4OutputSource.SingleLinkProc2] = "Proc.2",
                        [SFPC4OutputSource.SingleLinkProc1Proc2] = "Proc.1 / Proc.2",
                        [SFPC4OutputSource.SingleLinkProc2Proc1] = "Proc.2 / Proc.1"
                    },
                    [SFPC4OutputUhdLink.DualLink] = new Dictionary<SFPC4OutputSource, string>()
                    {
                        [SFPC4OutputSource.SingleLinkProc1] = "Not Used",
                        [SFPC4OutputSource.SingleLinkProc2] = "Not Used",
                        [SFPC4OutputSource.SingleLinkProc1Proc2] = "Not Used",
                        [SFPC4OutputSource.SingleLinkProc2Proc1] = "Not Used"
                    },
                    [SFPC4OutputUhdLink.QuadLink] = new Dictionary<SFPC4OutputSource, string>()
                    {
                        [SFPC4OutputSource.SingleLinkProc1] = "Not Used",
                        [SFPC4OutputSource.SingleLinkProc2] = "Not Used",
                        [SFPC4OutputSource.SingleLinkProc1Proc2] = "Not Used",
                        [SFPC4OutputSource.SingleLinkProc2Proc1] = "Not Used"
                    }
                },
                [SystemMode.SimulModeUhd] = new Dictionary<SFPC4OutputUhdLink, Dictionary<SFPC4OutputSource, string>>()
                {
                    [SFPC4OutputUhdLink.SingleLink] = new Dictionary<SFPC4OutputSource, string>()
                    {
                        [SFPC4OutputSource.SingleLinkProc1] = "SL (Proc.1)",
                        [SFPC4OutputSource.SingleLinkProc2] = "Not Used",
                        [SFPC4OutputSource.SingleLinkProc1Proc2] = "Not Used",
                        [SFPC4OutputSource.SingleLinkProc2Proc1] = "Not Used"
                    },
                    [SFPC4OutputUhdLink.DualLink] = new Dictionary<SFPC4OutputSource, string>()
                    {
                        [SFPC4OutputSource.SingleLinkProc1] = "DL L1 / L2",
                        [SFPC4OutputSource.SingleLinkProc2] = "Not Used",
                        [SFPC4OutputSource.SingleLinkProc1Proc2] = "Not Used",
                        [SFPC4OutputSource.SingleLinkProc2Proc1] = "Not Used"
                    },
                    [SFPC4OutputUhdLink.QuadLink] = new Dictionary<SFPC4OutputSource, string>()
                    {
                        [SFPC4OutputSource.SingleLinkProc1] = "QL L3 / L4",
                        [SFPC4OutputSource.SingleLinkProc2] = "Not Used",
                        [SFPC4OutputSource.SingleLinkProc1Proc2] = "Not Used",
                        [SFPC4OutputSource.SingleLinkProc2Proc1] = "Not Used"
                    }
                }
            };

        /// <summary>
        /// Wires every menu to its field in parameters and to the caption shown beside it. Each
        /// terminal entry of the Outputs, UhdOutputs and Bypasses collections is read once here.
        /// The mode subscriptions are set up only after the SFPC4 menus exist, because their
        /// callbacks run at once on subscription and touch those menus' collections. Moving them
        /// earlier would reach properties that are still null.
        /// </summary>
        public VideoCommonControlViewModel(VideoCommon parameters, VisibilitySelector selector)
        {
            // Simul mode toggle and its ratio. In every menu constructor call here, the second
            // argument is the caption shown to the user.
            SimulMode = new EnumToMenuViewModel<DisableEnable>(parameters.SimulMode, "Simul Mode");
            SimulRatio = new DecimalToMenuViewModel(parameters.SimulRatio, "Simul Ratio");

            // The HDMI input settings each wrap one field of parameters.HdmiIn. The input side has
            // an RGB range menu that the output side does not.
            HdmiInMode = new EnumToMenuViewModel<HdmiMode>(parameters.HdmiIn.HdmiMode, "Format");
            HdmiInColorSpace = new EnumToMenuViewModel<HdmiColorSpace>(parameters.HdmiIn.HdmiColorSpace, "Color Space");
            HdmiInRgbRange = new EnumToMenuViewModel<HdmiRgbRange>(parameters.HdmiIn.HdmiRgbRange, "RGB Range");
            HdmiInColorimetry = new EnumToMenuViewModel<HdmiColorimetry>(parameters.HdmiIn.HdmiColorimetry, "Colorimetry");

            // The HDMI output format and colour settings come from parameters.HdmiOut, the same
            // section that also holds all of the HDR metadata fields set up below.
            HdmiOutMode = new EnumToMenuViewModel<HdmiMode>(parameters.HdmiOut.HdmiMode, "Format");
            HdmiOutColorSpace = new EnumToMenuViewModel<HdmiColorSpace>(parameters.HdmiOut.HdmiColorSpace, "Color Space");
            HdmiOutColorimetry = new EnumToMenuViewModel<HdmiColorimetry>(parameters.HdmiOut.HdmiColorimetry, "Colorimetry");
            // HDR metadata. The output mode, overwrite choice, EOTF and gamut mode are enum menus.
            // Red, green, blue and the white point each get a gamut control, and the luminance and
            // light-level values are decimal menus.
            HdmiMetaOutputMode = new EnumToMenuViewModel<HdmiMetadataOutput>(parameters.HdmiOut.HdmiMetaOutputMode, "HDR Metadata Output");
            HdmiMetaOverwrite = new EnumToMenuViewModel<HdmiMetadataOverwrite>(parameters.HdmiOut.HdmiMetaOverwrite, "Overwrite Data");
            HdmiMetaEotf = new EnumToMenuViewModel<HdmiMetadataEotf>(parameters.HdmiOut.HdmiMetaEotf, "EOTF");
            HdmiMetaGamut = new EnumToMenuViewModel<HdmiMetadataGamut>(parameters.HdmiOut.HdmiMetaGamut, "Gamut Mode");
            // The gamut control captions end in a space and are passed unchanged to
            // HdmiMetadataGamutControlViewModel.
            HdmiMetaRed = new HdmiMetadataGamutControlViewModel(parameters.HdmiOut.HdmiMetaRed, "Red ");
            HdmiMetaGreen = new HdmiMetadataGamutControlViewModel(parameters.HdmiOut.HdmiMetaGreen, "Green ");
            HdmiMetaBlue = new HdmiMetadataGamutControlViewModel(parameters.HdmiOut.HdmiMetaBlue, "Blue ");
            HdmiMetaWhitePoint = new HdmiMetadataGamutControlViewModel(parameters.HdmiOut.HdmiMetaWhitePoint, "WhitePoint ");
            HdmiMetaDispLumiMax = new DecimalToMenuViewModel(parameters.HdmiOut.HdmiMetaDispLumiMax, "Display Mastering Luminance Max");
            HdmiMetaDispLumiMin = new DecimalToMenuViewModel(parameters.HdmiOut.HdmiMetaDispLumiMin, "Display Mastering Luminance Min");
            HdmiMetaMaxCll = new DecimalToMenuViewModel(parameters.HdmiOut.HdmiMetaMaxCll, "Max CLL");
            HdmiMetaMaxFall = new DecimalToMenuViewModel(parameters.HdmiOut.HdmiMetaMaxFall, "Max FALL");

            // HD/SD 3G out
            SdiOut1Plus = new EnumToMenuViewModel<ExOutputSource>(parameters.Outputs[VideoTerminal.Sdi1], "SDI OUT 1a/1b");
            // SDI OUT 1a/1b keeps the labels that EnumToMenuViewModel gives it. This menu and the
            // ones below replace each item's Label with EnumUtility.GetAlias(item Index, n), where
            // n is 1 here and rises to 8 for the last EX12G menu. This lets each menu name the
            // same ExOutputSource values in its own way.
            SdiOut2Plus = new EnumToMenuViewModel<ExOutputSource>(parameters.Outputs[VideoTerminal.Sdi2], "SDI OUT 2a/2b");
            SdiOut2Plus.Collection.ForEach((val) => val.Label = EnumUtility.GetAlias(val.Index, 1));
            // HDMI OUT offers only the Sdi1 and Sdi2 sources. The full ExOutputSource collection
            // is filtered down to those two and passed in as the menu's item set, so no other
            // source can be chosen there.
            var hdmiSources = EnumUtility.GetCollection<ExOutputSource>().Where(val => (val == ExOutputSource.Sdi1) || (val == ExOutputSource.Sdi2));
            HdmiOut = new EnumToMenuViewModel<ExOutputSource>(parameters.Outputs[VideoTerminal.Hdmi], "HDMI OUT", hdmiSources);
            // Relabelled with alias set 2 after construction, so only the two filtered items get
            // new labels.
            HdmiOut.Collection.ForEach((val) => val.Label = EnumUtility.GetAlias(val.Index, 2));

            // EX3G-44 out
            Ex3GOut1Plus = new EnumToMenuViewModel<ExOutputSource>(parameters.Ex3G44.UhdOutputs[Ex3G44Terminal.Sdi1], "SDI OUT 1 (EX3G)");
            // Each EX3G-44 menu is relabelled right after it is created. They use alias sets 3 to
            // 6 in terminal order, from Sdi1 through Sdi4 of parameters.Ex3G44.UhdOutputs.
            Ex3GOut1Plus.Collection.ForEach((val) => val.Label = EnumUtility.GetAlias(val.Index, 3));
            Ex3GOut2Plus = new EnumToMenuViewModel<ExOutputSource>(parameters.Ex3G44.UhdOutputs[Ex3G44Terminal.Sdi2], "SDI OUT 2 (EX3G)");
            Ex3GOut2Plus.Collection.ForEach((val) => val.Label = EnumUtility.GetAlias(val.Index, 4));
            Ex3GOut3Plus = new EnumToMenuViewModel<ExOutputSource>(parameters.Ex3G44.UhdOutputs[Ex3G44Terminal.Sdi3], "SDI OUT 3 (EX3G)");
            Ex3GOut3Plus.Collection.ForEach((val) => val.Label = EnumUtility.GetAlias(val.Index, 5));
            Ex3GOut4Plus = new EnumToMenuViewModel<ExOutputSource>(parameters.Ex3G44.UhdOutputs[Ex3G44Terminal.Sdi4], "SDI OUT 4 (EX3G)");
            Ex3GOut4Plus.Collection.ForEach((val) => val.Label = EnumUtility.GetAlias(val.Index, 6));

            // EX12G-06 out
            Ex12GOut1Plus = new EnumToMenuViewModel<ExOutputSource>(parameters.Ex12G06.UhdOutputs[Ex12G06Terminal.Sdi1], "SDI OUT 1a/1b/2 (EX12G)");
            // The two EX12G-06 menus follow the same pattern with alias sets 7 and 8, reading
            // parameters.Ex12G06.UhdOutputs by terminal.
            Ex12GOut1Plus.Collection.ForEach((val) => val.Label = EnumUtility.GetAlias(val.Index, 7));
            Ex12GOut2Plus = new EnumToMenuViewModel<ExOutputSource>(parameters.Ex12G06.UhdOutputs[Ex12G06Terminal.Sdi2], "SDI OUT 3a/3b/4 (EX12G)");
            Ex12GOut2Plus.Collection.ForEach((val) => val.Label = EnumUtility.GetAlias(val.Index, 8));

            // SFPC4
            SFPC4Out12 = new EnumToMenuViewModel<SFPC4OutputSource>(parameters.SFPC4.Outputs[SFPC4Terminal.Tx12], "TX 1/2 (SFPC4)");
            // TX 3/4 uses the same SFPC4OutputSource type as TX 1/2 but takes its labels from its
            // own table. Neither SFPC4 source menu, nor the link menu, goes through
            // EnumUtility.GetAlias.
            SFPC4Out34 = new EnumToMenuViewModel<SFPC4OutputSource>(parameters.SFPC4.Outputs[SFPC4Terminal.Tx34], "TX 3/4 (SFPC4)");
            // The current selection of this link menu drives the TX labels through sfpc4Link
            // below. Its own item labels are driven by the operation mode alone.
            SFPC4Link = new EnumToMenuViewModel<SFPC4OutputUhdLink>(parameters.SFPC4.Link, "Output Link (SFPC4)");

            // Watches the operation mode held in the shared core model and emits the current value
            // at once, because the second argument is true. CubeLutMode is only the seed used until
            // that first value arrives. The labels below therefore match the mode from
            // construction onward.
            var operationMode = CoreModel.Get.Param.OperationMode
                                         .ObserveProperty(m => m.Value, true)
                                         .ToReadOnlyReactivePropertySlim(SystemMode.CubeLutMode);
            // Renames the three link items each time the mode changes. Only Label is written, so
            // the selected link stays as it was. For example, switching to DualMode turns Dual
            // Link and Quad Link into "Not Used" even if one of them is the current choice.
            operationMode.Subscribe(
                mode =>
                {
                    // Each item's Index is its SFPC4OutputUhdLink value and serves as the inner
                    // key into SFPC4LinkName.
                    SFPC4Link.Collection.ForEach(item => item.Label = this.SFPC4LinkName[mode][item.Index]);
                }
            );

            // Projects each item emitted by the link menu's Current to its SFPC4OutputUhdLink
            // Index. SingleLink is the seed until Current emits one.
            var sfpc4Link = SFPC4Link.Current.Select(item => item.Index).ToReadOnlyReactivePropertySlim(SFPC4OutputUhdLink.SingleLink);
            // Pairs the latest mode with the latest link as a named tuple, so a change to either
            // one reruns the relabelling with the other's last value. For example, with DualMode
            // and SingleLink, the TX 1/2 item SingleLinkProc2Proc1 reads "Proc.2 / Proc.1".
            // Changing only the link to DualLink then turns all four TX 1/2 items into "Not Used".
            operationMode.CombineLatest(sfpc4Link,
                (mode, link) => (mode, link))
                .Subscribe(
                    res =>
                    {
                        // Both TX menus are relabelled from the latest mode and link together. The
                        // observable only fires once each source has a value. That happens at
                        // once, because both read-only properties start with CubeLutMode and SingleLink
                        // and replay them. For example, CubeLutMode plus QuadLink shows "QL L1 / L2
                        // (Proc.1)" here.
                        SFPC4Out12.Collection.ForEach(item => item.Label = SFPC4Out12Name[res.mode][res.link][item.Index]);
                        // TX 3/4 uses its own table because the quad link splits across the pair.
                        // CubeLutMode plus QuadLink reads "QL L3 / L4 (Proc.1)" here and "QL L1 / L2
                        // (Proc.1)" on TX 1/2.
                        SFPC4Out34.Collection.ForEach(item => item.Label = SFPC4Out34Name[res.mode][res.link][item.Index]);
                    }
                );

            // Genlock
            Genlock = new EnumToMenuViewModel<GenlockSource>(parameters.Genlock, "Genlock Source");

            // Bypass
            BypassS1 = new EnumToMenuViewModel<ActiveBypass>(parameters.Sdi1Bypass, "SDI IN 1 - OUT 1a Bypass");
            // The SDI IN 1 bypass is built on ActiveBypass, whereas this one and the four EX3G
            // bypasses use RelayBypass, so their menus come from different enum types.
            BypassS2 = new EnumToMenuViewModel<RelayBypass>(parameters.Sdi2Bypass, "SDI IN 2 - OUT 2a Bypass");
            // The EX3G-44 bypasses are read from parameters.Ex3G44.Bypasses by terminal, Sdi1
            // through Sdi4, in the same order as the EX3G output menus.
            BypassA1 = new EnumToMenuViewModel<RelayBypass>(parameters.Ex3G44.Bypasses[Ex3G44Terminal.Sdi1], "SDI IN 1 - OUT 1 Bypass (EX3G)");
            BypassA2 = new EnumToMenuViewModel<RelayBypass>(parameters.Ex3G44.Bypasses[Ex3G44Terminal.Sdi2], "SDI IN 2 - OUT 2 Bypass (EX3G)");
            BypassA3 = new EnumToMenuViewModel<RelayBypass>(parameters.Ex3G44.Bypasses[Ex3G44Terminal.Sdi3], "SDI IN 3 - OUT 3 Bypass (EX3G)");
            BypassA4 = new EnumToMenuViewModel<RelayBypass>(parameters.Ex3G44.Bypasses[Ex3G44Terminal.Sdi4], "SDI IN 4 - OUT 4 Bypass (EX3G)");

            // The caption and the property name differ here: the menu is shown as "LTC Output
            // Source" and wraps parameters.Din4OutSource.
            Din4 = new EnumToMenuViewModel<LtcOutputSource>(parameters.Din4OutSource, "LTC Output Source");

            // Parameter controller visibility

            ShowGreaterThanVer3Rev9 = selector.ShowGreaterThanVer3Rev9;
            // Both visibility properties hold the selector's own instances rather than new ones,
            // so any later change the selector publishes reaches the view through them.
            ShowGreaterThanVer5 = selector.ShowGreaterThanVer5;
        }

        /// <summary>
        /// The menu properties are get-only and set once in the constructor, so bindings see the
        /// same objects for the whole life of the view model.
        /// </summary>
        public EnumToMenuViewModel<DisableEnable> SimulMode { get; }
        public DecimalToMenuViewModel SimulRatio { get; }

        // HDMI IN

        public EnumToMenuViewModel<HdmiMode> HdmiInMode { get; }
        public EnumToMenuViewModel<HdmiColorSpace> HdmiInColorSpace { get; }
        public EnumToMenuViewModel<HdmiRgbRange> HdmiInRgbRange { get; }
        public EnumToMenuViewModel<HdmiColorimetry> HdmiInColorimetry { get; }

        // HDMI OUT

        public EnumToMenuViewModel<HdmiMode> HdmiOutMode { get; }
        public EnumToMenuViewModel<HdmiColorSpace> HdmiOutColorSpace { get; }
        public EnumToMenuViewModel<HdmiColorimetry> HdmiOutColorimetry { get; }

        // HDR metadata

        public EnumToMenuViewModel<HdmiMetadataOutput> HdmiMetaOutputMode { get; }    // Metadata Output
        public EnumToMenuViewModel<HdmiMetadataOverwrite> HdmiMetaOverwrite { get; }   // Overwrite Data
        public EnumToMenuViewModel<HdmiMetadataEotf> HdmiMetaEotf { get; }        // EOTF
        public EnumToMenuViewModel<HdmiMetadataGamut> HdmiMetaGamut { get; }       // Gamut Mode
        public HdmiMetadataGamutControlViewModel HdmiMetaRed { get; }                 // Gamut Red ControlVM
        public HdmiMetadataGamutControlViewModel HdmiMetaGreen { get; }               // Gamut Green ControlVM
        public HdmiMetadataGamutControlViewModel HdmiMetaBlue { get; }                // Gamut Blue ControlVM
        public HdmiMetadataGamutControlViewModel HdmiMetaWhitePoint { get; }          // Gamut WhitePoint ControlVM
        public DecimalToMenuViewModel HdmiMetaRedX { get; }           // Display Primaries Red X
        public DecimalToMenuViewModel HdmiMetaRedY { get; }           // Display Primaries Red Y
        public DecimalToMenuViewModel HdmiMetaGreenX { get; }         // Display Primaries Green X
        public DecimalToMenuViewModel HdmiMetaGreenY { get; }         // Display Primaries Green Y
        public DecimalToMenuViewModel HdmiMetaBlueX { get; }          // Display Primaries Blue X
        public DecimalToMenuViewModel HdmiMetaBlueY { get; }          // Display Primaries Blue Y
        public DecimalToMenuViewModel HdmiMetaWhitePointX { get; }    // Display Primaries WhitePoint X
        public DecimalToMenuViewModel HdmiMetaWhitePointY { get; }    // Display Primaries WhitePoint Y
        public DecimalToMenuViewModel HdmiMetaDispLumiMax { get; }    // Display Mastering Luminance Max
        public DecimalToMenuViewModel HdmiMetaDispLumiMin { get; }    // Display Mastering Luminance Min
        public DecimalToMenuViewModel HdmiMetaMaxCll { get; }         // Max CLL
        public DecimalToMenuViewModel HdmiMetaMaxFall { get; }        // Max FALL

        // OUTPUT

        public EnumToMenuViewModel<ExOutputSource> HdmiOut { get; }                        // HDMI OUT
        /// <summary>
        /// SdiOut1Plus is the only output menu in this group whose item labels are not replaced by
        /// an alias set.
        /// </summary>
        public EnumToMenuViewModel<ExOutputSource> SdiOut1Plus { get; }        // SDI OUT 1a/1b
        public EnumToMenuViewModel<ExOutputSource> SdiOut2Plus { get; }        // SDI OUT 2a/2b
        public EnumToMenuViewModel<ExOutputSource> Ex3GOut1Plus { get; }       // SDI OUT 1 Plus (EX3G)
        public EnumToMenuViewModel<ExOutputSource> Ex3GOut2Plus { get; }       // SDI OUT 2 Plus (EX3G)
        public EnumToMenuViewModel<ExOutputSource> Ex3GOut3Plus { get; }       // SDI OUT 3 Plus (EX3G)
        public EnumToMenuViewModel<ExOutputSource> Ex3GOut4Plus { get; }       // SDI OUT 4 Plus (EX3G)
        public EnumToMenuViewModel<ExOutputSource> Ex12GOut1Plus { get; }      // SDI OUT 1 Plus/2 (EX12G)
        public EnumToMenuViewModel<ExOutputSource> Ex12GOut2Plus { get; }      // SDI OUT 3 Plus/4 (EX12G)
        /// <summary>
        /// These two TX menus and the link menu below are the only ones whose labels keep changing
        /// after construction, driven by the mode and link subscriptions.
        /// </summary>
        public EnumToMenuViewModel<SFPC4OutputSource> SFPC4Out12 { get; }       // TX 1/2 (SFPC4)
        public EnumToMenuViewModel<SFPC4OutputSource> SFPC4Out34 { get; }       // TX 3/4 (SFPC4)
        public EnumToMenuViewModel<SFPC4OutputUhdLink> SFPC4Link { get; }        // Output Link (SFPC4)
        public EnumToMenuViewModel<GenlockSource> Genlock { get; }               // Genlock
        // ACTIVE BYPASS
        public EnumToMenuViewModel<ActiveBypass> BypassS1 { get; }               // BYPASS 1
        /// <summary>
        /// Unlike BypassS1 above, this and the EX3G bypasses share the RelayBypass type.
        /// </summary>
        public EnumToMenuViewModel<RelayBypass> BypassS2 { get; }               // BYPASS 2
        public EnumToMenuViewModel<RelayBypass> BypassA1 { get; }               // EX3G BYPASS 1
        public EnumToMenuViewModel<RelayBypass> BypassA2 { get; }               // EX3G BYPASS 2
        public EnumToMenuViewModel<RelayBypass> BypassA3 { get; }               // EX3G BYPASS 3
        public EnumToMenuViewModel<RelayBypass> BypassA4 { get; }               // EX3G BYPASS 4

        // LTC OUT
        public EnumToMenuViewModel<LtcOutputSource> Din4 { get; }

        /// <summary>
        /// Visibility values passed through from the VisibilitySelector. They are the only
        /// visibility state this view model exposes.
        /// </summary>
        public IReadOnlyReactiveProperty<Visibility> ShowGreaterThanVer3Rev9 { get; }
        public IReadOnlyReactiveProperty<Visibility> ShowGreaterThanVer5 { get; }
    }
}

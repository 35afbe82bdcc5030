/*
 * Builds the menu view models for one video target's color-process parameters and keeps them in
 * step with the selector's operation mode and command version. The constructor picks the target's
 * VideoIndividual and wraps each parameter in an EnumToMenuViewModel or DecimalToMenuViewModel. It
 * also builds child view models for the process amps, the OOTF-for-HLG controls, the balances and
 * the differentials. Subscriptions then narrow the source list in SR-Live, relabel user entries
 * when the event bus reports names, and copy values between version-specific parameter sets on
 * version changes. Another version subscription resets step sizes, snaps values and rebuilds the
 * 3D LUT list, and the user LUT names are kept in _lut3Ds so each rebuild can reapply them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Windows;
using EventEditor.Core.Models;
using EventEditor.Core.Models.FaParameters.Videos;
using EventEditor.Core.Models.FaParameters.Videos.ColorProcesses;
using EventEditor.HttpConnection;
using EventEditor.UserControls.ParamControls;
using FenveLia.FA9600.Enums.Common;
using FenveLia.FA9600.Enums.Video;
using EventEditor.Utility;
using EventEditor.ViewModels;
using Reactive.Bindings;
using EventEditor.Core.Utility;

namespace EventEditor.UserControls.Videos
{
    public class ColorProcessorControlViewModel
    {
        public ColorProcessorControlViewModel(
            IReadOnlyDictionary<TargetType, VideoIndividual> individuals, VisibilitySelector selector, TargetType type)
        {
            // The dictionary indexer throws KeyNotFoundException when individuals has no entry for
            // type, so the caller must supply every target it asks for.
            var individual = individuals[type];
            Source = new EnumToMenuViewModel<ColorProcessorSources>(individual.Synchronizer.ColorProcSource, "Source Select");
            // Runs on each Operation value. In SR-Live the source menu offers only External and
            // Test, and any other mode offers every ColorProcessorSources value.
            selector.Operation.Subscribe(val =>
            {
                var sources = val == SystemMode.SrLive
                    ? EnumUtility.GetCollection<ColorProcessorSources>()
                        .Where(v => v == ColorProcessorSources.External || v == ColorProcessorSources.Test)
                    : EnumUtility.GetCollection<ColorProcessorSources>();
                Source.ChangeCollection(sources);
            });
            var colorProcess = individual.ColorProcess;
            // The pre and post amp controls are kept in locals so the version handler below can
            // copy their values when a change crosses the Ver3Rev8/Ver3Rev9 boundary.
            var preProcessAmp = colorProcess.ProcessAmp.Control[ProcessAmpOrders.Pre];
            var postProcessAmp = colorProcess.ProcessAmp.Control[ProcessAmpOrders.Post];
            ProcessAmpMode = new EnumToMenuViewModel<ProcessAmpOrders>(colorProcess.ProcessAmp.ControlSelect, "Control Select");
            // The list holds Pre at index 0 and Post at index 1, and the view presumably binds by
            // that order.
            ProcessAmps = new List<ProcessAmpControlViewModel>()
            {
                new ProcessAmpControlViewModel(colorProcess.ProcessAmp, ProcessAmpOrders.Pre),
                new ProcessAmpControlViewModel(colorProcess.ProcessAmp, ProcessAmpOrders.Post),
            };
            MarkerColor = new EnumToMenuViewModel<MarkerColor>(colorProcess.AreaMarker.Color, "Color");
            MarkerBlink = new EnumToMenuViewModel<DisableEnable>(colorProcess.AreaMarker.Blink, "Blink");
            var drc = colorProcess.DynamicRange;
            DynamicRangeMode =
                new EnumToMenuViewModel<DynamicRangeOperation>(drc.Operation, "Dynamic Range Conv");
            // NoEntry is left out of both gamma curve menus, and one filtered array serves both
            // input and output.
            var curveCollection = EnumUtility.GetCollection<GammaCurveIO>()
                .Where(val => val != GammaCurveIO.NoEntry)
                .ToArray();
            InputGammaCurve =
                new EnumToMenuViewModel<GammaCurveIO>(drc.GammaCurve[DynamicRangeConvIo.Input], "Input Gamma Curve", curveCollection);
            InputColorSpace =
                new EnumToMenuViewModel<ColorSpace>(drc.ColorSpace[DynamicRangeConvIo.Input], "Input Color Space");
            OutputGammaCurve =
                new EnumToMenuViewModel<GammaCurveIO>(drc.GammaCurve[DynamicRangeConvIo.Output], "Output Gamma Curve", curveCollection);
            OutputColorSpace =
                new EnumToMenuViewModel<ColorSpace>(drc.ColorSpace[DynamicRangeConvIo.Output], "Output Color Space");
            OotfForHlgMode =
                new EnumToMenuViewModel<DisableEnable>(drc.OotfConvertMode, "OOTF for HLG Mode");
            OotfForSrLive =
                new EnumToMenuViewModel<OotfAdjustment>(drc.OotfForSrLive, "OOTF for SR-Live");
            CubeLutCurve =
                new EnumToMenuViewModel<GammaCurve3D>(drc.Lut3D, "3D LUT");
            CubeLutRange =
                new EnumToMenuViewModel<GammaCurveRange>(drc.IORange, "Input >> Output Range");

            // These indices are positions in the filtered Collection, not enum values, so they
            // shift if the GammaCurveIO order or the NoEntry filter changes. The event bus handler
            // can overwrite them if it sends twelve or more gamma names.
            InputGammaCurve.Collection[10].Label = "S-Log 3 Live (require AHDR2)";
            InputGammaCurve.Collection[11].Label = "SDR(SONY) (require AHDR2)";
            OutputGammaCurve.Collection[10].Label = "S-Log 3 Live (require AHDR2)";
            OutputGammaCurve.Collection[11].Label = "SDR(SONY) (require AHDR2)";
            SdrSony = new EnumToMenuViewModel<SrLiveGamma>(drc.SdrSonyGamma, "SDR(SONY) Detail");
            OotfRgb = new EnumToMenuViewModel<OotfRGB>(drc.OotfRgb, "OOTF RGB");
            SystemGamma = new EnumToMenuViewModel<OotfSystemGamma>(drc.SystemGamma, "System Gamma");
            // Each event relabels the leading menu entries with user names. Gammas start at
            // position 0 of both gamma menus and gamuts at position 2 of both color space menus,
            // so the first two color spaces keep their labels. For example, Gammas ["A","B"] gives
            // "User 1:A" and "User 2:B" at positions 0 and 1, and Gamuts ["C"] gives "User 1:C" at
            // position 2.
            EventBus.Get.GetEventNames += (sender, model) =>
            {
                model.Gammas.ForEach((value, index) =>
                {
                    InputGammaCurve.Collection[index].Label = $"User {index + 1}:{value}";
                    OutputGammaCurve.Collection[index].Label = $"User {index + 1}:{value}";
                });
                model.Gamuts.ForEach((value, index) =>
                {
                    InputColorSpace.Collection[index + 2].Label = $"User {index + 1}:{value}";
                    OutputColorSpace.Collection[index + 2].Label = $"User {index + 1}:{value}";
                });
                // The same list is kept so that ChangeCubeLutCurveCollection can reapply these
                // names each time the version rebuilds the 3D LUT menu.
                _lut3Ds = model.Lut3Ds;
                model.Lut3Ds.ForEach((value, index) =>
                {
                    CubeLutCurve.Collection[index].Label = $"User {index + 1}:{value}";
                });
            };
            // Gain and DrcGain wrap two separate parameters. The version handler copies one into
            // the other when the version crosses between Ver2 and Ver3.
            Gain = new DecimalToMenuViewModel(drc.Gain, "Gain");
            DrcGain = new DecimalToMenuViewModel(drc.DrcGain, "Gain");
            SdrGain = new DecimalToMenuViewModel(drc.SdrGain, "SDR Gain");
            // The input control comes first and the output control second.
            OotfForHlgs = new List<OotfForHlgControlViewModel>()
            {
                new OotfForHlgControlViewModel(drc, selector, DynamicRangeConvIo.Input),
                new OotfForHlgControlViewModel(drc, selector, DynamicRangeConvIo.Output),
            };
            HdrLook = new EnumToMenuViewModel<HdrLook>(drc.HdrLookMode, "HDR Look");
            HdrBlackCompression =
                new EnumToMenuViewModel<HdrBlackCompression>(drc.HdrBlackComp, "HDR Black Compression");

            // The balance controls are listed Pre then Post, and the differentials White then
            // Black.
            var balances = colorProcess.Balance.Control;
            Balances = new List<BalanceControlViewModel>()
            {
                new BalanceControlViewModel(balances, BalanceType.Pre, selector),
                new BalanceControlViewModel(balances, BalanceType.Post, selector),
            };
            Differential = new List<DifferentialControlViewModel>()
            {
                new DifferentialControlViewModel(colorProcess.Differential.White, "White Level", selector),
                new DifferentialControlViewModel(colorProcess.Differential.Black, "Black Level", selector),
            };
            // The knee has two parallel parameter sets, the plain ones and the Ver38 ones, each
            // with its own view models. CopyFrom36to38 and CopyFrom38to36 move values between
            // them.
            var knee = colorProcess.Knee;
            KneeSlope = new DecimalToMenuViewModel(knee.Slope, "Knee Slope");
            KneePoint = new DecimalToMenuViewModel(knee.Point, "Knee Point");
            KneeWhiteClipEnable = new EnumToMenuViewModel<DisableEnable>(knee.WhiteClipEnable, "White Clip Enable");
            KneeWhiteClip = new DecimalToMenuViewModel(knee.WhiteClip, "White Clip");
            KneeBlackClipEnable = new EnumToMenuViewModel<DisableEnable>(knee.BlackClipEnable, "Black Clip Enable");
            KneeBlackClip = new DecimalToMenuViewModel(knee.BlackClip, "Black Clip");
            KneeSaturationEnable = new EnumToMenuViewModel<DisableEnable>(knee.SaturationEnable, "Knee Saturation Enable");
            KneeSaturationLevel = new DecimalToMenuViewModel(knee.SaturationLevel, "Knee Saturation Level");
            KneeType = new EnumToMenuViewModel<ClipMode>(knee.KneeType, "Knee Type");
            KneeSlopeVer38 = new DecimalToMenuViewModel(knee.SlopeVer38, "Knee Slope");
            KneePointVer38 = new DecimalToMenuViewModel(knee.PointVer38, "Knee Point");
            KneeWhiteClipEnableVer38 = new EnumToMenuViewModel<DisableEnable>(knee.WhiteClipEnableVer38, "White Clip Enable");
            KneeWhiteClipVer38 = new DecimalToMenuViewModel(knee.WhiteClipVer38, "White Clip");
            KneeBlackClipEnableVer38 = new EnumToMenuViewModel<DisableEnable>(knee.BlackClipEnableVer38, "Black Clip Enable");
            KneeBlackClipVer38 = new DecimalToMenuViewModel(knee.BlackClipVer38, "Black Clip");
            KneeSaturationEnableVer38 = new EnumToMenuViewModel<DisableEnable>(knee.SaturationEnableVer38, "Knee Saturation Enable");
            KneeSaturationLevelVer38 = new DecimalToMenuViewModel(knee.SaturationLevelVer38, "Knee Saturation Level");
            KneeTypeVer38 = new EnumToMenuViewModel<ClipMode>(knee.KneeTypeVer38, "Knee Type");
            SonyKnee = new EnumToMenuViewModel<SonyKnee>(knee.PreKnee, "SONY Knee");
            // The Old* clip parameters and the plain ones form two parallel sets. The version
            // handler copies between them, together with the process amps, when a change crosses
            // Ver3Rev8/Ver3Rev9.
            var ycbcr = colorProcess.YCbCr;
            OldYCbCrClipEnable = new EnumToMenuViewModel<DisableEnable>(ycbcr.OldClipEnable, "Clip Enable");
            OldYCbCrWhiteClip = new DecimalToMenuViewModel(ycbcr.OldWhite, "White Clip");
            OldYCbCrBlackClip = new DecimalToMenuViewModel(ycbcr.OldBlack, "Black Clip");
            OldYCbCrChromaClip = new DecimalToMenuViewModel(ycbcr.OldChroma, "Chroma Clip");
            YCbCrClipEnable = new EnumToMenuViewModel<DisableEnable>(ycbcr.ClipEnable, "Clip Enable");
            YCbCrWhiteClip = new DecimalToMenuViewModel(ycbcr.White, "White Clip");
            YCbCrBlackClip = new DecimalToMenuViewModel(ycbcr.Black, "Black Clip");
            YCbCrChromaClip = new DecimalToMenuViewModel(ycbcr.Chroma, "Chroma Clip");

            // Graphic and Area are removed from the test-signal menu, so neither can be chosen
            // here.
            var collection = EnumUtility.GetCollection<TestSignal>()
                .Where(val => val != FenveLia.FA9600.Enums.Video.TestSignal.Graphic && val != FenveLia.FA9600.Enums.Video.TestSignal.Area);
            TestSignal = new EnumToMenuViewModel<TestSignal>(individual.TestSignal, "Test Signal", collection);
            
            // Zipping the stream with itself shifted by one gives (previous, current) pairs. The
            // first pair only appears on the first change, so the starting version never triggers
            // a copy. The comparisons depend on CommandVersion values rising in release
            // order.
            selector.CommandVer.Zip(selector.CommandVer.Skip(1), (o, n) => new {OldValue = o, NewValue = n})
                .Subscribe(arg =>
                {
                    // Moving from Ver2 to Ver3 or later carries Gain into DrcGain, so the
                    // value and its writability survive the switch between the two parameters.
                    if (arg.OldValue == CommandVersion.Ver2 && arg.NewValue >= CommandVersion.Ver3)
                    {
                        DrcGain.IsWritable.Value = Gain.IsWritable.Value;
                        DrcGain.Value.Value = Gain.Value.Value;
                    }
                    if (arg.OldValue >= CommandVersion.Ver3 && arg.NewValue == CommandVersion.Ver2)
                    {
                        Gain.IsWritable.Value = DrcGain.IsWritable.Value;
                        // Going back to Ver2 keeps one decimal. Math.Round on decimal rounds
                        // halves to even, so 1.27 becomes 1.3 and 1.25 becomes 1.2.
                        Gain.Value.Value = Math.Round(DrcGain.Value.Value * 10) / 10;
                    }

                    // Each knee copy runs only when the change crosses the Ver3Rev6/Ver3Rev8 boundary in
                    // that direction. Changes within one side leave the values alone.
                    if (arg.OldValue <= CommandVersion.Ver3Rev6 && arg.NewValue >= CommandVersion.Ver3Rev8)
                    {
                        // A single jump such as Ver2 to Ver3Rev9 meets this condition, the Gain
                        // condition and the Ver3Rev9 condition at once, so all three copies run in
                        // this one callback in the order written.
                        knee.CopyFrom36to38();
                    }

                    if (arg.OldValue >= CommandVersion.Ver3Rev8 && arg.NewValue <= CommandVersion.Ver3Rev6)
                    {
                        knee.CopyFrom38to36();
                    }

                    // The YCbCr clip and both process amps cross the Ver3Rev8/Ver3Rev9 boundary together, so
                    // they always stay on the same side.
                    if (arg.OldValue <= CommandVersion.Ver3Rev8 && arg.NewValue >= CommandVersion.Ver3Rev9)
                    {
                        ycbcr.CopyFrom38To39();
                        preProcessAmp.CopyFrom38To39();
                        postProcessAmp.CopyFrom38To39();
                    }

                    if (arg.OldValue >= CommandVersion.Ver3Rev9 && arg.NewValue <= CommandVersion.Ver3Rev8)
                    {
                        ycbcr.CopyFrom39To38();
                        preProcessAmp.CopyFrom39To38();
                        postProcessAmp.CopyFrom39To38();
                    }
                });

            // From Ver3Rev6 on, the knee and clip controls use fine steps. Below it they use coarse
            // steps, and the current values are snapped so they lie on the coarse grid.
            selector.CommandVer.Subscribe(val =>
            {
                // Only the plain knee and current YCbCr view models get new steps. The Ver38 knee
                // and Old YCbCr ones keep whatever step they were built with.
                var isFineStep = val >= CommandVersion.Ver3Rev6;
                var slopeStep = isFineStep ? 0.01m : 0.05m;
                KneeSlope.Step.Value = slopeStep;
                // Example: at Ver3Rev6 or later the saturation level moves by 1 and slope by 0.01,
                // and below it by 10 and 0.05.
                var levelStep = isFineStep ? 1m : 10m;
                KneeSaturationLevel.Step.Value = levelStep;
                var clipStep = isFineStep ? 0.1m : 0.5m;
                KneeBlackClip.Step.Value = clipStep;
                KneeWhiteClip.Step.Value = clipStep;
                KneePoint.Step.Value = clipStep;
                YCbCrWhiteClip.Step.Value = clipStep;
                YCbCrBlackClip.Step.Value = clipStep;
                YCbCrChromaClip.Step.Value = clipStep;
                // Snapping runs only when moving to coarse steps. Returning to fine steps leaves
                // the snapped values as they are, so precision lost on the way down is not
                // restored.
                if (!isFineStep)
                {
                    // With one decimal place, 12.5 is already on the 0.5 grid and is kept, 12.3
                    // becomes 12 and 12.7 becomes 13.
                    YCbCrWhiteClip.Value.Value = ConversionValue(YCbCrWhiteClip.Value.Value, 1);
                    YCbCrBlackClip.Value.Value = ConversionValue(YCbCrBlackClip.Value.Value, 1);
                    YCbCrChromaClip.Value.Value = ConversionValue(YCbCrChromaClip.Value.Value, 1);
                    KneeBlackClip.Value.Value = ConversionValue(KneeBlackClip.Value.Value, 1);
                    KneeWhiteClip.Value.Value = ConversionValue(KneeWhiteClip.Value.Value, 1);
                    KneePoint.Value.Value = ConversionValue(KneePoint.Value.Value, 1);
                    // A saturation level of 37 becomes 40, while 25 becomes 20 because 2.5 rounds
                    // half to even.
                    KneeSaturationLevel.Value.Value = ConversionValueLevel(KneeSaturationLevel.Value.Value);
                    // The slope uses two places, so 0.45 is kept and 0.47 becomes 0.5.
                    KneeSlope.Value.Value = ConversionValue(KneeSlope.Value.Value, 2);
                }
                // This runs after the steps are set, on every version value, so the 3D LUT menu
                // always matches the current version.
                ChangeCubeLutCurveCollection(selector);
            });
            
            ShowCubeLutMode = selector.ShowCubeLutMode;
            HiddenCUbeLutMode = selector.HiddenCubeLutMode;
            // CombineLatest recomputes whenever either the operation or the version changes, once
            // both have produced a value.
            ShowRgbClip = selector.Operation
                .CombineLatest(selector.CommandVer, (operation, ver) =>
                {
                    // RGB clip is hidden only for SR-Live at Ver3Rev6 or earlier.
                    if (ver <= CommandVersion.Ver3Rev6 && operation == SystemMode.SrLive)
                    {
                        return Visibility.Collapsed;
                    }
                    return Visibility.Visible;
                })
                .ToReadOnlyReactivePropertySlim();
        }

        /// <summary>
        /// Snaps a value toward the coarse step used before Ver3Rev6. Values whose scaled form is a
        /// multiple of 5 are returned unchanged. Every other value is rounded with Math.Round,
        /// which on decimal rounds halves to even.
        /// </summary>
        private decimal ConversionValue(decimal value, int decimalPlaces)
        {
            // (int)Math.Pow(10, decimalPlaces) is 10 for one place and 100 for two, so the test
            // asks whether the value lies on a 0.5 or 0.05 grid. For example, 12.5 * 10 = 125
            // passes, and 0.47 * 100 = 47 fails.
            if ((value * (int)Math.Pow(10, decimalPlaces)) % 5 == 0)
            {
                return value;
            }
            // Rounding to one fewer place gives a value that is also on the coarse grid. Whole
            // numbers are multiples of 0.5 and tenths are multiples of 0.05.
            return Math.Round(value, decimalPlaces - 1);
        }

        /// <summary>
        /// Snaps a level to a multiple of 10. Values already on that grid are returned as they are,
        /// and others are divided by 10, rounded half to even and multiplied back.
        /// </summary>
        private decimal ConversionValueLevel(decimal value)
        {
            if (value % 10 == 0)
            {
                return value;
            }
            // For 45, 45 / 10 = 4.5 rounds to 4 and the result is 40. For 46, 4.6 rounds to 5 and
            // the result is 50.
            return Math.Round(value / 10,0) *10 ;
        }

        /// <summary>
        /// Rebuilds the 3D LUT menu for the selector's current version, then restores the fixed
        /// labels and the user names on the new items.
        /// </summary>
        private void ChangeCubeLutCurveCollection(VisibilitySelector selector)
        {
            var collection = EnumUtility.GetCollection<GammaCurve3D>();
            collection = CreateCubeLutCurveCollectionVer(collection, selector.CommandVer.Value);
            CubeLutCurve.ChangeCollection(collection);
            // The labels are set after ChangeCollection so they land on the new items. The indices
            // count from the start of the possibly filtered list.
            CubeLutCurve.Collection[10].Label = "HLG-Live >> SDR_2.2 BT.709 (require AHDR2)";
            CubeLutCurve.Collection[11].Label = "SDR_2.2 BT.709 >> HLG-Live (require AHDR2)";
            CubeLutCurve.Collection[12].Label = "S-Log 3 (Live HDR) >> HLG BT.2100 (require AHDR2)";
            // The unit's user names, once received, stay on the rebuilt collection.
            _lut3Ds?.ForEach((value, index) => CubeLutCurve.Collection[index].Label = $"User {index + 1}:{value}");
        }

        /// <summary>The user 3D-LUT names last received from the unit.</summary>
        private List<string> _lut3Ds;

        /// <summary>
        /// Returns the full GammaCurve3D list for Ver3Rev9 and later, and a shortened one for
        /// Ver3Rev8 and earlier.
        /// </summary>
        private IEnumerable<GammaCurve3D> CreateCubeLutCurveCollectionVer(IEnumerable<GammaCurve3D> collection, 
            CommandVersion ver)
        {
            // Up to Ver3Rev8, the entries from HlgLive38To36 onward are dropped. That relies on
            // the GammaCurve3D enum order.
            if (ver <= CommandVersion.Ver3Rev8)
            {
                // Where is lazy, so the filter runs when ChangeCollection enumerates the result,
                // not here.
                return collection.Where(val => val < GammaCurve3D.HlgLive38To36);
            }

            return collection;
        }
        public EnumToMenuViewModel<ColorProcessorSources> Source { get; }
        public EnumToMenuViewModel<ProcessAmpOrders> ProcessAmpMode { get; }
        /// <summary>
        /// Two entries, one for each ProcessAmpOrders value, in the order they were built.
        /// </summary>
        public List<ProcessAmpControlViewModel> ProcessAmps { get; }
        public EnumToMenuViewModel<DynamicRangeOperation> DynamicRangeMode { get; }
        public EnumToMenuViewModel<GammaCurveIO> InputGammaCurve { get; }
        public EnumToMenuViewModel<ColorSpace> InputColorSpace { get; }
        public EnumToMenuViewModel<GammaCurve3D> CubeLutCurve { get; }
        public EnumToMenuViewModel<GammaCurveRange> CubeLutRange { get; }
        public EnumToMenuViewModel<GammaCurveIO> OutputGammaCurve { get; }
        public EnumToMenuViewModel<ColorSpace> OutputColorSpace { get; }
        public EnumToMenuViewModel<DisableEnable> OotfForHlgMode { get; }
        public EnumToMenuViewModel<OotfAdjustment> OotfForSrLive { get; }
        public List<OotfForHlgControlViewModel> OotfForHlgs { get; }
        public EnumToMenuViewModel<MarkerColor> MarkerColor { get; }
        public EnumToMenuViewModel<DisableEnable> MarkerBlink { get; }
        public List<BalanceControlViewModel> Balances { get; }
        public List<DifferentialControlViewModel> Differential { get; }
        /// <summary>
        /// The plain knee view models get new step sizes on version changes and are snapped when
        /// the version drops below Ver3Rev6.
        /// </summary>
        public DecimalToMenuViewModel KneeSlope { get; }
        /// <summary>
        /// This Ver38 view model holds the parallel knee parameter. Its value is brought over by
        /// the knee copy methods when the version crosses Ver3Rev6/Ver3Rev8.
        /// </summary>
        public DecimalToMenuViewModel KneeSlopeVer38 { get; }
        public DecimalToMenuViewModel KneePoint { get; }
        public DecimalToMenuViewModel KneePointVer38 { get; }
        public EnumToMenuViewModel<DisableEnable> KneeWhiteClipEnable { get; }
        public EnumToMenuViewModel<DisableEnable> KneeWhiteClipEnableVer38 { get; }
        public EnumToMenuViewModel<DisableEnable> KneeBlackClipEnable { get; }
        public EnumToMenuViewModel<DisableEnable> KneeBlackClipEnableVer38 { get; }
        public DecimalToMenuViewModel KneeWhiteClip { get; }
        public DecimalToMenuViewModel KneeWhiteClipVer38 { get; }
        public DecimalToMenuViewModel KneeBlackClip { get; }
        public DecimalToMenuViewModel KneeBlackClipVer38 { get; }
        /// <summary>
        /// The Old* YCbCr view models wrap the parameters that CopyFrom39To38 fills. Version
        /// changes never adjust their steps.
        /// </summary>
        public EnumToMenuViewModel<DisableEnable> OldYCbCrClipEnable { get; }
        public DecimalToMenuViewModel OldYCbCrWhiteClip { get; }
        public DecimalToMenuViewModel OldYCbCrBlackClip { get; }
        public DecimalToMenuViewModel OldYCbCrChromaClip { get; }
        public EnumToMenuViewModel<DisableEnable> YCbCrClipEnable { get; }
        public DecimalToMenuViewModel YCbCrWhiteClip { get; }
        public DecimalToMenuViewModel YCbCrBlackClip { get; }
        public DecimalToMenuViewModel YCbCrChromaClip { get; }
        public DecimalToMenuViewModel Gain { get; }
        /// <summary>
        /// DrcGain takes its value and writability from Gain on a Ver2 to Ver3-or-later change, and
        /// hands them back, rounded to one decimal, on the reverse change.
        /// </summary>
        public DecimalToMenuViewModel DrcGain { get; }
        public DecimalToMenuViewModel SdrGain { get; }
        public EnumToMenuViewModel<TestSignal> TestSignal { get; }
        public EnumToMenuViewModel<DisableEnable> KneeSaturationEnable { get; }
        public DecimalToMenuViewModel KneeSaturationLevel { get; }
        public EnumToMenuViewModel<ClipMode> KneeType { get; }
        public EnumToMenuViewModel<DisableEnable> KneeSaturationEnableVer38 { get; }
        public DecimalToMenuViewModel KneeSaturationLevelVer38 { get; }
        public EnumToMenuViewModel<ClipMode> KneeTypeVer38 { get; }
        public EnumToMenuViewModel<SonyKnee> SonyKnee { get; }
        public EnumToMenuViewModel<SrLiveGamma> SdrSony { get; }
        public EnumToMenuViewModel<OotfRGB> OotfRgb { get; }
        public EnumToMenuViewModel<OotfSystemGamma> SystemGamma { get; }
        public EnumToMenuViewModel<HdrLook> HdrLook { get; }
        public EnumToMenuViewModel<HdrBlackCompression> HdrBlackCompression { get; }
        /// <summary>
        /// Both visibilities come straight from the selector, so this view model never computes
        /// them.
        /// </summary>
        public IReadOnlyReactiveProperty<Visibility> ShowCubeLutMode { get; }
        public IReadOnlyReactiveProperty<Visibility> HiddenCUbeLutMode { get; }
        /// <summary>
        /// Collapsed only for SR-Live at Ver3Rev6 or earlier, and Visible in every other
        /// combination.
        /// </summary>
        public IReadOnlyReactiveProperty<Visibility> ShowRgbClip { get; } 
    }
}

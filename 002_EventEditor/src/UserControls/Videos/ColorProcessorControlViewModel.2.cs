namespace EventEditor.UserControls.Videos;

using EventEditor.Core.Models;
using EventEditor.Core.Models.FaParameters.Videos;
using EventEditor.Core.Models.FaParameters.Videos.ColorProcesses;
using EventEditor.Core.Models.FaParameters.Videos.Converters;
using EventEditor.Core.Utility;
using EventEditor.UserControls.ParamControls;
using EventEditor.ViewModels;
using FenveLia.FA9600.Enums.Common;
using FenveLia.FA9600.Enums.Video;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Windows;

/// <summary>
/// Design-time preview that binds to FS1 of the live core model.
/// </summary>
public class ColorProcessorControlViewModelDesignTime : ColorProcessorControlViewModel
{
    public ColorProcessorControlViewModelDesignTime() : base(CoreModel.Get.Param.Video.Individuals, new(CoreModel.Get.Param), TargetType.Fs1)
    {
    }
}

/// <summary>
/// Exposes one target's converter settings as labelled menu items. The visibility flags are shared
/// from the selector, not copied.
/// </summary>
public class ConverterControlViewModel
{
    public ConverterControlViewModel(IReadOnlyDictionary<TargetType, VideoIndividual> parameters, VisibilitySelector selector, TargetType type)
    {
        // Throws KeyNotFoundException if parameters has no entry for type.
        var converter = parameters[type].Converter;
        // Fixed at construction time, because the target does not change for the life of this view
        // model.
        IsFs1 = new ReactivePropertySlim<bool>(type == TargetType.Fs1);
        // True only for FS1 while the operation mode is SimulModeUhd. It updates whenever
        // selector.Operation emits.
        IsConverter1Source = selector.Operation.Select(val => val == SystemMode.SimulModeUhd && type == TargetType.Fs1).ToReadOnlyReactivePropertySlim();
        ConverterSource = new(converter.ConverterSource, "Converter Source");
        ConvertMode = new(converter.ConvertMode, "Mode");
        Standard = new(converter.Format.Standard, "Standard");
        FrameRate = new(converter.Format.FrameRate, "Frame Rate");
        // None is removed from Level and Division, so these menus cannot select it, even though
        // the enum defines it.
        Level = new(converter.Format.Level, "Level", EnumUtility.GetCollection<FormatMappingStructure>().Where(val => val != FormatMappingStructure.None));
        Division = new(converter.Format.Division, "Division (UHD)", EnumUtility.GetCollection<FormatDivision>().Where(val => val != FormatDivision.None));
        DelayMode = new(converter.DelayMode, "Mode");
        Delay = new(converter.FrameDelay, "Frame Delay");
        HorizontalDelayAdjust = new(converter.AdjustH, "H Timing");
        VerticalDelayAdjust = new(converter.AdjustV, "V Timing");
        HdToSdAspect = new(converter.SdOutAspect, "SD Output");
        SdToHdAspect = new(converter.HdOutAspect, "HD Output");
        SdInputAspect = new(converter.SdInAspect, "SD Input");
        Scaling = new(converter.Scaling, "Enabled");
        HSize = new(converter.HSize, "Horizontal Size");
        VSize = new(converter.VSize, "Vertical Size");
        HPos = new(converter.HPos, "Horizontal Position");
        VPos = new(converter.VPos, "vertical Position");
        CropL = new(converter.CropL, "Crop Left");
        CropR = new(converter.CropR, "Crop Right");
        CropT = new(converter.CropT, "Crop Top");
        CropB = new(converter.CropB, "Crop Bottom");
        MotionSense = new(converter.MotionSense, "Motion Sense");
        HdSdDetail = new(converter.HdSdDetail, "HD/SD Detail");
        AntiAliasH = new(converter.AntiAliasH, "Horizontal");
        AntiAliasV = new(converter.AntiAliasV, "Vertical");
        AdvancedAntialiasH = new(converter.AdvancedAntiAliasH, "Horizontal Anti Alias");
        AdvancedAntialiasV = new(converter.AdvancedAntiAliasV, "Vertical Anti Alias");
        EnhancerH = new(converter.EnhancerH, "Horizontal Enhancer");
        EnhancerV = new(converter.EnhancerV, "Vertical Enhancer");
        DirectionalEnabled = new(converter.Interpolation, "Enabled");
        EdgeDetection = new(converter.EdgeDetectLevel, "Edge Detection Level");
        NrEnabled = new(converter.NrEnable, "Enabled");
        NrR = new(converter.NrRLevel, "Red");
        NrG = new(converter.NrGLevel, "Green");
        NrB = new(converter.NrBLevel, "Blue");
        // FS2 offers every standard except UD50. This must run after Standard is created,
        // because it replaces that item's choice list.
        if (type == TargetType.Fs2)
        {
            Standard.ChangeCollection(EnumUtility.GetCollection<FormatStandard>().Where(val => val != FormatStandard.UD50));
        }

        ShowLessThanVer2 = selector.ShowLessThanVer2;
        ShowGreaterThanVer3 = selector.ShowGreaterThanVer3;
        HideDualHdMode = selector.HideDualHdMode;
    }

    public EnumToMenuViewModel<ConverterSource> ConverterSource { get; }
    public EnumToMenuViewModel<FormatConvertMode> ConvertMode { get; }
    public EnumToMenuViewModel<FormatStandard> Standard { get; }
    public EnumToMenuViewModel<FormatFrameRate> FrameRate { get; }
    public EnumToMenuViewModel<FormatMappingStructure> Level { get; }
    public EnumToMenuViewModel<FormatDivision> Division { get; }
    public EnumToMenuViewModel<ConverterDelay> DelayMode { get; }
    public EnumToMenuViewModel<LegacyFrameDelay> Delay { get; }
    public DecimalToMenuViewModel HorizontalDelayAdjust { get; }
    public DecimalToMenuViewModel VerticalDelayAdjust { get; }
    public EnumToMenuViewModel<HdToSdAspect> HdToSdAspect { get; }
    public EnumToMenuViewModel<SdToHdAspect> SdToHdAspect { get; }
    public EnumToMenuViewModel<SdInputAspect> SdInputAspect { get; }
    public EnumToMenuViewModel<ScalingEnable> Scaling { get; }
    public DecimalToMenuViewModel HSize { get; }
    public DecimalToMenuViewModel VSize { get; }
    public DecimalToMenuViewModel HPos { get; }
    public DecimalToMenuViewModel VPos { get; }
    public DecimalToMenuViewModel CropL { get; }
    public DecimalToMenuViewModel CropR { get; }
    public DecimalToMenuViewModel CropT { get; }
    public DecimalToMenuViewModel CropB { get; }

    public EnumToMenuViewModel<MotionSense> MotionSense { get; }
    public EnumToMenuViewModel<DisableEnable> HdSdDetail { get; }
    public EnumToMenuViewModel<AntiAlias> AntiAliasH { get; }
    public EnumToMenuViewModel<AntiAlias> AntiAliasV { get; }
    public AdvancedAntialiasControlViewModel AdvancedAntialiasH { get; }
    public AdvancedAntialiasControlViewModel AdvancedAntialiasV { get; }
    public EnumToMenuViewModel<DisableEnable> DirectionalEnabled { get; }
    public DecimalToMenuViewModel EdgeDetection { get; }
    public EnumToMenuViewModel<DisableEnable> NrEnabled { get; }
    public DecimalToMenuViewModel NrR { get; }
    public DecimalToMenuViewModel NrG { get; }
    public DecimalToMenuViewModel NrB { get; }

    public EnhancerControlViewModel EnhancerH { get; }
    public EnhancerControlViewModel EnhancerV { get; }

    public IReadOnlyReactiveProperty<bool> IsFs1 { get; }
    public IReadOnlyReactiveProperty<bool> IsConverter1Source { get; }
    public IReadOnlyReactiveProperty<Visibility> ShowLessThanVer2 { get; }
    public IReadOnlyReactiveProperty<Visibility> ShowGreaterThanVer3 { get; }
    public IReadOnlyReactiveProperty<Visibility> HideDualHdMode { get; }
}

public class ConverterControlViewModelDesignTime : ConverterControlViewModel
{
    /// <summary>
    /// Uses FS2, so previews show the restricted Standard list.
    /// </summary>
    public ConverterControlViewModelDesignTime() : base(CoreModel.Get.Param.Video.Individuals, new(CoreModel.Get.Param), TargetType.Fs2)
    {
    }
}

public class DifferentialControlViewModel
{
    /// <summary>
    /// Wraps the three colour-difference components of one level under a display header.
    /// </summary>
    public DifferentialControlViewModel(DifferentialComponent component, string header, VisibilitySelector selector)
    {
        Header = new ReactivePropertySlim<string>(header);
        Ry = new DecimalToMenuViewModel(component.Ry, "R - Y");
        Gy = new DecimalToMenuViewModel(component.Gy, "G - Y");
        By = new DecimalToMenuViewModel(component.By, "B - Y");

        // Only the White Level instance follows the command version; every other header keeps the
        // default step of its menu items.
        if (Header.Value == "White Level")
        {
            // This runs again on every command-version change. Moving from an older version to Ver5Rev2
            // or later restores the 0.1 step but does not restore values that were rounded
            // earlier.
            selector.CommandVer.Subscribe(val =>
            {
                var isNormal = val >= CommandVersion.Ver5Rev2;
                var step = isNormal ? 0.1M : 0.5M;
                Ry.Step.Value = step;
                Gy.Step.Value = step;
                By.Step.Value = step;
                // Step is set before the values are rewritten, so every rewritten value already
                // matches the new step.
                if (!isNormal)
                {
                    Ry.Value.Value = ConversionValue(Ry.Value.Value);
                    Gy.Value.Value = ConversionValue(Gy.Value.Value);
                    By.Value.Value = ConversionValue(By.Value.Value);
                }
            });
        }
    }

    /// <summary>
    /// Snaps a White Level component onto the coarse grid used before Ver5Rev2, so a value
    /// entered at the 0.1 step does not stay off-grid when the step becomes 0.5.
    /// </summary>
    private decimal ConversionValue(decimal value)
    {
        // Values already on a 0.5 grid are kept; e.g. 1.5 gives 15, and 15 % 5 == 0, so 1.5 stays
        // 1.5.
        if ((value * 10) % 5 == 0)
        {
            return value;
        }
        else
        {
            // Any other value is rounded to a whole number, not to the nearest 0.5; e.g. 1.3
            // becomes 1 and 1.7 becomes 2. Math.Round uses banker's rounding, so only a value that
            // is exactly x.5 would be affected, and those are returned above.
            return Math.Round(value);
        }
    }

    public IReadOnlyReactiveProperty<string> Header { get; }
    public DecimalToMenuViewModel Ry { get; }
    public DecimalToMenuViewModel Gy { get; }
    public DecimalToMenuViewModel By { get; }
}

public class DifferentialControlViewModelDesignTime : DifferentialControlViewModel
{
    /// <summary>
    /// Uses the "White Level" header so the preview includes the version-dependent step.
    /// </summary>
    public DifferentialControlViewModelDesignTime() : base(CoreModel.Get.Param.Video.Individuals[TargetType.Fs1].ColorProcess.Differential.White, "White Level", new(CoreModel.Get.Param))
    {
    }
}

public class OotfForHlgControlViewModel
{
    public OotfForHlgControlViewModel(DynamicRange parameters, VisibilitySelector selector, DynamicRangeConvIo io)
    {
        // The header is fixed for the lifetime of the view model, because io does not change after
        // construction.
        Header = Observable.Return(io.GetAlias() + " (OOTF for HLG)").ToReadOnlyReactiveProperty();
        // Throws KeyNotFoundException if OotfForHlg has no entry for io.
        var ootfForHlg = parameters.OotfForHlg[io];
        // Input offers every mode except Inverse; output offers every mode except Normal. The Mode
        // label changes to match.
        var list = EnumUtility.GetCollection<OotfMode>().Where(val => io == DynamicRangeConvIo.Input ? val != OotfMode.Inverse : val != OotfMode.Normal).ToList();
        Mode = new(ootfForHlg.Mode, io == DynamicRangeConvIo.Input ? "OOTF" : "Inverse OOTF", list);
        SystemGamma = new(ootfForHlg.SystemGamma, "System Gamma");
        DisplayPeak = new(ootfForHlg.DisplayPeak, "Display Peak");
        DisplayBlack = new(ootfForHlg.DisplayBlack, "Display Black");
    }

    public ReadOnlyReactiveProperty<string> Header { get; }
    public EnumToMenuViewModel<OotfMode> Mode { get; }
    public DecimalToMenuViewModel SystemGamma { get; }
    public DecimalToMenuViewModel DisplayPeak { get; }
    public DecimalToMenuViewModel DisplayBlack { get; }
}

public class OotfForHlgControlViewModelDesignTime : OotfForHlgControlViewModel
{
    public OotfForHlgControlViewModelDesignTime() : base(CoreModel.Get.Param.Video.Individuals[TargetType.Fs1].ColorProcess.DynamicRange, new(CoreModel.Get.Param), DynamicRangeConvIo.Input)
    {
    }
}

public class ProcessAmpControlViewModel
{
    public ProcessAmpControlViewModel(ProcessAmp parameters, ProcessAmpOrders orders)
    {
        // The order alias and the suffix form a fixed title, for example "<alias> Amplifier".
        Name = Observable.Return($"{orders.GetAlias()} Amplifier").ToReadOnlyReactiveProperty();
        // The Old* items and the current items are bound to separate fields of the same control
        // entry but share their labels. The view decides which set is shown.
        var control = parameters.Control[orders];
        OldVideoLevel = new(control.OldVideoLevel, "Video Level");
        OldYLevel = new(control.OldYLevel, "Y Level");
        OldChromaLevel = new(control.OldChromaLevel, "Chroma Level");
        OldSetupBlackLevel = new(control.OldBlackLevel, "Setup Level");
        OldHue = new(control.OldHue, "Hue");

        VideoLevel = new(control.VideoLevel, "Video Level");
        YLevel = new(control.YLevel, "Y Level");
        ChromaLevel = new(control.ChromaLevel, "Chroma Level");
        SetupBlackLevel = new(control.BlackLevel, "Setup Level");
        Hue = new(control.Hue, "Hue");
    }

    public IReadOnlyReactiveProperty<string> Name { get; }
    public DecimalToMenuViewModel OldVideoLevel { get; }
    public DecimalToMenuViewModel OldYLevel { get; }
    public DecimalToMenuViewModel OldChromaLevel { get; }
    public DecimalToMenuViewModel OldSetupBlackLevel { get; }
    public DecimalToMenuViewModel OldHue { get; }

    public DecimalToMenuViewModel VideoLevel { get; }
    public DecimalToMenuViewModel YLevel { get; }
    public DecimalToMenuViewModel ChromaLevel { get; }
    public DecimalToMenuViewModel SetupBlackLevel { get; }
    public DecimalToMenuViewModel Hue { get; }
}

public class ProcessAmpControlViewModelDesignTime : ProcessAmpControlViewModel
{
    public ProcessAmpControlViewModelDesignTime() : base(CoreModel.Get.Param.Video.Individuals[TargetType.Fs1].ColorProcess.ProcessAmp, ProcessAmpOrders.Pre)
    {
    }
}

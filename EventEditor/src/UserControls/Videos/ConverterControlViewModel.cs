/*
 * Builds the bindable state for one video target's converter settings panel. The constructor looks
 * up the converter parameters of the chosen target and wraps its settings in menu view models,
 * each with a display label; the Level and Division menus leave out their None members. Flags come
 * from the target type and from the shared selector's operation-mode stream, and the version and
 * dual-HD visibility streams are taken from the selector as they are, so the view follows changes
 * in them. A design-time subclass builds an FS2 instance from the core model's current parameters.
 */
namespace EventEditor.UserControls.Videos;

using EventEditor.Core.Models;
using EventEditor.Core.Models.FaParameters.Videos;
using EventEditor.Core.Models.FaParameters.Videos.Converters;
using EventEditor.Core.Utility;
using EventEditor.UserControls.ParamControls;
using EventEditor.ViewModels;
using FenveLia.FA9600.Enums.Common;
using FenveLia.FA9600.Enums.Video;
using Reactive.Bindings;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Windows;

/// <summary>
/// Every property is get-only and assigned once in the constructor, so the object a binding sees
/// for each property never changes after construction.
/// </summary>
public class ConverterControlViewModel
{
    /// <summary>
    /// The type must be a key of parameters, or the indexer throws KeyNotFoundException. The
    /// selector is only read here and is not kept.
    /// </summary>
    public ConverterControlViewModel(IReadOnlyDictionary<TargetType, VideoIndividual> parameters, VisibilitySelector selector, TargetType type)
    {
        // Every wrapper below reads from this one converter, so all the settings shown belong to
        // the chosen target.
        var converter = parameters[type].Converter;
        // The target is fixed for the life of this instance, so this flag is set once and exposed
        // only through the read-only interface.
        IsFs1 = new ReactivePropertySlim<bool>(type == TargetType.Fs1);
        // True only for FS1 while the operation mode is SimulModeUhd. It updates whenever
        // selector.Operation emits.
        IsConverter1Source = selector.Operation.Select(val => val == SystemMode.SimulModeUhd && type == TargetType.Fs1).ToReadOnlyReactivePropertySlim();
        ConverterSource = new(converter.ConverterSource, "Converter Source");
        ConvertMode = new(converter.ConvertMode, "Mode");
        Standard = new(converter.Format.Standard, "Standard");
        FrameRate = new(converter.Format.FrameRate, "Frame Rate");
        // The third argument supplies the choices, so FormatMappingStructure.None cannot be picked
        // from the Level menu.
        Level = new(converter.Format.Level, "Level", EnumUtility.GetCollection<FormatMappingStructure>().Where(val => val != FormatMappingStructure.None));
        // In the same way, FormatDivision.None is left out of the Division choices.
        Division = new(converter.Format.Division, "Division (UHD)", EnumUtility.GetCollection<FormatDivision>().Where(val => val != FormatDivision.None));
        // DelayMode and ConvertMode both carry the label "Mode"; each label is meant to be read
        // within its own group of controls.
        DelayMode = new(converter.DelayMode, "Mode");
        Delay = new(converter.FrameDelay, "Frame Delay");
        // The timing adjustments are numeric, so they use DecimalToMenuViewModel rather than an
        // enum menu.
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
        // Target-typed new calls the constructor of each property's declared type, which here is
        // AdvancedAntialiasControlViewModel and, for the enhancers, EnhancerControlViewModel.
        AdvancedAntialiasH = new(converter.AdvancedAntiAliasH, "Horizontal Anti Alias");
        AdvancedAntialiasV = new(converter.AdvancedAntiAliasV, "Vertical Anti Alias");
        EnhancerH = new(converter.EnhancerH, "Horizontal Enhancer");
        EnhancerV = new(converter.EnhancerV, "Vertical Enhancer");
        // This Enabled switch reads converter.Interpolation, so changes to directional
        // interpolation go through that setting.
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

        // The selector's own stream objects are assigned here, so every panel built from the same
        // selector shows and hides these parts together.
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
    /// <summary>
    /// Unlike IsFs1, this value can change after construction, because it follows the selector's
    /// operation mode.
    /// </summary>
    public IReadOnlyReactiveProperty<bool> IsConverter1Source { get; }
    /// <summary>
    /// These carry Visibility values rather than bools, so the view can bind them directly to an
    /// element's Visibility.
    /// </summary>
    public IReadOnlyReactiveProperty<Visibility> ShowLessThanVer2 { get; }
    public IReadOnlyReactiveProperty<Visibility> ShowGreaterThanVer3 { get; }
    public IReadOnlyReactiveProperty<Visibility> HideDualHdMode { get; }
}

/// <summary>
/// It has no parameters, so it can be created without arguments. It reads the CoreModel.Get
/// singleton, so that model must be ready whenever an instance is made.
/// </summary>
public class ConverterControlViewModelDesignTime : ConverterControlViewModel
{
    /// <summary>
    /// Uses FS2, so previews show the restricted Standard list.
    /// </summary>
    public ConverterControlViewModelDesignTime() : base(CoreModel.Get.Param.Video.Individuals, new(CoreModel.Get.Param), TargetType.Fs2)
    {
    }
}

/*
 * Builds the OOTF for HLG menus of one side of the dynamic range conversion, taking that side's
 * entry from parameters.OotfForHlg by io. The header, the mode label and the modes offered all
 * depend on the side.
 */
namespace EventEditor.UserControls.Videos;

using EventEditor.Core.Models;
using EventEditor.Core.Models.FaParameters.Videos.ColorProcesses;
using EventEditor.Core.Utility;
using EventEditor.UserControls.ParamControls;
using EventEditor.ViewModels;
using FenveLia.FA9600.Enums.Video;
using Reactive.Bindings;
using System.Linq;
using System.Reactive.Linq;

public class OotfForHlgControlViewModel
{
    public OotfForHlgControlViewModel(DynamicRange parameters, VisibilitySelector selector, DynamicRangeConvIo io)
    {
        // Observable.Return emits a single value, so the header stays fixed.
        Header = Observable.Return(io.GetAlias() + " (OOTF for HLG)").ToReadOnlyReactiveProperty();
        var ootfForHlg = parameters.OotfForHlg[io];
        // Input leaves out Inverse and output leaves out Normal. For Input, for example, the menu
        // lists every OotfMode except Inverse.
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
    /// <summary>
    /// Design-time preview on the input side of FS1 of the live core model.
    /// </summary>
    public OotfForHlgControlViewModelDesignTime() : base(CoreModel.Get.Param.Video.Individuals[TargetType.Fs1].ColorProcess.DynamicRange, new(CoreModel.Get.Param), DynamicRangeConvIo.Input)
    {
    }
}

/*
 * Builds the process amplifier menus for one stage, chosen by orders, from parameters.Control. It
 * makes two sets of five decimal menus over the same control. The Old-prefixed set binds the
 * control's old fields and the other set binds the current fields. Both sets use the same labels,
 * so the labels alone do not tell the sets apart.
 */
namespace EventEditor.UserControls.Videos;

using EventEditor.Core.Models;
using EventEditor.Core.Models.FaParameters.Videos.ColorProcesses;
using EventEditor.Core.Utility;
using EventEditor.UserControls.ParamControls;
using FenveLia.FA9600.Enums.Video;
using Reactive.Bindings;
using System.Reactive.Linq;

public class ProcessAmpControlViewModel
{
    public ProcessAmpControlViewModel(ProcessAmp parameters, ProcessAmpOrders orders)
    {
        // The stage alias comes first, so each stage gets its own header.
        Name = Observable.Return($"{orders.GetAlias()} Amplifier").ToReadOnlyReactiveProperty();
        var control = parameters.Control[orders];
        OldVideoLevel = new(control.OldVideoLevel, "Video Level");
        OldYLevel = new(control.OldYLevel, "Y Level");
        OldChromaLevel = new(control.OldChromaLevel, "Chroma Level");
        // The Setup Level menus in both sets bind the control's black level fields.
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

/// <summary>
/// Design-time preview bound to the Pre stage of FS1 in the live core model.
/// </summary>
public class ProcessAmpControlViewModelDesignTime : ProcessAmpControlViewModel
{
    public ProcessAmpControlViewModelDesignTime() : base(CoreModel.Get.Param.Video.Individuals[TargetType.Fs1].ColorProcess.ProcessAmp, ProcessAmpOrders.Pre)
    {
    }
}

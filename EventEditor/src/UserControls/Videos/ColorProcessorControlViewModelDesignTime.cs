namespace EventEditor.UserControls.Videos;

using EventEditor.Core.Models;

/// <summary>
/// Design-time preview that binds to FS1 of the live core model.
/// </summary>
public class ColorProcessorControlViewModelDesignTime : ColorProcessorControlViewModel
{
    public ColorProcessorControlViewModelDesignTime() : base(CoreModel.Get.Param.Video.Individuals, new(CoreModel.Get.Param), TargetType.Fs1)
    {
    }
}

using EventEditor.Core.Models;
using EventEditor.ViewModels;

namespace EventEditor.UserControls.Videos
{
	/// <summary>
	/// Design-time instance bound to TargetType.Fs1 so the designer has a concrete target to
	/// show.
	/// </summary>
	public class VideoIndividualControlViewModelDesignTime : VideoIndividualControlViewModel
	{
		public VideoIndividualControlViewModelDesignTime() : base(CoreModel.Get.Param.Video.Individuals, CoreModel.Get.Param.Video.Common, new VisibilitySelector(CoreModel.Get.Param), TargetType.Fs1) { }
	}
}

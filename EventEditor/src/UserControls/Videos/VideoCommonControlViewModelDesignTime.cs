/*
 * Design-time view model built from the shared CoreModel's common video parameters and a
 * VisibilitySelector over the same parameters.
 */
using EventEditor.Core.Models;
using EventEditor.Core.Utility;
using EventEditor.ViewModels;

namespace EventEditor.UserControls.Videos
{
	public class VideoCommonControlViewModelDesignTime : VideoCommonControlViewModel
	{
		public VideoCommonControlViewModelDesignTime() : base(CoreModel.Get.Param.Video.Common, new VisibilitySelector(CoreModel.Get.Param)) { }
	}
}

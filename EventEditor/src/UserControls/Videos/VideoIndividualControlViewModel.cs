/*
 * Groups the four sub-view models for one video target's individual settings. Each is built from
 * the same per-target parameter dictionary, VisibilitySelector and target type, so all four
 * address the same target. Only the synchronizer also receives the common video parameters.
 */
using System.Collections.Generic;
using EventEditor.Core.Models;
using EventEditor.Core.Models.FaParameters.Videos;
using EventEditor.ViewModels;

namespace EventEditor.UserControls.Videos
{
	public class VideoIndividualControlViewModel
	{
		public VideoIndividualControlViewModel(IReadOnlyDictionary<TargetType, VideoIndividual> parameters, VideoCommon comParameters, VisibilitySelector selector, TargetType type)
		{
			ColorProcessor = new ColorProcessorControlViewModel(parameters, selector, type);
			Synchronizer   = new SynchronizerControlViewModel(parameters, comParameters, selector, type);
			Converter      = new ConverterControlViewModel(parameters, selector, type);
			Ancillary      = new AncillaryControlViewModel(parameters, selector, type);
		}

		public ColorProcessorControlViewModel ColorProcessor { get; }
		public SynchronizerControlViewModel   Synchronizer   { get; }
		public ConverterControlViewModel      Converter      { get; }
		public AncillaryControlViewModel      Ancillary      { get; }
	}
}

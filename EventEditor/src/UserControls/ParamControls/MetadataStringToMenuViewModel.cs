/*
 * Exposes a MetadataStringParameter's Value to the view beside a fixed display name; the Test
 * subclass supplies a sample parameter.
 */
using EventEditor.Core.Models.Parameters;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace EventEditor.UserControls.ParamControls
{
	public class MetadataStringToMenuViewModel
	{
		public MetadataStringToMenuViewModel(MetadataStringParameter param, string name)
		{
			Name  = new ReactivePropertySlim<string>(name);
			// View edits write to param.Value, and model changes update the view.
			Value = param.ToReactivePropertyAsSynchronized(x => x.Value);
		}

		public IReadOnlyReactiveProperty<string> Name  { get; }
		public IReactiveProperty<string>         Value { get; }
	}

	public class MetadataStringToMenuViewModelTest : MetadataStringToMenuViewModel
	{
		public MetadataStringToMenuViewModelTest() : base(new MetadataStringParameter("TestCommand", "Param", 15), "Test") { }
	}
}

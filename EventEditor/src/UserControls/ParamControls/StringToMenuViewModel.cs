/*
 * Binds a StringParameter's value and writability to the view both ways. A Reset command restores
 * the parameter's initial string. The control is hidden for command versions in which the
 * parameter does not exist.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Windows;
using EventEditor.Core.Models;
using EventEditor.Core.Models.Parameters;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace EventEditor.UserControls.ParamControls
{
	public class StringToMenuViewModel
	{
		public StringToMenuViewModel(StringParameter param, string name)
		{
			Name = new ReactivePropertySlim<string>(name);
			
			Init = param.Initial;
			IsWritable = param.ToReactivePropertyAsSynchronized(x => x.IsWritable);
			Value      = param.ToReactivePropertyAsSynchronized(x => x.Value);
			
			// MaxLength is read once here and does not follow later changes to the parameter.
			MaxLength = param.MaxLength;

			Reset = new ReactiveCommand();
			Reset.Subscribe(_ =>
			{
				Value.Value = Init;
			});

			// Starts from the current CommandVer value and is evaluated again on each change:
			// Visible only when ExistVersion contains that version, otherwise Collapsed.
			Visibility = CoreModel.Get.Param.CommandVer.ObserveProperty(m => m.Value, isPushCurrentValueAtFirst: true)
				.Select(val => param.ExistVersion.Contains(val) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed)
				.ToReadOnlyReactivePropertySlim();
		}

		public ReactiveCommand Reset { get; }

		public IReadOnlyReactiveProperty<string>  Name       { get; }
		public IReactiveProperty<bool>            IsWritable { get; }
		public IReactiveProperty<string>          Value      { get; }
		private string                            Init       { get; }

		public IReadOnlyReactiveProperty<Visibility> Visibility { get; }
		
		public int MaxLength { get; }
	}

	public class StringToMenuViewModelTest : StringToMenuViewModel
	{
		public StringToMenuViewModelTest() : base(new StringParameter("TestCommand", "Param", 15), "Test") { }
	}
}

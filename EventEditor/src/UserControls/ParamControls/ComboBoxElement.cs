/*
 * Wraps one enum or int value as a bindable combo box item holding the value and its display
 * alias.
 */
using EventEditor.Core.Utility;
using Prism.Mvvm;

namespace EventEditor.UserControls.ParamControls
{
	public class ComboBoxElement<TEnum> : BindableBase where TEnum : struct
	{
		public ComboBoxElement(TEnum param)
		{
			Index = param;
			// Int values get no alias and keep a null Label; any other type goes through a cast to
			// System.Enum for the alias lookup.
			if (!(param is int)) Label = EnumUtility.GetAlias((System.Enum)(object)param);
		}

		public ComboBoxElement() : this(default(TEnum)) { }

		private TEnum _index;

		public TEnum Index
		{
			get => _index;
			set => SetProperty(ref _index, value);
		}

		private string _label;

		public string Label
		{
			get => _label;
			set => SetProperty(ref _label, value);
		}
	}
}

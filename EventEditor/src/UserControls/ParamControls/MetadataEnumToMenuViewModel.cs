/*
 * Presents a MetadataEnumParameter as a list of ComboBoxElement items and keeps the selected item
 * and the parameter's value in step both ways. The list is filled from every value GetCollection
 * returns for TEnum. A selection in the view writes its Index into the model, and a model change
 * selects the matching item. ChangeCollection can later replace the choices while trying to keep
 * the current value.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using EventEditor.Core.Models.Parameters;
using EventEditor.Core.Utility;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using static EventEditor.Core.Utility.EnumUtility;

namespace EventEditor.UserControls.ParamControls
{
	public class MetadataEnumToMenuViewModel<TEnum> where TEnum : struct
	{
		public MetadataEnumToMenuViewModel(MetadataEnumParameter<TEnum> param, string name)
		{
			Name = new ReactivePropertySlim<string>(name);

			Collection = new ReactiveCollection<ComboBoxElement<TEnum>>();
			Collection.AddRange(GetCollection<TEnum>().Select(m => new ComboBoxElement<TEnum>(m)));

			// First throws if the parameter's current value has no matching item in the list.
			Current = new ReactivePropertySlim<ComboBoxElement<TEnum>>(Collection.First(val => val.Index.Equals(param.Value)));
			Current.Subscribe(val =>
			{
				//値が変わったらModelに通知
				if (val != null) param.Value = val.Index;
			});

			param.ObserveProperty(m => m.Value, isPushCurrentValueAtFirst: true).Subscribe(val =>
			{
				//Modelの情報をViewにも反映
				if (Current != null) Current.Value = Collection.First(item => item.Index.Equals(val));
			});
		}

		/// <summary>
		/// If Param2 is selected and the new source has no Param2, the first new item becomes
		/// current; an empty source makes First throw.
		/// </summary>
		public void ChangeCollection(IEnumerable<TEnum> source)
		{
			var oldCurrent = Current.Value.Index;
			var initArray  = source.Select(m => new ComboBoxElement<TEnum>(m)).ToArray();
			var newCurrent = initArray.FirstOrDefault(item => item.Index.Equals(oldCurrent)) ?? initArray.First();

			Collection.Clear();
			Collection.AddRange(initArray);
			Current.Value = newCurrent;
		}

		public IReadOnlyReactiveProperty<string>               Name       { get; }
		public ReactiveCollection<ComboBoxElement<TEnum>>      Collection { get; }
		public IReactiveProperty<ComboBoxElement<TEnum>> Current    { get; }
	}

	public class MetadataEnumToMenuViewModelTest : MetadataEnumToMenuViewModel<EnumToMenuTestEnum>
	{
		public MetadataEnumToMenuViewModelTest() : base(new MetadataEnumParameter<EnumToMenuTestEnum>("TestCommand", EnumToMenuTestEnum.Param2), "Test") { }
	}
}

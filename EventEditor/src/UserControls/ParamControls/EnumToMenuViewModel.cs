/*
 * Binds an EnumParameter to a combo box: the enum values become ComboBoxElement items, and Current
 * is kept in two-way step with the parameter's value. Choosing an item writes its Index to the
 * parameter. When the parameter changes, the matching item is selected; if none matches,
 * IsChangedSuccess is cleared and the selection is left alone. ChangeCollection swaps the item
 * list and keeps the selection where it can.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reactive.Linq;
using System.Windows;
using EventEditor.Core.Models;
using EventEditor.Core.Models.Parameters;
using EventEditor.Core.Utility;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace EventEditor.UserControls.ParamControls
{
    
    public class EnumToMenuViewModel<TEnum> where TEnum :struct 
    {
        public EnumToMenuViewModel(EnumParameter<TEnum> param, string name, IEnumerable<TEnum> collectionSource=null)
        {
            Name = new ReactivePropertySlim<string>(name);
            IsWritable = param.ToReactivePropertyAsSynchronized(p => p.IsWritable);
            // A null collectionSource falls back to every value EnumUtility returns for TEnum.
            var elements = (collectionSource??EnumUtility.GetCollection<TEnum>()).Select(m => new ComboBoxElement<TEnum>(m)).ToArray();
            Collection = new ReactiveCollection<ComboBoxElement<TEnum>>();    
            Collection.AddRange(elements);
            // First throws InvalidOperationException if the parameter's current value is not among
            // the items.
            Current = new ReactivePropertySlim<ComboBoxElement<TEnum>>(elements.First(val => val.Index.Equals(param.Value)));

            Current.Subscribe(val =>
            {
                if (val != null) param.Value = val.Index;
            });
            param.ObserveProperty(m => m.Value,true)
                .Subscribe(val =>
                {
                    if (Current != null)
                    {
                        // Records whether the new value exists among the current items; a value
                        // outside the list leaves Current pointing at the last valid choice.
                        param.IsChangedSuccess = Collection.Any(item => item.Index.Equals(val));
                        if (param.IsChangedSuccess)
                            Current.Value = Collection.First(item => item.Index.Equals(val));
                    }
                });
            Visibility = CoreModel.Get.Param.CommandVer
                            .ObserveProperty(m => m.Value, true)
                            .Select(val =>
                            {
                                return param.ExistVersion.Contains( val) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                            })
                            .ToReadOnlyReactivePropertySlim();
        }
        public void ChangeCollection(IEnumerable<TEnum> source)
        {
            var oldCurrent = Current.Value.Index;
            var elements = source.Select(m => new ComboBoxElement<TEnum>(m)).ToArray();
            // Keeps the old selection if the new source contains it and otherwise falls back to
            // the first item: with current B and source {A, C}, A is selected. An empty source
            // makes First throw.
            var newCurrent = elements.FirstOrDefault(item => item.Index.Equals(oldCurrent)) ?? elements.First();
            Collection.Clear();
            Collection.AddRange(elements); 
            Current.Value = newCurrent;
        }
        public IReadOnlyReactiveProperty<string> Name { get; }
        public IReactiveProperty<bool> IsWritable { get; }

        public ReactiveCollection<ComboBoxElement<TEnum>> Collection { get; }

        public IReactiveProperty<ComboBoxElement<TEnum>> Current { get; }
        public IReadOnlyReactiveProperty<Visibility> Visibility { get; }
    }
}

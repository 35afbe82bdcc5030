/*
 * Wraps a caller-supplied sequence of int-indexed combo box items in a bindable collection and
 * preselects the first item.
 */
using EventEditor.UserControls.ParamControls;

using Reactive.Bindings;

using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace EventEditor.ViewModels
{
    public class ComboBoxViewModel
    {
        #region constructor...
        public ComboBoxViewModel(IEnumerable<ComboBoxElement<int>> enumerable)
        {
            Collection = new ReactiveCollection<ComboBoxElement<int>>();
            Collection.AddRange(enumerable);
            // First() throws InvalidOperationException on an empty collection, so callers must
            // supply at least one element.
            Current = new ReactivePropertySlim<ComboBoxElement<int>>(Collection.First());
        }
        #endregion

        #region property...
        public ReactiveCollection<ComboBoxElement<int>> Collection { get; }
        public IReactiveProperty<ComboBoxElement<int>> Current { get; }
        #endregion
    }
}

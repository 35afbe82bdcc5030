/*
 * Provides the category choices for a combo box: nine fixed CategoryType values, each paired with
 * a display label, are copied into a bindable collection. The Event entry starts out selected, and
 * the view binds the list to Collection and the selection to Current.
 */
using EventEditor.UserControls.ParamControls;

using Reactive.Bindings;

using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace EventEditor.ViewModels
{
    public class CategoryViewModel
    {
        #region constructor...
        public CategoryViewModel()
        {
            // The order of this list becomes the order of Collection; Label is display text only,
            // while Index carries the enum value that identifies the category.
            var categories = new List<ComboBoxElement<CategoryType>>{
                new ComboBoxElement<CategoryType>{Index = CategoryType.Event, Label="Event"},
                new ComboBoxElement<CategoryType>{Index = CategoryType.Fs1Format, Label="FS 1 Format"},
                new ComboBoxElement<CategoryType>{Index = CategoryType.Fs1Colorimetry, Label="FS 1 Colorimetry"},
                new ComboBoxElement<CategoryType>{Index = CategoryType.Fs1TransferChar, Label="FS 1 Transfer characteristics"},
                new ComboBoxElement<CategoryType>{Index = CategoryType.Fs1AribB39Audio, Label="FS 1 ARIB STD-B39 (Audio)"},
                new ComboBoxElement<CategoryType>{Index = CategoryType.Fs2Format, Label="FS 2 Format"},
                new ComboBoxElement<CategoryType>{Index = CategoryType.Fs2Colorimetry, Label="FS 2 Colorimetry"},
                new ComboBoxElement<CategoryType>{Index = CategoryType.Fs2TransferChar, Label="FS 2  Transfer characteristics"},
                new ComboBoxElement<CategoryType>{Index = CategoryType.Fs2AribB39Audio, Label="FS 2 ARIB STD-B39 (Audio)"},
            };

            Collection = new ReactiveCollection<ComboBoxElement<CategoryType>>();
            Collection.AddRange(categories);
            // The initial selection comes from the local list rather than the collection, but it
            // is the same first element that AddRange put into Collection.
            Current = new ReactivePropertySlim<ComboBoxElement<CategoryType>>(categories.First());

        }
        #endregion

        #region property...
        public ReactiveCollection<ComboBoxElement<CategoryType>> Collection { get; }
        public IReactiveProperty<ComboBoxElement<CategoryType>> Current { get; }
        #endregion
    }
}

/*
 * Gives the audio view its shared audio controls by building a VisibilitySelector from the core
 * model's parameters and passing it, with their Audio section, to the common control view model.
 */
using EventEditor.UserControls.Audios;

using Prism.Mvvm;

using Reactive.Bindings;

using System.Reactive.Disposables;

namespace EventEditor.ViewModels
{
    public class AudioViewModel : BindableBase
    {
        #region constructor...
        public AudioViewModel()
        {
            var selector = new VisibilitySelector(EventEditor.Core.Models.CoreModel.Get.Param);
            Common = new AudioCommonControlViewModel(EventEditor.Core.Models.CoreModel.Get.Param.Audio, selector);
        }
        #endregion

        #region property...
        public AudioCommonControlViewModel Common { get; }
        #endregion
    }
}

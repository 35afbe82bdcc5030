/*
 * Wraps one RGBM component of a colour process for a view, pairing a fixed header label with a
 * content view model built from that component. The design-time subclass feeds it the Fs1
 * pre-balance white level from the core model.
 */
using System.Reactive.Linq;
using EventEditor.Core.Models;
using EventEditor.Core.Models.FaParameters.Videos.ColorProcesses;
using Reactive.Bindings;
namespace EventEditor.UserControls.Videos
{
    public class RgbmControlViewModel
    {
        public RgbmControlViewModel(RgbmComponent component, string header)
        {
            // Observable.Return emits the header once, so this property holds a constant value.
            Header = Observable.Return(header).ToReadOnlyReactiveProperty();
            Content = new RgbmContentControlViewModel(component);
        }
        public ReadOnlyReactiveProperty<string> Header { get; }
        public RgbmContentControlViewModel Content { get; }
    }
    public class RgbmControlViewModelDesignTime : RgbmControlViewModel
    {
        public RgbmControlViewModelDesignTime() : base(Core.Models.CoreModel.Get.Param.Video.Individuals[TargetType.Fs1].ColorProcess.Balance.Control[BalanceType.Pre].WhiteLevel, "White Level") { }
    }
}

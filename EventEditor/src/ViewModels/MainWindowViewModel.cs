/*
 * Backs the main window. It creates the Video and Audio screen view models and switches between
 * them through a single View property. It wraps the event's version, operation mode and names from
 * the shared core model parameters in menus, and mirrors the core model's log. It opens the
 * connect, event-check and about dialogs by name through the dialog service.
 */
using System.Reactive.Linq;
using System.Windows;
using EventEditor.Core.Models;
using EventEditor.UserControls.ParamControls;
using FenveLia.FA9600.Enums.Common;
using Prism.Mvvm;
using Prism.Services.Dialogs;
using Reactive.Bindings;

namespace EventEditor.ViewModels
{
    /// <summary>
    /// The main window: the Video and Audio screens, the event's settings, the load log and the
    /// commands that open the dialogs.
    /// </summary>
    public class MainWindowViewModel : BindableBase
    {
        /// <summary>
        /// App uses this constructor when it creates the window; it passes in a DialogService built
        /// with a null argument.
        /// </summary>
        public MainWindowViewModel() : this(new DialogService(null)) { }

        public MainWindowViewModel(IDialogService dialogService)
        {
            var param = CoreModel.Get.Param;
            Video = new VideoViewModel();
            Audio = new AudioViewModel();

            // Video is shown first.
            View = new ReactivePropertySlim<ViewType>(ViewType.Video);
            // The command's parameter, sent from the view, becomes the new View value, and the two
            // visibility properties below follow it.
            ViewChangeCommand = new ReactiveCommand<ViewType>().WithSubscribe(val => View.Value = val);
            // Each visibility compares View with one value, so at most one screen is Visible at a
            // time.
            VideoVisibility = View.Select(val => val == ViewType.Video ? Visibility.Visible : Visibility.Collapsed).ToReadOnlyReactivePropertySlim();
            AudioVisibility = View.Select(val => val == ViewType.Audio ? Visibility.Visible : Visibility.Collapsed).ToReadOnlyReactivePropertySlim();

            // Version, operation mode and event name use the metadata menu types, while the long
            // event name uses a plain string menu.
            CommandVer = new MetadataEnumToMenuViewModel<CommandVersion>(param.CommandVer, "Version");
            OperationMode = new MetadataEnumToMenuViewModel<SystemMode>(param.OperationMode, "Operation Mode");
            EventName = new MetadataStringToMenuViewModel(param.EventName, "Event Name");
            LongEventName = new StringToMenuViewModel(param.LongEventName, "Long Event Name");

            // The log is filled off the UI thread while an event loads; the copy follows it on the UI thread.
            Log = CoreModel.Get.LogCollection.ToReadOnlyReactiveCollection();

            // The dialog names must match the names registered with the dialog service; the empty
            // callbacks ignore each dialog's result.
            ConnectCommand = new ReactiveCommand().WithSubscribe(() => dialogService.ShowDialog("MUConnect", new DialogParameters(), _ => { }));
            EventCheckCommand = new ReactiveCommand().WithSubscribe(() => dialogService.ShowDialog("EventChecker", new DialogParameters(), _ => { }));
            AboutCommand = new ReactiveCommand().WithSubscribe(() => dialogService.ShowDialog("About", new DialogParameters(), _ => { }));
        }

        public VideoViewModel Video { get; }
        public AudioViewModel Audio { get; }

        public IReactiveProperty<ViewType> View { get; }
        public ReactiveCommand<ViewType> ViewChangeCommand { get; }
        public IReadOnlyReactiveProperty<Visibility> VideoVisibility { get; }
        public IReadOnlyReactiveProperty<Visibility> AudioVisibility { get; }

        public MetadataEnumToMenuViewModel<CommandVersion> CommandVer { get; }
        public MetadataEnumToMenuViewModel<SystemMode> OperationMode { get; }
        public MetadataStringToMenuViewModel EventName { get; }
        public StringToMenuViewModel LongEventName { get; }

        public ReadOnlyReactiveCollection<string> Log { get; }

        public ReactiveCommand ConnectCommand { get; }
        public ReactiveCommand EventCheckCommand { get; }
        public ReactiveCommand AboutCommand { get; }
    }
}

using System.Windows;
using EventEditor.ViewModels;
using EventEditor.Views;
using Reactive.Bindings;

namespace EventEditor
{
    /// <summary>
    /// The program's start: sets up the UI scheduler and opens the main window.
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            // ReactiveProperty raises its changes on the thread that starts here, the UI thread.
            UIDispatcherScheduler.Initialize();
            new MainWindow { DataContext = new MainWindowViewModel() }.Show();
        }
    }
}

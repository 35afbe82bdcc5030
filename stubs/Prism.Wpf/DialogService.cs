// Stand-in for Prism's DialogService: shows a dialog found by name, the way Prism's naming convention pairs views and view models.
using System;
using System.Linq;
using System.Reflection;
using System.Windows;

namespace Prism.Services.Dialogs
{
    public class DialogService : IDialogService
    {
        /// <summary>The container is not used: views and view models are found by name.</summary>
        public DialogService(object container)
        {
        }

        /// <summary>
        /// Shows the view named <paramref name="name"/> (in a "Views" namespace of the program) modally,
        /// with its "ViewModels" namespace "ViewModel" as data context.
        /// </summary>
        public void ShowDialog(string name, IDialogParameters parameters, Action<IDialogResult> callback)
        {
            var assembly = Assembly.GetEntryAssembly();
            var viewType = assembly.GetTypes().First(t => t.Name == name && t.Namespace != null && t.Namespace.EndsWith(".Views"));
            var viewModelName = viewType.FullName.Replace(".Views.", ".ViewModels.") + "ViewModel";
            var viewModel = (IDialogAware)Activator.CreateInstance(assembly.GetType(viewModelName, true));
            var view = (FrameworkElement)Activator.CreateInstance(viewType);
            view.DataContext = viewModel;

            var window = new Window
            {
                Content = view,
                DataContext = viewModel,
                SizeToContent = SizeToContent.WidthAndHeight,
                ResizeMode = ResizeMode.NoResize,
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
                ShowInTaskbar = false
            };
            var owner = Application.Current?.Windows.OfType<Window>().FirstOrDefault(w => w.IsActive) ?? Application.Current?.MainWindow;
            if (owner != null && owner.IsLoaded) window.Owner = owner;

            IDialogResult result = null;
            Action<IDialogResult> requestClose = r =>
            {
                result = r;
                window.Close();
            };
            viewModel.RequestClose += requestClose;
            window.Closing += (s, e) => e.Cancel = !viewModel.CanCloseDialog();
            window.Closed += (s, e) =>
            {
                viewModel.RequestClose -= requestClose;
                viewModel.OnDialogClosed();
            };

            viewModel.OnDialogOpened(parameters);
            window.Title = viewModel.Title;
            window.ShowDialog();
            callback?.Invoke(result ?? new DialogResult(ButtonResult.None));
        }
    }
}

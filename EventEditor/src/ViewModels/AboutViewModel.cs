using Prism.Mvvm;
using Prism.Services.Dialogs;

using Reactive.Bindings;

using System;
using System.Reactive.Disposables;
using System.Reflection;

namespace EventEditor.ViewModels
{
    public class AboutViewModel : BindableBase, IDialogAware
    {
        #region Command...
        public ReactiveCommand CloseCommand { get; } = new ReactiveCommand();
        #endregion

        #region method...
        public AboutViewModel()
        {
            CloseCommand.Subscribe(_ => {
                // The null-conditional call does nothing when no handler is attached to
                // RequestClose, so the command is harmless before the dialog service subscribes.
                RequestClose?.Invoke(new DialogResult(ButtonResult.OK));
            });

            Assembly assembly = Assembly.GetExecutingAssembly();

            Title = ((AssemblyTitleAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyTitleAttribute))).Title ?? "";
            Version = ("Version: " + ((AssemblyFileVersionAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyFileVersionAttribute))).Version);
            Copyright =((AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCopyrightAttribute))).Copyright ?? "";

        }

        public bool CanCloseDialog()
        {
            return true;
        }

        public void OnDialogClosed()
        {
        }

        public void OnDialogOpened(IDialogParameters parameters)
        {
        }

        public event Action<IDialogResult> RequestClose;
        #endregion

        public string Title { get; }
        public string Version { get; }
        public string Copyright { get; }
    }
}

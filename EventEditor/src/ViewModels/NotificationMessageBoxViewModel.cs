/*
 * Backs a simple notice dialog. The caller's "title" and "message" parameters are copied in when
 * it opens, and CloseCommand asks the dialog host to close it with an OK result.
 */
using Prism.Mvvm;
using Prism.Services.Dialogs;
using Reactive.Bindings;
using System;

namespace EventEditor.ViewModels
{
    public class NotificationMessageBoxViewModel : BindableBase, IDialogAware
    {
        /// <summary>
        /// Reactive, so the view updates when OnDialogOpened sets the message.
        /// </summary>
        public IReactiveProperty<string> Message { get; } = new ReactivePropertySlim<string>();
        public string Title { get; private set; }

        public NotificationMessageBoxViewModel()
        {
            CloseCommand = new ReactiveCommand().WithSubscribe(Close);
        }

        public ReactiveCommand CloseCommand { get; }

        public event Action<IDialogResult> RequestClose;

        private void Close()
        {
            RequestClose?.Invoke(new DialogResult(ButtonResult.OK));
        }

        public bool CanCloseDialog() => true;
        public void OnDialogClosed() { }
        /// <summary>
        /// Each key is optional; a key that is absent leaves its value as it was.
        /// </summary>
        public void OnDialogOpened(IDialogParameters parameters)
        {
            if (parameters.TryGetValue<string>("title", out string title))
            {
                Title = title;
            }
            if (parameters.TryGetValue<string>("message", out string message))
            {
                Message.Value = message;
            }
        }
    }
}

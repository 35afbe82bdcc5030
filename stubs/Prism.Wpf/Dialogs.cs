// Stand-in for Prism's dialog types: only the members the program calls, written from its callers.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Prism.Services.Dialogs
{
    public enum ButtonResult
    {
        /// <summary>The window was closed without a result.</summary>
        None = 0,
        OK = 1
    }

    public interface IDialogResult
    {
        ButtonResult Result { get; }
    }

    public class DialogResult : IDialogResult
    {
        public DialogResult(ButtonResult result)
        {
            Result = result;
        }

        public ButtonResult Result { get; }
    }

    public interface IDialogParameters
    {
        bool TryGetValue<T>(string key, out T value);
    }

    /// <summary>Named values handed to a dialog when it opens.</summary>
    public class DialogParameters : IDialogParameters, IEnumerable<KeyValuePair<string, object>>
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public void Add(string key, object value) => _values.Add(key, value);

        public bool TryGetValue<T>(string key, out T value)
        {
            if (_values.TryGetValue(key, out var found) && found is T typed)
            {
                value = typed;
                return true;
            }
            value = default;
            return false;
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator() => _values.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>A view model shown as a dialog.</summary>
    public interface IDialogAware
    {
        string Title { get; }

        event Action<IDialogResult> RequestClose;

        bool CanCloseDialog();

        void OnDialogClosed();

        void OnDialogOpened(IDialogParameters parameters);
    }

    public interface IDialogService
    {
        void ShowDialog(string name, IDialogParameters parameters, Action<IDialogResult> callback);
    }
}

/*
 * Holds the application's internal flag for whether the 4K option is installed, raising change
 * notifications through Prism's BindableBase.
 */
using Prism.Mvvm;

namespace EventEditor.Core.Models
{
    /// <summary>アプリケーションで使用する内部設定を保持するクラスです。</summary>
    public class ApplicationSettings : BindableBase
    {
        /// <summary>4Kオプションがインストールされているかを表します。</summary>
        private bool _isExistUhd;

        /// <summary>4Kオプションがインストールされているかを表します。</summary>
        public bool IsExistUhd
        {
            get => _isExistUhd;
            // SetProperty stores the value and raises PropertyChanged only when the new value
            // differs from the current one.
            set => SetProperty(ref _isExistUhd, value);
        }
    }
}

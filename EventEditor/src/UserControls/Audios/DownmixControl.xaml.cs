/*
 * Code-behind for a WPF user control; its content is declared entirely in the matching XAML
 * markup.
 */
namespace EventEditor.UserControls.Audios {
    /// <summary>
    /// <para>Downmix の設定を編集するための UserControl。</para>
    /// </summary>
    public partial class DownmixControl : System.Windows.Controls.UserControl {
        #region コンストラクタ
        public DownmixControl() {
            this.InitializeComponent();
        }
        #endregion
    }

}

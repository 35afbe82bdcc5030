/*
 * WPF control code-behind with no behaviour beyond loading its XAML layout on construction.
 */
namespace EventEditor.UserControls.Audios {
    /// <summary>
    /// MuteTestControl.xaml の相互作用ロジック
    /// </summary>
    public partial class MuteTestControl {
        public MuteTestControl() {
            this.InitializeComponent();
        }
    }
}

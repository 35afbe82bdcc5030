/*
 * Code-behind for a WPF control whose content lives in its XAML; construction only loads that
 * markup.
 */
namespace EventEditor.UserControls.Audios {
    /// <summary>
    /// MonosumComponentControl.xaml の相互作用ロジック
    /// </summary>
    public partial class MonosumComponentControl {
        public MonosumComponentControl() {
            this.InitializeComponent();
        }
    }
}

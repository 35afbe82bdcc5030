/*
 * Constructing this WPF control only loads the layout declared in its XAML markup.
 */
namespace EventEditor.UserControls.Audios {
    /// <summary>
    /// MonosumControl.xaml の相互作用ロジック
    /// </summary>
    public partial class MonosumControl {
        public MonosumControl() {
            this.InitializeComponent();
        }
    }
}

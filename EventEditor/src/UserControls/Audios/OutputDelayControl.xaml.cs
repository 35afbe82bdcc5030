/*
 * Code-behind that builds the output-delay control's layout from its XAML.
 */
namespace EventEditor.UserControls.Audios {
    /// <summary>
    /// OutputDelayControl.xaml の相互作用ロジック
    /// </summary>
    public partial class OutputDelayControl {
        public OutputDelayControl() {
            InitializeComponent();
        }
    }
}

/*
 * Code-behind that builds the RemapControl04 layout from its XAML.
 */
namespace EventEditor.UserControls.Audios {
    /// <summary>
    /// RemapControl04.xaml の相互作用ロジック
    /// </summary>
    public partial class RemapControl04 {
        public RemapControl04() {
            InitializeComponent();
        }
    }
}

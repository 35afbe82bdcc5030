/*
 * Code-behind that builds the RemapControl16 layout from its XAML.
 */
namespace EventEditor.UserControls.Audios {
    /// <summary>
    /// RemapControl16.xaml の相互作用ロジック
    /// </summary>
    public partial class RemapControl16 {
        public RemapControl16() {
            InitializeComponent();
        }
    }
}

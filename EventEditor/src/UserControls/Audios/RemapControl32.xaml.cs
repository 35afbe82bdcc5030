/*
 * Code-behind that builds the RemapControl32 layout from its XAML.
 */
namespace EventEditor.UserControls.Audios {
    /// <summary>
    /// RemapControl32.xaml の相互作用ロジック
    /// </summary>
    public partial class RemapControl32 {
        public RemapControl32() {
            InitializeComponent();
        }
    }
}

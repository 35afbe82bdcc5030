/*
 * Code-behind that builds the RemapControl08 layout from its XAML.
 */
namespace EventEditor.UserControls.Audios {
    /// <summary>
    /// RemapControl08.xaml の相互作用ロジック
    /// </summary>
    public partial class RemapControl08 {
        public RemapControl08() {
            InitializeComponent();
        }
    }
}

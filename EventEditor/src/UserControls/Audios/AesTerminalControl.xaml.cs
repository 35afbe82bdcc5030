using System.Windows.Controls;

namespace EventEditor.UserControls.Audios
{
    /// <summary>
    /// Shows the input/output direction of each AES terminal.
    /// </summary>
    public partial class AesTerminalControl : UserControl
    {
        public AesTerminalControl()
        {
            this.InitializeComponent();
        }
    }
}

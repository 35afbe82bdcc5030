using System.Windows.Controls;

namespace EventEditor.UserControls.Audios
{
    /// <summary>
    /// Shows one AES input (AES or AES UBL): its terminal directions, polarity and hysteresis.
    /// </summary>
    public partial class AesControl : UserControl
    {
        public AesControl()
        {
            this.InitializeComponent();
        }
    }
}

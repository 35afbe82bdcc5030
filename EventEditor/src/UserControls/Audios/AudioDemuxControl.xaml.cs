/*
 * Code-behind for a WPF UserControl; all visible content is declared in XAML.
 */
using System.Windows.Controls;

namespace EventEditor.UserControls.Audios
{
    /// <summary>
    /// AudioDemuxControl.xaml の相互作用ロジック
    /// </summary>
    public partial class AudioDemuxControl : UserControl
    {
        public AudioDemuxControl()
        {
            // Builds the control from its compiled XAML markup before any use.
            this.InitializeComponent();
        }
    }
}

/*
 * A WPF user control whose content is declared in its paired XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace EventEditor.UserControls.Audios {
    /// <summary>
    /// AudioMuxControl.xaml の相互作用ロジック
    /// </summary>
    public partial class AudioMuxControl : UserControl {
        public AudioMuxControl() {
            // Builds the control's element tree from that markup, so the control shows nothing
            // without this call.
            this.InitializeComponent();
        }
    }
}

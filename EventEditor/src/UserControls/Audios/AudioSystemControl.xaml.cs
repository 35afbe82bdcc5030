/*
 * A WPF user control whose content is declared in its paired XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace EventEditor.UserControls.Audios {
    /// <summary>
    /// AudioSystemControl.xaml の相互作用ロジック
    /// </summary>
    public partial class AudioSystemControl : UserControl {
        public AudioSystemControl() {
            // Builds the control's element tree from that markup, so the control shows nothing
            // without this call.
            this.InitializeComponent();
        }
    }
}

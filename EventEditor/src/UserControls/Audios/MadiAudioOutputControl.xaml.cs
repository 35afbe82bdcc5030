/*
 * Code-behind for a WPF UserControl whose whole content is declared in XAML.
 */
using System.Windows.Controls;

namespace EventEditor.UserControls.Audios
{
    /// <summary>
    /// MadiAudioOutputControl.xaml の相互作用ロジック
    /// </summary>
    public partial class MadiAudioOutputControl : UserControl
    {
        public MadiAudioOutputControl()
        {
            // Loads the XAML markup; named elements are unavailable before this runs.
            this.InitializeComponent();
        }
    }
}

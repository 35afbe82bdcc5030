/*
 * Code-behind for a WPF UserControl; layout and content live in its XAML.
 */
using System.Windows.Controls;

namespace EventEditor.UserControls.Audios
{
    /// <summary>
    /// AudioGainControl32.xaml の相互作用ロジック
    /// </summary>
    public partial class AudioGainControl32 : UserControl
    {
        public AudioGainControl32()
        {
            // Loads the compiled XAML so that its declared elements exist.
            this.InitializeComponent();
        }
    }
}

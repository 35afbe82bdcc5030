/*
 * WPF UserControl code-behind containing no logic apart from loading its XAML.
 */
using System.Windows.Controls;

namespace EventEditor.UserControls.Audios
{
    /// <summary>
    /// AudioMuxComponentControl.xaml の相互作用ロジック
    /// </summary>
    public partial class AudioMuxComponentControl : UserControl
    {
        public AudioMuxComponentControl()
        {
            // Builds the visual tree described in the paired XAML file.
            this.InitializeComponent();
        }
    }
}

/*
 * WPF UserControl code-behind whose only job is loading the paired XAML.
 */
using System.Windows.Controls;

namespace EventEditor.UserControls.Audios
{
    /// <summary>
    /// AudioGainControl16.xaml の相互作用ロジック
    /// </summary>
    public partial class AudioGainControl16 : UserControl
    {
        public AudioGainControl16()
        {
            // Instantiates the XAML-declared elements and wires up their named fields.
            this.InitializeComponent();
        }
    }
}

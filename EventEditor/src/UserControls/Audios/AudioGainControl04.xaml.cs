/*
 * WPF UserControl code-behind that adds no behaviour beyond loading its XAML.
 */
using System.Windows.Controls;

namespace EventEditor.UserControls.Audios
{
    /// <summary>
    /// AudioGainControl04.xaml の相互作用ロジック
    /// </summary>
    public partial class AudioGainControl04 : UserControl
    {
        public AudioGainControl04()
        {
            // Creates the elements declared in the paired XAML for this control.
            this.InitializeComponent();
        }
    }
}

/*
 * Code-behind for a WPF UserControl defined wholly by its accompanying XAML markup.
 */
using System.Windows.Controls;

namespace EventEditor.UserControls.Audios
{
    /// <summary>
    /// AudioGainControl08.xaml の相互作用ロジック
    /// </summary>
    public partial class AudioGainControl08 : UserControl
    {
        public AudioGainControl08()
        {
            // Loads the XAML; without this call the control would render empty.
            this.InitializeComponent();
        }
    }
}

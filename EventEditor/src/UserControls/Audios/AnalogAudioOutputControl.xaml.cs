/*
 * Code-behind for a WPF UserControl whose content comes entirely from its XAML.
 */
using System.Windows.Controls;

namespace EventEditor.UserControls.Audios
{
    /// <summary>
    /// AnalogAudioOutputControl.xaml の相互作用ロジック
    /// </summary>
    public partial class AnalogAudioOutputControl : UserControl
    {
        public AnalogAudioOutputControl()
        {
            // Loads the paired XAML markup, which builds the control's visual tree.
            this.InitializeComponent();
        }
    }
}

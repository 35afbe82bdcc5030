/*
 * A WPF user control whose visible layout is defined in its paired XAML file.
 */
using System.Windows;
using System.Windows.Controls;

namespace EventEditor.UserControls.Audios {
    /// <summary>
    /// AudioPolarityControl08.xaml の相互作用ロジック
    /// </summary>
    public partial class AudioPolarityControl08 : UserControl {
        public AudioPolarityControl08() {
            // Loads the XAML so that its named elements exist before anything uses them.
            this.InitializeComponent();
        }
    }
}

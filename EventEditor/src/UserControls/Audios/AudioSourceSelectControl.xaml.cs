/*
 * A WPF user control whose content and bindings are declared in its paired XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace EventEditor.UserControls.Audios {
    /// <summary>
    /// AudioSourceSelectControl.xaml の相互作用ロジック
    /// </summary>
    public partial class AudioSourceSelectControl : UserControl {
        public AudioSourceSelectControl() {
            // Must run in the constructor so that the markup is applied when the control is
            // created.
            InitializeComponent();
        }

    }
}

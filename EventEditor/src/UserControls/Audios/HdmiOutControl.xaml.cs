/*
 * Hosts a WPF user control with no code of its own; construction only loads its XAML markup.
 */
namespace EventEditor.UserControls.Audios {
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for HdmiOutControl.xaml
    /// </summary>
    public partial class HdmiOutControl : UserControl {
        public HdmiOutControl() {
            this.InitializeComponent();
        }
    }
}

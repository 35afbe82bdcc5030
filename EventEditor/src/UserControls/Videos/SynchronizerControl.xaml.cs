using System.Windows.Controls;

namespace EventEditor.UserControls.Videos
{
    /// <summary>
    /// Interaction logic for SynchronizerControl.xaml
    /// </summary>
    public partial class SynchronizerControl : UserControl
    {
        public SynchronizerControl()
        {
            // Must run first, since controls declared in the markup do not exist before this call.
            InitializeComponent();
        }
    }
}

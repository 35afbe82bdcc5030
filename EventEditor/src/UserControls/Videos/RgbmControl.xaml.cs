using System.Windows.Controls;

namespace EventEditor.UserControls.Videos
{
    /// <summary>
    /// Interaction logic for RgbmControl.xaml
    /// </summary>
    public partial class RgbmControl : UserControl
    {
        public RgbmControl()
        {
            // Loads the markup layout; named elements stay null until this call returns.
            InitializeComponent();
        }
    }
}

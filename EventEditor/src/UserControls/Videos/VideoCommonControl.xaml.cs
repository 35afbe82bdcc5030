using System.Windows.Controls;

namespace EventEditor.UserControls.Videos
{
    /// <summary>
    /// Interaction logic for VideoCommonControl.xaml
    /// </summary>
    public partial class VideoCommonControl : UserControl
    {
        public VideoCommonControl()
        {
            // Creates the markup-defined children; any later constructor logic must follow this
            // call.
            InitializeComponent();
        }
    }
}

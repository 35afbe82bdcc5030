using System.Windows.Controls;

namespace EventEditor.UserControls.Videos
{
    /// <summary>
    /// The master level and the red, green and blue levels offset from it, of one balance level.
    /// </summary>
    public partial class RgbmContentControl : UserControl
    {
        public RgbmContentControl()
        {
            InitializeComponent();
        }
    }
}

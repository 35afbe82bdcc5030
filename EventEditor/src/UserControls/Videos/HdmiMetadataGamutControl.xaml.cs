using System.Windows.Controls;

namespace EventEditor.UserControls.Videos
{
    /// <summary>
    /// The x and y chromaticity menus of one HDMI HDR metadata primary or the white point.
    /// </summary>
    public partial class HdmiMetadataGamutControl : UserControl
    {
        public HdmiMetadataGamutControl()
        {
            InitializeComponent();
        }
    }
}

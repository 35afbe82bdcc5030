using System.Windows.Controls;

namespace EventEditor.UserControls.Videos
{
    /// <summary>
    /// The horizontal and vertical ancillary, time code generator and user packet menus of one target.
    /// </summary>
    public partial class AncillaryControl : UserControl
    {
        public AncillaryControl()
        {
            InitializeComponent();
        }
    }
}

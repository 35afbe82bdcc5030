using System.Windows.Controls;

namespace EventEditor.UserControls.Videos
{
    /// <summary>
    /// The advanced anti-alias filter menus of one direction (horizontal or vertical) of the converter.
    /// </summary>
    public partial class AdvancedAntialiasControl : UserControl
    {
        public AdvancedAntialiasControl()
        {
            InitializeComponent();
        }
    }
}

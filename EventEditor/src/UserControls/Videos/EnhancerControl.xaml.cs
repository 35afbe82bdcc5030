using System.Windows.Controls;

namespace EventEditor.UserControls.Videos
{
    /// <summary>
    /// The enhancer menus of one direction (horizontal or vertical) of the converter.
    /// </summary>
    public partial class EnhancerControl : UserControl
    {
        public EnhancerControl()
        {
            InitializeComponent();
        }
    }
}

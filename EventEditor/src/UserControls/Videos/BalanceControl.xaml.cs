using System.Windows.Controls;

namespace EventEditor.UserControls.Videos
{
    /// <summary>
    /// Colour balance before or after the colour space conversion: white, black and gamma levels, gamma curve and range.
    /// </summary>
    public partial class BalanceControl : UserControl
    {
        public BalanceControl()
        {
            InitializeComponent();
        }
    }
}

/*
 * Code-behind for a user control whose constructor only loads its XAML layout.
 */
using System.Windows.Controls;

namespace EventEditor.UserControls.ParamControls
{
    public partial class DecimalToMenu : UserControl
    {
        public DecimalToMenu()
        {
            InitializeComponent();
        }
    }
}

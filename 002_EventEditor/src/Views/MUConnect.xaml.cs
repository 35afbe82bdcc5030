using System.Windows.Controls;

namespace EventEditor.Views
{
    /// <summary>
    /// Dialog view that loads and saves the label names of one category on the unit.
    /// The code-behind only loads the XAML layout and holds no other logic.
    /// </summary>
    public partial class MUConnect : UserControl
    {
        public MUConnect()
        {
            InitializeComponent();
        }
    }
}

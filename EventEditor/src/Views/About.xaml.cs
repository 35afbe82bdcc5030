using System.Windows.Controls;

namespace EventEditor.Views
{
    /// <summary>
    /// Dialog view that shows the program title, version and copyright with an OK button.
    /// The code-behind only loads the XAML layout and holds no other logic.
    /// </summary>
    public partial class About : UserControl
    {
        public About()
        {
            InitializeComponent();
        }
    }
}

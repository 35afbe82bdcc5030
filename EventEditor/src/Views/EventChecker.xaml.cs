using System.Windows.Controls;

namespace EventEditor.Views
{
    /// <summary>
    /// Dialog view that searches local or remote event files for the checked parameters.
    /// The code-behind only loads the XAML layout and holds no other logic.
    /// </summary>
    public partial class EventChecker : UserControl
    {
        public EventChecker()
        {
            InitializeComponent();
        }
    }
}

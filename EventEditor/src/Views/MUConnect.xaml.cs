using System.Windows.Controls;

namespace EventEditor.Views
{
    /// <summary>
    /// Dialog view that refreshes the event names of the unit and loads or saves an event on it.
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

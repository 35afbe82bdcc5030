using System.Windows.Controls;

namespace EventEditor.Views
{
    /// <summary>
    /// Dialog view that shows a message with a Close button; the dialog service shows the title.
    /// The code-behind only loads the XAML layout and holds no other logic.
    /// </summary>
    public partial class NotificationMessageBox : UserControl
    {
        public NotificationMessageBox()
        {
            InitializeComponent();
        }
    }
}

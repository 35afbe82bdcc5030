using System.Windows.Controls;

namespace EventEditor.UserControls.Videos
{
    /// <summary>
    /// Interaction logic for TimeCodeGenControl.xaml
    /// </summary>
    public partial class TimeCodeGenControl : UserControl
    {
        public TimeCodeGenControl()
        {
            // Builds the panel from its markup; code touching named elements belongs after this
            // call.
            InitializeComponent();
        }
    }
}

/*
 * Code-behind for a user control whose constructor only loads its XAML layout.
 */
using System.Windows.Controls;

namespace EventEditor.UserControls.Videos
{
    public partial class VideoIndividualControl : UserControl
    {
        public VideoIndividualControl()
        {
            InitializeComponent();
        }
    }
}

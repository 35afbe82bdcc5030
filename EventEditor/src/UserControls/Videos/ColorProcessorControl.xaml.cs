using System.Windows.Controls;

namespace EventEditor.UserControls.Videos
{
    /// <summary>
    /// The colour processor menus of one target: source, test signal, process amplifiers, area
    /// marker, dynamic range conversion, balances, differentials, knee and YCbCr clips.
    /// </summary>
    public partial class ColorProcessorControl : UserControl
    {
        public ColorProcessorControl()
        {
            InitializeComponent();
        }
    }
}

/*
 * WPF user control with no code of its own beyond loading the content defined in its XAML.
 */
using System.Windows.Controls;

namespace EventEditor.UserControls.Videos
{
	public partial class OotfForHlgControl : UserControl
	{
		public OotfForHlgControl()
		{
			InitializeComponent();
		}
	}
}

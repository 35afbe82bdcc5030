/*
 * WPF user control; its constructor only loads the elements declared in its XAML markup.
 */
using System.Windows.Controls;

namespace EventEditor.UserControls.Videos
{
	public partial class ProcessAmpControl : UserControl
	{
		public ProcessAmpControl()
		{
			InitializeComponent();
		}
	}
}

/*
 * WPF user control whose constructor only builds the content declared in its XAML markup.
 */
using System.Windows.Controls;

namespace EventEditor.UserControls.Videos
{
	public partial class DifferentialControl : UserControl
	{
		public DifferentialControl()
		{
			InitializeComponent();
		}
	}
}

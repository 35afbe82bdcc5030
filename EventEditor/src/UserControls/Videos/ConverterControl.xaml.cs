/*
 * WPF user control with no logic of its own; its constructor only loads the layout defined in its
 * XAML markup.
 */
using System.Windows.Controls;

namespace EventEditor.UserControls.Videos
{
	public partial class ConverterControl : UserControl
	{
		public ConverterControl()
		{
			InitializeComponent();
		}
	}
}

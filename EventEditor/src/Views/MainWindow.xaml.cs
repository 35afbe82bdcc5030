using System.Windows;

namespace EventEditor.Views
{
    /// <summary>
    /// The main window; the code-behind only loads the XAML layout.
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }
    }
}

/*
 * WPF UserControl code-behind with no logic beyond loading its XAML layout.
 */
using System.Windows.Controls;

namespace EventEditor.UserControls.Audios
{
    /// <summary>
    /// AudioCommonControl.xaml の相互作用ロジック
    /// </summary>
    public partial class AudioCommonControl : UserControl
    {
        public AudioCommonControl()
        {
            // Must run first, since named XAML elements stay null until it completes.
            this.InitializeComponent();
        }
    }
}

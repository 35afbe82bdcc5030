using System.Windows.Controls;

namespace EventEditor.UserControls.ParamControls
{
    /// <summary>
    /// Combo box for an <see cref="EnumToMenuViewModel{TEnum}"/> of any enum.
    /// </summary>
    public partial class EnumToMenu : UserControl
    {
        public EnumToMenu()
        {
            InitializeComponent();
        }
    }
}

using System.Windows.Controls;

namespace EventEditor.UserControls.Audios
{
    /// <summary>
    /// Shows one analog audio input: input levels, impedance, polarity and input gain.
    /// </summary>
    public partial class AnalogAudioInputControl : UserControl
    {
        public AnalogAudioInputControl()
        {
            this.InitializeComponent();
        }
    }
}

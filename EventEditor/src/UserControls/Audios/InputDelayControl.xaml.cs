namespace EventEditor.UserControls.Audios {
    /// <summary>
    /// Interaction logic for InputDelayControl.xaml
    /// </summary>
    public partial class InputDelayControl {
        public InputDelayControl() {
            // Builds the XAML-defined element tree; named elements are unset before this call.
            this.InitializeComponent();
        }
    }
}

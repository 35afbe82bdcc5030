namespace EventEditor.UserControls.Audios {
    /// <summary>
    /// Interaction logic for HysteresisControl.xaml
    /// </summary>
    public partial class HysteresisControl {
        /// <summary>
        /// The base class comes from the XAML root element, so none is declared here.
        /// </summary>
        public HysteresisControl() {
            this.InitializeComponent();
        }
    }
}

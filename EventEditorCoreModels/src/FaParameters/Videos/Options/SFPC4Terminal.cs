namespace EventEditor.Core.Models.FaParameters.Videos.Options
{
    using FenveLia.FA9600.Enums;

    /// <summary>
    /// SFP_C4 Terminal
    /// </summary>
    /// <Package>
    /// JOT_5020_OPTION
    /// </Package>
    public enum SFPC4Terminal
    {
        /// <summary>
        /// TX1/TX2 ports
        /// </summary>
        Tx12,
        /// <summary>
        /// TX3/TX4 ports
        /// </summary>
        Tx34
    }
}

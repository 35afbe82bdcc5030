namespace EventEditor.Core.Models.FaParameters.Videos
{
    using FenveLia.FA9600.Enums;

    /// <summary>
    /// Relay bypass setting of an SDI output
    /// </summary>
    /// <Package>
    /// BasePackage
    /// </Package>
    public enum RelayBypass
    {
        /// <summary>
        /// Alias name
        /// JOTB_16G_CORE
        /// </summary>
        [Alias("Relay Bypass")]
        Bypass,
        /// <summary>
        /// Alias name
        /// JOTB_16G_CORE
        /// </summary>
        [Alias("Operate")]
        Operate,
    }
}

namespace EventEditor.Core.Models.FaParameters.Videos.ColorProcesses
{
    using FenveLia.FA9600.Enums;

    /// <summary>
    /// Pre or post of color space conversion processing
    /// </summary>
    /// <Package>
    /// BasePackage
    /// </Package>
    public enum BalanceType
    {
        /// <summary>
        /// Alias name
        /// JOTB_16G_CORE
        /// </summary>
        [Alias("Pre")]
        Pre,
        /// <summary>
        /// Alias name
        /// JOTB_16G_CORE
        /// </summary>
        [Alias("Post")]
        Post
    }
}

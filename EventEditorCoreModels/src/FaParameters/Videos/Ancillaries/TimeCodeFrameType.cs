namespace EventEditor.Core.Models.FaParameters.Videos.Ancillaries
{
    using FenveLia.FA9600.Enums;

    /// <summary>
    /// Time code frame counting: non-drop or drop frame
    /// </summary>
    /// <Package>
    /// BasePackage
    /// </Package>
    public enum TimeCodeFrameType
    {
        /// <summary>
        /// Alias name
        /// JOTB_16G_CORE
        /// </summary>
        [Alias("Non-Drop")]
        NonDrop,
        /// <summary>
        /// Alias name
        /// JOTB_16G_CORE
        /// </summary>
        [Alias("Drop")]
        Drop
    }
}

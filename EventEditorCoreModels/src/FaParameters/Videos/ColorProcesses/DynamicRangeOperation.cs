namespace EventEditor.Core.Models.FaParameters.Videos.ColorProcesses
{
    using FenveLia.FA9600.Enums;

    /// <summary>
    /// PQ-HLG/SLog3-HL-GAMMA conversion operation setting(JPN board)
    /// </summary>
    /// <Package>
    /// BasePackage
    /// </Package>
    public enum DynamicRangeOperation
    {
        /// <summary>
        /// Alias name
        /// JOTB_16G_CORE
        /// </summary>
        [Alias("Bypass")]
        Bypass,
        /// <summary>
        /// Alias name
        /// JOTB_16G_CORE
        /// </summary>
        [Alias("Operate")]
        Operate,
    }
}

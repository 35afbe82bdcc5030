namespace EventEditor.Core.Models.FaParameters.Videos.ColorProcesses
{
    using FenveLia.FA9600.Enums;

    /// <summary>
    /// PQ-HLG/SLog3-HL-GAMMA conversion input/output setting
    /// </summary>
    /// <Package>
    /// BasePackage
    /// </Package>
    public enum DynamicRangeConvIo
    {
        /// <summary>
        /// Alias name
        /// JOTB_16G_CORE
        /// </summary>
        [Alias("Input")]
        Input,
        /// <summary>
        /// Alias name
        /// JOTB_16G_CORE
        /// </summary>
        [Alias("Output")]
        Output
    }
}

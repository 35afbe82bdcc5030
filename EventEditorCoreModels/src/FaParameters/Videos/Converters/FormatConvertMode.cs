namespace EventEditor.Core.Models.FaParameters.Videos.Converters
{
    using FenveLia.FA9600.Enums;

    /// <summary>
    /// Format convert mode
    /// </summary>
    /// <Package>
    /// BasePackage
    /// </Package>
    public enum FormatConvertMode
    {
        /// <summary>
        /// Follow an input signal
        /// </summary>
        [Alias("Follow Input")]
        FollowInput,

        /// <summary>
        /// Manual
        /// </summary>
        [Alias("Manual")]
        Manual,
    }
}

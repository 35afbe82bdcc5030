namespace EventEditor.Core.Models.FaParameters.Videos.Synchronizers
{
    using FenveLia.FA9600.Enums;

    /// <summary>
    /// Video input format detection mode
    /// </summary>
    /// <Package>
    /// Base
    /// </Package>
    public enum FormatDetectMode
    {
        /// <summary>
        /// Auto
        /// </summary>
        [Alias("Auto Detect")]
        Auto,

        /// <summary>
        /// Manual
        /// </summary>
        [Alias("Manual")]
        Manual,
    }
}

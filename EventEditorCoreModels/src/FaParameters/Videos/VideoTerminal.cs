namespace EventEditor.Core.Models.FaParameters.Videos
{
    using FenveLia.FA9600.Enums;

    /// <summary>
    /// Video Terminal
    /// </summary>
    /// <Package>
    /// BasePackage
    /// </Package>
    public enum VideoTerminal
    {
        /// <summary>
        /// BNC Sdi1
        /// </summary>
        Sdi1,
        /// <summary>
        /// BNC Sdi2
        /// </summary>
        Sdi2,
        /// <summary>
        /// Hdmi
        /// </summary>
        Hdmi,
    }
}

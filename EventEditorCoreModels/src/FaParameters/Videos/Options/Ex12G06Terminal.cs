namespace EventEditor.Core.Models.FaParameters.Videos.Options
{
    using FenveLia.FA9600.Enums;

    /// <summary>
    /// EX-12G06 Terminal
    /// </summary>
    /// <Package>
    /// JOT_5020_OPTION
    /// </Package>
    public enum Ex12G06Terminal
    {
        /// <summary>
        /// Sdi 1 terminal
        /// </summary>
        Sdi1,
        /// <summary>
        /// Sdi 2 terminal
        /// </summary>
        Sdi2,
        /// <summary>
        /// Sdi 3 terminal
        /// </summary>
        Sdi3,
        /// <summary>
        /// Sdi 4 terminal
        /// </summary>
        Sdi4,
    }
}

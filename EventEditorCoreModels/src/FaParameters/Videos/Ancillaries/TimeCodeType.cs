namespace EventEditor.Core.Models.FaParameters.Videos.Ancillaries
{
    using FenveLia.FA9600.Enums;

    /// <summary>
    /// Time code input
    /// </summary>
    /// <Package>
    /// BasePackage
    /// </Package>
    public enum TimeCodeType
    {
        /// <summary>
        /// LTC
        /// </summary>
        Ltc,
        /// <summary>
        /// VITC
        /// </summary>
        Vitc,
    }
}

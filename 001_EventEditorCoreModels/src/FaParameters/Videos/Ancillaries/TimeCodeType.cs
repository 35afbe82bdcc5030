namespace EventEditor.Core.Models.FaParameters.Videos.Ancillaries
{
    using ForA.FA9600.Enums;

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

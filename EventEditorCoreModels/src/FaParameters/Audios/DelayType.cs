/*
 * Picks one of the two audio delay groups; the aliases name the groups and the values run 0 and 1.
 */
using FenveLia.FA9600.Enums;

namespace EventEditor.Core.Models.FaParameters.Audios
{
    public enum DelayType
    {
        [Alias("ADLY G1")] Group1 = 0,

        [Alias("ADLY G2")] Group2 = 1
    }
}

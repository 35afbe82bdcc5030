/*
 * Picks one of the two down-mix blocks; the aliases name them and the values run 0 and 1.
 */
using FenveLia.FA9600.Enums;

namespace EventEditor.Core.Models.FaParameters.Audios
{
    public enum DownMixType
    {
        [Alias("DMIX1")] DownMix1 = 0,

        [Alias("DMIX2")] DownMix2 = 1
    }
}

/*
 * Picks one of the two demultiplexers; the aliases name them and the values run 0 and 1.
 */
using FenveLia.FA9600.Enums;

namespace EventEditor.Core.Models.FaParameters.Audios
{
    public enum DemuxType
    {
        [Alias("DMX1")] Dmx1 = 0,

        [Alias("DMX2")] Dmx2 = 1
    }
}

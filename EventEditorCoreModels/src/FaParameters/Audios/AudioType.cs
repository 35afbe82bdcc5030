/*
 * Names the audio sources from 0 to 7; the last four members carry a card-and-slot alias in the
 * same form as the prefixes of the slot card command names built elsewhere.
 */
using FenveLia.FA9600.Enums;

namespace EventEditor.Core.Models.FaParameters.Audios
{
    public enum AudioType
    {
        [Alias("EMB1")] Emb1 = 0,

        [Alias("EMB2")] Emb2 = 1,

        [Alias("AES")] Aes = 2,

        [Alias("FA-96AESUBL,SlotB")] Ubl = 3,

        [Alias("FA-96ANAAUD,SlotB")] AnalogB = 4,

        [Alias("FA-96ANAAUD,SlotC")] AnalogC = 5,

        [Alias("FA-96MADI,SlotB")] Madi = 6,

        [Alias("FA-96DNT,SlotB")] Dante = 7
    }
}

/*
 * Two-state switch whose aliases match the member names: Off is 0 and On is 1.
 */
using FenveLia.FA9600.Enums;

namespace EventEditor.Core.Models
{
    public enum OffOn
    {
        [Alias("Off")] Off = 0,
        [Alias("On")]  On = 1
    }
}

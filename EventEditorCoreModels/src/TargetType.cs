/*
 * Selects the target FS1, FS2 or COM, with values 0 to 2.
 */
using FenveLia.FA9600.Enums;

namespace EventEditor.Core.Models
{
    public enum TargetType
    {
        [Alias("FS1")] Fs1 = 0,
        [Alias("FS2")] Fs2 = 1,
        [Alias("COM")] Com = 2
    }
}

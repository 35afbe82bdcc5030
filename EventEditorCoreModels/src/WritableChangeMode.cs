/*
 * Lists which area, from all to audio only, is made writable or read-only.
 */
using FenveLia.FA9600.Enums;

namespace EventEditor.Core.Models
{
    public enum WritableChangeMode
    {
        [Alias("All")]   AllEnable = 0,
        [Alias("VIDEO")] VideoAllEnable = 1,
        [Alias("FS1")]   Fs1Enable = 2,
        [Alias("FS2")]   Fs2Enable = 3,
        [Alias("AUDIO")] AudioEnable = 4,

        /// <summary>
        /// Each disable value is its enable value plus 4096 with the same alias, so Fs1Enable 2
        /// pairs with Fs1Disable 4098, and an alias alone does not identify a member.
        /// </summary>
        [Alias("All")]   AllDisable = 4096,
        [Alias("VIDEO")] VideoAllDisable = 4097,
        [Alias("FS1")]   Fs1Disable = 4098,
        [Alias("FS2")]   Fs2Disable = 4099,
        [Alias("AUDIO")] AudioDisable = 4100
    }
}

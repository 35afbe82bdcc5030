/*
 * Two-state switch whose aliases match the member names: Disable is 0 and Enable is 1.
 */
using FenveLia.FA9600.Enums;

namespace EventEditor.Core.Models
{
    public enum DisableEnable
    {
        [Alias("Disable")] Disable = 0,
        [Alias("Enable")]  Enable = 1
    }
}

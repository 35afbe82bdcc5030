/*
 * Switches video processing between active through and operate, at 0 and 1.
 */
using FenveLia.FA9600.Enums;

namespace EventEditor.Core.Models.FaParameters.Videos
{
    public enum ActiveBypass
    {
        [Alias("Active Through")] Through = 0,

        [Alias("Operate")] Operate = 1
    }
}

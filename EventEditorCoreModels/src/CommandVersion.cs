/*
 * Lists the command versions as consecutive integers 1 to 12 in release order, each tagged with
 * its dotted version alias; the integers do not follow the alias digits.
 */
using FenveLia.FA9600.Enums;

namespace EventEditor.Core.Models
{
    public enum CommandVersion
    {
        [Ignore]
        [Alias("1.0")] Ver1 = 1,

        [Alias("2.0")] Ver2 = 2,

        [Alias("3.0")] Ver3 = 3,

        [Alias("3.3")] Ver3Rev3 = 4,

        [Alias("3.4")] Ver3Rev4 = 5,

        [Alias("3.5")] Ver3Rev5 = 6,

        [Alias("3.6")] Ver3Rev6 = 7,

        [Alias("3.8")] Ver3Rev8 = 8,

        [Alias("3.9")] Ver3Rev9 = 9,


        /// <summary>
        /// No member sits between the 3.9 and 5.0 aliases, so Ver5 takes the next integer, 10.
        /// </summary>
        [Alias("5.0")] Ver5 = 10,

        [Alias("5.1")] Ver5Rev1 = 11,

        [Alias("5.2")] Ver5Rev2 = 12
    }
}

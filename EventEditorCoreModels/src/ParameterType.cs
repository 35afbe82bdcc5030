/*
 * Selects how a number is shown: 0 for decimal, 1 for hexadecimal.
 */
using FenveLia.FA9600.Enums;

namespace EventEditor.Core.Models
{
    public enum ParameterType
    {
        [Alias("Decimal")]     Decimal = 0,
        [Alias("Hexadecimal")] Hexadecimal = 1
    }
}

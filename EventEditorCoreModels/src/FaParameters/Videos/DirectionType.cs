/*
 * Selects horizontal or vertical, with values 0 and 1.
 */
namespace EventEditor.Core.Models.FaParameters.Videos
{
    public enum DirectionType
    {
        Horizontal = 0,
        Vertical = 1
    }
}

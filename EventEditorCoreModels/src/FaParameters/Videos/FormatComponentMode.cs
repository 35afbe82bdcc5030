/*
 * Selects synchronizer or converter mode, with values 0 and 1.
 */
namespace EventEditor.Core.Models.FaParameters.Videos
{
    public enum FormatComponentMode
    {
        Synchronizer = 0,
        Converter = 1
    }
}

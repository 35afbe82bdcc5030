/*
 * Selects the X or Y gamut factor, with values 0 and 1.
 */
namespace EventEditor.Core.Models.FaParameters.Videos
{
    public enum MetadataGamutFactorType
    {
        FactorX = 0,
        FactorY = 1
    }
}

/*
 * Creates an X and Y coordinate pair of number parameters, each ranging from 0 to 1 with five
 * decimals, named by appending "X" or "Y" to commandBase.
 */
using System.Collections.Generic;
using EventEditor.Core.Models.Parameters;
using EventEditor.Core.tags;
using EventEditor.Core.Utility;

namespace EventEditor.Core.Models.FaParameters.Videos
{
    public class HdmiMetadataComponent
    {
        public HdmiMetadataComponent(ICollection<IParameter> container, IEnumerable<string> tagSource, IEnumerable<CommandVersion> versionSource, string commandBase, IReadOnlyList<decimal> initialValue)
        {
            var tags = Tag.CreateTags(tagSource);
            var versions = VersionUtility.VersionCopy(versionSource);

            // A null initialValue starts both at 0. Otherwise it needs at least two entries: X
            // comes from index 0 and Y from index 1.
            FactorX = container.CreateParameter(commandBase + "X", 0.00000M, 1.00000M, initialValue != null ? initialValue[0] : 0.00000M, 0.00002M, 5, tags, versions, 2);
            FactorY = container.CreateParameter(commandBase + "Y", 0.00000M, 1.00000M, initialValue != null ? initialValue[1] : 0.00000M, 0.00002M, 5, tags, versions, 2);
        }

        public NumberParameter FactorX { get; }
        public NumberParameter FactorY { get; }
    }
}

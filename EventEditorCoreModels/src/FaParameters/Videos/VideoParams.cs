/*
 * Root of the video parameter tree: builds one VideoIndividual for each of Fs1 and Fs2 and one
 * VideoCommon, all sharing the container and the version copy.
 */
using System.Collections.Generic;
using EventEditor.Core.Models.Parameters;
using EventEditor.Core.tags;
using EventEditor.Core.Utility;

namespace EventEditor.Core.Models.FaParameters.Videos
{
    public class VideoParams
    {
        public VideoParams(ICollection<IParameter> container, IEnumerable<string> tagSource, IEnumerable<CommandVersion> versionSource)
        {
            var tags = Tag.CreateTags(tagSource);
            var versions = VersionUtility.VersionCopy(versionSource);
            // Only Fs1 and Fs2 are keyed, so looking up any other TargetType throws. Fs2 also
            // excludes CubeLut, and the common part gets the Video selection tag.
            Individuals = new Dictionary<TargetType, VideoIndividual>
            {
                { TargetType.Fs1, new VideoIndividual(container, TargetType.Fs1, Tag.CreateTags(tags, Tag.Selections.Fs1), versions) },
                { TargetType.Fs2, new VideoIndividual(container, TargetType.Fs2, Tag.CreateTags(tags, Tag.Selections.Fs2, Tag.Exclude.CubeLut), versions) }
            };

            Common = new VideoCommon(container, Tag.CreateTags(tags, Tag.Selections.Video), versions);
        }

        public Dictionary<TargetType, VideoIndividual> Individuals { get; }

        public VideoCommon Common { get; }
    }
}

/*
 * Builds the video parameters for one TargetType: color process, synchronizer, ancillary and
 * converter groups plus a test signal parameter. The target's alias is added to the tag set first,
 * so every group built here receives it.
 */
using System.Collections.Generic;
using EventEditor.Core.Models.FaParameters.Videos.ColorProcesses;
using EventEditor.Core.Models.FaParameters.Videos.Converters;
using EventEditor.Core.Models.FaParameters.Videos.Synchronizers;
using EventEditor.Core.Models.Parameters;
using EventEditor.Core.tags;
using EventEditor.Core.Utility;
using FenveLia.FA9600.Enums.Ancillary;
using FenveLia.FA9600.Enums.Video;

namespace EventEditor.Core.Models.FaParameters.Videos
{
    public class VideoIndividual
    {
        public VideoIndividual(ICollection<IParameter> container, TargetType type, IEnumerable<string> tagSource, IEnumerable<CommandVersion> versionSource)
        {
            var tags = Tag.CreateTags(tagSource);
            // This must run before any group is built; moving it later would leave earlier groups
            // without the target tag.
            tags.Add(type.GetAlias());
            var versions = VersionUtility.VersionCopy(versionSource);

            ColorProcess = new ColorProcess(container, type, tags, versions);
            Synchronizer = new Synchronizer(container, type, tags, versions);
            Ancillary = new Ancillaries.Ancillary(container, type, tags, versions);
            Converter = new Converter(container, type, tags, versions);
            // The command name embeds the alias, so an alias A gives "Video System,A,Test Signal".
            TestSignal = container.CreateParameter("Video System," + type.GetAlias() + ",Test Signal", FenveLia.FA9600.Enums.Video.TestSignal.Off, tags, versions);
        }

        public ColorProcess ColorProcess { get; }
        public Synchronizer Synchronizer { get; }
        public Ancillaries.Ancillary Ancillary { get; }
        public Converter Converter { get; }
        public EnumParameter<TestSignal> TestSignal { get; }
    }
}

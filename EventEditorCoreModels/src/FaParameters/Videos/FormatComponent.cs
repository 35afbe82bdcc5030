/*
 * Builds the group of format enum parameters for one command prefix, creating each one through the
 * shared container from a single tag set and a copied version list. The mode sets the tag option
 * and the starting level and division. The target type decides how the division tags are built and
 * which flag goes to the registration call for division.
 */
using System.Collections.Generic;
using EventEditor.Core.Models.Parameters;
using EventEditor.Core.tags;
using EventEditor.Core.Utility;
using FenveLia.FA9600.Enums.Video;

namespace EventEditor.Core.Models.FaParameters.Videos
{
    public class FormatComponent
    {
        public FormatComponent(ICollection<IParameter> container, string command, FormatComponentMode mode, TargetType type, IEnumerable<string> tagSource, IList<CommandVersion> versionSource)
        {
            // Converter mode adds the Udc option to every tag set derived from here; other modes
            // use the source tags unchanged.
            var tags = (mode == FormatComponentMode.Converter) ? Tag.CreateTags(tagSource, Tag.Options.Udc) : Tag.CreateTags(tagSource);
            var versions = VersionUtility.VersionCopy(versionSource);

            // The defaults are single link and merged division. Converter mode replaces them with
            // dual link and two-HD division.
            var levelInitVal = FormatMappingStructure.SingleLink;
            var divisionInitVal = FormatDivision.Merge;

            if (mode == FormatComponentMode.Converter)
            {
                levelInitVal = FormatMappingStructure.DualLink;
                divisionInitVal = FormatDivision.TwoHd;
            }

            // command is prepended with no separator, so any delimiter must already end command.
            // Standard is the only one that adds the SimulUhd mode tag.
            Standard = container.CreateParameter(
                command + "Format Standard",
                new List<string> { command + "Format Standard UHD" },
                FormatStandard.UhdMono,
                Tag.CreateTags(tags, Tag.Mode.SimulUhd),
                versions);

            Horizontal = container.CreateParameter(
                command + "Format H Size",
                FormatHorizontalSize.Hd,
                tags,
                versions);

            FrameRate = container.CreateParameter(
                command + "Format Frame/Field Rate",
                FormatFrameRate.Hz2997,
                tags,
                versions);

            Level = container.CreateParameter(
                command + "Format Level",
                levelInitVal,
                tags,
                versions);

            // Every target other than Fs1 gets the extra Ignore marker on its division tags. Fs1
            // instead passes true as the last argument below.
            var divisionTags = (type != TargetType.Fs1) ? Tag.CreateTags(tags, Tag.Options.Uhd, Tag.Exclude.DualHd, Tag.Ignore) : Tag.CreateTags(tags, Tag.Options.Uhd, Tag.Exclude.DualHd);

            Division = container.CreateParameterWithRegistered(
                command + "Format Division",
                divisionInitVal,
                divisionTags,
                versions,
                type == TargetType.Fs1);
        }

        public EnumParameter<FormatStandard> Standard { get; }
        public EnumParameter<FormatHorizontalSize> Horizontal { get; }
        public EnumParameter<FormatFrameRate> FrameRate { get; }
        public EnumParameter<FormatMappingStructure> Level { get; }
        public EnumParameter<FormatDivision> Division { get; }
    }
}

/*
 * Groups the ancillary-data parameters for one target into horizontal, vertical and timecode
 * parts. The constructor builds a command prefix from the target alias. It hands that prefix, with
 * one tag list and one version set, to HAncillary, VAncillary and two TimeCode objects, and each
 * of them creates its parameters in the same container.
 */
using System.Collections.Generic;
using EventEditor.Core.Models.Parameters;
using EventEditor.Core.tags;
using EventEditor.Core.Utility;

// ReSharper disable once CheckNamespace
namespace EventEditor.Core.Models.FaParameters.Videos.Ancillaries
{
    public class Ancillary
    {
        public Ancillary(ICollection<IParameter> container, TargetType type, IEnumerable<string> tagSource,
            IEnumerable<CommandVersion> versionSource)
        {
            var listTags = Tag.CreateTags(tagSource);
            var versions = VersionUtility.VersionCopy(versionSource);

            // Every child path starts with this prefix; for example, the LTC timecode parameters
            // are named under "Ancillary,<alias>,LTC".
            var commandBase = $"Ancillary,{type.GetAlias()}";
            HAnc = new HAncillary(container, commandBase, listTags, versions);
            VAnc = new VAncillary(container, commandBase, listTags, versions);
            TimeCodes = new Dictionary<TimeCodeType, TimeCode>
            {
                {
                    TimeCodeType.Ltc, new TimeCode(container, $"{commandBase},LTC", listTags, versions, TimeCodeType.Ltc)
                },
                {
                    TimeCodeType.Vitc, new TimeCode(container, $"{commandBase},VITC", listTags, versions, TimeCodeType.Vitc)
                }
            };
        }

        public HAncillary HAnc { get; }
        public VAncillary VAnc { get; }
        public Dictionary<TimeCodeType, TimeCode> TimeCodes { get; }
    }
}

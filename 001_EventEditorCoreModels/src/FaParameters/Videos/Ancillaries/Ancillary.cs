using System.Collections.Generic;
using EventEditor.Core.Models.Parameters;
using EventEditor.Core.tags;
using EventEditor.Core.Utility;

// ReSharper disable once CheckNamespace
namespace EventEditor.Core.Models.FaParameters.Videos.Ancillaries
{
    /// <summary>
    /// Gathers the H ANC, V ANC and LTC/VITC timecode settings for one target under the prefix
    /// "Ancillary,&lt;alias&gt;".
    /// </summary>
    public class Ancillary
    {
        public Ancillary(ICollection<IParameter> container, TargetType type, IEnumerable<string> tagSource,
            IEnumerable<CommandVersion> versionSource)
        {
            var listTags = Tag.CreateTags(tagSource);
            var versions = VersionUtility.VersionCopy(versionSource);

            var aft = $"Ancillary,{type.GetAlias()}";
            HAnc = new HAncillary(container, aft, listTags, versions);
            VAnc = new VAncillary(container, aft, listTags, versions);
            // The dictionary key matches the type passed to each TimeCode, so it can be looked up
            // by TimeCodeType.
            TimeCodes = new Dictionary<TimeCodeType, TimeCode>
            {
                {
                    TimeCodeType.Ltc, new TimeCode(container, $"{aft},LTC", listTags, versions, TimeCodeType.Ltc)
                },
                {
                    TimeCodeType.Vitc, new TimeCode(container, $"{aft},VITC", listTags, versions, TimeCodeType.Vitc)
                }
            };
        }

        public HAncillary HAnc { get; }
        public VAncillary VAnc { get; }
        public Dictionary<TimeCodeType, TimeCode> TimeCodes { get; }
    }
}

/*
 * Creates four hysteresis enum parameters through the container, one per channel pair, each
 * defaulting to Disable and sharing one tag list and version list. Names are header plus
 * "Hysteresis ChA/B": val 0 gives "Ch1/2" and val 3 gives "Ch7/8".
 */
using EventEditor.Core.Models.Parameters;
using FenveLia.FA9600.Enums.Audio;
using System.Collections.Generic;
using System.Linq;
using EventEditor.Core.tags;
using EventEditor.Core.Utility;

namespace EventEditor.Core.Models.FaParameters.Audios
{
    public class AesHysteresis
    {
        public AesHysteresis(ICollection<IParameter> container, string header, IEnumerable<string> tagSource, IEnumerable<CommandVersion> versionSource)
        {
            var tags = Tag.CreateTags(tagSource);
            var versionList = VersionUtility.VersionCopy(versionSource);

            this.Hysteresises = Enumerable.Range(0, 4).Select(val =>
             container.CreateParameter(string.Format("{0}Hysteresis Ch{1}/{2}", header, (val * 2) + 1, (val * 2) + 2), Hysteresis.Disable, tags, versionList))
                .ToList();
        }

        public List<EnumParameter<Hysteresis>> Hysteresises { get; }
    }
}

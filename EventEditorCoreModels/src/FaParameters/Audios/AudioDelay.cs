/*
 * Builds the audio delay settings for one DelayType: a master value, sixteen per-channel offsets
 * and a delay-adjust switch. All are named "Audio Delay,<alias>," plus a suffix and share one tag
 * list and version list.
 */
using EventEditor.Core.Models.Parameters;
using FenveLia.FA9600.Enums.Audio;
using System.Collections.Generic;
using System.Linq;
using EventEditor.Core.tags;
using EventEditor.Core.Utility;

namespace EventEditor.Core.Models.FaParameters.Audios
{
    public class AudioDelay
    {
        public AudioDelay(ICollection<IParameter> container, DelayType type, IEnumerable<string> tagSource, IEnumerable<CommandVersion> versionSource)
        {
            var tags = Tag.CreateTags(tagSource);
            var versionList = VersionUtility.VersionCopy(versionSource);

            var command = "Audio Delay," + type.GetAlias() + ",";

            // Master spans 1 to 1000 in whole steps and defaults to 1, so it cannot be 0 or
            // negative.
            this.Master = container.CreateParameter(command + "Master", 1m, 1000m, 1m, 1m, 0, tags, versionList);

            // Channel offsets span -999 to 999 with default 0, named Ch1 to Ch16.
            this.Channels = Enumerable.Range(0, 16).Select(val =>
                container.CreateParameter(string.Format("{0}Ch{1}", command, val + 1), -999m, 999m, 0m, 1m, 0, tags, versionList))
                .ToList();

            this.Adjust = container.CreateParameter(command + "Delay Adj FS", DelayAdjustSelect.Enable, tags, versionList);
        }

        public NumberParameter Master { get; }

        public List<NumberParameter> Channels { get; }

        public EnumParameter<DelayAdjustSelect> Adjust { get; }
    }
}

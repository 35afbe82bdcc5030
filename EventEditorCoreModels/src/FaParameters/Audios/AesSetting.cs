/*
 * Bundles the AES channel-pair hysteresis and the AES terminal I/O. Both are built over the same
 * container from one copied tag list and version list, and the hysteresis names get the fixed "AES
 * SET,SYS," prefix.
 */
namespace EventEditor.Core.Models.FaParameters.Audios
{
    using System.Collections.Generic;
    using tags;
    using Utility;
    using Parameters;

    public class AesSetting
    {
        public AesSetting(ICollection<IParameter> container, IEnumerable<string> tagSource, IEnumerable<CommandVersion> versionSource)
        {
            var tags = Tag.CreateTags(tagSource);
            var versionList = VersionUtility.VersionCopy(versionSource);

            this.Hysteresis = new AesHysteresis(container, "AES SET,SYS,", tags, versionList);
            this.Terminal = new TerminalIo(container, AudioType.Aes, tags, versionList);
        }

        public AesHysteresis Hysteresis { get; }

        public TerminalIo Terminal { get; }
    }
}

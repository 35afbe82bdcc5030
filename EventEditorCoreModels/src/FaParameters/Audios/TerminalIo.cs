/*
 * Creates two terminal direction parameters for one audio type, each defaulting to INPUT. The tags
 * are used exactly as received, while the versions go through VersionCopy.
 */
using System.Collections.Generic;
using System.Linq;

using EventEditor.Core.Utility;

using FenveLia.FA9600.Enums.Audio;

namespace EventEditor.Core.Models.FaParameters.Audios
{
    public class TerminalIo
    {
        public TerminalIo(ICollection<Parameters.IParameter> container, AudioType type,  IList<string> tags,  IEnumerable<CommandVersion> versionSource)
        {
            var versionList = Utility.VersionUtility.VersionCopy(versionSource);

            Terminals = Enumerable.Range(0, 2).Select(val => container.CreateParameter(Command(type, val), AesTerminalIO.INPUT, tags, versionList)).ToList();
        }

        public List<Parameters.EnumParameter<AesTerminalIO>> Terminals { get; }

        /// <summary>
        /// For Ubl, index 0 and 1 give "&lt;alias&gt;,Terminal Ch1" and "Ch2". For any other type,
        /// index 0 gives "AES SET,SYS,Terminal I/O 1/2-3/4" and index 1 gives "5/6-7/8".
        /// </summary>
        string Command(AudioType type, int index)
        {
            return (type == AudioType.Ubl)
                ? $"{type.GetAlias()},Terminal Ch{index + 1}"
                : $"AES SET,SYS,Terminal I/O {(index * 4) + 1}/{(index * 4) + 2}-{(index * 4) + 3}/{(index * 4) + 4}";
        }
    }
}

/*
 * Creates one channel-selector parameter per audio channel. The type fixes the channel count and
 * the default channel. Each parameter is added to the shared container under header + "Ch" + a
 * 1-based number.
 */
using System.Collections.Generic;
using System.Linq;

using FenveLia.FA9600.Enums.Audio;

namespace EventEditor.Core.Models.FaParameters.Audios
{
    public class Mapping
    {
        public Mapping(ICollection<Parameters.IParameter> container, string header, AudioType type, IEnumerable<string> tagSource, IEnumerable<CommandVersion> versionSource)
        {
            var isEmb2 = type == AudioType.Emb2;
            // Only Emb2 builds its tags with the CubeLut exclusion. Every other type uses the
            // plain tag set.
            var tags = isEmb2 ? EventEditor.Core.tags.Tag.CreateTags(tagSource, EventEditor.Core.tags.Tag.Exclude.CubeLut) : EventEditor.Core.tags.Tag.CreateTags(tagSource);
            var versionList = Utility.VersionUtility.VersionCopy(versionSource);

            // Example: for AnalogB, Count gives 4, so the names are header+"Ch1" to header+"Ch4"
            // and the defaults are (SingleChannel)0 to 3.
            Channels = Enumerable.Range(0, Count(type)).Select(val => container.CreateParameter($"{header}Ch{val + 1}", InitChannel(val, type), tags, versionList)).ToList();
        }

        public List<Parameters.EnumParameter<SingleChannel>> Channels { get; }

        /// <summary>
        /// Emb2 Ch1..Ch16 default to Ag1..Ag16; every other type's channels default to Ch1, Ch2
        /// and so on.
        /// </summary>
        static SingleChannel InitChannel(int index, AudioType type) { return (type == AudioType.Emb2) ? SingleChannel.Ag1 + index : (SingleChannel)index; }

        /// <summary>
        /// Madi and Dante get 32 channels here, while Polarity.Count gives them the default 8.
        /// </summary>
        static int Count(AudioType type)
        {
            switch (type)
            {
            case AudioType.Emb1:
            case AudioType.Emb2:
                return 16;
            case AudioType.AnalogB:
            case AudioType.AnalogC:
                return 4;
            case AudioType.Madi:
                return 32;
            case AudioType.Dante:
                return 32;

            // Aes and Ubl land here, as does any integer cast to AudioType that names no member.
            default:
                return 8;
            }
        }
    }
}

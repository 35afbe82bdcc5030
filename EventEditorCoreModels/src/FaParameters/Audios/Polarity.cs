/*
 * Creates one polarity parameter per audio channel. Each is added to the shared container as
 * header + "Ch" + a 1-based number and starts at Invert0. As in Mapping, only Emb2 builds its tags
 * with the CubeLut exclusion.
 */
using System.Collections.Generic;
using System.Linq;

using FenveLia.FA9600.Enums.Audio;

namespace EventEditor.Core.Models.FaParameters.Audios
{
    public class Polarity
    {
        public Polarity(ICollection<Parameters.IParameter> container, string header, AudioType type,  IEnumerable<string> tagSource, IEnumerable<CommandVersion> versionSource)
        {
            var isEmb2 = type == AudioType.Emb2;
            var tags = isEmb2 ? EventEditor.Core.tags.Tag.CreateTags(tagSource, EventEditor.Core.tags.Tag.Exclude.CubeLut) : EventEditor.Core.tags.Tag.CreateTags(tagSource);
            var versionList = Utility.VersionUtility.VersionCopy(versionSource);

            // The enum is written with its full namespace because, inside this class, the bare
            // name Polarity refers to the class itself.
            Polarities = Enumerable.Range(0, Count(type)).Select(val => container.CreateParameter($"{header}Ch{val + 1}", FenveLia.FA9600.Enums.Audio.Polarity.Invert0, tags, versionList)).ToList();
        }

        public List<Parameters.EnumParameter<FenveLia.FA9600.Enums.Audio.Polarity>> Polarities { get; }

        /// <summary>
        /// Example: Emb1 gives 16 channels, AnalogC gives 4, and Madi or Dante fall to the default
        /// 8, unlike Mapping.Count, which gives them 32.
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

            default:
                return 8;
            }
        }
    }
}

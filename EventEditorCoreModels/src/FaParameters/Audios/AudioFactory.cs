/*
 * Chooses the command prefix for polarity and mapping parameters by audio type. Madi, Ubl and
 * Dante get the bare alias, while other types get a general "Audio Polarity," or "Audio MAP,"
 * prefix. For example, the Ubl polarity prefix is "<alias>,Polarity ", and for other types it is
 * "Audio Polarity,<alias>,".
 */
using System.Collections.Generic;
using EventEditor.Core.Utility;

namespace EventEditor.Core.Models.FaParameters.Audios
{
    using EventEditor.Core.Models.Parameters;
    using FenveLia.FA9600.Enums.Audio;

    public static class AudioFactory
    {
        public static Polarity CreatePolarity(ICollection<IParameter> container, AudioType type, IEnumerable<string> tags, IEnumerable<CommandVersion> versionSource)
            => IsOption(type)
                ? new Polarity(container, type.GetAlias() + ",Polarity ", type, tags, versionSource)
                : new Polarity(container, "Audio Polarity," + type.GetAlias() + ",", type, tags, versionSource);

        public static Mapping CreateMapping(ICollection<IParameter> container, AudioType type, IEnumerable<string> tags, IEnumerable<CommandVersion> versionSource)
            => IsOption(type)
                ? new Mapping(container, type.GetAlias() + ",MAP ", type, tags, versionSource)
                : new Mapping(container, "Audio MAP," + type.GetAlias() + ",", type, tags, versionSource);

        /// <summary>
        /// AudioGain checks the same three types in its own IsOption, and a type added here is not
        /// picked up there.
        /// </summary>
        private static bool IsOption(AudioType type)
            => type == AudioType.Madi
            || type == AudioType.Ubl
            || type == AudioType.Dante;
    }
}

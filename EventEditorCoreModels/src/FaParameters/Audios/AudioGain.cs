/*
 * Builds a master gain and per-channel gains in one of two ways. From an AudioType, channel count
 * and names follow the type; from a caller-given prefix, there are always four channels. Master
 * gain spans -20 to 20 and channels span -40 to 40, all defaulting to 0 in 0.1 steps.
 */
using EventEditor.Core.Models.Parameters;
using System;
using System.Collections.Generic;
using System.Linq;
using EventEditor.Core.tags;
using EventEditor.Core.Utility;

namespace EventEditor.Core.Models.FaParameters.Audios
{
    public class AudioGain
    {
        public AudioGain(ICollection<IParameter> container, AudioType type, IEnumerable<string> tagSource, IEnumerable<CommandVersion> versionSource)
        {
            var isEmbed2Type = type == AudioType.Emb2;

            // Only Emb2 adds the CubeLut exclude tag; every other type copies the tags unchanged.
            var tags = isEmbed2Type ? Tag.CreateTags(tagSource, Tag.Exclude.CubeLut) : Tag.CreateTags(tagSource);
            var versionList = VersionUtility.VersionCopy(versionSource);

            // Madi, Ubl and Dante use the bare alias as prefix; all others get "Audio Gain,".
            var command = IsOption(type)
                ? type.GetAlias() + ","
                : "Audio Gain," + type.GetAlias() + ",";

            this.Master = container.CreateParameter(command + "Master Gain", -20m, 20m, 0m, 0.1m, 1, tags, versionList);

            // For example, Aes gives 16 parameters named "Audio Gain,<alias>,Ch1" to "Ch16", Madi
            // gives 32 named "<alias>,Gain Ch1" to "Ch32", and Ubl gives 8 named "<alias>,Gain
            // Ch1" to "Ch8".
            this.Channels = Enumerable.Range(0, Count(type)).Select(val =>
                container.CreateParameter(command + ChName(type, val), -40m, 40m, 0m, 0.1m, 1, tags, versionList))
                .ToList();
        }

        /// <summary>
        /// Used when the caller owns the full prefix, as the analog in and out gains do. The
        /// channel count is fixed at four and no type-based tag is added.
        /// </summary>
        public AudioGain(ICollection<IParameter> container, string commandBase, IEnumerable<string> tagSource, IEnumerable<CommandVersion> versionSource)
        {
            var tags = Tag.CreateTags(tagSource);
            var versionList = VersionUtility.VersionCopy(versionSource);

            this.Master = container.CreateParameter(commandBase + "Master Gain", -20m, 20m, 0m, 0.1m, 1, tags, versionList);

            this.Channels = Enumerable.Range(0, 4).Select(val =>
                container.CreateParameter(string.Format("{0}Gain Ch{1}", commandBase, val + 1), -40m, 40m, 0m, 0.1m, 1, tags, versionList))
                .ToList();
        }

        public NumberParameter Master { get; }

        public List<NumberParameter> Channels { get; }

        /// <summary>
        /// Aes and Emb2 have 16 channels, Madi and Dante have 32, every other type 8.
        /// </summary>
        private static int Count(AudioType type)
            => type == AudioType.Aes || type == AudioType.Emb2 ? 16
            : type == AudioType.Madi || type == AudioType.Dante ? 32
            : 8;

        /// <summary>
        /// Aes and Emb2 names leave out the "Gain " word; these are the same types that get 16
        /// channels in Count.
        /// </summary>
        private static string ChName(AudioType type, int index)
            => type == AudioType.Aes || type == AudioType.Emb2
                ? $"Ch{index + 1}"
                : $"Gain Ch{index + 1}";

        private static bool IsOption(AudioType type)
            => type == AudioType.Madi || type == AudioType.Ubl || type == AudioType.Dante;
    }
}

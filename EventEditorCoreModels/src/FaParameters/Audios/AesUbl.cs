/*
 * Builds the UBL option settings: channel-pair hysteresis, polarity, mapping, terminal I/O and
 * gain, all over one container with a shared tag list and version list. The polarity, mapping and
 * gain dictionaries hold only the Ubl key, so callers look them up by AudioType.
 */
using System.Collections.Generic;
using EventEditor.Core.Models.Parameters;
using EventEditor.Core.tags;
using EventEditor.Core.Utility;

namespace EventEditor.Core.Models.FaParameters.Audios
{
    public class AesUbl
    {
        public AesUbl(ICollection<IParameter> container, IEnumerable<string> tagSource, IEnumerable<CommandVersion> versionSource)
        {
            // AES, UBL用
            var tagList = tags.Tag.CreateTags(tagSource);
            // Every parameter built below carries the AesUbl option tag, because this same list is
            // passed to each one.
            tagList.Add(Tag.Options.AesUbl);
            var versionList = VersionUtility.VersionCopy(versionSource);

            this.Hysteresis = new AesHysteresis(container, "FA-96AESUBL,SlotB,", tagList, versionList);

            var aesUblPolarities = new Dictionary<AudioType, Polarity>();
            aesUblPolarities.Add(AudioType.Ubl, AudioFactory.CreatePolarity(container, AudioType.Ubl, tagList, versionList));
            this.Polarities = aesUblPolarities;

            var aesUblMap = new Dictionary<AudioType, Mapping>();
            aesUblMap.Add(AudioType.Ubl, AudioFactory.CreateMapping(container, AudioType.Ubl, tagList, versionList));
            this.Mappings = aesUblMap;

            this.Terminal = new TerminalIo(container, AudioType.Ubl, tagList, versionList);

            var audioUblGains = new Dictionary<AudioType, AudioGain>();
            // The AudioType constructor is used here, so Ubl gets 8 channels named "<alias>,Gain
            // ChN" with no "Audio Gain," prefix.
            audioUblGains.Add(AudioType.Ubl, new AudioGain(container, AudioType.Ubl, tagList, versionList));
            this.Gains = audioUblGains;
        }

        public AesHysteresis Hysteresis { get; }

        public Dictionary<AudioType, Polarity> Polarities { get; }

        public Dictionary<AudioType, Mapping> Mappings { get; }

        public TerminalIo Terminal { get; }

        public Dictionary<AudioType, AudioGain> Gains { get; }
    }
}

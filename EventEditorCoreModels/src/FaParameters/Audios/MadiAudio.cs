/*
 * Registers the MADI card's parameters in the shared container: a mapping and a gain keyed by
 * AudioType.Madi, then the output mode and output select. Tags are built once from the source and
 * shared by all four. The version list comes from VersionExcept with every CommandVersion member
 * below Ver3Rev6 named. The card's command names are written out in full here.
 */
using System.Collections.Generic;
using FenveLia.FA9600.Enums.Audio;

namespace EventEditor.Core.Models.FaParameters.Audios
{
    public class MadiAudio
    {
        public MadiAudio(ICollection<Parameters.IParameter> container, IEnumerable<string> tagSource,
            IEnumerable<CommandVersion> versionSource)
        {
            var tags = EventEditor.Core.tags.Tag.CreateTags(tagSource);
            // The six versions named are Ver1 through Ver3Rev5, every member whose value is below
            // Ver3Rev6 (7).
            var versionList = Utility.VersionUtility.VersionExcept(versionSource, CommandVersion.Ver1, CommandVersion.Ver2, CommandVersion.Ver3, CommandVersion.Ver3Rev3, CommandVersion.Ver3Rev4, CommandVersion.Ver3Rev5);

            // Each dictionary holds only the Madi key, so indexing it with any other AudioType
            // throws KeyNotFoundException.
            Mappings = new Dictionary<AudioType, Mapping>
            {
                {AudioType.Madi, AudioFactory.CreateMapping(container, AudioType.Madi, tags, versionList)}
            };

            Gains = new Dictionary<AudioType, AudioGain>
            {
                {AudioType.Madi, new AudioGain(container, AudioType.Madi, tags, versionList)}
            };

            // The name passed is the full command path, card and slot included, so it does not go
            // through the AudioType alias.
            OutputMode = container.CreateParameter("FA-96MADI,SlotB,Output Mode", MadiOutputMode.AUDIO_1chMADI, tags, versionList);
            OutputSelect = container.CreateParameter("FA-96MADI,SlotB,Output Select Ch.33-64", MadiOutputSelect.MADI, tags, versionList);
        }

        public Dictionary<AudioType, Mapping> Mappings { get; }

        public Dictionary<AudioType, AudioGain> Gains { get; }

        public Parameters.EnumParameter<MadiOutputMode> OutputMode { get; }

        public Parameters.EnumParameter<MadiOutputSelect> OutputSelect { get; }
    }
}

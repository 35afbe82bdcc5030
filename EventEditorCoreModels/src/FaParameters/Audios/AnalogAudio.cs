/*
 * Builds one analog audio block's parameters for a given AudioType: four input and four output
 * levels, polarity, mapping, input and output gains, and two impedance settings. Every name starts
 * with the type's alias and a comma. The shared version list excludes Ver1 and Ver2. Polarity,
 * mapping and gains are kept in dictionaries keyed by the single given type.
 */
using System.Collections.Generic;
using System.Linq;
using EventEditor.Core.Models.Parameters;
using EventEditor.Core.tags;
using EventEditor.Core.Utility;
using FenveLia.FA9600.Enums.Audio;

namespace EventEditor.Core.Models.FaParameters.Audios
{
    public class AnalogAudio
    {
        public AnalogAudio(ICollection<IParameter> container, AudioType type, IEnumerable<string> tagSource, IEnumerable<CommandVersion> versionSource)
        {
            var tags = Tag.CreateTags(tagSource);
            // Dropping Ver1 and Ver2 here removes them from every parameter below, since each one
            // receives this list or a list derived from it.
            var versionList = VersionUtility.VersionExcept(versionSource, CommandVersion.Ver1, CommandVersion.Ver2);

            var command = type.GetAlias() + ",";

            // Channels are numbered from 1: names run from "<alias>,InputLevel Ch1" to "Ch4", and
            // each defaults to V4.
            this.InputLevels = Enumerable.Range(0, 4).Select(val =>
                    container.CreateParameter(string.Format("{0}InputLevel Ch{1}", command, val + 1), AnalogAudioLevel.V4, tags, versionList))
                .ToList();

            this.OutputLevels = Enumerable.Range(0, 4).Select(val =>
                    container.CreateParameter(string.Format("{0}OutputLevel Ch{1}", command, val + 1), AnalogAudioLevel.V4, tags, versionList))
                .ToList();

            var analogPolarity = new Dictionary<AudioType, Polarity>();
            analogPolarity.Add(type, AudioFactory.CreatePolarity(container, type, tags, versionList));
            this.Polarities = analogPolarity;

            var analogMapping = new Dictionary<AudioType, Mapping>();
            analogMapping.Add(type, AudioFactory.CreateMapping(container, type, tags, versionList));
            this.Mappings = analogMapping;

            var analogInGain = new Dictionary<AudioType, AudioGain>();
            // The string-prefix gain constructor always yields four channels whatever the type,
            // e.g. "<alias>,In Master Gain" and "<alias>,In Gain Ch1" to "Ch4".
            analogInGain.Add(type, new AudioGain(container, command + "In ", tags, versionList));
            this.InGains = analogInGain;

            var analogOutGain = new Dictionary<AudioType, AudioGain>();
            analogOutGain.Add(type, new AudioGain(container, command + "Out ", tags, versionList));
            this.OutGains = analogOutGain;

            this.Impedance = container.CreateParameter(command + "Input Impedance", AnalogAudioTerminal.High, tags, versionList);

            // Load impedance also drops Ver3 and Ver3Rev3 and adds the Ver3Rev4-or-later tag, so
            // it is absent for Ver1, Ver2, Ver3 and Ver3Rev3.
            this.LoadImpedance = container.CreateParameter(command + "Load Impedance Match", AnalogAudioTerminal.High,
                Tag.CreateTags(tags, Tag.Versions.GreaterThanOrEqualVer3Rev4),
                VersionUtility.VersionExcept(versionList, CommandVersion.Ver3, CommandVersion.Ver3Rev3));
        }

        public List<EnumParameter<AnalogAudioLevel>> InputLevels { get; }

        public List<EnumParameter<AnalogAudioLevel>> OutputLevels { get; }

        public Dictionary<AudioType, Polarity> Polarities { get; }

        public Dictionary<AudioType, Mapping> Mappings { get; }

        public Dictionary<AudioType, AudioGain> InGains { get; }

        public Dictionary<AudioType, AudioGain> OutGains { get; }

        public EnumParameter<AnalogAudioTerminal> Impedance { get; }

        public EnumParameter<AnalogAudioTerminal> LoadImpedance { get; }
    }
}

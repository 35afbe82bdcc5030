/*
 * Builds the 16 mono-sum pairs of the audio monosum block. MonoSum prepares tags and versions once
 * and hands them to each MonoSumComponent. Each component adds a left and a right channel-selector
 * parameter to the shared container.
 */
using System.Collections.Generic;
using System.Linq;
using FenveLia.FA9600.Enums.Audio;

namespace EventEditor.Core.Models.FaParameters.Audios
{
    public class MonoSum
    {
        public MonoSum(ICollection<Parameters.IParameter> container, IEnumerable<string> tagSource,
            IEnumerable<CommandVersion> versionSource)
        {
            var tags = EventEditor.Core.tags.Tag.CreateTags(tagSource);
            var versionList = Utility.VersionUtility.VersionCopy(versionSource);

            // Indices 0 to 15 give MONO1 to MONO16.
            MonoSums = Enumerable.Range(0, 16).Select(val => new MonoSumComponent(container, val, tags, versionList)).ToList();
        }

        public List<MonoSumComponent> MonoSums { get; }
    }
    public class MonoSumComponent
    {
        public MonoSumComponent(ICollection<Parameters.IParameter> container, int index, IEnumerable<string> tagSource,
            IEnumerable<CommandVersion> versionSource)
        {
            // The component passes the tags and versions it receives through CreateTags and
            // VersionCopy again before using them.
            var tags = EventEditor.Core.tags.Tag.CreateTags(tagSource);
            var versionList = Utility.VersionUtility.VersionCopy(versionSource);

            // Example: index 0 gives "Audio Monosum,MONO,MONO1". Left is named "...MONO1L" with
            // defaults (SingleChannel)0, and Right takes 1. Index 15 defaults to 30 and 31.
            var monoSum = $"Audio Monosum,MONO,MONO{index + 1}";
            // The extra list holds the same name with a trailing space, as in "MONO1L ".
            Left  = container.CreateParameter(monoSum + "L", new List<string> { monoSum + "L " }, (SingleChannel)(index * 2), tags, versionList);
            Right = container.CreateParameter(monoSum + "R", new List<string> { monoSum + "R " }, (SingleChannel)(index * 2 + 1), tags, versionList);
        }

        public Parameters.EnumParameter<SingleChannel> Left { get; }

        public Parameters.EnumParameter<SingleChannel> Right { get; }
    }
}

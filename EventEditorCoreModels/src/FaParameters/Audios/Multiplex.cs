/*
 * Builds four multiplex groups for one audio type. Each group adds an enable switch and an HD
 * clock source to the shared container. Multiplex prepares the tags and versions. Emb2 gets the
 * CubeLut exclusion. Each MultiplexComponent receives a command prefix and appends its own setting
 * names to it.
 */
using System.Collections.Generic;
using System.Linq;

using EventEditor.Core.Utility;

using FenveLia.FA9600.Enums.Audio;

namespace EventEditor.Core.Models.FaParameters.Audios
{
    public class Multiplex
    {
        public Multiplex(ICollection<Parameters.IParameter> container, AudioType type, IEnumerable<string> tagSource, IEnumerable<CommandVersion> versionSource)
        {
            var isEmb2 = type == AudioType.Emb2;
            var tags = isEmb2 ? EventEditor.Core.tags.Tag.CreateTags(tagSource, EventEditor.Core.tags.Tag.Exclude.CubeLut) : EventEditor.Core.tags.Tag.CreateTags(tagSource);
            var versionList = Utility.VersionUtility.VersionCopy(versionSource);

            // Group index 0 gives "Audio Multiplex,<alias of type>,Group1 ". The trailing space
            // separates the prefix from the "Enable" or "HD Clock" the component appends.
            Components = Enumerable.Range(0, 4).Select(val => new MultiplexComponent(container, $"Audio Multiplex,{type.GetAlias()},Group{val + 1} ", tags, versionList)).ToList();
        }

        public List<MultiplexComponent> Components { get; }
    }
    public class MultiplexComponent
    {
        public MultiplexComponent(ICollection<Parameters.IParameter> container, string command, IEnumerable<string> tagSource, IEnumerable<CommandVersion> versionSource)
        {
            var tags = EventEditor.Core.tags.Tag.CreateTags(tagSource);
            var versionList = Utility.VersionUtility.VersionCopy(versionSource);

            // Each group starts enabled, with its HD clock set to AsyncFreeRun.
            Enabled = container.CreateParameter(command + "Enable", DisableEnable.Enable, tags, versionList);
            HdClock = container.CreateParameter(command + "HD Clock", MuxClockGroup.AsyncFreeRun, tags, versionList);
        }

        public Parameters.EnumParameter<DisableEnable> Enabled { get; }

        public Parameters.EnumParameter<MuxClockGroup> HdClock { get; }
    }
}

/*
 * Builds the event-level setting parameters from one shared parameter collection and exposes them
 * as read-only properties. Each value is made through CreateParameter on the same container. The
 * constructor is the only place that picks commands, initial values and length limits. Video and
 * Audio each get their own tag list plus the full list of command versions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EventEditor.Core.Models.FaParameters.Audios;
using EventEditor.Core.Models.FaParameters.Videos;
using EventEditor.Core.Models.Parameters;
using EventEditor.Core.tags;
using EventEditor.Core.Utility;
using FenveLia.FA9600.Enums.Common;

namespace EventEditor.Core.Models.FaParameters
{
    public class SettingParameters
    {
        public SettingParameters(ICollection<IParameter> container)
        {
            // The command version starts at Ver5Rev2, and the operation mode starts at the default
            // SystemMode value.
            CommandVer = container.CreateParameter("ver", CommandVersion.Ver5Rev2);
            OperationMode = container.CreateParameter("operation", default(SystemMode));
            // These names carry their "$$" prefix in the text itself, because
            // MetadataStringParameter matches and writes its command exactly as given. Each one
            // starts as "1".
            Modes = new List<MetadataStringParameter>
                                                   {
                                                       container.CreateParameter("$$event load allowed 4k mode","1"),
                                                       container.CreateParameter("$$event load allowed 2c mode","1"),
                                                       container.CreateParameter("$$event load allowed 3d mode","1")
                                                   };
            DelayModes = new List<MetadataStringParameter>
                                                   {
                                                       container.CreateParameter("$$event load allowed legacy delay mode","1"),
                                                       container.CreateParameter("$$event load allowed normal delay mode","1")
                                                   };
            // The last argument is the maximum length, so an event name of more than 15 characters
            // is refused, whether it is read or set.
            EventName = container.CreateParameter("Event,COM,EventName", "Event", 15);
            // allVersions holds every CommandVersion member. It is reused for the Video and Audio
            // version lists.
            var allVersions = Enum.GetValues(typeof(CommandVersion)).Cast<CommandVersion>().ToList();
            var longEventVersions = VersionUtility.GreaterThanOrEqual(allVersions, CommandVersion.Ver5Rev2);
            // LongEventName allows 63 characters. Unlike the other names, it is a StringParameter
            // with its own tags, and it uses longEventVersions as its version list.
            LongEventName = container.CreateParameter("Event,COM,LongEventName", "LongEvent", 63
                , new List<string> { Tag.Selections.All, Tag.Versions.GreaterThanOrEqualVer5Rev2 }
                , longEventVersions);
            Video = new VideoParams(container, new List<string> { Tag.Selections.All, Tag.Selections.Video }, allVersions);
            Audio = new AudioParams(container, new List<string> { Tag.Selections.All, Tag.Selections.Audio }, allVersions);
        }

        public MetadataEnumParameter<SystemMode> OperationMode { get; }

        public MetadataEnumParameter<CommandVersion> CommandVer { get; }

        public List<MetadataStringParameter> Modes { get; }

        public List<MetadataStringParameter> DelayModes { get; }

        public MetadataStringParameter EventName { get; }

        public StringParameter LongEventName { get; }

        public VideoParams Video { get; }

        public AudioParams Audio { get; }
    }
}

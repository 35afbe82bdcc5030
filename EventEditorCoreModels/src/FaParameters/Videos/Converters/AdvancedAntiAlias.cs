/*
 * Builds the three advanced anti-alias settings (mode, frequency and level) for one direction of a
 * converter. Each is created through the given container under a command name made from the
 * caller's prefix and a direction letter. All three share one tag set, which adds the
 * Ver3-or-later tag, and one version set, which passes Ver1 and Ver2 to VersionExcept.
 */
using System.Collections.Generic;
using EventEditor.Core.Models.Parameters;

namespace EventEditor.Core.Models.FaParameters.Videos.Converters
{
    using FenveLia.FA9600.Enums.Video;

    using tags;
    using Utility;

    public class AdvancedAntiAlias
    {
        public AdvancedAntiAlias(ICollection<IParameter> container, string commandBase, DirectionType type,
                                 IEnumerable<string> tagSource, IEnumerable<CommandVersion> versionSource)
        {
            var tags = Tag.CreateTags(tagSource, Tag.Versions.GreaterThanOrEqualVer3);
            var vers = VersionUtility.VersionExcept(versionSource, CommandVersion.Ver1, CommandVersion.Ver2);

            // Any type other than Horizontal yields V; for example, the prefix "Conv," with
            // Horizontal gives "Conv,Advanced Antialias H Mode".
            var dir = type == DirectionType.Horizontal ? "H" : "V";
            var baseCommand = commandBase + "Advanced Antialias " + dir + " ";
            this.Mode      = container.CreateParameter(baseCommand + "Mode",      AntiAliasMode.Off,  tags, vers);
            this.Frequency = container.CreateParameter(baseCommand + "Frequency", AntiAliasFrequency.F5500KHz, tags, vers);
            this.Level     = container.CreateParameter(baseCommand + "Level",     AntiAliasLevel.Normal10, tags, vers);
        }

        public EnumParameter<AntiAliasMode>      Mode      { get; }
        public EnumParameter<AntiAliasFrequency> Frequency { get; }
        public EnumParameter<AntiAliasLevel>     Level     { get; }
    }
}

/*
 * Builds the vertical ancillary settings under "<base>,V ANC": mux mode and the ARIB B37 and B39
 * outputs for every version, then settings limited to version ranges. Each limited setting gets a
 * version tag added to the shared tags and a version list narrowed from the shared one.
 */
using System.Collections.Generic;

namespace EventEditor.Core.Models.FaParameters.Videos.Ancillaries
{
    using EventEditor.Core.Models.Parameters;
    using EventEditor.Core.tags;
    using Utility;
    using FenveLia.FA9600.Enums.Ancillary;
    using System.Linq;

    public class VAncillary
    {
        public VAncillary(ICollection<IParameter> container, string commandBase, IEnumerable<string> tagSource, IEnumerable<CommandVersion> versionSource)
        {
            var tags = Tag.CreateTags(tagSource);
            var versionList = VersionUtility.VersionCopy(versionSource);

            var command = commandBase + ",V ANC";

            MuxMode = container.CreateParameter(command + " MUX Mode", VerticalMuxMode.Join, tags, versionList);

            AribB37 = container.CreateParameter(command + " ARIB B37 OUT", AribB37Embedded.Disable, tags, versionList);
            AribB39 = container.CreateParameter(command + " ARIB B39 OUT", AribB39Embedded.Disable, tags, versionList);

            // Ver.3以上の場合に下記を作る
            var verOver3 = Tag.CreateTags(tags, Tag.Versions.GreaterThanOrEqualVer3);
            // Ver1 and Ver2 are removed, so the settings below do not exist for those
            // versions.
            var versionsOver3 = VersionUtility.VersionExcept(versionList, CommandVersion.Ver1, CommandVersion.Ver2);

            // Ver.3.5以下
            var linkageVersions = VersionUtility.LessThanOrEqual(versionsOver3, CommandVersion.Ver3Rev5);
            // Linkage is the only setting here with an upper bound: Ver1 and Ver2 are gone and
            // anything above Ver3Rev5 is cut, though its tag marks only the lower bound.
            AribLinkage = container.CreateParameter(command + " VPID Linkage ARIB", DisableEnable.Disable, verOver3, linkageVersions);

            AribB39AudioModeEnable = container.CreateParameter(command + " ARIB B39 AUDIO MODE Enable", AribB39AudioModeEnabled.Disable, verOver3, versionsOver3);
            // The enum type is fully qualified because inside this class the bare name
            // AribB39AudioMode binds to the property, whose type is EnumParameter rather than the
            // enum.
            AribB39AudioMode = container.CreateParameter(command + " ARIB B39 AUDIO MODE", FenveLia.FA9600.Enums.Ancillary.AribB39AudioMode.Previous, verOver3, versionsOver3);

            // Ver.3.5以上
            var verOver35 = Tag.CreateTags(tags, Tag.Versions.GreaterThanOrEqualVer3Rev5);
            // Starting from versionsOver3 keeps Ver1 and Ver2 out. Removing Ver3, Ver3Rev3 and
            // Ver3Rev4 then drops the earlier Ver3 revisions, so the user packet setting starts at
            // Ver3Rev5, in line with its tag.
            var versionsOver35 = VersionUtility.VersionExcept(versionsOver3, CommandVersion.Ver3, CommandVersion.Ver3Rev3, CommandVersion.Ver3Rev4);
            UserPacketEnabled = container.CreateParameter(command + " User Packet Insert", UserPacketEnable.Disable, verOver35, versionsOver35);
        }

        public EnumParameter<VerticalMuxMode> MuxMode { get; }

        public EnumParameter<AribB37Embedded> AribB37 { get; }

        public EnumParameter<AribB39Embedded> AribB39 { get; }

        public EnumParameter<DisableEnable> AribLinkage { get; }

        public EnumParameter<AribB39AudioModeEnabled> AribB39AudioModeEnable { get; }

        public EnumParameter<AribB39AudioMode> AribB39AudioMode { get; }

        public EnumParameter<UserPacketEnable> UserPacketEnabled { get; }
    }
}

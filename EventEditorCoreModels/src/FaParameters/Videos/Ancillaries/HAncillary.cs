/*
 * Creates the horizontal ancillary parameters for one target in the shared container, each named
 * "<commandBase>,H ANC <item>". The mux mode, payload and output switches use the caller's tag
 * list and version set. The VPID parameters use their own tag list and version set, and the SMPTE
 * linkage flag filters that version set again. The resulting parameter objects are exposed as
 * get-only properties.
 */
using System.Collections.Generic;
using EventEditor.Core.Models.Parameters;
using EventEditor.Core.tags;
using EventEditor.Core.Utility;
using FenveLia.FA9600.Enums.Ancillary;

// ReSharper disable once CheckNamespace
namespace EventEditor.Core.Models.FaParameters.Videos.Ancillaries
{
    public class HAncillary
    {
        public HAncillary(ICollection<IParameter> container, string commandBase, IEnumerable<string> tagSource,
            IEnumerable<CommandVersion> versionSource)
        {
            var listTags = Tag.CreateTags(tagSource);
            var versions = VersionUtility.VersionCopy(versionSource);

            // With commandBase "Ancillary,<alias>", MuxMode is named "Ancillary,<alias>,H ANC MUX
            // Mode"; the space before each item is part of the name.
            var frontPath = $"{commandBase},H ANC";
            MuxMode = container.CreateParameter($"{frontPath} MUX Mode", HorizontalMuxMode.Disable,
                listTags, versions);

            Payload = container.CreateParameter($"{frontPath} PayloadId", PayloadId.b1_0x60_0x60,
                listTags, versions);

            LtcOut = container.CreateParameter($"{frontPath} LTC OUT", DisableEnable.Disable,
                listTags, versions);

            VitcOut = container.CreateParameter($"{frontPath} VITC OUT", DisableEnable.Disable,
                listTags, versions);

            DvitcOut = container.CreateParameter($"{frontPath} DVITC OUT", DisableEnable.Disable,
                listTags, versions);

            // VPID
            var vpidTags =
                Tag.CreateTags(listTags, Tag.Versions.GreaterThanOrEqualVer3);
            // The VPID parameters add the GreaterThanOrEqualVer3 tag to the shared tags and take
            // the caller's versions through VersionExcept with Ver1 and Ver2, so their tag and
            // version set match.
            var vpidVersions = VersionUtility.VersionExcept(versions, CommandVersion.Ver1, CommandVersion.Ver2);

            DrCsMode = container.CreateParameter($"{frontPath} VPID DR/CS Mode", VpidEmbeddedMode.Disable,
                vpidTags, vpidVersions);

            ColorimetryType = container.CreateParameter($"{frontPath} VPID Color Space", Colorimetry.NotIdentified,
                vpidTags, vpidVersions);

            TransferCharacteristicsType = container.CreateParameter($"{frontPath} VPID Dynamic Range",
                TransferCharacteristics.NotIdentified,
                vpidTags, vpidVersions);

            PyloadHd = container.CreateParameter($"{frontPath} VPID HD Mode", VpidHdMode.Hd,
                vpidTags, vpidVersions);

            // The linkage flag keeps the VPID tags but takes the VPID version set filtered again
            // by LessThanOrEqual with Ver3Rev5. That gives it a narrower version range than the
            // other VPID parameters.
            var linkageVersions = VersionUtility.LessThanOrEqual(vpidVersions, CommandVersion.Ver3Rev5);
            VpidLinkageSmpte = container.CreateParameter($"{frontPath} VPID Linkage SMPTE", DisableEnable.Disable,
                vpidTags, linkageVersions);
        }

        public EnumParameter<HorizontalMuxMode> MuxMode { get; }
        public EnumParameter<PayloadId> Payload { get; }
        public EnumParameter<VpidHdMode> PyloadHd { get; }
        public EnumParameter<DisableEnable> LtcOut { get; }
        public EnumParameter<DisableEnable> VitcOut { get; }
        public EnumParameter<DisableEnable> DvitcOut { get; }
        public EnumParameter<VpidEmbeddedMode> DrCsMode { get; }
        public EnumParameter<Colorimetry> ColorimetryType { get; }
        public EnumParameter<TransferCharacteristics> TransferCharacteristicsType { get; }
        public EnumParameter<DisableEnable> VpidLinkageSmpte { get; }
    }
}

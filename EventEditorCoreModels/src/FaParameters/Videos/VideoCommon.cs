/*
 * Builds the video parameters that all targets share rather than those for a single target: simul
 * settings, the VSYS input link, genlock and bypass, output source routing, both HDMI sides, the
 * DIN4 LTC source and three option-board groups. Everything is created against the same container
 * from one tag set and a copied version list. Extra tags are added per parameter where a mode,
 * option or version range applies.
 */
using System.Collections.Generic;
using EventEditor.Core.Models.FaParameters.Videos.Options;
using EventEditor.Core.Models.Parameters;
using EventEditor.Core.tags;
using EventEditor.Core.Utility;
using FenveLia.FA9600.Enums.Ancillary;
using FenveLia.FA9600.Enums.Video;

namespace EventEditor.Core.Models.FaParameters.Videos
{
    public class VideoCommon
    {
        public VideoCommon(ICollection<IParameter> container, IEnumerable<string> tagSource, IEnumerable<CommandVersion> versionSource)
        {
            var tags = Tag.CreateTags(tagSource);
            var versions = VersionUtility.VersionCopy(versionSource);
            // Tags and versions limited to Ver2 and below. Only SimulRatio uses them, so the ratio
            // exists just for those versions while SimulMode covers all of them.
            var ver2OrLowerTags = Tag.CreateTags(tags, Tag.Versions.LessThanOrEqualVer2);
            var ver2OrLowerVersions = VersionUtility.LessThanOrEqual(versions, CommandVersion.Ver2);
            // SimulMode adds the CubeLut exclusion tag.
            SimulMode = container.CreateParameter("Dynamic Range CONV,COM,Simul Mode", DisableEnable.Disable, Tag.CreateTags(tags, Tag.Exclude.CubeLut), versions);
            SimulRatio = container.CreateParameter("Dynamic Range CONV,COM,Simul Ratio", -24.0M, 24.0M, 0.0M, 0.1M, 1, ver2OrLowerTags, ver2OrLowerVersions);
            var cmdBase = "Video System,VSYS,";

            UhdLink = container.CreateParameter(cmdBase + "UHD Input Link", new List<string> { cmdBase + "Input UHD Link" }, InputUhdLink.None, tags, versions);
            // Input and output HDMI share the container and are kept apart by the input/output
            // alias inside Hdmi.
            HdmiIn = new Hdmi(container, tags, versions, true);
            HdmiOut = new Hdmi(container, tags, versions, false);
            Genlock = container.CreateParameter(cmdBase + "Genlock Source", GenlockSource.Auto, tags, versions);
            Sdi1Bypass = container.CreateParameter(cmdBase + "SDI1 Bypass", ActiveBypass.Operate, tags, versions);
            Sdi2Bypass = container.CreateParameter(cmdBase + "SDI2 Bypass", RelayBypass.Operate, tags, versions);

            var dualHdTags = Tag.CreateTags(tags, Tag.Mode.DualHd);

            // One output source parameter per terminal. The two SDI entries carry the DualHd mode
            // tag and two extra names, while the HDMI entry uses plain tags. HDMI also defaults to
            // Sdi1, the same source as the SDI1 terminal.
            Outputs = new Dictionary<VideoTerminal, EnumParameter<ExOutputSource>>
            {
                { VideoTerminal.Sdi1, container.CreateParameter(cmdBase + "OUT 1a/1b", new List<string> { cmdBase + "SDI Out 1a/1b Terminal", cmdBase + "OUT 1a/1b 2HD" }, ExOutputSource.Sdi1, dualHdTags, versions) },
                { VideoTerminal.Sdi2, container.CreateParameter(cmdBase + "OUT 2a/2b", new List<string> { cmdBase + "SDI Out 2a/2b Terminal", cmdBase + "OUT 2a/2b 2HD" }, ExOutputSource.Sdi2, dualHdTags, versions) },
                { VideoTerminal.Hdmi, container.CreateParameter(cmdBase + "HDMI OUT", new List<string> { cmdBase + "HDMI OUT Terminal" }, ExOutputSource.Sdi1, tags, versions) }
            };
            // Tagged with the Din4 option; its name has no VSYS prefix.
            Din4OutSource = container.CreateParameter("FA-96DIN4CBL,SlotD,LtcOutSrc", LtcOutputSource.Vitc, Tag.CreateTags(tags, Tag.Options.Din4), versions);
            Ex3G44 = new Ex3G44(container, tags, versions);
            Ex12G06 = new Ex12G06(container, tags, versions);
            SFPC4 = new SFPC4(container, tags, versions);
        }

        public EnumParameter<DisableEnable> SimulMode { get; }
        public NumberParameter SimulRatio { get; }
        public EnumParameter<GenlockSource> Genlock { get; }
        public EnumParameter<InputUhdLink> UhdLink { get; }
        public EnumParameter<ActiveBypass> Sdi1Bypass { get; }
        public EnumParameter<RelayBypass> Sdi2Bypass { get; }
        public Dictionary<VideoTerminal, EnumParameter<ExOutputSource>> Outputs { get; }
        public Hdmi HdmiIn { get; }
        public Hdmi HdmiOut { get; }
        public EnumParameter<LtcOutputSource> Din4OutSource { get; }
        public Ex3G44 Ex3G44 { get; }
        public Ex12G06 Ex12G06 { get; }
        public SFPC4 SFPC4 { get; }
    }
}

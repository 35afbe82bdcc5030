/*
 * Creates the HDMI parameter set for either the input or the output side, as chosen by isInput,
 * under the "Video System,VSYS," command prefix. Both sides get format, color space and
 * colorimetry parameters gated at Ver3Rev9. Only the input adds a range parameter. Only the output
 * adds the HDR metadata parameters gated at Ver5, including four chromaticity components built by
 * HdmiMetadataComponent. Properties for the side that is not built stay null, so callers must
 * check which side they hold before reading them.
 */
using System.Collections.Generic;
using EventEditor.Core.Models.Parameters;
using EventEditor.Core.tags;
using EventEditor.Core.Utility;
using FenveLia.FA9600.Enums.Video;

namespace EventEditor.Core.Models.FaParameters.Videos
{
    public class Hdmi
    {
        /// <summary>
        /// Initial x,y pairs for the output HDR metadata chromaticities. They match the Rec. 709
        /// primaries and D65 white point, in line with the Rec709 gamut default. Each list must
        /// hold two values because HdmiMetadataComponent reads indices 0 and 1.
        /// </summary>
        private readonly IReadOnlyList<decimal> RedInitValue = new List<decimal>() { 0.64000M, 0.33000M };
        private readonly IReadOnlyList<decimal> GreenInitValue = new List<decimal>() { 0.30000M, 0.60000M };
        private readonly IReadOnlyList<decimal> BlueInitValue = new List<decimal>() { 0.15000M, 0.06000M };
        private readonly IReadOnlyList<decimal> WhitePointInitValue = new List<decimal>() { 0.31270M, 0.32900M };

        public Hdmi(ICollection<IParameter> container, IEnumerable<string> tagSource, IEnumerable<CommandVersion> versionSource, bool isInput)
        {
            var tags = Tag.CreateTags(tagSource);
            var versions = VersionUtility.VersionCopy(versionSource);
            // Tag and version sets for the two thresholds used below: Ver3Rev9 for the basic HDMI
            // parameters and Ver5 for the HDR metadata.
            var ver3Rev9Tags = Tag.CreateTags(tags, Tag.Versions.GreaterThanOrEqualVer3Rev9);
            var ver5Tags = Tag.CreateTags(tags, Tag.Versions.GreaterThanOrEqualVer5);
            var ver3Rev9Vers = VersionUtility.GreaterThanOrEqual(versions, CommandVersion.Ver3Rev9);
            var ver5Vers = VersionUtility.GreaterThanOrEqual(versions, CommandVersion.Ver5);
            var cmdBase = "Video System,VSYS,";
            // The alias keeps input and output names apart in the shared container, for example
            // "Video System,VSYS,HDMI Input Format" versus "Video System,VSYS,HDMI Output Format".
            var aliasBase = isInput ? "HDMI Input " : "HDMI Output ";

            HdmiMode = container.CreateParameter(cmdBase + aliasBase + "Format", FenveLia.FA9600.Enums.Video.HdmiMode.Auto, ver3Rev9Tags, ver3Rev9Vers);
            HdmiColorSpace = container.CreateParameter(cmdBase + aliasBase + "Color Space", FenveLia.FA9600.Enums.Video.HdmiColorSpace.RGB, ver3Rev9Tags, ver3Rev9Vers);
            HdmiColorimetry = container.CreateParameter(cmdBase + aliasBase + "Colorimetry", FenveLia.FA9600.Enums.Video.HdmiColorimetry.BT709, ver3Rev9Tags, ver3Rev9Vers);

            if (isInput == false)
            {
                // The metadata prefix carries no input/output alias. Names cannot collide with the
                // input instance because this block is built only on the output side.
                var hdrMetaBase = "HDMI Out HDR Meta ";
                HdmiMetaOutputMode = container.CreateParameter(cmdBase + hdrMetaBase + "Mode", HdmiMetadataOutput.On, ver5Tags, ver5Vers);
                HdmiMetaOverwrite = container.CreateParameter(cmdBase + hdrMetaBase + "Overwrite", HdmiMetadataOverwrite.Auto, ver5Tags, ver5Vers);
                HdmiMetaEotf = container.CreateParameter(cmdBase + hdrMetaBase + "EOTF", HdmiMetadataEotf.Sdr, ver5Tags, ver5Vers);
                HdmiMetaGamut = container.CreateParameter(cmdBase + hdrMetaBase + "Gamut", HdmiMetadataGamut.Rec709, ver5Tags, ver5Vers);

                HdmiMetaRed = new HdmiMetadataComponent(container, ver5Tags, ver5Vers, cmdBase + hdrMetaBase + "Red ", RedInitValue);
                HdmiMetaGreen = new HdmiMetadataComponent(container, ver5Tags, ver5Vers, cmdBase + hdrMetaBase + "Green ", GreenInitValue);
                HdmiMetaBlue = new HdmiMetadataComponent(container, ver5Tags, ver5Vers, cmdBase + hdrMetaBase + "Blue ", BlueInitValue);
                HdmiMetaWhitePoint = new HdmiMetadataComponent(container, ver5Tags, ver5Vers, cmdBase + hdrMetaBase + "White Point ", WhitePointInitValue);

                // The five numbers read as minimum, maximum, initial value, step and decimal
                // places, the same order SimulRatio follows. Here that gives 1 to 65535 in steps
                // of 1, starting at 100. The minimum luminance below runs from 0.0001 to 6.5535
                // with four decimals.
                HdmiMetaDispLumiMax = container.CreateParameter(cmdBase + hdrMetaBase + "Disp Lum MAX", 1M, 65535M, 100M, 1M, 0, ver5Tags, ver5Vers);
                HdmiMetaDispLumiMin = container.CreateParameter(cmdBase + hdrMetaBase + "Disp Lum MIN", 0.0001M, 6.5535M, 0.0001M, 0.0001M, 4, ver5Tags, ver5Vers);
                HdmiMetaMaxCll = container.CreateParameter(cmdBase + hdrMetaBase + "MaxCLL", 1M, 65535M, 100M, 1M, 0, ver5Tags, ver5Vers);
                HdmiMetaMaxFall = container.CreateParameter(cmdBase + hdrMetaBase + "MaxFALL", 1M, 65535M, 100M, 1M, 0, ver5Tags, ver5Vers);
            }

            // Range exists only on the input; on the output HdmiRgbRange stays null.
            if (isInput)
                HdmiRgbRange = container.CreateParameter(cmdBase + aliasBase + "Range", FenveLia.FA9600.Enums.Video.HdmiRgbRange.Full, ver3Rev9Tags, ver3Rev9Vers);
        }

        public EnumParameter<HdmiMode> HdmiMode { get; }
        public EnumParameter<HdmiColorSpace> HdmiColorSpace { get; }
        public EnumParameter<HdmiRgbRange> HdmiRgbRange { get; }
        public EnumParameter<HdmiColorimetry> HdmiColorimetry { get; }

        public EnumParameter<HdmiMetadataOutput> HdmiMetaOutputMode { get; }
        public EnumParameter<HdmiMetadataOverwrite> HdmiMetaOverwrite { get; }
        public EnumParameter<HdmiMetadataEotf> HdmiMetaEotf { get; }
        public EnumParameter<HdmiMetadataGamut> HdmiMetaGamut { get; }

        public NumberParameter HdmiMetaDispLumiMin { get; }
        public NumberParameter HdmiMetaDispLumiMax { get; }
        public NumberParameter HdmiMetaMaxCll { get; }
        public NumberParameter HdmiMetaMaxFall { get; }

        public HdmiMetadataComponent HdmiMetaRed { get; }
        public HdmiMetadataComponent HdmiMetaGreen { get; }
        public HdmiMetadataComponent HdmiMetaBlue { get; }
        public HdmiMetadataComponent HdmiMetaWhitePoint { get; }
    }
}

/*
 * Builds the dynamic-range and colour-space conversion parameters for one video target through the
 * container's CreateParameter, giving each a name, a default, a tag set and a set of command
 * versions. Each tag and version set comes from the caller's tagSource and versionSource, then is
 * narrowed by version bounds and by option or exclusion tags. That lets one object cover settings
 * that exist only on some command versions. Input/output pairs are exposed as dictionaries keyed
 * by DynamicRangeConvIo, and every property is get-only and assigned once in the constructor.
 */
namespace EventEditor.Core.Models.FaParameters.Videos.ColorProcesses
{
    using System.Collections.Generic;

    using EventEditor.Core.Models.Parameters;
    using EventEditor.Core.tags;
    using EventEditor.Core.Utility;

    using FenveLia.FA9600.Enums.Video;

    /// <summary>
    ///     Representation of Dynamic Range
    /// </summary>
    public class DynamicRange
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="DynamicRange" /> class.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="type">Type of the target.</param>
        /// <param name="tagSource">The tag source.</param>
        /// <param name="versionSource">The version source.</param>
        public DynamicRange(ICollection<IParameter> container, TargetType type, IEnumerable<string> tagSource, IEnumerable<CommandVersion> versionSource)
        {
            // Every parameter name below but the colour-space pair starts with this alias, so the
            // target type's alias must differ per instance to keep names unique within the shared
            // container.
            var alias = "Dynamic Range CONV," + type.GetAlias();
            // Each tag and version set built below is derived from these two locals, not from the
            // inputs directly.
            var tags = Tag.CreateTags(tagSource);
            var versions = VersionUtility.VersionCopy(versionSource);

            // This is the only parameter registered with the unmodified tags; it defaults to
            // Bypass on all the given versions.
            this.Operation = container.CreateParameter(alias + ",Gamma Curve Enable", DynamicRangeOperation.Bypass, tags, versions);

            // commonTags adds the CubeLut exclusion and is shared by the gamma curves, the AHDR1
            // OOTF group and both colour-space entries.
            var commonTags = Tag.CreateTags(tags, Tag.Exclude.CubeLut);
            this.GammaCurve = new Dictionary<DynamicRangeConvIo, EnumParameter<GammaCurveIO>>
            {
                {
                    DynamicRangeConvIo.Input,
                    container.CreateParameter(alias + ",EOTF DeGamma", GammaCurveIO.Type5, commonTags, versions)
                },
                {
                    DynamicRangeConvIo.Output,
                    container.CreateParameter(alias + ",OETF Gamma", GammaCurveIO.Type5, commonTags, versions)
                }
            };

            // The HLG OOTF group adds the AHDR1 option tag; only Convert Mode is further limited
            // to versions up to Ver3Rev5, while both OotfForHlgComponent entries get the full
            // version set.
            var ootfForHlgCommonTags = Tag.CreateTags(commonTags, Tag.Options.Ahdr1);
            var lessThanOrEqualVer3Rev5 = versions.LessThanOrEqual(CommandVersion.Ver3Rev5);

            this.OotfConvertMode = container.CreateParameter(alias + ",Convert Mode", DisableEnable.Disable, ootfForHlgCommonTags, lessThanOrEqualVer3Rev5);

            this.OotfForHlg = new Dictionary<DynamicRangeConvIo, OotfForHlgComponent>
            {
                { DynamicRangeConvIo.Input, new OotfForHlgComponent(container, alias + ",OOTF IN", ootfForHlgCommonTags, versions) },
                { DynamicRangeConvIo.Output, new OotfForHlgComponent(container, alias + ",OOTF OUT", ootfForHlgCommonTags, versions) }
            };

            // The four SR-Live settings share one tag set (≥Ver3, AHDR2, CubeLut excluded) and the
            // given versions minus Ver1 and Ver2.
            var ootfVer34Tags = Tag.CreateTags(
                tags,
                new[] { Tag.Versions.GreaterThanOrEqualVer3, Tag.Options.Ahdr2, Tag.Exclude.CubeLut });
            var ootfVer34Versions = versions.VersionExcept(CommandVersion.Ver1, CommandVersion.Ver2);

            this.OotfForSrLive = container.CreateParameter(alias + ",OOTF FOR SR-Live", OotfAdjustment.No, ootfVer34Tags, ootfVer34Versions);
            this.SdrSonyGamma = container.CreateParameter(alias + ",SDR(SONY)", SrLiveGamma.Sony, ootfVer34Tags, ootfVer34Versions);
            this.OotfRgb = container.CreateParameter(alias + ",OOTF RGB", OotfRGB.Rgb, ootfVer34Tags, ootfVer34Versions);
            this.SystemGamma = container.CreateParameter(alias + ",System Gamma", OotfSystemGamma.Linear, ootfVer34Tags, ootfVer34Versions);

            var lessThanOrEqualVer2 = versions.LessThanOrEqual(CommandVersion.Ver2);
            // The gains are split by version: Gain carries the ≤Ver2 tag and versions with bounds
            // -6.6 and 6.6, while DrcGain and SdrGain below carry the ≥Ver3 ones.
            this.Gain = container.CreateParameter(alias + ",DRC Gain", -6.6m, 6.6m, 0.0m, 0.1m, 1, Tag.CreateTags(tags, new[] { Tag.Versions.LessThanOrEqualVer2, Tag.Exclude.CubeLut }), lessThanOrEqualVer2);

            var greaterThanOrEqualVer3Tags = Tag.CreateTags(tags, new[] { Tag.Versions.GreaterThanOrEqualVer3, Tag.Exclude.CubeLut });
            var greaterThanOrEqualVer3Versions = versions.VersionExcept(CommandVersion.Ver1, CommandVersion.Ver2);

            this.DrcGain = container.CreateParameter(alias + ",Dynamic Range Gain", -24.00m, 24.00m, 0.00m, 0.01m, 2, greaterThanOrEqualVer3Tags, greaterThanOrEqualVer3Versions);
            // SDR Gain differs from Dynamic Range Gain only in its lower bound, 0.00 instead of
            // -24.00.
            this.SdrGain = container.CreateParameter(alias + ",SDR Gain", 0.00m, 24.00m, 0.00m, 0.01m, 2, greaterThanOrEqualVer3Tags, greaterThanOrEqualVer3Versions);

            // The 3D LUT and IO Range tags exclude SimulUhd and DualHd rather than CubeLut; Lut3D
            // reuses the SR-Live version set.
            var ver3to4Tags = Tag.CreateTags(tags, new[] { Tag.Versions.GreaterThanOrEqualVer3, Tag.Exclude.SimulUhd, Tag.Exclude.DualHd });

            this.Lut3D = container.CreateParameter(alias + ",DRC 3DLUT", GammaCurve3D.BT709To2020, ver3to4Tags, ootfVer34Versions);

            var greaterThanOrEqualVer3Rev6 = versions.GreaterThanOrEqual(CommandVersion.Ver3Rev6);
            var ioRangeTags = Tag.CreateTags(tags, new[] { Tag.Versions.GreaterThanOrEqualVer3Rev6, Tag.Exclude.SimulUhd, Tag.Exclude.DualHd });
            this.IORange = container.CreateParameter(alias + ",IO Range", GammaCurveRange.Wide, ioRangeTags, greaterThanOrEqualVer3Rev6);

            // Like IO Range with Ver3Rev6, the HDR Look pair takes a GreaterThanOrEqual bound,
            // here Ver5Rev1, matched by the same version tag.
            var greaterThanOrEqualVer5R1 = versions.GreaterThanOrEqual(CommandVersion.Ver5Rev1);
            var hdrLookTags = Tag.CreateTags(tags, new[] { Tag.Versions.GreaterThanOrEqualVer5Rev1, Tag.Exclude.CubeLut });
            this.HdrLookMode = container.CreateParameter(alias + ",HDR Look", HdrLook.Off, hdrLookTags, greaterThanOrEqualVer5R1);
            this.HdrBlackComp = container.CreateParameter(alias + ",Black Compression", HdrBlackCompression.Off, hdrLookTags, greaterThanOrEqualVer5R1);

            // The colour-space pair is named under its own prefix rather than the dynamic-range
            // alias, and starts at the enum's zero value.
            var convertAlias = "Color Space CONV," + type.GetAlias();
            this.ColorSpace = new Dictionary<DynamicRangeConvIo, EnumParameter<ColorSpace>>
            {
                {
                    DynamicRangeConvIo.Input,
                    container.CreateParameter(convertAlias + ",In Color Space", default(ColorSpace), commonTags, versions)
                },
                {
                    DynamicRangeConvIo.Output,
                    container.CreateParameter(convertAlias + ",Out Color Space", default(ColorSpace), commonTags, versions)
                }
            };
        }

        public EnumParameter<DynamicRangeOperation> Operation { get; }

        /// <summary>
        /// Input holds the EOTF de-gamma curve and Output the OETF gamma curve, both defaulting to
        /// Type5.
        /// </summary>
        public Dictionary<DynamicRangeConvIo, EnumParameter<GammaCurveIO>> GammaCurve { get; }

        public Dictionary<DynamicRangeConvIo, EnumParameter<ColorSpace>> ColorSpace { get; }

        public EnumParameter<GammaCurve3D> Lut3D { get; }

        public EnumParameter<GammaCurveRange> IORange { get; }

        public EnumParameter<DisableEnable> OotfConvertMode { get; }

        /// <summary>
        /// Keyed like GammaCurve; each component receives the container and an OOTF IN or OOTF OUT
        /// name prefix.
        /// </summary>
        public Dictionary<DynamicRangeConvIo, OotfForHlgComponent> OotfForHlg { get; }

        public NumberParameter Gain { get; }

        public NumberParameter DrcGain { get; }

        public NumberParameter SdrGain { get; }
        
        public EnumParameter<OotfAdjustment> OotfForSrLive { get; }
        
        public EnumParameter<SrLiveGamma> SdrSonyGamma { get; }
        
        public EnumParameter<OotfRGB> OotfRgb { get; }

        public EnumParameter<OotfSystemGamma> SystemGamma { get; }

        public EnumParameter<HdrLook> HdrLookMode { get; }

        public EnumParameter<HdrBlackCompression> HdrBlackComp { get; }
    }
}

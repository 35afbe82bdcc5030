/*
 * Holds the knee, white-clip, black-clip and knee-saturation parameters for one video target in
 * two parallel sets with identical names. One set is bound to the fixed Ver1–Ver3Rev6 range; the
 * other covers the caller's versions outside it and is tagged ≥Ver3Rev8. Since the names coincide,
 * only the version sets tell the two apart. The three public copy methods move each value and its
 * IsWritable flag between the sets, with the import variant keeping the target value wherever the
 * source is not writable. SONY Knee belongs to neither set and is never copied.
 */
namespace EventEditor.Core.Models.FaParameters.Videos.ColorProcesses
{
    using System.Collections.Generic;

    using EventEditor.Core.Models.Parameters;
    using EventEditor.Core.tags;
    using EventEditor.Core.Utility;

    using FenveLia.FA9600.Enums.Video;

    /// <summary>
    ///     Representation of Knee Clip.
    /// </summary>
    public class Knee
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="Knee" /> class.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="type">Type of the target.</param>
        /// <param name="tagSource">The tag source.</param>
        /// <param name="versionSource">The version source.</param>
        public Knee(ICollection<IParameter> container, TargetType type, IEnumerable<string> tagSource, IEnumerable<CommandVersion> versionSource)
        {
            var tags = Tag.CreateTags(tagSource);
            var versions = VersionUtility.VersionCopy(versionSource);
            // The alias ends in a comma, so the names below append straight after it with no
            // separator.
            var alias = "Knee Clip," + type.GetAlias() + ",";

            var commonTags = Tag.CreateTags(tags, Tag.Exclude.CubeLut);
            var ver3AndLaterTags = Tag.CreateTags(commonTags, Tag.Versions.GreaterThanOrEqualVer3);
            var v1ToV3R6 = VersionUtility.VersionV1ToV3R6();
            // v1ToV3R6 comes from VersionUtility alone and is not intersected with versionSource;
            // v3ToV3R6 drops Ver1 and Ver2 from it, so Knee Type and the saturation pair start at
            // Ver3 while the slope, point and clip parameters span the whole range.
            var v3ToV3R6 = VersionUtility.VersionExcept(v1ToV3R6, CommandVersion.Ver1, CommandVersion.Ver2);

            // Parameters to use for Ver1-Ver2-Ver3Rev6
            this.KneeType = container.CreateParameter(alias + "Knee Type", ClipMode.Disable, ver3AndLaterTags, v3ToV3R6);
            this.Slope = container.CreateParameter(alias + "Knee Slope", 0.10m, 1.00m, 1.00m, 0.01m, 2, commonTags, v1ToV3R6);
            this.Point = container.CreateParameter(alias + "Knee Point", 50.0m, 150.0m, 100.0m, 0.1m, 1, commonTags, v1ToV3R6);
            this.WhiteClipEnable = container.CreateParameter(alias + "White Clip Enable", DisableEnable.Disable, commonTags, v1ToV3R6);
            this.WhiteClip = container.CreateParameter(alias + "White Clip", 50.0m, 150.0m, 109.0m, 0.1m, 1, commonTags, v1ToV3R6);
            this.SaturationEnable = container.CreateParameter(alias + "Knee Saturation Enable", DisableEnable.Disable, ver3AndLaterTags, v3ToV3R6);
            this.SaturationLevel = container.CreateParameter(alias + "Knee Saturation Level", 0.0m, 200.0m, 0.0m, 1.0m, 0, ver3AndLaterTags, v3ToV3R6);
            this.BlackClipEnable = container.CreateParameter(alias + "Black Clip Enable", DisableEnable.Disable, commonTags, v1ToV3R6);
            this.BlackClip = container.CreateParameter(alias + "Black Clip", -50.0m, 50.0m, 0.0m, 0.1m, 1, commonTags, v1ToV3R6);

            // Parameters to use for Ver3.8
            var knee38Tags = Tag.CreateTags(tags, Tag.Versions.GreaterThanOrEqualVer3Rev8);
            // The Ver3.8 set covers every given version not in VersionV1ToV3R6, and its tags add
            // only the ≥Ver3Rev8 tag to the plain tags, so they carry no CubeLut exclusion.
            var knee38Versions = VersionUtility.VersionExcept(versions, VersionUtility.VersionV1ToV3R6());
            // Defaults differ from the older set only for Knee Type (Knee, not Disable), Knee
            // Slope (0.10, not 1.00) and Knee Point (96.0, not 100.0); ranges and steps match.
            this.KneeTypeVer38 = container.CreateParameter(alias + "Knee Type", ClipMode.Knee, knee38Tags, knee38Versions);
            this.SlopeVer38 = container.CreateParameter(alias + "Knee Slope", 0.10m, 1.00m, 0.10m, 0.01m, 2, knee38Tags, knee38Versions);
            this.PointVer38 = container.CreateParameter(alias + "Knee Point", 50.0m, 150.0m, 96.0m, 0.1m, 1, knee38Tags, knee38Versions);
            this.WhiteClipEnableVer38 = container.CreateParameter(alias + "White Clip Enable", DisableEnable.Disable, knee38Tags, knee38Versions);
            this.WhiteClipVer38 = container.CreateParameter(alias + "White Clip", 50.0m, 150.0m, 109.0m, 0.1m, 1, knee38Tags, knee38Versions);
            this.SaturationEnableVer38 = container.CreateParameter(alias + "Knee Saturation Enable", DisableEnable.Disable, knee38Tags, knee38Versions);
            this.SaturationLevelVer38 = container.CreateParameter(alias + "Knee Saturation Level", 0.0m, 200.0m, 0.0m, 1.0m, 0, knee38Tags, knee38Versions);
            this.BlackClipEnableVer38 = container.CreateParameter(alias + "Black Clip Enable", DisableEnable.Disable, knee38Tags, knee38Versions);
            this.BlackClipVer38 = container.CreateParameter(alias + "Black Clip", -50.0m, 50.0m, 0.0m, 0.1m, 1, knee38Tags, knee38Versions);

            // SONY Knee needs Ver5Rev2 or later, excludes CubeLut and has no twin in the older
            // set.
            var sonyKneeVersions = versions.GreaterThanOrEqual(CommandVersion.Ver5Rev2);
            this.PreKnee = container.CreateParameter(alias + "SONY Knee", SonyKnee.Off, Tag.CreateTags(tags, new[] { Tag.Versions.GreaterThanOrEqualVer5Rev2, Tag.Exclude.CubeLut }), sonyKneeVersions);
        }

        /// <summary>
        /// Each of the nine older-set parameters takes the value and IsWritable flag of its Ver3.8
        /// twin; PreKnee is not touched.
        /// </summary>
        public void CopyFrom38to36()
        {
            this.CopyParamFromAtoB(KneeTypeVer38, KneeType);
            this.CopyParamFromAtoB(SlopeVer38, Slope);
            this.CopyParamFromAtoB(PointVer38, Point);
            this.CopyParamFromAtoB(WhiteClipEnableVer38, WhiteClipEnable);
            this.CopyParamFromAtoB(WhiteClipVer38, WhiteClip);
            this.CopyParamFromAtoB(SaturationEnableVer38, SaturationEnable);
            this.CopyParamFromAtoB(SaturationLevelVer38, SaturationLevel);
            this.CopyParamFromAtoB(BlackClipEnableVer38, BlackClipEnable);
            this.CopyParamFromAtoB(BlackClipVer38, BlackClip);
        }

        /// <summary>
        /// The reverse of CopyFrom38to36: the Ver3.8 set takes value and writability from the older
        /// set unconditionally.
        /// </summary>
        public void CopyFrom36to38()
        {
            this.CopyParamFromAtoB(KneeType, KneeTypeVer38);
            this.CopyParamFromAtoB(Slope, SlopeVer38);
            this.CopyParamFromAtoB(Point, PointVer38);
            this.CopyParamFromAtoB(WhiteClipEnable, WhiteClipEnableVer38);
            this.CopyParamFromAtoB(WhiteClip, WhiteClipVer38);
            this.CopyParamFromAtoB(SaturationEnable, SaturationEnableVer38);
            this.CopyParamFromAtoB(SaturationLevel, SaturationLevelVer38);
            this.CopyParamFromAtoB(BlackClipEnable, BlackClipEnableVer38);
            this.CopyParamFromAtoB(BlackClip, BlackClipVer38);
        }

        /// <summary>
        /// Writability is copied in every case, but a value only where the source is writable.
        /// Example: if Slope is not writable and holds 1.00 while SlopeVer38 holds 0.10, SlopeVer38
        /// keeps 0.10 and becomes not writable.
        /// </summary>
        public void CopyFrom36to38ForImport()
        {
            this.CopyParamFromAtoBForImport(KneeType, KneeTypeVer38);
            this.CopyParamFromAtoBForImport(Slope, SlopeVer38);
            this.CopyParamFromAtoBForImport(Point, PointVer38);
            this.CopyParamFromAtoBForImport(WhiteClipEnable, WhiteClipEnableVer38);
            this.CopyParamFromAtoBForImport(WhiteClip, WhiteClipVer38);
            this.CopyParamFromAtoBForImport(SaturationEnable, SaturationEnableVer38);
            this.CopyParamFromAtoBForImport(SaturationLevel, SaturationLevelVer38);
            this.CopyParamFromAtoBForImport(BlackClipEnable, BlackClipEnableVer38);
            this.CopyParamFromAtoBForImport(BlackClip, BlackClipVer38);
        }

        /// <summary>
        /// The three overloads differ only in parameter type: B takes A's Value, then A's
        /// IsWritable.
        /// </summary>
        private void CopyParamFromAtoB(NumberParameter A, NumberParameter B)
        {
            B.Value = A.Value;
            B.IsWritable = A.IsWritable;
        }

        private void CopyParamFromAtoB(EnumParameter<ClipMode> A, EnumParameter<ClipMode> B)
        {
            B.Value = A.Value;
            B.IsWritable = A.IsWritable;
        }

        private void CopyParamFromAtoB(EnumParameter<DisableEnable> A, EnumParameter<DisableEnable> B)
        {
            B.Value = A.Value;
            B.IsWritable = A.IsWritable;
        }

        /// <summary>
        /// In the import overloads, Value is copied only when A.IsWritable is true, and
        /// B.IsWritable is set afterwards either way.
        /// </summary>
        private void CopyParamFromAtoBForImport(NumberParameter A, NumberParameter B)
        {
            if (A.IsWritable) { B.Value = A.Value; }

            B.IsWritable = A.IsWritable;
        }

        private void CopyParamFromAtoBForImport(EnumParameter<ClipMode> A, EnumParameter<ClipMode> B)
        {
            if (A.IsWritable) { B.Value = A.Value; }

            B.IsWritable = A.IsWritable;
        }

        private void CopyParamFromAtoBForImport(EnumParameter<DisableEnable> A, EnumParameter<DisableEnable> B)
        {
            if (A.IsWritable) { B.Value = A.Value; }

            B.IsWritable = A.IsWritable;
        }

        /// <summary>
        /// Older-set parameters for the Ver1–Ver3Rev6 range; each Ver38 property below is the
        /// same-named parameter for later versions.
        /// </summary>
        public NumberParameter Slope { get; }

        public NumberParameter Point { get; }

        public EnumParameter<DisableEnable> WhiteClipEnable { get; }

        public NumberParameter WhiteClip { get; }

        public EnumParameter<DisableEnable> BlackClipEnable { get; }

        public NumberParameter BlackClip { get; }

        public EnumParameter<DisableEnable> SaturationEnable { get; }

        public NumberParameter SaturationLevel { get; }
        
        public EnumParameter<ClipMode> KneeType { get; }

        public NumberParameter SlopeVer38 { get; }

        public NumberParameter PointVer38 { get; }

        public EnumParameter<DisableEnable> WhiteClipEnableVer38 { get; }

        public NumberParameter WhiteClipVer38 { get; }

        public EnumParameter<DisableEnable> BlackClipEnableVer38 { get; }

        public NumberParameter BlackClipVer38 { get; }

        public EnumParameter<DisableEnable> SaturationEnableVer38 { get; }

        public NumberParameter SaturationLevelVer38 { get; }
        
        public EnumParameter<ClipMode> KneeTypeVer38 { get; }

        public EnumParameter<SonyKnee> PreKnee { get; }
    }
}

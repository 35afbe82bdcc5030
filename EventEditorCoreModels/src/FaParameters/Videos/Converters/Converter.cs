/*
 * Describes the FA-96UDC format converter settings of one video target as a set of parameters
 * created on the container. Every name begins with "FA-96UDC,{alias},". The constructor builds a
 * base tag list with the Udc option and a copied version list, then narrows them per parameter.
 * Some parameters are limited to Ver3 and later, the legacy anti-alias pair to Ver2 and earlier,
 * and the converter source and interpolation settings take different tags depending on whether the
 * target is Fs1. The format, advanced anti-alias and enhancer groups are built by their own
 * classes from the same base lists.
 */
using FenveLia.FA9600.Enums.Video;

using EventEditor.Core.Models.Parameters;
using EventEditor.Core.Utility;
using EventEditor.Core.tags;
using System.Collections.Generic;

namespace EventEditor.Core.Models.FaParameters.Videos.Converters
{
    /* EventEditor.Core.Models.FaParameters.Videos.Converters.Converter の説明
       名前空間(namespace): EventEditor.Core.Models.FaParameters.Videos.Converters
       クラス名(class name): Converter

       このクラスでは概ね以下のような処理を行っています。
       ① 変数の定義、名称を決めて設定
       ② 取り扱う変数がどのソフトウェアのバージョン（タグ）に対応するかの設定と、どのFAシリーズに対応するかの設定
       概ね、このような処理になります。

　　   【主な変数の型の説明】
       数値が変数に入っているかどうかで型が変わります。
       管理している変数が「数値」の場合・・・型は「NumberParameter」となります。
       管理している変数が「文字列」の場合・・・型は「StringParameter」となります。
       管理している変数が「選択肢」の場合・・・型は「EnumParameter」となります。
       外部のクラスを利用している場合・・・・・クラス名、または「クラス名+Information」になります。
       それ以外の場合・・・「var（=variable）」になります。
    */
    public class Converter
    {
        /// <summary>
        /// Every parameter created here is named propName plus a suffix, so with alias X the first
        /// one is "FA-96UDC,X,Format Converter".
        /// </summary>
        public Converter(ICollection<IParameter> container, TargetType type, IEnumerable<string> tagSource, IEnumerable<CommandVersion> versionSource)
        {
            //①③ 変数の定義、名称を決めて設定

            /* ② 取り扱う変数がどのソフトウェアのバージョン（タグ）に対応するかの設定 */
            // 選択されているソフトウェアのバージョン（タグ）をListに格納
            // [使用タグ] Udc
            var tagList = Tag.CreateTags(tagSource, Tag.Options.Udc);

            // バージョンをListにコピー
            var versionList = VersionUtility.VersionCopy(versionSource);

            /* ③ プロパティ名に記載する用の文字列 */
            var propName = $"FA-96UDC,{type.GetAlias()},";


            /*Converter*/
            ConvertMode = container.CreateParameter(
                propName + "Format Converter",
                FormatConvertMode.FollowInput,
                tagList,
                versionList
            );

            // The target decides two tag sets below. Only Fs1 is handled separately, and every
            // other target takes the branch marked Fs2.
            bool isFs1 = type == TargetType.Fs1;

            // For Fs1, the converter source needs Ver3 Rev3 or later and is given the DualHd and
            // CubeLut exclusions. Any other target keeps the Ver3 Rev3 requirement but gets
            // Tag.Ignore instead of the exclusions.
            IList<string> converterSourceTags = isFs1 ?
            Tag.CreateTags(tagList, Tag.Versions.GreaterThanOrEqualVer3Rev3, Tag.Exclude.DualHd, Tag.Exclude.CubeLut) : //Fs1
            Tag.CreateTags(tagList, Tag.Versions.GreaterThanOrEqualVer3Rev3, Tag.Ignore); //Fs2

            // Ver1 and Ver2 are left out of the versions, and isFs1 is passed to
            // CreateParameterWithRegistered along with the target-dependent tags chosen above.
            ConverterSource = container.CreateParameterWithRegistered(
                propName + "Converter1 Source",
                FenveLia.FA9600.Enums.Video.ConverterSource.Sdi,
                converterSourceTags,
                VersionUtility.VersionExcept(versionList, CommandVersion.Ver1, CommandVersion.Ver2),
                isFs1
            );

            // Format settings are handed to FormatComponent in Converter mode, with the name
            // prefix, the target and the unnarrowed base lists.
            Format = new FormatComponent(
                container,
                propName,
                FormatComponentMode.Converter,
                type,
                tagList,
                versionList
            );

            // Delay mode starts at Manual, and motion sense below starts at Lv0. Both use the base
            // tags and versions.
            DelayMode = container.CreateParameter(
                propName + "Delay Mode",
                ConverterDelay.Manual,
                tagList,
                versionList
            );

            // Horizontal adjust delay spans -2.75 to 2.75 and starts at 0, with step 1.0 and no
            // decimal places. The vertical one below uses -0.563 to 0.563 with the same step and
            // precision.
            AdjustH = container.CreateParameter(
                propName + "Adjust Delay H",
                -2.75m,
                2.75m,
                0,
                1.0m,
                0,
                tagList,
                versionList
            );

            AdjustV = container.CreateParameter(
                propName + "Adjust Delay V",
                -0.563m,
                0.563m,
                0,
                1.0m,
                0,
                tagList,
                versionList
            );

            MotionSense = container.CreateParameter(
                propName + "Motion Sense",
                FenveLia.FA9600.Enums.Video.MotionSense.Lv0,
                tagList,
                versionList
            );

            // HS detail filtering is limited to Ver3 on. Its tags gain the Ver3-or-later tag, and
            // its versions leave out Ver1 and Ver2.
            HdSdDetail = container.CreateParameter(
                propName + "Filter Setting HS Details",
                DisableEnable.Disable,
                Tag.CreateTags(tagList, Tag.Versions.GreaterThanOrEqualVer3),
                VersionUtility.VersionExcept(versionList, CommandVersion.Ver1, CommandVersion.Ver2)
            );

            // Computed once so that both legacy anti-alias parameters share one Ver2-or-earlier
            // version list.
            var upToVer2Versions = VersionUtility.LessThanOrEqual(versionList, CommandVersion.Ver2);
            // Legacy anti-alias setting. It is limited to Ver2 and earlier through both the tag
            // and upToVer2Versions.
            AntiAliasH = container.CreateParameter(
                propName + "Antialias H",
                AntiAlias.Aa1,
                Tag.CreateTags(tagList, Tag.Versions.LessThanOrEqualVer2),
                upToVer2Versions
            );

            AntiAliasV = container.CreateParameter(
                propName + "Antialias V",
                AntiAlias.Aa1,
                Tag.CreateTags(tagList, Tag.Versions.LessThanOrEqualVer2),
                upToVer2Versions
            );

            // The advanced anti-alias and enhancer groups get the full base lists, with one
            // instance per direction. Enhancer itself then removes Ver1 and Ver2 and adds the
            // Ver3-or-later tag.
            AdvancedAntiAliasH = new AdvancedAntiAlias(
                container,
                propName,
                DirectionType.Horizontal,
                tagList,
                versionList
            );

            AdvancedAntiAliasV = new AdvancedAntiAlias(
                container,
                propName,
                DirectionType.Vertical,
                tagList,
                versionList
            );

            EnhancerH = new Enhancer(
                container,
                propName,
                DirectionType.Horizontal,
                tagList,
                versionList
            );

            EnhancerV = new Enhancer(
                container,
                propName,
                DirectionType.Vertical,
                tagList,
                versionList
            );

            // Interpolation and edge detection share one UHD tag list. As with the converter
            // source, only targets other than Fs1 add Tag.Ignore.
            IList<string> interpolationUhdTags = isFs1 ?
            Tag.CreateTags(tagList, Tag.Options.Uhd) : //Fs1
            Tag.CreateTags(tagList, Tag.Options.Uhd, Tag.Ignore);  //Fs2

            // Unlike the converter source, these two keep every version in versionList; they are
            // narrowed only by the UHD tags and isFs1.
            Interpolation = container.CreateParameterWithRegistered(
                propName + "Directional Interpolation",
                DisableEnable.Enable,
                interpolationUhdTags,
                versionList,
                isFs1
            );

            // Edge detect level takes whole values from 0 to 10 and starts at 5.
            EdgeDetectLevel = container.CreateParameterWithRegistered(
                propName + "Edge Detect Level",
                0,
                10.0m,
                5.0m,
                1.0m,
                0,
                interpolationUhdTags,
                versionList,
                isFs1
            );

            // Frame delay defaults to disabled. This parameter and the aspect settings after it
            // use the unnarrowed base tags and versions.
            FrameDelay = container.CreateParameter(
                propName + "Frame Delay",
                LegacyFrameDelay.Disable,
                tagList,
                versionList
            );

            // SD and HD output aspect conversion both start at letterbox, and the SD input aspect
            // starts at Wide43.
            SdOutAspect = container.CreateParameter(
                propName + "SD Output Aspect Conv.",
                HdToSdAspect.LBOX,
                tagList,
                versionList
            );

            HdOutAspect = container.CreateParameter(
                propName + "HD Output Aspect Conv.",
                SdToHdAspect.LBOX,
                tagList,
                versionList
            );

            SdInAspect = container.CreateParameter(
                propName + "Input Aspect Ratio for SD",
                SdInputAspect.Wide43,
                tagList,
                versionList
            );

            // プロパティ名に記載する用の文字列
            var aspectConvPrefix = $"{propName}Aspect Conv. ";

            // Aspect conversion parameters use the longer prefix, so with alias X this name is
            // "FA-96UDC,X,Aspect Conv. Scaling Enable".
            Scaling = container.CreateParameter(
                aspectConvPrefix + "Scaling Enable",
                ScalingEnable.Disable,
                tagList,
                versionList
            );

            // H size and V size both run from 0.5 to 1.5 in 0.1 steps with one decimal place, and
            // both start at 1.
            HSize = container.CreateParameter(
                aspectConvPrefix + "H Size",
                0.5m,
                1.5m,
                1,
                0.1m,
                1,
                tagList,
                versionList
            );

            VSize = container.CreateParameter(
                aspectConvPrefix + "V Size",
                0.5m,
                1.5m,
                1,
                0.1m,
                1,
                tagList,
                versionList
            );

            // Horizontal position moves in steps of 2 across -1920 to 1920. Vertical position
            // moves in steps of 1 across -1080 to 1080. Both start at 0.
            HPos = container.CreateParameter(
                aspectConvPrefix + "H Pos",
                -1920,
                1920,
                0,
                2,
                0,
                tagList,
                versionList
            );

            VPos = container.CreateParameter(
                aspectConvPrefix + "V Pos",
                -1080,
                1080,
                0,
                1,
                0,
                tagList,
                versionList
            );

            // Left and right crop go from 0 to 1918 in steps of 2. Top and bottom crop go from 0
            // to 1079 in steps of 1. All four start at 0.
            CropL = container.CreateParameter(
                aspectConvPrefix + "Crop Left",
                0,
                1918.0m,
                0,
                2.0m,
                0,
                tagList,
                versionList
            );

            CropR = container.CreateParameter(
                aspectConvPrefix + "Crop Right",
                0,
                1918.0m,
                0,
                2.0m,
                0,
                tagList,
                versionList
            );

            CropT = container.CreateParameter(
                aspectConvPrefix + "Crop Top",
                0,
                1079.0m,
                0,
                1.0m,
                0,
                tagList,
                versionList
            );

            CropB = container.CreateParameter(
                aspectConvPrefix + "Crop Bottom",
                0,
                1079.0m,
                0,
                1.0m,
                0,
                tagList,
                versionList
            );

            // Noise reduction starts disabled. Its R, G and B levels each take whole values from 1
            // to 16 and start at 8.
            NrEnable = container.CreateParameter(
                propName + "NR Enable",
                DisableEnable.Disable,
                tagList,
                versionList
            );

            NrRLevel = container.CreateParameter(
                propName + "NR R Level",
                1.0m,
                16.0m,
                8.0m,
                1.0m,
                0,
                tagList,
                versionList
            );

            NrGLevel = container.CreateParameter(
                propName + "NR G Level",
                1.0m,
                16.0m,
                8.0m,
                1.0m,
                0,
                tagList,
                versionList
            );

            NrBLevel = container.CreateParameter(
                propName + "NR B Level",
                1.0m,
                16.0m,
                8.0m,
                1.0m,
                0,
                tagList,
                versionList
            );
        }
        public EnumParameter<ConverterSource> ConverterSource { get; }

        public EnumParameter<FormatConvertMode> ConvertMode { get; }

        public FormatComponent Format { get; }

        public EnumParameter<ConverterDelay> DelayMode { get; }

        public NumberParameter AdjustH { get; }

        public NumberParameter AdjustV { get; }

        public EnumParameter<MotionSense> MotionSense { get; }

        public EnumParameter<AntiAlias> AntiAliasH { get; }

        public EnumParameter<AntiAlias> AntiAliasV { get; }

        public EnumParameter<DisableEnable> Interpolation { get; }

        public NumberParameter EdgeDetectLevel { get; }

        public EnumParameter<LegacyFrameDelay> FrameDelay { get; }

        public EnumParameter<HdToSdAspect> SdOutAspect { get; }

        public EnumParameter<SdToHdAspect> HdOutAspect { get; }

        public EnumParameter<SdInputAspect> SdInAspect { get; }

        public EnumParameter<ScalingEnable> Scaling { get; }

        public NumberParameter HSize { get; }

        public NumberParameter VSize { get; }

        public NumberParameter HPos { get; }

        public NumberParameter VPos { get; }

        public NumberParameter CropL { get; }

        public NumberParameter CropR { get; }

        public NumberParameter CropT { get; }

        public NumberParameter CropB { get; }

        public EnumParameter<DisableEnable> NrEnable { get; }

        public NumberParameter NrRLevel { get; }

        public NumberParameter NrGLevel { get; }

        public NumberParameter NrBLevel { get; }

        public AdvancedAntiAlias AdvancedAntiAliasH { get; }

        public AdvancedAntiAlias AdvancedAntiAliasV { get; }

        public Enhancer EnhancerH { get; }

        public Enhancer EnhancerV { get; }

        public EnumParameter<DisableEnable> HdSdDetail { get; }
    }
}

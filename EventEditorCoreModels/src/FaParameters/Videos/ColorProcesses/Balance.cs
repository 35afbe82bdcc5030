/*
 * Builds the color balance settings of a video target as two parallel groups, Pre and Post, held
 * in a dictionary keyed by BalanceType. Balance chooses the tags and versions for each group and
 * passes them to BalanceComponent. BalanceComponent derives the command-name prefix from the
 * group, then creates the white, black and gamma RGBM controls plus the gamma curve and range
 * parameters. Both groups are created on the same container, so their parameters are told apart by
 * the prefix that BalanceComponent picks.
 */
using EventEditor.Core.Models.Parameters;
using EventEditor.Core.Utility;
using EventEditor.Core.tags;
using System.Collections.Generic;
using FenveLia.FA9600.Enums.Video;
using System;

namespace EventEditor.Core.Models.FaParameters.Videos.ColorProcesses
{
    public class Balance
    {
        public Balance(ICollection<IParameter> container, TargetType type, IEnumerable<string> tagSource, IEnumerable<CommandVersion> versionSource)
        {
            /* ② 取り扱う変数がどのソフトウェアのバージョン（タグ）に対応するかの設定 */
            // 選択されているソフトウェアのバージョン（タグ）をListに格納
            var tagList = Tag.CreateTags(tagSource);

            // バージョンをListにコピー
            var versionList = VersionUtility.VersionCopy(versionSource);

            // The Pre group has Ver1 and Ver2 removed from its versions, while Post keeps the full
            // version list. Each group gets the tags through its own Tag.CreateTags call.
            Control = new Dictionary<BalanceType, BalanceComponent>()
            {
                {
                    BalanceType.Pre,
                    new BalanceComponent(
                        container,
                        type,
                        BalanceType.Pre,
                        Tag.CreateTags(tagList),
                        VersionUtility.VersionExcept(versionList, CommandVersion.Ver1, CommandVersion.Ver2))
                },
                {
                    BalanceType.Post,
                    new BalanceComponent(
                        container,
                        type,
                        BalanceType.Post,
                        Tag.CreateTags(tagList),
                        versionList)
                }
            };
        }
        public Dictionary<BalanceType, BalanceComponent> Control { get; }
    }

    // Preパラメータ・Postパラメータの単位でわけられているため、
    // それらを配列として保持しておくための `BalanceComponent` クラスを作ったようです。
    // 一応、説明しておきます。
    // クラス `BalanceComponent` を利用して新たなインスタンスを生成してインスタンス変数に格納しています。
    public class BalanceComponent
    {
        public BalanceComponent(ICollection<IParameter> container, TargetType type, BalanceType bType, IEnumerable<string> tagSource, IEnumerable<CommandVersion> versionSource)
        {
            /* ② 取り扱う変数がどのソフトウェアのバージョン（タグ）に対応するかの設定 */
            // 選択されているソフトウェアのバージョン（タグ）をListに格納
            var tagList = Tag.CreateTags(tagSource);

            // バージョンをListにコピー
            var versionList = VersionUtility.VersionCopy(versionSource);

            // Only Pre carries a marker in its prefix, so for alias X the Pre white control is
            // named from "Color Correct BAL(Pre),X,White" and the Post one from "Color Correct
            // BAL,X,White".
            var propName = bType == BalanceType.Post ? $"Color Correct BAL,{type.GetAlias()}," : $"Color Correct BAL(Pre),{type.GetAlias()},";


            // White, black and gamma levels are created with identical numeric arguments and
            // differ only in their name suffix.
            WhiteLevel = new RgbmComponent(
                container,
                propName + "White",
                -200,
                200,
                0,
                0,
                200,
                100,
                0.1m,
                1,
                tagList,
                versionList
                );

            BlackLevel = new RgbmComponent(
                container,
                propName + "Black",
                -200,
                200,
                0,
                0,
                200,
                100,
                0.1m,
                1,
                tagList,
                versionList
                );

            GammaLevel = new RgbmComponent(
                container,
                propName + "Gamma",
                -200,
                200,
                0,
                0,
                200,
                100,
                0.1m,
                1,
                tagList,
                versionList
                );

            Curve = container.CreateParameter(
                propName + "Gamma Curve",
                GammaCurve.R2020,
                tagList,
                versionList
                );

            // Gamma range runs from 0.5 to 100 in steps of 0.1 with one decimal place, and it
            // starts at its maximum of 100.
            Range = container.CreateParameter(
                propName + "Gamma Range",
                0.5m,
                100,
                100,
                0.1m,
                1,
                tagList,
                versionList
                );
        }

        public RgbmComponent WhiteLevel { get; }

        public RgbmComponent BlackLevel { get; }

        public RgbmComponent GammaLevel { get; }

        public EnumParameter<GammaCurve> Curve { get; }

        public NumberParameter Range { get; }
    }
}

/*
 * Defines one enhancer group of the format converter, for either the horizontal or the vertical
 * direction, as an enable switch plus high, middle and low levels. Whatever tags and versions the
 * caller passes, the constructor adds the Ver3-or-later tag and leaves out Ver1 and Ver2. This
 * keeps the group tied to Ver3 and later without relying on the caller.
 */
using FenveLia.FA9600.Enums.Video;

using EventEditor.Core.Models.Parameters;
using EventEditor.Core.Utility;
using EventEditor.Core.tags;
using System.Collections.Generic;

namespace EventEditor.Core.Models.FaParameters.Videos.Converters
{
    public class Enhancer
    {
        public Enhancer(ICollection<IParameter> container, string commandBase, DirectionType type, IEnumerable<string> tagSource, IEnumerable<CommandVersion> versionSource)
        {
            /* ② 取り扱う変数がどのソフトウェアのバージョン（タグ）に対応するかの設定 */
            // 選択されているソフトウェアのバージョン（タグ）をListに格納
            var tagList = Tag.CreateTags(tagSource);
            tagList.Add(Tag.Versions.GreaterThanOrEqualVer3);

            // バージョンをListにコピー
            var versionList = VersionUtility.VersionExcept(versionSource, CommandVersion.Ver1, CommandVersion.Ver2);


            /* 1)変数の定義、名称を決めて設定 */
            var dir = (type == DirectionType.Horizontal) ? "H" : "V";
            // With the Converter prefix, alias X and the horizontal direction, the names become
            // "FA-96UDC,X,Enhance H Enable", "FA-96UDC,X,Enhance H High" and so on.
            var prop = $"{commandBase}Enhance {dir} ";

            Enable = container.CreateParameter(
                $"{prop}Enable",
                DisableEnable.Disable,
                tagList,
                versionList);

            // High, middle and low each take whole values from 0 to 10 and start at 1.
            High = container.CreateParameter(
                prop + "High",
                0,
                10.0m,
                1.0m,
                1.0m,
                0,
                tagList,
                versionList
                );

            Middle = container.CreateParameter(
                prop + "Middle",
                0,
                10.0m,
                1.0m,
                1.0m,
                0,
                tagList,
                versionList
                );

            Low = container.CreateParameter(
                prop + "Low",
                0,
                10.0m,
                1.0m,
                1.0m,
                0,
                tagList,
                versionList
                );
        }
        public EnumParameter<DisableEnable> Enable { get; }

        public NumberParameter High { get; }

        public NumberParameter Middle { get; }

        public NumberParameter Low { get; }
    }
}

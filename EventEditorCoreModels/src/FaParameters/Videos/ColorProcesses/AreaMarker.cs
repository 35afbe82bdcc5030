/*
 * Models the area marker settings of one video target as two parameters: a marker color and a
 * blink switch. The constructor narrows the caller's tags with the Ahdr1 option and copies the
 * versions. It then creates both parameters through the container, using the same tag and version
 * lists.
 */
using FenveLia.FA9600.Enums.Video;

using EventEditor.Core.Models.Parameters;
using EventEditor.Core.Utility;
using EventEditor.Core.tags;
using System.Collections.Generic;

namespace EventEditor.Core.Models.FaParameters.Videos.ColorProcesses
{
    public class AreaMarker
    {
        public AreaMarker(ICollection<IParameter> container, TargetType type, IEnumerable<string> tagSource, IList<CommandVersion> versionSource)
        {
            /* ② 取り扱う変数がどのソフトウェアのバージョン（タグ）に対応するかの設定 */
            // 選択されているソフトウェアのバージョン（タグ）をListに格納
            var tagList = Tag.CreateTags(tagSource, Tag.Options.Ahdr1);

            // バージョンをListにコピー
            var versionList = VersionUtility.VersionCopy(versionSource);


            /* 1)変数の定義、名称を決めて設定 */
            var prop = $"Area Marker,{type.GetAlias()},Marker ";

            // Names are prop followed by a suffix, so for an alias X this one is "Area
            // Marker,X,Marker Color". The color starts at Red, and Blink starts disabled.
            Color = container.CreateParameter(
                prop + "Color",
                FenveLia.FA9600.Enums.Video.MarkerColor.Red,
                tagList,
                versionList
                );

            Blink = container.CreateParameter(
                prop + "Blink",
                DisableEnable.Disable,
                tagList,
                versionList
                );
        }

        public EnumParameter<MarkerColor> Color { get; }

        public EnumParameter<DisableEnable> Blink { get; }
    }
}

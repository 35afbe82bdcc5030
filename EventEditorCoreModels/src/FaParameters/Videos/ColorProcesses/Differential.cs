/*
 * Defines the DIF color correction of a video target as a white-level group and a black-level
 * group. Each group is a DifferentialComponent holding R-Y, G-Y and B-Y values.
 */
using EventEditor.Core.Models.Parameters;
using EventEditor.Core.Utility;
using EventEditor.Core.tags;
using System.Collections.Generic;

namespace EventEditor.Core.Models.FaParameters.Videos.ColorProcesses
{
    public class Differential
    {
        public Differential(ICollection<IParameter> container, TargetType type, IEnumerable<string> tagSource, IEnumerable<CommandVersion> versionSource)
        {
            var prop = $"Color Correct DIF,{type.GetAlias()},";

            // 選択されているソフトウェアのバージョン（タグ）をListに格納
            var tagList = Tag.CreateTags(tagSource);

            // バージョンをListにコピー
            var versionList = VersionUtility.VersionCopy(versionSource);

            // Both levels use the same numbers: 0 to 200 in steps of 0.1, one decimal place,
            // starting at 100. Each is named from the prefix "Color Correct DIF,{alias}," plus the
            // level.
            White = new DifferentialComponent(
                container,
                prop + "White Level",
                0,
                200.0m,
                100.0m,
                0.1m,
                1,
                tagList,
                versionList
            );

            Black = new DifferentialComponent(
                container,
                prop + "Black Level",
                0,
                200.0m,
                100.0m,
                0.1m,
                1,
                tagList,
                versionList
            );
        }
        public DifferentialComponent White { get; }

        public DifferentialComponent Black { get; }
    }
}

/*
 * Creates the three color-difference parameters R-Y, G-Y and B-Y for one level, each with the
 * range, step, precision, tags and versions the caller supplies.
 */
using EventEditor.Core.Models.Parameters;
using EventEditor.Core.Utility;
using EventEditor.Core.tags;
using System.Collections.Generic;

namespace EventEditor.Core.Models.FaParameters.Videos.ColorProcesses
{
    public class DifferentialComponent
    {
        /// <summary>
        /// Each name is section followed directly by its suffix. The values min, max, init, step
        /// and decimalPlace go unchanged to all three parameters, so the three always share one
        /// range and starting value.
        /// </summary>
        public DifferentialComponent(ICollection<IParameter> container, string section, decimal min, decimal max, decimal init, decimal step, int decimalPlace, IEnumerable<string> tagSource, IEnumerable<CommandVersion> versionSource)
        {
            // 選択されているソフトウェアのバージョン（タグ）をListに格納
            var tagList = Tag.CreateTags(tagSource);

            // バージョンをListにコピー
            var versionList = VersionUtility.VersionCopy(versionSource);


            // The three parameters differ only in their suffix. For Differential's white level,
            // for example, each runs from 0 to 200 and starts at 100.
            Ry = container.CreateParameter(
                section + "R-Y",
                min,
                max,
                init,
                step,
                decimalPlace,
                tagList,
                versionList
            );

            Gy = container.CreateParameter(
                section + "G-Y",
                min,
                max,
                init,
                step,
                decimalPlace,
                tagList,
                versionList
            );

            By = container.CreateParameter(
                section + "B-Y",
                min,
                max,
                init,
                step,
                decimalPlace,
                tagList,
                versionList
            );
        }
        public NumberParameter Ry { get; }

        public NumberParameter Gy { get; }

        public NumberParameter By { get; }
    }
}

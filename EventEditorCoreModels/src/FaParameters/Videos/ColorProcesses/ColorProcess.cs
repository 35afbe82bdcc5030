/*
 * Assembles the color-processing groups of one video target: process amp, area marker, dynamic
 * range, balance, differential, knee and YCbCr. The constructor builds one tag list from the
 * caller's tags and the target's alias, plus one copied version list. It passes the same
 * container, target and version list to each group, so the groups differ only in the tags they
 * receive.
 */
using EventEditor.Core.Models.Parameters;
using EventEditor.Core.Utility;
using EventEditor.Core.tags;
using System.Collections.Generic;
using FenveLia.FA9600.Enums.Video;

namespace EventEditor.Core.Models.FaParameters.Videos.ColorProcesses
{
    public class ColorProcess
    {
        public ColorProcess(ICollection<IParameter> container, TargetType type, IEnumerable<string> tagSource, IEnumerable<CommandVersion> versionSource)
        {
            /* ② 取り扱う変数がどのソフトウェアのバージョン（タグ）に対応するかの設定 */
            // 選択されているソフトウェアのバージョン（タグ）をListに格納
            var tagList = Tag.CreateTags(tagSource, type.GetAlias());

            // バージョンをListにコピー
            var versionList = VersionUtility.VersionCopy(versionSource);

            
            ProcessAmp = new ProcessAmp(
                container,
                type,
                tagList,
                versionList
            );

            // Area marker excludes CubeLut, as do Balance and Differential below. The other groups use
            // the plain tag list.
            AreaMarker = new AreaMarker(
                container,
                type,
                Tag.CreateTags(tagList, Tag.Exclude.CubeLut),
                versionList
            );

            DynamicRange = new DynamicRange(
                container,
                type,
                tagList,
                versionList
            );

            // Balance and Differential receive this same list instance, whereas the area marker is
            // given a separately built list with the same CubeLut exclusion.
            IList<string> balanceDifExcludeTags = Tag.CreateTags(tagList, Tag.Exclude.CubeLut);

            Balance = new Balance(
                container,
                type,
                balanceDifExcludeTags,
                versionList
            );

            Differential = new Differential(
                container,
                type,
                balanceDifExcludeTags,
                versionList
            );

            Knee = new Knee(
                container,
                type,
                tagList,
                versionList
            );

            YCbCr = new YCbCr(
                container,
                type,
                tagList,
                versionList
            );
        }

        public DynamicRange DynamicRange { get; }

        public ProcessAmp ProcessAmp { get; }

        public AreaMarker AreaMarker { get; }

        public Balance Balance { get; }

        public Differential Differential { get; }

        public Knee Knee { get; }

        public YCbCr YCbCr { get; }
    }
}

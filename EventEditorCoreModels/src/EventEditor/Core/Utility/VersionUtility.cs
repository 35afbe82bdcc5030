/*
 * Builds new CommandVersion lists for parameter setup by copying, adding, combining, removing and
 * range-filtering versions, plus a fixed list from Ver1 to Ver3Rev6. The helpers that combine or
 * remove versions all start from VersionCopy, so they leave the source untouched and treat a null
 * source as empty. The range filters call Where directly on their source instead.
 */
using System.Collections.Generic;
using System.Linq;
using EventEditor.Core.Models;

namespace EventEditor.Core.Utility
{
    public static class VersionUtility
    {
        public static IList<CommandVersion> VersionCopy(this IEnumerable<CommandVersion> source)
        {
            return source == null ? new List<CommandVersion>() : new List<CommandVersion>(source);
        }

        public static IList<CommandVersion> VersionAdd(this IEnumerable<CommandVersion> source, CommandVersion version)
        {
            var versions = source.VersionCopy();

            versions.Add(version);

            // Distinct runs over the whole list, so adding Ver2 to {Ver2, Ver2, Ver3} gives {Ver2,
            // Ver3}.
            return versions.Distinct().ToList();
        }

        public static IList<CommandVersion> VersionUnion(this IEnumerable<CommandVersion> source, IEnumerable<CommandVersion> union)
        {
            return source.VersionCopy().Union(union).ToList();
        }

        public static IList<CommandVersion> VersionRemove(this IEnumerable<CommandVersion> source, CommandVersion version)
        {
            // Distinct comes first because List.Remove deletes only the first match. For example,
            // {Ver1, Ver3, Ver1} minus Ver1 gives {Ver3}.
            var versions = source.VersionCopy().Distinct().ToList();

            versions.Remove(version);

            return versions;
        }

        public static IList<CommandVersion> VersionExcept(this IEnumerable<CommandVersion> source, IEnumerable<CommandVersion> except)
        {
            // Except also drops duplicates left in the source.
            return source.VersionCopy().Except(except).ToList();
        }

        /// <summary>Same as the overload above, with the versions given one by one.</summary>
        public static IList<CommandVersion> VersionExcept(this IEnumerable<CommandVersion> source, params CommandVersion[] except)
        {
            // The cast selects the IEnumerable overload instead of calling this method again.
            return source.VersionExcept((IEnumerable<CommandVersion>)except);
        }

        /// <summary>
        /// A new array is returned on each call. Being fixed size, Add or Remove on the returned
        /// IList throws NotSupportedException.
        /// </summary>
        public static IList<CommandVersion> VersionV1ToV3R6()
        {
            return new[]
            {
                CommandVersion.Ver1, CommandVersion.Ver2, CommandVersion.Ver3, CommandVersion.Ver3Rev3,
                CommandVersion.Ver3Rev4, CommandVersion.Ver3Rev5, CommandVersion.Ver3Rev6
            };
        }

        public static IList<CommandVersion> LessThanOrEqual(this IList<CommandVersion> source, CommandVersion compare)
        {
            // Compares the underlying numeric values of CommandVersion, not the position in the
            // source list.
            return source.Where(val => val <= compare).ToList();
        }

        public static IList<CommandVersion> GreaterThanOrEqual(this IList<CommandVersion> source, CommandVersion compare)
        {
            return source.Where(val => val >= compare).ToList();
        }
    }
}

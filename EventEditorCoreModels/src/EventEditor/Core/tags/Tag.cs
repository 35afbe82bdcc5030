/*
 * Defines the string tags attached to parameters and the helpers that build tag lists. The tags
 * are grouped in nested static classes by purpose: option boards, modes a command is sent for,
 * modes it is excluded from, selection groups and version ranges. CommandSelector tests the
 * Exclude tags against the current operation mode. Each CreateTags overload returns a new list and
 * treats a null source as empty. The overloads that add tags also drop duplicates, so repeating a
 * tag is harmless.
 */
using System.Collections.Generic;
using System.Linq;

namespace EventEditor.Core.tags
{
    /// <summary>本プログラムで使用している、<see cref="Models.Parameters.IParameter"/>に設置するTagを管理するクラスです。</summary>
    public static class Tag
    {
        /// <summary><see cref="string"/>の配列に<see langword="null"/>参照が入っていたら、内容が0の配列を返します。</summary>
        /// <param name="source"><see cref="string"/>の配列。</param>
        /// <returns><see langword="null"/>参照なら内容が0の配列、値が入っていたら元の<see cref="string"/>の配列。</returns>
        public static IList<string> CreateTags(this IEnumerable<string> source)
        {
            // The source is copied rather than wrapped, so callers can add to the result without
            // changing the source.
            return source == null ? new List<string>() : new List<string>(source);
        }
        /// <summary><see cref="string"/>の配列に文字列を追加します。</summary>
        /// <param name="source"><see cref="string"/>の配列。</param>
        /// <param name="tag">追加する文字列。</param>
        /// <returns>指定した<see cref="string"/>が追加されたかつ、最後の<see cref="Distinct"/>を通した配列。</returns>
        public static IList<string> CreateTags(this IEnumerable<string> source, string tag)
        {
            var tags = source.CreateTags();

            tags.Add(tag);

            // Distinct runs over the whole list, so {"UHD", "UHD"} plus "DIN4" gives {"UHD",
            // "DIN4"}.
            return tags.Distinct().ToList();
        }
        public static IList<string> CreateTags(this IEnumerable<string> source, IEnumerable<string> adds)
        {
            var tags = source.CreateTags();

            // A null source is allowed, but a null adds makes this foreach throw
            // NullReferenceException.
            foreach (var add in adds)
                tags.Add(add);

            return tags.Distinct().ToList();
        }
        /// <summary>Same as the overload above, with the tags given one by one.</summary>
        public static IList<string> CreateTags(this IEnumerable<string> source, params string[] adds)
        {
            // The cast selects the IEnumerable overload instead of calling this method again.
            return source.CreateTags((IEnumerable<string>)adds);
        }
        /// <summary>項目を設定や補正に使わないが、eventファイルに書き込みたいコマンドを設定することに利用します。</summary>
        public static string Ignore { get; } = "IGNORE";
        /// <summary>オプションボード用コマンドに対して設定するTag群。</summary>
        public static class Options
        {
            /// <summary>
            /// Contains and Distinct compare tags with ordinal, case-sensitive string equality, so
            /// the exact text of each value matters, not the property name.
            /// </summary>
            public static string Ahdr1 { get; } = "AHDR1";
            public static string Ahdr2 { get; } = "AHDR2";
            public static string Udc { get; } = "UDC";
            public static string Uhd { get; } = "UHD";
            public static string Ex3G44 { get; } = "EX3G44";
            public static string Ex12G06 { get; } = "EX12G06";
            public static string Din4 { get; } = "DIN4";
            public static string AesUbl { get; } = "AESUBL";
            public static string Sfpc4 { get; } = "SFPC4";
        }
        /// <summary>FA-9600のモードである SimulModeUHD、DualMode、3D-LUTModeに対して送信するコマンドに設定するTag。</summary>
        public static class Mode
        {
            /// <summary>
            /// CommandSelector reads only the Exclude tags, not these.
            /// </summary>
            public static string SimulUhd { get; } = "Mode.SimulUHD";
            public static string DualHd { get; } = "Mode.Mode.DualHD";
            public static string CubeLut { get; } = "Mode.3D-LUT";
        }
        /// <summary>FA-9600のモードである SimulModeUHD、DualMode、3D-LUTModeに対して送信しないコマンドに設定するTag。</summary>
        public static class Exclude
        {
            /// <summary>
            /// When the matching mode is current, CommandSelector.ModeSelector drops any parameter
            /// carrying one of these tags. For example, Exclude.DualHd hides a parameter in
            /// SystemMode.DualMode.
            /// </summary>
            public static string SimulUhd { get; } = "Exclude.SimulUHD";
            public static string DualHd { get; } = "Exclude.DualHD";
            public static string CubeLut { get; } = "Exclude.3D-LUT";
        }
        /// <summary>Event Editor 0.06 時代に必要だったSelect用 Tag群。</summary>
        public static class Selections
        {
            public static string All { get; } = "All";
            public static string Video { get; } = "VIDEO";
            public static string Fs1 { get; } = "FS1";
            public static string Fs2 { get; } = "FS2";
            public static string Audio { get; } = "AUDIO";
        }
        /// <summary>コマンドの対応バージョン用 Tag群。</summary>
        public static class Versions
        {
            /// <summary>
            /// These are plain tag strings. CommandSelector.VersionSelector checks each parameter's
            /// ExistVersion list, not these tags.
            /// </summary>
            public static string LessThanOrEqualVer2 { get; } = "LessThanOrEqualVer2";
            public static string GreaterThanOrEqualVer3 { get; } = "GreaterThanOrEqualVer3";
            public static string LessThanOrEqualVer3 { get; } = "LessThanOrEqualVer3";
            public static string GreaterThanOrEqualVer3Rev3 { get; } = "GreaterThanOrEqualVer3Rev3";
            public static string GreaterThanOrEqualVer3Rev4 { get; } = "GreaterThanOrEqualVer3Rev4";
            public static string GreaterThanOrEqualVer3Rev5 { get; } = "GreaterThanOrEqualVer3Rev5";
            public static string GreaterThanOrEqualVer3Rev6 { get; } = "GreaterThanOrEqualVer3Rev6";
            public static string GreaterThanOrEqualVer3Rev8 { get; } = "GreaterThanOrEqualVer3Rev8";
            public static string GreaterThanOrEqualVer3Rev9 { get; } = "GreaterThanOrEqualVer3Rev9";
            public static string GreaterThanOrEqualVer5 { get; } = "GreaterThanOrEqualVer5";
            public static string GreaterThanOrEqualVer5Rev1 { get; } = "GreaterThanOrEqualVer5Rev1";
            public static string GreaterThanOrEqualVer5Rev2 { get; } = "GreaterThanOrEqualVer5Rev2";
        }
    }
}

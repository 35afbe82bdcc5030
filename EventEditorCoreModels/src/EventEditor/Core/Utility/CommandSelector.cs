using System;
using System.Linq;
using EventEditor.Core.Models;
using EventEditor.Core.Models.Parameters;
using EventEditor.Core.tags;
using FenveLia.FA9600.Enums.Common;

namespace EventEditor.Core.Utility
{
    /// <summary>パラメータが持つ条件とオペレーションの現在値を参照し、パラメータが表示に格納される条件が一致しているかを確認します。</summary>
    public static class CommandSelector
    {
        /// <summary>
        /// パラメータの使用制限を持った<see cref="CommandVersion"/>一覧と現在のバージョンを比較し、パラメータが現在のバージョンで使用できるかを判定します。
        /// </summary>
        /// <param name="param">判定するパラメータ</param>
        /// <param name="ver">現在設定されているバージョン</param>
        /// <returns>使用できると判定したら<see langword="true"/>。</returns>
        public static bool VersionSelector(IParameter param, CommandVersion ver)
        {
            // Exact membership test: a version counts only if it was put in ExistVersion, and a
            // parameter with an empty list is never usable in any version.
            return param.ExistVersion.Contains(ver);
        }

        /// <summary>
        /// パラメータに設定された<see cref="SystemMode"/>と現在のオペレーションが持つ<see cref="SystemMode"/>を比較し、
        /// パラメータがオペレーションに使われているかを判定します。
        /// </summary>
        /// <param name="param">判定するパラメータ</param>
        /// <param name="mode">現在のオペレーション</param>
        /// <returns>使われていると判定したら<see langword="true"/>。</returns>
        public static bool ModeSelector(IParameter param, SystemMode mode)
        {
            // Each mode checks only its own Exclude tag; the Tag.Mode tags play no part here, so a
            // parameter with no tags passes in every mode.
            switch (mode)
            {
                case SystemMode.SimulModeUhd:
                    return SimulModeSelector(param);
                case SystemMode.DualMode:
                    return DualModeSelector(param);
                case SystemMode.CubeLutMode:
                    return CubeLutModeSelector(param);
                default:
                    // A SystemMode with no case here throws instead of passing, so a new mode must
                    // get its own selector before it is used.
                    throw new ArgumentOutOfRangeException(nameof(mode), mode, null);
            }
        }

        /// <summary>
        /// パラメータが持つ<see cref="Tag.Exclude"/>に値が設定されているかを確認します。
        /// <see cref="Tag.Exclude"/>を持つパラメータは、そのModeには見せないようになっています。
        /// </summary>
        /// <param name="param">確認するパラメータ</param>
        /// <returns>使われていると判断したら<see langword="true"/>。</returns>
        private static bool SimulModeSelector(IParameter param) => !param.Tags.Contains(Tag.Exclude.SimulUhd);

        /// <summary>
        /// パラメータが持つ<see cref="Tag.Exclude"/>に値が設定されているかを確認します。
        /// <see cref="Tag.Exclude"/>を持つパラメータは、そのModeには見せないようになっています。
        /// </summary>
        /// <param name="param">確認するパラメータ</param>
        /// <returns>使われていると判断したら<see langword="true"/>。</returns>
        private static bool DualModeSelector(IParameter param) => !param.Tags.Contains(Tag.Exclude.DualHd);

        /// <summary>
        /// パラメータが持つ<see cref="Tag.Exclude"/>に値が設定されているかを確認します。
        /// <see cref="Tag.Exclude"/>を持つパラメータは、そのModeには見せないようになっています。
        /// </summary>
        /// <param name="param">確認するパラメータ</param>
        /// <returns>使われていると判断したら<see langword="true"/>。</returns>
        private static bool CubeLutModeSelector(IParameter param) => !param.Tags.Contains(Tag.Exclude.CubeLut);
    }
}

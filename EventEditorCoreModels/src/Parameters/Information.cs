/*
 * Holds one immutable item of feedback from parsing a command: the line it refers to, a message
 * that is never null, and its InfoType.
 */
using System;

namespace EventEditor.Core.Models.Parameters
{
    /// <summary>コマンドのパースで得られた情報を一時的に保持するクラス。</summary>
    public sealed class Information
    {
        /// <summary>
        /// 指定した<paramref name="lineNumber"/>,<paramref name="message"/>を
        /// <paramref name="infoType"/> を指定してインスタンスを作成します。
        /// </summary>
        /// <param name="lineNumber">引数が指す行数。</param>
        /// <param name="message">引数が指すパースで得られた情報。</param>
        /// <param name="infoType">引数が指す状態。</param>
        public Information(int lineNumber, string message, InfoType infoType)
        {
            LineNumber = lineNumber;
            // A null message throws ArgumentNullException here.
            Message = message ?? throw new ArgumentNullException(nameof(message));
            InfoType = infoType;
        }

        /// <summary>パースで得られた情報を保持している行数。</summary>
        public int LineNumber { get; }

        /// <summary>パースで得られた情報。</summary>
        public string Message { get; }

        /// <summary>保持している情報が示す状態。</summary>
        public InfoType InfoType { get; }
    }
}

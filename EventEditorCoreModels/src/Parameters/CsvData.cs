using System;

namespace EventEditor.Core.Models.Parameters
{
    /// <summary>CSVファイルから読み込んだデータです。行数とコマンドを保持しています。</summary>
    public class CsvData
    {
        /// <summary>
        /// <paramref name="lineNumber"/>と<paramref name="command"/>を指定してインスタンスを作成します。
        /// </summary>
        /// <param name="lineNumber">CsvData が保持する行数。</param>
        /// <param name="command">CsvData が保持する 送信コマンド</param>
        public CsvData(int lineNumber, string command)
        {
            LineNumber = lineNumber;
            // A null command throws; an empty string is accepted.
            Command = command ?? throw new ArgumentNullException(nameof(command));
        }

        /// <summary>このデータが読み込んだファイルの行数。</summary>
        public int LineNumber { get; }

        /// <summary>このデータが保持する FA9600 に送信するコマンド。</summary>
        public string Command { get; }
    }
}

/*
 * Holds one immutable event log entry, made up of a file number, a line number and a message, and
 * formats it either for display or as a CSV row.
 */
namespace EventEditor.ViewModels
{
    /// <summary>イベント情報を保持するデータクラス</summary>
    public class RemoteEventDataLog
    {
        /// <summary>コンストラクタ</summary>
        /// <param name="fileNum">イベントファイルNo</param>
        /// <param name="lineNum">イベントファイルの行Num</param>
        /// <param name="message">イベントログに記録された説明文</param>
        public RemoteEventDataLog(int fileNum, int lineNum, string message)
        {
            FileNum = fileNum;
            LineNum = lineNum;
            Message = message;
        }

        /// <summary>表示する名前</summary>
        /// <returns>fileNumの3桁/行数の3桁/説明文を連結した名前</returns>
        public override string ToString()
        {
            return $"Event No.{FileNum:D3}, Line:{LineNum:D3}, {Message}";
        }

        /// <summary>表示する名前をログ出力形式で返却</summary>
        /// <param name="mode">ログ出力形式</param>
        /// <returns>mode=Csvならカンマ区切り、それ以外は通常</returns>
        public string ToString(LogOutputMode mode)
        {
            switch (mode)
            {
                case LogOutputMode.Csv:
                    // Numbers are written without padding and the message is written unquoted, so
                    // the same entry gives "5,12,Start".
                    return $"{FileNum},{LineNum},{Message}";
                default:
                    // Any mode other than Csv falls back to the display format above.
                    return ToString();
            }
        }

        /// <summary>イベントファイルNo</summary>
        public int FileNum { get; }

        /// <summary>イベントファイルの行数</summary>
        public int LineNum { get; }

        /// <summary>イベントログに記録された説明文</summary>
        public string Message { get; }
    }
}

namespace EventEditor.ViewModels
{
    /// <summary>
    /// ログ出力の種別
    /// </summary>
    public enum LogOutputMode
    {
        /// <summary>通常ログ出力</summary>
        Normal,

        /// <summary>CSV形式のログ出力</summary>
        Csv
    }
}

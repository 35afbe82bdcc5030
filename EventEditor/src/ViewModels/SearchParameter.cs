namespace EventEditor.ViewModels
{
    /// <summary>
    /// 検索パラメータの認識種別
    /// </summary>
    public enum SearchParameter
    {
        /// <summary>認識する</summary>
        Recognize,

        /// <summary>無視する</summary>
        Ignore
    }
}

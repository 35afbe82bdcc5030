namespace EventEditor.ViewModels
{
    /// <summary>
    /// 検索対象
    /// </summary>
    public enum SearchTarget
    {
        /// <summary>ローカル検索</summary>
        Local,

        /// <summary>リモート検索</summary>
        Remote
    }
}

namespace EventEditor.ViewModels
{
    /// <summary>
    /// ビューの種別
    /// </summary>
    public enum ViewType
    {
        /// <summary>ビデオビュー</summary>
        Video,

        /// <summary>オーディオビュー</summary>
        Audio
    }
}

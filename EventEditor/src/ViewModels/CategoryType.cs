namespace EventEditor.ViewModels
{
    /// <summary>
    /// カテゴリ種別
    /// </summary>
    public enum CategoryType
    {
        /// <summary>イベント</summary>
        Event,

        /// <summary>FS1 ARIB B39 Audio</summary>
        Fs1AribB39Audio,

        /// <summary>FS1 COLORIMETRY</summary>
        Fs1Colorimetry,

        /// <summary>FS1 TRANSFER CHAR</summary>
        Fs1TransferChar,

        /// <summary>FS1 FORMAT</summary>
        Fs1Format,

        /// <summary>FS2 ARIB B39 Audio</summary>
        Fs2AribB39Audio,

        /// <summary>FS2 COLORIMETRY</summary>
        Fs2Colorimetry,

        /// <summary>FS2 TRANSFER CHAR</summary>
        Fs2TransferChar,

        /// <summary>FS2 FORMAT</summary>
        Fs2Format
    }
}

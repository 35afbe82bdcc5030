using EventEditor.Core.Models.FaParameters.Audios;

namespace EventEditor.Utility
{
    /// <summary>Display names of model types.</summary>
    public static class NameUtility
    {
        /// <summary>The label of an audio type in headers, e.g. "AES" or "Analog Slot B".</summary>
        public static string DisplayName(this AudioType type) => type switch
        {
            AudioType.Emb1 => "Embedded 1",
            AudioType.Emb2 => "Embedded 2",
            AudioType.Aes => "AES",
            AudioType.Ubl => "AES UBL",
            AudioType.AnalogB => "Analog Slot B",
            AudioType.AnalogC => "Analog Slot C",
            AudioType.Madi => "MADI",
            AudioType.Dante => "Dante",
            _ => type.ToString()
        };
    }
}

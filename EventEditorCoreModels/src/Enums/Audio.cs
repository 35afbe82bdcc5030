namespace FenveLia.FA9600.Enums.Audio
{
    /// <summary>Output converter delay of an audio output.</summary>
    public enum AesOutputDelay
    {
        [Alias("O0F5")] O0F5 = 0
    }

    /// <summary>Direction of an AES terminal.</summary>
    public enum AesTerminalIO
    {
        [Alias("Input")] INPUT = 0
    }

    /// <summary>Level of an analog audio input or output channel.</summary>
    public enum AnalogAudioLevel
    {
        [Alias("V4")] V4 = 0
    }

    /// <summary>Impedance of an analog audio terminal.</summary>
    public enum AnalogAudioTerminal
    {
        [Alias("High")] High = 0
    }

    /// <summary>Silence detection level of the analog audio inputs.</summary>
    public enum AnalogSilenceDetectionLevel
    {
        [Alias("THRU_ZERO")] THRU_ZERO = 0
    }

    /// <summary>What the audio error detection looks at.</summary>
    public enum AudioErrorSensing
    {
        [Alias("ERROR_STT")] ERROR_STT = 0
    }

    /// <summary>
    /// Source of a block of four channels. "Upper" marks sources that the menus for channels 17 to
    /// 32 never offer; "FA-96MADI" and "FA-96DNT" mark sources of the MADI and Dante cards.
    /// </summary>
    public enum AudioSource
    {
        [Alias("Ch1-4")] Ch1to4 = 0,
        [Alias("Ch5-8")] Ch5to8 = 1,
        [Alias("Ch9-12")] Ch9to12 = 2,
        [Alias("Ch13-16")] Ch13to16 = 3,
        [Alias("Ag1-4")] Ag1to4 = 4,
        [Alias("Ag5-8")] Ag5to8 = 5,
        [Alias("Ag9-12")] Ag9to12 = 6,
        [Alias("Ag13-16")] Ag13to16 = 7,
        [Alias("DNT 1"), Filter("FA-96DNT")] DNT_1 = 8,
        [Alias("DNT 2"), Filter("FA-96DNT")] DNT_2 = 9,
        [Alias("DNT 3"), Filter("FA-96DNT")] DNT_3 = 10,
        [Alias("DNT 4"), Filter("FA-96DNT")] DNT_4 = 11,
        [Alias("MADI Input 1"), Filter("Upper", "FA-96MADI")] MADI_Input1 = 12,
        [Alias("MADI Input 2"), Filter("Upper", "FA-96MADI")] MADI_Input2 = 13,
        [Alias("MADI Input 3"), Filter("Upper", "FA-96MADI")] MADI_Input3 = 14,
        [Alias("MADI Input 4"), Filter("Upper", "FA-96MADI")] MADI_Input4 = 15,
        [Alias("MADI Input 5"), Filter("FA-96MADI")] MADI_Input5 = 16
    }

    /// <summary>Downmix level of the center channel.</summary>
    public enum CenterMixLevel
    {
        [Alias("-3 dB")] DB_N3 = 0
    }

    /// <summary>Clock of the Dante transmitter.</summary>
    public enum DanteTransmitClock
    {
        [Alias("Video")] Video = 0
    }

    /// <summary>Whether the audio delay follows the frame synchronizer delay.</summary>
    public enum DelayAdjustSelect
    {
        [Alias("Enable")] Enable = 0
    }

    /// <summary>Sampling frequency offset of a Dolby E alignment.</summary>
    public enum DolbyESelectFs
    {
        [Alias("+0 PPM")] Plus0PPM = 0
    }

    /// <summary>Mode of a downmix.</summary>
    public enum DownMixMode
    {
        [Alias("Downmix")] DownMix = 0
    }

    /// <summary>Headroom grade of the audio system.</summary>
    public enum Grade
    {
        [Alias("5")] _5 = 0
    }

    /// <summary>Audio clock of an embedded audio demultiplexer.</summary>
    public enum HdSdiDemuxAudioClock
    {
        [Alias("Same as Video")] SameAsVideo = 0
    }

    /// <summary>Group of four channels carried by an HDMI output slot; the core casts 0 and 1.</summary>
    public enum HdmiAudioGroup
    {
        [Alias("Group 1")] Group1 = 0,
        [Alias("Group 2")] Group2 = 1
    }

    /// <summary>Hysteresis of an AES channel pair.</summary>
    public enum Hysteresis
    {
        [Alias("Disable")] Disable = 0
    }

    /// <summary>Output mode of the MADI card.</summary>
    public enum MadiOutputMode
    {
        [Alias("AUDIO_1chMADI")] AUDIO_1chMADI = 0
    }

    /// <summary>Signal sent on MADI output channels 33 to 64.</summary>
    public enum MadiOutputSelect
    {
        [Alias("MADI")] MADI = 0
    }

    /// <summary>Downmix level of the whole mix.</summary>
    public enum MasterMixLevel
    {
        [Alias("-3 dB")] DB_N3 = 0
    }

    /// <summary>
    /// HD clock of a multiplexed audio group. Items 2 and 3 of the menu are relabelled with the
    /// group's input channel pairs.
    /// </summary>
    public enum MuxClockGroup
    {
        [Alias("Async (Free Run)")] AsyncFreeRun = 0,
        [Alias("Sync (Video)")] SyncVideo = 1,
        [Alias("Input Pair 1")] InputPair1 = 2,
        [Alias("Input Pair 2")] InputPair2 = 3
    }

    /// <summary>Polarity of an audio channel.</summary>
    public enum Polarity
    {
        [Alias("Invert0")] Invert0 = 0
    }

    /// <summary>Reference level of the audio system.</summary>
    public enum ReferenceLevel
    {
        [Alias("+19 dBu")] Level19 = 0
    }

    /// <summary>Word length of the audio system.</summary>
    public enum ResolutionBit
    {
        [Alias("24 bit")] Bit24 = 0
    }

    /// <summary>Sample-rate conversion of a channel pair.</summary>
    public enum SamplingRate
    {
        [Alias("Bypass")] Bypass = 0
    }

    /// <summary>Silence detection level of the digital audio inputs.</summary>
    public enum SilenceDetectionLevel
    {
        [Alias("-96 dBFS")] DBFS_96 = 0
    }

    /// <summary>
    /// One channel of the internal audio bus. Mono sum menus offer values below 64 and downmix
    /// menus values below 80; all of these are offered by both, and none carries "Downmix".
    /// </summary>
    public enum SingleChannel
    {
        [Alias("Ch1")] Ch1 = 0,
        [Alias("Ch2")] Ch2 = 1,
        [Alias("Ch3")] Ch3 = 2,
        [Alias("Ch4")] Ch4 = 3,
        [Alias("Ch5")] Ch5 = 4,
        [Alias("Ch6")] Ch6 = 5,
        [Alias("Ch7")] Ch7 = 6,
        [Alias("Ch8")] Ch8 = 7,
        [Alias("Ch9")] Ch9 = 8,
        [Alias("Ch10")] Ch10 = 9,
        [Alias("Ch11")] Ch11 = 10,
        [Alias("Ch12")] Ch12 = 11,
        [Alias("Ch13")] Ch13 = 12,
        [Alias("Ch14")] Ch14 = 13,
        [Alias("Ch15")] Ch15 = 14,
        [Alias("Ch16")] Ch16 = 15,
        [Alias("Ag1")] Ag1 = 16,
        [Alias("Ag2")] Ag2 = 17,
        [Alias("Ag3")] Ag3 = 18,
        [Alias("Ag4")] Ag4 = 19,
        [Alias("Ag5")] Ag5 = 20,
        [Alias("Ag6")] Ag6 = 21,
        [Alias("Ag7")] Ag7 = 22,
        [Alias("Ag8")] Ag8 = 23,
        [Alias("Ag9")] Ag9 = 24,
        [Alias("Ag10")] Ag10 = 25,
        [Alias("Ag11")] Ag11 = 26,
        [Alias("Ag12")] Ag12 = 27,
        [Alias("Ag13")] Ag13 = 28,
        [Alias("Ag14")] Ag14 = 29,
        [Alias("Ag15")] Ag15 = 30,
        [Alias("Ag16")] Ag16 = 31
    }

    /// <summary>Downmix level of the surround channels.</summary>
    public enum SurroundMixLevel
    {
        [Alias("-3 dB")] DB_N3 = 0
    }

    /// <summary>Test tone of an audio output group.</summary>
    public enum TestSignal
    {
        [Alias("No Action")] No_Action = 0
    }
}

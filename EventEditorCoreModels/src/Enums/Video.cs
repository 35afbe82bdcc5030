namespace FenveLia.FA9600.Enums.Video
{
    /// <summary>Anti-alias filter of the converter, the setting of Ver2 and earlier.</summary>
    public enum AntiAlias
    {
        [Alias("Aa1")] Aa1 = 0,
    }

    /// <summary>Cut-off frequency of the advanced anti-alias filter.</summary>
    public enum AntiAliasFrequency
    {
        [Alias("5500 kHz")] F5500KHz = 0,
    }

    /// <summary>Strength of the advanced anti-alias filter.</summary>
    public enum AntiAliasLevel
    {
        [Alias("Normal 10")] Normal10 = 0,
    }

    /// <summary>Mode of the advanced anti-alias filter.</summary>
    public enum AntiAliasMode
    {
        [Alias("Off")] Off = 0,
    }

    /// <summary>Knee type of the knee and clip settings.</summary>
    public enum ClipMode
    {
        [Alias("Disable")] Disable = 0,
        [Alias("Knee")] Knee = 1,
    }

    /// <summary>Source of the colour processor.</summary>
    public enum ColorProcessorSources
    {
        [Alias("HDR")] Hdr = 0,
        [Alias("Internal")] Internal = 1,
        [Alias("External")] External = 2,
        [Alias("Test")] Test = 3,
    }

    /// <summary>
    /// Input or output colour space of the colour-space conversion. The device's user gamut names
    /// relabel the menu from index 2, so User1 and onward are the user slots.
    /// </summary>
    public enum ColorSpace
    {
        [Alias("BT.709")] BT709 = 0,
        [Alias("BT.2020")] BT2020 = 1,
        [Alias("User 1")] User1 = 2,
        [Alias("User 2")] User2 = 3,
        [Alias("User 3")] User3 = 4,
        [Alias("User 4")] User4 = 5,
        [Alias("User 5")] User5 = 6,
        [Alias("User 6")] User6 = 7,
        [Alias("User 7")] User7 = 8,
        [Alias("User 8")] User8 = 9,
    }

    /// <summary>Delay mode of the converter.</summary>
    public enum ConverterDelay
    {
        [Alias("Manual")] Manual = 0,
    }

    /// <summary>Source of converter 1.</summary>
    public enum ConverterSource
    {
        [Alias("SDI")] Sdi = 0,
    }

    /// <summary>
    /// Source of a video output. Each output menu labels the sources with its own alias index:
    /// 0 SDI OUT 1a/1b, 1 SDI OUT 2a/2b, 2 HDMI OUT, 3 to 6 the four outputs of the 3G option
    /// card, 7 and 8 the two outputs of the 12G option card.
    /// </summary>
    public enum ExOutputSource
    {
        [Alias("IN 1", "IN 1", "IN 1", "IN 1", "IN 1", "IN 1", "IN 1", "IN 1", "IN 1")] Sdi1 = 0,
        [Alias("IN 2", "IN 2", "IN 2", "IN 2", "IN 2", "IN 2", "IN 2", "IN 2", "IN 2")] Sdi2 = 1,
        [Alias("Video (OUT 1a/1b)", "Video (OUT 2a/2b)", "Video (HDMI OUT)", "Video (OUT 1)", "Video (OUT 2)", "Video (OUT 3)", "Video (OUT 4)", "Video (OUT 1a/1b/2)", "Video (OUT 3a/3b/4)")] Video = 2,
    }

    /// <summary>Division of a UHD format. None is never offered.</summary>
    public enum FormatDivision
    {
        [Alias("Merge")] Merge = 0,
        [Alias("Two HD")] TwoHd = 1,
        [Ignore] [Alias("None")] None = 2,
    }

    /// <summary>Frame or field rate of a format.</summary>
    public enum FormatFrameRate
    {
        [Alias("29.97 Hz")] Hz2997 = 0,
    }

    /// <summary>Horizontal size of a format.</summary>
    public enum FormatHorizontalSize
    {
        [Alias("HD")] Hd = 0,
    }

    /// <summary>Link structure (level) of a format. None is never offered.</summary>
    public enum FormatMappingStructure
    {
        [Alias("Single Link")] SingleLink = 0,
        [Alias("Dual Link")] DualLink = 1,
        [Ignore] [Alias("None")] None = 2,
    }

    /// <summary>Video standard of a format.</summary>
    public enum FormatStandard
    {
        [Alias("UHD Mono")] UhdMono = 0,
        [Alias("HD Duo 60")] HdDuo60 = 1,
        [Alias("UD50")] UD50 = 2,
    }

    /// <summary>Freeze mode of the frame synchronizer.</summary>
    public enum FreezeMode
    {
        [Alias("Off")] Off = 0,
    }

    /// <summary>Gamma curve of a colour balance group.</summary>
    public enum GammaCurve
    {
        [Alias("R2020")] R2020 = 0,
    }

    /// <summary>
    /// 3D LUT of the dynamic-range conversion. The device's user LUT names relabel the menu from
    /// index 0; the menu relabels indexes 10 to 12; HlgLive38To36 and later are offered only
    /// after Ver3Rev8.
    /// </summary>
    public enum GammaCurve3D
    {
        [Alias("User 1")] User1 = 0,
        [Alias("User 2")] User2 = 1,
        [Alias("User 3")] User3 = 2,
        [Alias("User 4")] User4 = 3,
        [Alias("User 5")] User5 = 4,
        [Alias("User 6")] User6 = 5,
        [Alias("User 7")] User7 = 6,
        [Alias("User 8")] User8 = 7,
        [Alias("User 9")] User9 = 8,
        [Alias("BT.709 >> BT.2020")] BT709To2020 = 9,
        [Alias("HLG-Live >> SDR_2.2 BT.709")] HlgLiveToSdr709 = 10,
        [Alias("SDR_2.2 BT.709 >> HLG-Live")] Sdr709ToHlgLive = 11,
        [Alias("S-Log 3 (Live HDR) >> HLG BT.2100")] SLog3LiveToHlg = 12,
        [Alias("HlgLive38To36")] HlgLive38To36 = 13,
    }

    /// <summary>
    /// EOTF de-gamma or OETF gamma of the dynamic-range conversion. The device's user gamma names
    /// relabel the menu from index 0; the menu relabels indexes 10 and 11. NoEntry is never
    /// offered.
    /// </summary>
    public enum GammaCurveIO
    {
        [Alias("Type 1")] Type1 = 0,
        [Alias("Type 2")] Type2 = 1,
        [Alias("Type 3")] Type3 = 2,
        [Alias("Type 4")] Type4 = 3,
        [Alias("Type 5")] Type5 = 4,
        [Alias("Type 6")] Type6 = 5,
        [Alias("Type 7")] Type7 = 6,
        [Alias("Type 8")] Type8 = 7,
        [Alias("Type 9")] Type9 = 8,
        [Alias("Type 10")] Type10 = 9,
        [Alias("S-Log 3 Live")] SLog3Live = 10,
        [Alias("SDR(SONY)")] SdrSony = 11,
        [Ignore] [Alias("No Entry")] NoEntry = 12,
    }

    /// <summary>Input to output range of the 3D LUT.</summary>
    public enum GammaCurveRange
    {
        [Alias("Wide")] Wide = 0,
    }

    /// <summary>Genlock source.</summary>
    public enum GenlockSource
    {
        [Alias("Auto")] Auto = 0,
    }

    /// <summary>Colorimetry of an HDMI terminal.</summary>
    public enum HdmiColorimetry
    {
        [Alias("BT.709")] BT709 = 0,
    }

    /// <summary>Colour space of an HDMI terminal.</summary>
    public enum HdmiColorSpace
    {
        [Alias("RGB")] RGB = 0,
    }

    /// <summary>EOTF of the HDMI output HDR metadata.</summary>
    public enum HdmiMetadataEotf
    {
        [Alias("SDR")] Sdr = 0,
    }

    /// <summary>Gamut mode of the HDMI output HDR metadata.</summary>
    public enum HdmiMetadataGamut
    {
        [Alias("Rec.709")] Rec709 = 0,
    }

    /// <summary>Output mode of the HDMI output HDR metadata.</summary>
    public enum HdmiMetadataOutput
    {
        [Alias("On")] On = 0,
    }

    /// <summary>Overwrite mode of the HDMI output HDR metadata.</summary>
    public enum HdmiMetadataOverwrite
    {
        [Alias("Auto")] Auto = 0,
    }

    /// <summary>Format of an HDMI terminal.</summary>
    public enum HdmiMode
    {
        [Alias("Auto")] Auto = 0,
    }

    /// <summary>RGB range of the HDMI input.</summary>
    public enum HdmiRgbRange
    {
        [Alias("Full")] Full = 0,
    }

    /// <summary>Black compression of the HDR look.</summary>
    public enum HdrBlackCompression
    {
        [Alias("Off")] Off = 0,
    }

    /// <summary>HDR look of the dynamic-range conversion.</summary>
    public enum HdrLook
    {
        [Alias("Off")] Off = 0,
    }

    /// <summary>Aspect conversion of SD output from an HD source.</summary>
    public enum HdToSdAspect
    {
        [Alias("Letterbox")] LBOX = 0,
    }

    /// <summary>Input source of the frame synchronizer.</summary>
    public enum InputSources
    {
        [Alias("SDI 1")] Sdi1 = 0,
        [Alias("SDI 2")] Sdi2 = 1,
        [Alias("SDI 3")] Sdi3 = 2,
        [Alias("IN 1 (EX3G) / Rx 1 (SFPC4)")] Hdmi1 = 3,
        [Alias("IN 2 (EX3G) / Rx 2 (SFPC4)")] Hdmi2 = 4,
        [Alias("IN 3 (EX3G) / Rx 3 (SFPC4)")] Hdmi3 = 5,
        [Alias("IN 4 (EX3G) / Rx 4 (SFPC4)")] Hdmi4 = 6,
        [Alias("Genlock")] Genlock = 7,
        // Set only when a loaded event holds input source 9; no menu offers it.
        [Ignore] [Alias("CROSS_CONVERTER")] CROSS_CONVERTER = 9,
    }

    /// <summary>UHD input link.</summary>
    public enum InputUhdLink
    {
        [Alias("None")] None = 0,
        [Alias("Link B")] LINK_B = 1,
    }

    /// <summary>Colour shown on input loss.</summary>
    public enum LossColorMode
    {
        [Alias("Black")] Black = 0,
    }

    /// <summary>
    /// Behaviour on input loss. At Ver5, the until-recovery choice (9) is replaced by the
    /// 30-second ones (11 and 12).
    /// </summary>
    public enum LossModes
    {
        [Alias("Out59d94")] Out59d94 = 0,
        [Alias("Out44d21")] Out44d21 = 1,
        [Alias("Mute")] Mute = 2,
        [Alias("Delayed Mute")] DelayedMute = 3,
        [Alias("Loss Previous Video Until Sync Recovery")] LossPreviousVideoUntilSyncRecovery = 9,
        [Alias("Loss Previous Video For 30 s")] LossPreviousVideoFor30s = 11,
        [Alias("Black For 30 s")] BlackFor30s = 12,
    }

    /// <summary>Source of the LTC output.</summary>
    public enum LtcOutputSource
    {
        [Alias("VITC")] Vitc = 0,
    }

    /// <summary>Colour of the area marker.</summary>
    public enum MarkerColor
    {
        [Alias("Red")] Red = 0,
    }

    /// <summary>Motion sense level of the converter.</summary>
    public enum MotionSense
    {
        [Alias("Level 0")] Lv0 = 0,
    }

    /// <summary>OOTF adjustment for live HDR production.</summary>
    public enum OotfAdjustment
    {
        [Alias("No")] No = 0,
    }

    /// <summary>OOTF mode for HLG. The input menu leaves out Inverse, the output menu Normal.</summary>
    public enum OotfMode
    {
        [Alias("System")] System = 0,
        [Alias("Normal")] Normal = 1,
        [Alias("Inverse")] Inverse = 2,
    }

    /// <summary>Components the OOTF is applied to.</summary>
    public enum OotfRGB
    {
        [Alias("RGB")] Rgb = 0,
    }

    /// <summary>System gamma of the OOTF.</summary>
    public enum OotfSystemGamma
    {
        [Alias("Linear")] Linear = 0,
    }

    /// <summary>Process amplifier stage; the alias heads the stage as "&lt;alias&gt; Amplifier".</summary>
    public enum ProcessAmpOrders
    {
        [Alias("Pre")] Pre = 0,
        [Alias("Post")] Post = 1,
    }

    /// <summary>Enables aspect-conversion scaling.</summary>
    public enum ScalingEnable
    {
        [Alias("Disable")] Disable = 0,
    }

    /// <summary>Aspect conversion of the SD input.</summary>
    public enum SdInputAspect
    {
        [Alias("Wide43")] Wide43 = 0,
    }

    /// <summary>Aspect conversion of HD output from an SD source.</summary>
    public enum SdToHdAspect
    {
        [Alias("Letterbox")] LBOX = 0,
    }

    /// <summary>Source of an output pair of the SFP option card; the menu relabels it by mode and link.</summary>
    public enum SFPC4OutputSource
    {
        [Alias("SL (Proc.1)")] SingleLinkProc1 = 0,
        [Alias("SL (Proc.2)")] SingleLinkProc2 = 1,
        [Alias("SL (P1) / SL (P2)")] SingleLinkProc1Proc2 = 2,
        [Alias("SL (P2) / SL (P1)")] SingleLinkProc2Proc1 = 3,
    }

    /// <summary>UHD output link of the SFP option card.</summary>
    public enum SFPC4OutputUhdLink
    {
        [Alias("Single Link")] SingleLink = 0,
        [Alias("Dual Link")] DualLink = 1,
        [Alias("Quad Link")] QuadLink = 2,
    }

    /// <summary>Pre-knee of the newer knee set.</summary>
    public enum SonyKnee
    {
        [Alias("Off")] Off = 0,
    }

    /// <summary>SDR gamma detail for live HDR production.</summary>
    public enum SrLiveGamma
    {
        [Alias("Sony")] Sony = 0,
    }

    /// <summary>Mode of the frame synchronizer.</summary>
    public enum SynchronizerMode
    {
        [Alias("Timing")] Timing = 0,
    }

    /// <summary>Video test signal. Graphic and Area are never offered.</summary>
    public enum TestSignal
    {
        [Alias("Off")] Off = 0,
        [Ignore] [Alias("Graphic")] Graphic = 1,
        [Ignore] [Alias("Area")] Area = 2,
    }
}

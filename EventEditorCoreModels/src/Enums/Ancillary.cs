namespace FenveLia.FA9600.Enums.Ancillary
{
    /// <summary>Output of ARIB STD-B37 data; packet embedding is never offered.</summary>
    public enum AribB37Embedded
    {
        [Alias("Disable")] Disable = 0,
        [Ignore] [Alias("Packet Embedded")] PacketEmbedded = 1
    }

    /// <summary>Audio mode data of ARIB STD-B39.</summary>
    public enum AribB39AudioMode
    {
        [Alias("Previous")] Previous = 0
    }

    /// <summary>Whether the ARIB STD-B39 audio mode data is set.</summary>
    public enum AribB39AudioModeEnabled
    {
        [Alias("Disable")] Disable = 0
    }

    /// <summary>Output of ARIB STD-B39 data.</summary>
    public enum AribB39Embedded
    {
        [Alias("Disable")] Disable = 0
    }

    /// <summary>Color space written to the VPID.</summary>
    public enum Colorimetry
    {
        [Alias("Not Identified")] NotIdentified = 0
    }

    /// <summary>Mode of the horizontal ancillary multiplexer.</summary>
    public enum HorizontalMuxMode
    {
        [Alias("Disable")] Disable = 0
    }

    /// <summary>Payload ID of the horizontal ancillary data.</summary>
    public enum PayloadId
    {
        [Alias("b1_0x60_0x60")] b1_0x60_0x60 = 0
    }

    /// <summary>Source of a generated time code.</summary>
    public enum TimeCodeSource
    {
        [Alias("Aux In")] AuxIn = 0,
        [Alias("Internal")] Internal = 1
    }

    /// <summary>What a time code generator does when its source is lost.</summary>
    public enum TimeCodeSourceLossMode
    {
        [Alias("Free Run")] Freerun = 0
    }

    /// <summary>Start or stop of a time code generator.</summary>
    public enum TimeCodeToggleSwitch
    {
        [Alias("Disable")] Disable = 0
    }

    /// <summary>Dynamic range written to the VPID.</summary>
    public enum TransferCharacteristics
    {
        [Alias("Not Identified")] NotIdentified = 0
    }

    /// <summary>Data ID of a user packet; no menu builds it yet.</summary>
    public enum UserPacketDID
    {
    }

    /// <summary>Whether a user packet is inserted.</summary>
    public enum UserPacketEnable
    {
        [Alias("Disable")] Disable = 0
    }

    /// <summary>Line of a user packet in 1080i; no menu builds it yet.</summary>
    public enum UserPacketLineFor1080i
    {
    }

    /// <summary>Line of a user packet in 1080p; no menu builds it yet.</summary>
    public enum UserPacketLineFor1080p
    {
    }

    /// <summary>Line of a user packet in 525-line video; no menu builds it yet.</summary>
    public enum UserPacketLineFor525
    {
    }

    /// <summary>Line of a user packet in 625-line video; no menu builds it yet.</summary>
    public enum UserPacketLineFor625
    {
    }

    /// <summary>Line of a user packet in 720p; no menu builds it yet.</summary>
    public enum UserPacketLineFor720p
    {
    }

    /// <summary>Secondary data ID of a user packet; no menu builds it yet.</summary>
    public enum UserPacketSDID
    {
    }

    /// <summary>Mode of the vertical ancillary multiplexer.</summary>
    public enum VerticalMuxMode
    {
        [Alias("Join")] Join = 0
    }

    /// <summary>Embedding of color space and dynamic range in the VPID.</summary>
    public enum VpidEmbeddedMode
    {
        [Alias("Disable")] Disable = 0,
        [Alias("DR Line")] DrLine = 1
    }

    /// <summary>Payload ID mode for HD.</summary>
    public enum VpidHdMode
    {
        [Alias("HD")] Hd = 0
    }
}

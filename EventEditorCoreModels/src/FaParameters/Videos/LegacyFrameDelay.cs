/*
 * Lists frame delays from Disable to 8 frames in half-frame steps, in the older numbering.
 */
using FenveLia.FA9600.Enums;

namespace EventEditor.Core.Models.FaParameters.Videos
{
    public enum LegacyFrameDelay
    {
        /// <summary>
        /// Each value counts half frames, so value = frames × 2. For example, 2.5 frames is 0x05
        /// and 8.0 frames is 0x10 (16).
        /// </summary>
        [Alias("Disable")]     Disable = 0x00,
        [Alias("0.5 Frames")] Delay0D5 = 0x01,
        [Alias("1.0 Frame")]   Delay1D0 = 0x02,
        [Alias("1.5 Frames")] Delay1D5 = 0x03,
        [Alias("2.0 Frames")] Delay2D0 = 0x04,
        [Alias("2.5 Frames")] Delay2D5 = 0x05,
        [Alias("3.0 Frames")] Delay3D0 = 0x06,
        [Alias("3.5 Frames")] Delay3D5 = 0x07,
        [Alias("4.0 Frames")] Delay4D0 = 0x08,
        [Alias("4.5 Frames")] Delay4D5 = 0x09,
        [Alias("5.0 Frames")] Delay5D0 = 0x0A,
        [Alias("5.5 Frames")] Delay5D5 = 0x0B,
        [Alias("6.0 Frames")] Delay6D0 = 0x0C,
        [Alias("6.5 Frames")] Delay6D5 = 0x0D,
        [Alias("7.0 Frames")] Delay7D0 = 0x0E,
        [Alias("7.5 Frames")] Delay7D5 = 0x0F,
        [Alias("8.0 Frames")] Delay8D0 = 0x10
    }
}

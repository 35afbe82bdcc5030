/*
 * Lists the same half-frame delays as LegacyFrameDelay, but with a different numbering.
 */
using FenveLia.FA9600.Enums;

namespace EventEditor.Core.Models.FaParameters.Videos
{
    public enum NormalFrameDelay
    {
        /// <summary>
        /// Each value counts tenths of a frame, so value = frames × 10 = legacy value × 5. For
        /// example, 2.5 frames is 25 here and 5 in LegacyFrameDelay.
        /// </summary>
        [Alias("Disable")]     Disable = 0,
        [Alias("0.5 Frames")] Delay0D5 = 5,
        [Alias("1.0 Frame")]   Delay1D0 = 10,
        [Alias("1.5 Frames")] Delay1D5 = 15,
        [Alias("2.0 Frames")] Delay2D0 = 20,
        [Alias("2.5 Frames")] Delay2D5 = 25,
        [Alias("3.0 Frames")] Delay3D0 = 30,
        [Alias("3.5 Frames")] Delay3D5 = 35,
        [Alias("4.0 Frames")] Delay4D0 = 40,
        [Alias("4.5 Frames")] Delay4D5 = 45,
        [Alias("5.0 Frames")] Delay5D0 = 50,
        [Alias("5.5 Frames")] Delay5D5 = 55,
        [Alias("6.0 Frames")] Delay6D0 = 60,
        [Alias("6.5 Frames")] Delay6D5 = 65,
        [Alias("7.0 Frames")] Delay7D0 = 70,
        [Alias("7.5 Frames")] Delay7D5 = 75,
        [Alias("8.0 Frames")] Delay8D0 = 80
    }
}

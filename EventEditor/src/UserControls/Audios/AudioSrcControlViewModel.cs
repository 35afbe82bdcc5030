/*
 * Shows each sampling-rate parameter of the audio model as an enum menu, one per channel pair.
 */
using System.Collections.Generic;
using System.Linq;
using FenveLia.FA9600.Enums.Audio;
using EventEditor.Core.Models.FaParameters.Audios;
using EventEditor.Core.Models.Parameters;
using EventEditor.UserControls.ParamControls;

namespace EventEditor.UserControls.Audios
{
    public class AudioSrcControlViewModel
    {
        public AudioSrcControlViewModel(AudioSrc model)
        {
            // Each entry covers two channels, so index 0 is labelled "Ch 1 / 2" and index 3 is
            // labelled "Ch 7 / 8".
            Srcs = new List<EnumToMenuViewModel<SamplingRate>>(model.Srcs.Select((val, index) =>
                new EnumToMenuViewModel<SamplingRate>(val, $"Ch {index * 2 + 1} / {index * 2 + 2}")));

        }

        public List<EnumToMenuViewModel<SamplingRate>> Srcs { get; }

    }
}

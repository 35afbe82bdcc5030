/*
 * Turns the polarity model for one audio type into a fixed "Polarity" label and one enum menu per
 * channel polarity parameter.
 */
using FenveLia.FA9600.Enums.Audio;
using EventEditor.Core.Models;
using EventEditor.Core.Models.FaParameters.Audios;
using EventEditor.UserControls.ParamControls;
using Reactive.Bindings;
using System.Collections.Generic;
using System.Linq;
using Polarity = FenveLia.FA9600.Enums.Audio.Polarity;

namespace EventEditor.UserControls.Audios
{
    public class AudioPolarityControlViewModel
    {
        /// <summary>
        /// The model type is written in full because the alias Polarity in this file names the enum
        /// used for the menu items.
        /// </summary>
        public AudioPolarityControlViewModel(IReadOnlyDictionary<AudioType, EventEditor.Core.Models.FaParameters.Audios.Polarity> models, AudioType type)
        {
            Name = new ReactivePropertySlim<string>("Polarity");

            var model = models[type];

            // Labels are one-based: the parameter at index 0 becomes "Ch 1" and index 3 becomes
            // "Ch 4".
            Polarities = new List<EnumToMenuViewModel<Polarity>>(model.Polarities.Select((val, index) =>
            new EnumToMenuViewModel<Polarity>(val, $"Ch {index + 1}")));

        }

        public IReadOnlyReactiveProperty<string> Name { get; }
        public List<EnumToMenuViewModel<Polarity>> Polarities { get; }
    }
}

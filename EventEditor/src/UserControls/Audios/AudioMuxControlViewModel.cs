/*
 * Shows one audio multiplex, chosen by audio type, as a label such as "<display name> Mux" and one
 * component view model per component, each given the shared component list and its own index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenveLia.FA9600.Enums.Audio;
using EventEditor.Core.Models;
using EventEditor.Core.Models.FaParameters.Audios;
using EventEditor.Utility;
using Reactive.Bindings;

namespace EventEditor.UserControls.Audios
{
    public class AudioMuxControlViewModel
    {
        public AudioMuxControlViewModel(Dictionary<AudioType, Multiplex> models, AudioType type)
        {
            Name = new ReactivePropertySlim<string>($"{NameUtility.DisplayName(type)} Mux");
            // Indexes run from 0 to Count - 1, so a multiplex with three components yields view
            // models for 0, 1 and 2; a type missing from the dictionary throws
            // KeyNotFoundException.
            Components = new List<AudioMuxComponentControlViewModel>(Enumerable.Range(0, models[type].Components.Count).Select(val=>new AudioMuxComponentControlViewModel(models[type].Components, val)));
        }

        public IReactiveProperty<string> Name { get; }
        public List<AudioMuxComponentControlViewModel> Components { get; }
    }
}

using System.Collections.Generic;
using EventEditor.Core;
using EventEditor.Core.Models;
using EventEditor.Core.Models.FaParameters.Audios;
using EventEditor.UserControls.ParamControls;
using FenveLia.FA9600.Enums;
using FenveLia.FA9600.Enums.Audio;
using Reactive.Bindings;

namespace EventEditor.UserControls.Audios
{
    /// <summary>
    /// Builds the enable and HD clock menus for one mux group, where index is the zero-based group
    /// index.
    /// </summary>
    public class AudioMuxComponentControlViewModel
    {
        public AudioMuxComponentControlViewModel(List<MultiplexComponent> models, int index)
        {
            var groupName = $"Group{index + 1}";
            // index must be a valid index into models, otherwise an ArgumentOutOfRangeException is
            // thrown.
            this.Enabled = new EnumToMenuViewModel<DisableEnable>(models[index].Enabled,
                $"{groupName} Enable");
            this.Clock = new EnumToMenuViewModel<MuxClockGroup>(models[index].HdClock,
                $"{groupName} HD Clock");
            // Items 2 and 3 of the clock menu are relabelled with the group's four input channels;
            // for index 1 that gives "Input Ch 5 / 6" and "Input Ch 7 / 8". The menu needs at least
            // four items.
            Clock.Collection[2].Label = $"Input Ch {index * 4 + 1} / {index * 4 + 2}";
            Clock.Collection[3].Label = $"Input Ch {index * 4 + 3} / {index * 4 + 4}";
        }
        
        public EnumToMenuViewModel<DisableEnable> Enabled { get; }

        public EnumToMenuViewModel<MuxClockGroup> Clock { get; }
    }
}

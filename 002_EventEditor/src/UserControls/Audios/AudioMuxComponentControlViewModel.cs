using System.Collections.Generic;
using EventEditor.Core;
using EventEditor.Core.Models;
using EventEditor.Core.Models.FaParameters.Audios;
using EventEditor.UserControls.ParamControls;
using FenveLia.FA9600.Enums;
using FenveLia.FA9600.Enums.Audio;
using Reactive.Bindings;
using CombineModel = System.Collections.Generic.List<EventEditor.Core.Models.FaParameters.Audios.MultiplexComponent>;

namespace EventEditor.UserControls.Audios
{
    /// <summary>
    /// Builds the enable and HD clock menus for one mux group, where num is the zero-based group
    /// index.
    /// </summary>
    public class AudioMuxComponentControlViewModel
    {
        public AudioMuxComponentControlViewModel(CombineModel models, int num)
        {
            var groupName = $"Group{num + 1}";
            // num must be a valid index into models, otherwise an ArgumentOutOfRangeException is
            // thrown.
            this.Enabled = new EnumToMenuViewModel<DisableEnable>(models[num].Enabled,
                $"{groupName} Enable");
            this.Clock = new EnumToMenuViewModel<MuxClockGroup>(models[num].HdClock,
                $"{groupName} HD Clock");
            // Items 2 and 3 of the clock menu are relabelled with the group's four input channels;
            // for num 1 that gives "Input Ch 5 / 6" and "Input Ch 7 / 8". The menu needs at least
            // four items.
            Clock.Collection[2].Label = $"Input Ch {num * 4 + 1} / {num * 4 + 2}";
            Clock.Collection[3].Label = $"Input Ch {num * 4 + 3} / {num * 4 + 4}";
        }
        
        public EnumToMenuViewModel<DisableEnable> Enabled { get; }

        public EnumToMenuViewModel<MuxClockGroup> Clock { get; }
    }
}

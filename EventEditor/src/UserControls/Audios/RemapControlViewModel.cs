using System.Collections.Generic;
using System.Linq;
using EventEditor.Core.Models;
using EventEditor.Core.Models.FaParameters.Audios;
using EventEditor.UserControls.ParamControls;
using EventEditor.Utility;
using FenveLia.FA9600.Enums.Audio;
using Reactive.Bindings;

namespace EventEditor.UserControls.Audios
{
    /// <summary>
    /// Channel map of one audio type, one menu entry per output channel.
    /// </summary>
    public class RemapControlViewModel
    {
        public RemapControlViewModel(Dictionary<AudioType, Mapping> models, AudioType type)
        {
            Header = new ReactivePropertySlim<string>($"{type.DisplayName()} Remap");

            // Labels are one-based: the entry at index 0 is shown as "Ch 1".
            Channels = models[type].Channels
                .Select((val, index) => new EnumToMenuViewModel<SingleChannel>(val, $"Ch {index + 1}"))
                .ToList();
        }

        public IReadOnlyReactiveProperty<string> Header { get; }
        public List<EnumToMenuViewModel<SingleChannel>> Channels { get; }
    }

    public class RemapControlViewModelDesignTime : RemapControlViewModel
    {
        public RemapControlViewModelDesignTime() : base(CoreModel.Get.Param.Audio.Mappings, AudioType.Emb1)
        {
        }
    }
}

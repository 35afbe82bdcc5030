/*
 * Builds the gain panel for one audio type: a header from the type's display name, a master gain
 * menu, and one menu per channel that also receives the master value. The design-time subclass
 * uses Emb1 from the shared Gains dictionary.
 */
using System.Collections.Generic;
using System.Linq;
using EventEditor.Core;
using EventEditor.Core.Models;
using EventEditor.Core.Models.FaParameters.Audios;
using EventEditor.UserControls.ParamControls;
using EventEditor.Utility;
using Reactive.Bindings;

namespace EventEditor.UserControls.Audios
{
    public class AudioGainControlViewModelDesignTime : AudioGainControlViewModel
    {
        public AudioGainControlViewModelDesignTime() :
            base(CoreModel.Get.Param.Audio.Gains,
                AudioType.Emb1)
        { }
    }

    public class AudioGainControlViewModel
    {
        public AudioGainControlViewModel(Dictionary<AudioType, AudioGain> models, AudioType type)
        {
            this.Header
                = new ReactivePropertySlim<string>($"{type.DisplayName()} Gain");

            // The type must be a key of models, otherwise KeyNotFoundException is thrown.
            var model = models[type];
            this.Master = new DecimalToMenuViewModel(model.Master,
                $"Master");
            // Each channel menu is given model.Master besides its own value. The zero-based index
            // labels the channel at index 0 as "Ch 1".
            this.Slaves = model.Channels
                .Select((val, index) => new OffsetDecimalToMenuViewModel(val, model.Master,
                    $"Ch {index + 1}"))
                .ToList();
        }
        
        public IReadOnlyReactiveProperty<string> Header { get; }

        public DecimalToMenuViewModel Master { get; }

        public List<OffsetDecimalToMenuViewModel> Slaves { get; }
    }
}

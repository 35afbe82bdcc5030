/*
 * Builds the AES hysteresis view model: a fixed "Hysteresis" name and one Hysteresis menu for each
 * entry in the model's list, labelled with the channel pair it covers.
 */
using System.Collections.Generic;
using System.Linq;
using EventEditor.Core.Models;
using EventEditor.Core.Models.FaParameters.Audios;
using EventEditor.UserControls.ParamControls;
using FenveLia.FA9600.Enums.Audio;
using Reactive.Bindings;

namespace EventEditor.UserControls.Audios
{
    public class HysteresisControlViewModel
    {
        public IReadOnlyReactiveProperty<string> Name { get; }
        public List<EnumToMenuViewModel<Hysteresis>> Hysteresises { get; }

        public HysteresisControlViewModel(AesHysteresis model)
        {
            Name = new ReactivePropertySlim<string>("Hysteresis");
            // The entry at index covers channels 2·index+1 and 2·index+2, so index 0 reads "Ch 1 /
            // 2" and index 3 reads "Ch 7 / 8". An empty list yields no menus.
            Hysteresises = model.Hysteresises.Select((val, index) =>
                    new EnumToMenuViewModel<Hysteresis>(val, $"Ch {index * 2 + 1} / {index * 2 + 2}"))
                .ToList();
        }
        
    }

    public class HysteresisControlViewModelDesignTime : HysteresisControlViewModel
    {
        public HysteresisControlViewModelDesignTime()
            : base(CoreModel.Get.Param.Audio.AesSetting.Hysteresis)
        {
        }
    }
}

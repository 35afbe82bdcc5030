/*
 * Builds the input delay view model for one delay group: a header naming the channel range, a
 * master delay menu and one menu per channel. The type selects the AudioDelay from the dictionary
 * and also decides both the header text and the channel number offset. Each channel menu receives
 * the master delay value alongside its own.
 */
using System.Collections.Generic;
using System.Linq;
using EventEditor.Core.Models;
using EventEditor.Core.Models.FaParameters.Audios;
using EventEditor.UserControls.ParamControls;
using Reactive.Bindings;

namespace EventEditor.UserControls.Audios
{
    public class InputDelayControlViewModel
    {
        // タイトル
        public IReadOnlyReactiveProperty<string> Header { get; }
        // Masterのディレイ
        public DecimalToMenuViewModel Master { get; }
        // SlaveのDelay
        public List<OffsetDecimalToMenuViewModel> Slaves { get; }
        
        /// <summary>
        /// The header is set before the dictionary lookup. A missing type therefore throws
        /// KeyNotFoundException, and no object is returned.
        /// </summary>
        public InputDelayControlViewModel(Dictionary<DelayType, AudioDelay> models, DelayType type)
        {
            Header = new ReactivePropertySlim<string>("Channel " + CreateHeader(type) + " Input Delay");
            var model = models[type];
            {
                Master = new DecimalToMenuViewModel(model.Master, "Master");
                // Group1 covers channels 1-16, any other type 17-32, so with an offset of 16 the
                // second delay's first channel is labelled "Ch 17".
                var offset = type == DelayType.Group1 ? 0 : 16;
                // Labels count from 1 plus the offset. For example, index 2 in Group1 reads "Ch
                // 3", and the same index in the other group reads "Ch 19".
                Slaves = model.Channels
                    .Select((val, index) => new OffsetDecimalToMenuViewModel(val, model.Master, $"Ch {index + 1 + offset}"))
                    .ToList();
            } 
        }

        /// <summary>
        /// Any type other than Group1 is labelled "17 - 32".
        /// </summary>
        private string CreateHeader(DelayType type)
        {
            return type == DelayType.Group1 ? "1 - 16" : "17 - 32";
        }
    }

    public class InputDelayControlViewModelDesignTime : InputDelayControlViewModel
    {
        public InputDelayControlViewModelDesignTime() 
            : base(CoreModel.Get.Param.Audio.Delays, DelayType.Group1)
        {
        }
    }
}

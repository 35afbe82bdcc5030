/*
 * Builds the view model tree for an AES audio input panel from one AudioParams: a header string, a
 * list of terminal pickers, a polarity view model and a hysteresis view model. The AudioType
 * argument picks the data source: AesSetting with the shared Polarities for Aes, and AesUbl for
 * any other type. Each terminal entry becomes an enum menu labelled with the four channels it
 * covers. The design-time subclasses pass the singleton CoreModel parameters into the real
 * constructors.
 */
using EventEditor.Core.Models;
using EventEditor.Core.Models.FaParameters.Audios;
using EventEditor.Utility;
using Reactive.Bindings;
using System.Collections.Generic;
using System.Linq;

namespace EventEditor.UserControls.Audios
{
    public class AesControlViewModelDesignTime : AesControlViewModel
    {
        public AesControlViewModelDesignTime() : base(CoreModel.Get.Param.Audio, AudioType.Aes)
        {

        }
    }
    public class AesTerminalControlViewModel
    {
        public AesTerminalControlViewModel(TerminalIo model)
        {
            Name = new ReactivePropertySlim<string>("Terminal");
            // Each terminal entry covers four channels, so entry n is labelled with channels 4n+1
            // to 4n+4: index 0 gives "Ch 1 / 2 - 3 / 4" and index 1 gives "Ch 5 / 6 - 7 / 8".
            Terminals = new(model.Terminals.Select((val, index) => new ParamControls.EnumToMenuViewModel<FenveLia.FA9600.Enums.Audio.AesTerminalIO>(val, $"Ch {index * 4 + 1} / {index * 4 + 2} - {index * 4 + 3} / {index * 4 + 4}")));
        }
        public IReadOnlyReactiveProperty<string> Name { get; }
        public List<ParamControls.EnumToMenuViewModel<FenveLia.FA9600.Enums.Audio.AesTerminalIO>> Terminals { get; }
    }
    public class AesTerminalControlViewModelDesignTime : AesTerminalControlViewModel
    {
        public AesTerminalControlViewModelDesignTime() : base(CoreModel.Get.Param.Audio.AesSetting.Terminal)
        {

        }
    }
    public class AesControlViewModel
    {
        /// <summary>
        /// VersionによってAES/EBUを切り分けるため、AudioTypeにAES_EBUはないかわりに引数で指定する
        /// </summary>
        /// <param name="type">AudioType.AESを期待する。</param>
        public AesControlViewModel(AudioParams param, AudioType type)
        {
            Header = new ReactivePropertySlim<string>($"{type.DisplayName()} IN");
            // AES uses AesSetting and the shared Polarities; any other type reads the AesUbl settings instead.
            if (type == AudioType.Aes)
            {
                Terminal = new AesTerminalControlViewModel(param.AesSetting.Terminal);
                Polarity = new(param.Polarities, type);
                Hysteresis = new(param.AesSetting.Hysteresis);
            }
            else
            {
                // These target-typed news build the same three view model types as the Aes branch,
                // but from the AesUbl settings.
                Terminal = new(param.AesUbl.Terminal);
                Polarity = new(param.AesUbl.Polarities, type);
                Hysteresis = new(param.AesUbl.Hysteresis);
            }
        }
        public IReadOnlyReactiveProperty<string> Header { get; }
        public AesTerminalControlViewModel Terminal { get; }
        public AudioPolarityControlViewModel Polarity { get; }
        public HysteresisControlViewModel Hysteresis { get; }
    }
}

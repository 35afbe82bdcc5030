/*
 * Builds the HDMI output view model from an HdmiAudio model: one menu for the output enable flag,
 * plus one HdmiAudioGroup menu for each entry in model.Groups, labelled with the four channels it
 * covers.
 */
using System.Collections.Generic;
using System.Linq;
using EventEditor.Core.Models;
using EventEditor.Core.Models.FaParameters.Audios;
using EventEditor.UserControls.ParamControls;
using FenveLia.FA9600.Enums.Audio;

namespace EventEditor.UserControls.Audios
{
    public class HdmiOutControlViewModel
    {
        public EnumToMenuViewModel<DisableEnable> Enabled { get; }
        public List<EnumToMenuViewModel<HdmiAudioGroup>> Groups { get; }

        public HdmiOutControlViewModel(HdmiAudio model)
        {
            Enabled = new EnumToMenuViewModel<DisableEnable>(model.OutputEnabled, "Output");

            // Group val covers channels 4·val+1 to 4·val+4, so index 0 reads "Ch.1 - 4" and index
            // 2 reads "Ch.9 - 12". An empty Groups gives an empty list.
            Groups = Enumerable.Range(0, model.Groups.Count)
                .Select(val =>
                    new EnumToMenuViewModel<HdmiAudioGroup>(model.Groups[val],$"Ch.{val * 4 + 1} - {val * 4 + 4}"))
                .ToList();
        }
    }

    public class HdmiOutControlViewModelDesignTime : HdmiOutControlViewModel
    {
        public HdmiOutControlViewModelDesignTime() : base(CoreModel.Get.Param.Audio.Hdmi)
        {
        }
    }
}

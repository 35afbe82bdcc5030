/*
 * Exposes the x and y factors of one HDMI metadata component as two decimal menus. Each label is
 * the header with "x" or "y" appended, so the design-time header "Red " gives the labels "Red x"
 * and "Red y".
 */
using EventEditor.Core.Models;
using EventEditor.Core.Models.FaParameters.Videos;
using EventEditor.Core.Utility;
using EventEditor.UserControls.ParamControls;
using FenveLia.FA9600.Enums;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Controls;

namespace EventEditor.UserControls.Videos
{
    public class HdmiMetadataGamutControlViewModel
    {
        public HdmiMetadataGamutControlViewModel(HdmiMetadataComponent component, string header)
        {
            // The header is concatenated as given, so any spacing between it and the suffix must
            // come from the caller.
            X = new DecimalToMenuViewModel(component.FactorX, header + "x");
            Y = new DecimalToMenuViewModel(component.FactorY, header + "y");
        }
        public DecimalToMenuViewModel X { get; }
        public DecimalToMenuViewModel Y { get; }
    }
    public class HdmiMetadataGamutControlViewModelDesignTime : HdmiMetadataGamutControlViewModel
    {
        public HdmiMetadataGamutControlViewModelDesignTime() : base(CoreModel.Get.Param.Video.Common.HdmiOut.HdmiMetaRed,"Red ") { }
    }
}

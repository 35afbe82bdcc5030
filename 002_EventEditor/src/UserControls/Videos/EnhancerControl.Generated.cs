using EventEditor.Core.Models;
using EventEditor.Core.Models.FaParameters.Videos;
using EventEditor.Core.Utility;
using EventEditor.UserControls.ParamControls;
using ForA.FA9600.Enums;
using Prism.Mvvm;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Controls;

namespace EventEditor.UserControls.Videos
{
    /// <summary>
    /// Design-time preview only: binds to the live program-channel horizontal enhancer so the
    /// designer shows real menu state.
    /// </summary>
    public class EnhancerControlViewModelDesignTime : EnhancerControlViewModel
    {
        public EnhancerControlViewModelDesignTime() : base(CoreModel.Get.Param.Video.Individuals[TargetType.Program].Converter.EnhancerH, "Horizontal Enhancer") { }
    }
}

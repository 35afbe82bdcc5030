/*
 * Exposes one enhancer model to the view as four menu entries: an enable switch and High, Middle
 * and Low decimal levels. Each entry is bound to its own field of the model. A fixed header names
 * the direction being edited.
 */
using EventEditor.Core.Models;
using EventEditor.Core.Models.FaParameters.Videos;
using EventEditor.Core.Utility;
using EventEditor.UserControls.ParamControls;
using FenveLia.FA9600.Enums;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Controls;

namespace EventEditor.UserControls.Videos
{
    /// <summary>
    /// Menu entries of one direction's enhancer.
    /// </summary>
    public class EnhancerControlViewModel
    {
        public EnhancerControlViewModel(Core.Models.FaParameters.Videos.Converters.Enhancer model, string header)
        {
            // The header is wrapped in a reactive property and exposed only as read-only, so the
            // view can bind to it like the other entries. Nothing shown here changes it after
            // construction.
            Header = new ReactivePropertySlim<string>(header);
            Enable = new EnumToMenuViewModel<DisableEnable>(model.Enable, "Enabled");
            // The three levels are independent menus, and each writes only its own model field.
            High = new DecimalToMenuViewModel(model.High, "High");
            Middle = new DecimalToMenuViewModel(model.Middle, "Middle");
            Low = new DecimalToMenuViewModel(model.Low, "Low");
        }

        public IReadOnlyReactiveProperty<string> Header { get; }
        public EnumToMenuViewModel<DisableEnable> Enable { get; }
        public DecimalToMenuViewModel High { get; }
        public DecimalToMenuViewModel Middle { get; }
        public DecimalToMenuViewModel Low { get; }
    }

    /// <summary>
    /// Design-time preview only: binds to the live FS1 horizontal enhancer so the
    /// designer shows real menu state.
    /// </summary>
    public class EnhancerControlViewModelDesignTime : EnhancerControlViewModel
    {
        public EnhancerControlViewModelDesignTime() : base(CoreModel.Get.Param.Video.Individuals[TargetType.Fs1].Converter.EnhancerH, "Horizontal Enhancer") { }
    }
}

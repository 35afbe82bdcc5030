/*
 * Builds a master menu and red, green and blue offset menus for one RGBM component. Each colour
 * menu also receives the master value. SetStep applies one step size to all four menus. When the
 * step is 0.5, it also moves each value onto a step the new size allows.
 */
using EventEditor.Core.Models;
using EventEditor.Core.Models.FaParameters.Videos.ColorProcesses;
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
    public class RgbmContentControlViewModel
    {
        public RgbmContentControlViewModel(RgbmComponent component)
        {
            M = new DecimalToMenuViewModel(component.M,"Master");
            // The master value is passed next to the colour's own value, so every colour entry is
            // tied to the same master.
            R = new OffsetDecimalToMenuViewModel(component.R,component.M, "Red");
            G = new OffsetDecimalToMenuViewModel(component.G, component.M, "Green");
            B = new OffsetDecimalToMenuViewModel(component.B, component.M, "Blue");
        }
        public void SetStep(decimal step)
        {
            R.Step.Value = step;
            G.Step.Value = step;
            B.Step.Value = step;
            M.Step.Value = step;
            // Only a step of exactly 0.5 triggers value conversion. Any other step just updates
            // the four step sizes and leaves the current values as they are.
            if(step == 0.5m)
            {
                M.Value.Value = ConversionValue(M.Value.Value);
                R.Value.Value = ConversionValue(R.Value.Value);
                G.Value.Value = ConversionValue(G.Value.Value);
                B.Value.Value = ConversionValue(B.Value.Value);
            }
        }
        private decimal ConversionValue(decimal value)
        {
            // A value is kept when ten times it is divisible by 5, meaning it is already a whole
            // or half number. For example, 1.5 gives 15, and 15 % 5 is 0, so it is kept. The value
            // 1.3 gives 13, and 13 % 5 is 3, so it goes to Math.Round, which returns 1. The value
            // 1.8 becomes 2, rounded to an integer rather than to the nearest half.
            if ((value * 10) % 5 == 0) return value;
            return Math.Round(value);
        }
        public DecimalToMenuViewModel M { get; }
        public OffsetDecimalToMenuViewModel R { get; }
        public OffsetDecimalToMenuViewModel G { get; }
        public OffsetDecimalToMenuViewModel B { get; }
    }
    public class RgbmContentControlViewModelDesignTime : RgbmContentControlViewModel
    {
        public RgbmContentControlViewModelDesignTime() : base(CoreModel.Get.Param.Video.Individuals[TargetType.Fs1].ColorProcess.Balance.Control[BalanceType.Post].WhiteLevel) { }
    }
}

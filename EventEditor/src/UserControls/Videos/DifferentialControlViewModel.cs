namespace EventEditor.UserControls.Videos;

using EventEditor.Core.Models;
using EventEditor.Core.Models.FaParameters.Videos.ColorProcesses;
using EventEditor.UserControls.ParamControls;
using EventEditor.ViewModels;
using Reactive.Bindings;
using System;

public class DifferentialControlViewModel
{
    /// <summary>
    /// Wraps the three colour-difference components of one level under a display header.
    /// </summary>
    public DifferentialControlViewModel(DifferentialComponent component, string header, VisibilitySelector selector)
    {
        Header = new ReactivePropertySlim<string>(header);
        Ry = new DecimalToMenuViewModel(component.Ry, "R - Y");
        Gy = new DecimalToMenuViewModel(component.Gy, "G - Y");
        By = new DecimalToMenuViewModel(component.By, "B - Y");

        // Only the White Level instance follows the command version; every other header keeps the
        // default step of its menu items.
        if (Header.Value == "White Level")
        {
            // This runs again on every command-version change. Moving from an older version to Ver5Rev2
            // or later restores the 0.1 step but does not restore values that were rounded
            // earlier.
            selector.CommandVer.Subscribe(val =>
            {
                var isNormal = val >= CommandVersion.Ver5Rev2;
                var step = isNormal ? 0.1M : 0.5M;
                Ry.Step.Value = step;
                Gy.Step.Value = step;
                By.Step.Value = step;
                // Step is set before the values are rewritten, so every rewritten value already
                // matches the new step.
                if (!isNormal)
                {
                    Ry.Value.Value = ConversionValue(Ry.Value.Value);
                    Gy.Value.Value = ConversionValue(Gy.Value.Value);
                    By.Value.Value = ConversionValue(By.Value.Value);
                }
            });
        }
    }

    /// <summary>
    /// Snaps a White Level component onto the coarse grid used before Ver5Rev2, so a value
    /// entered at the 0.1 step does not stay off-grid when the step becomes 0.5.
    /// </summary>
    private decimal ConversionValue(decimal value)
    {
        // Values already on a 0.5 grid are kept; e.g. 1.5 gives 15, and 15 % 5 == 0, so 1.5 stays
        // 1.5.
        if ((value * 10) % 5 == 0)
        {
            return value;
        }
        else
        {
            // Any other value is rounded to a whole number, not to the nearest 0.5; e.g. 1.3
            // becomes 1 and 1.7 becomes 2. Math.Round uses banker's rounding, so only a value that
            // is exactly x.5 would be affected, and those are returned above.
            return Math.Round(value);
        }
    }

    public IReadOnlyReactiveProperty<string> Header { get; }
    public DecimalToMenuViewModel Ry { get; }
    public DecimalToMenuViewModel Gy { get; }
    public DecimalToMenuViewModel By { get; }
}

public class DifferentialControlViewModelDesignTime : DifferentialControlViewModel
{
    /// <summary>
    /// Uses the "White Level" header so the preview includes the version-dependent step.
    /// </summary>
    public DifferentialControlViewModelDesignTime() : base(CoreModel.Get.Param.Video.Individuals[TargetType.Fs1].ColorProcess.Differential.White, "White Level", new(CoreModel.Get.Param))
    {
    }
}

using System;
using System.Collections.Generic;
using EventEditor.Core.Models;
using EventEditor.Core.Models.FaParameters.Videos.ColorProcesses;
using EventEditor.Core.Utility;
using EventEditor.UserControls.ParamControls;
using EventEditor.ViewModels;
using FenveLia.FA9600.Enums.Video;
using Reactive.Bindings;

namespace EventEditor.UserControls.Videos
{
    /// <summary>
    /// Colour balance before or after the colour space conversion: white, black and gamma levels,
    /// the gamma curve and its range.
    /// </summary>
    public class BalanceControlViewModel
    {
        public BalanceControlViewModel(Dictionary<BalanceType, BalanceComponent> models, BalanceType type, VisibilitySelector selector)
        {
            var model = models[type];
            Header = new ReactivePropertySlim<string>($"{type.GetAlias()} Balance");
            WhiteLevel = new RgbmControlViewModel(model.WhiteLevel, "White Level");
            BlackLevel = new RgbmControlViewModel(model.BlackLevel, "Black Level");
            GammaLevel = new RgbmControlViewModel(model.GammaLevel, "Gamma Level");
            Curve = new EnumToMenuViewModel<GammaCurve>(model.Curve, "Gamma Curve");
            Range = new DecimalToMenuViewModel(model.Range, "Gamma Range");

            // Like the white level differential, the levels take the 0.5 step before the newest
            // version and the 0.1 step from it on.
            selector.CommandVer.Subscribe(val =>
            {
                var step = val >= CommandVersion.Ver5Rev2 ? 0.1M : 0.5M;
                WhiteLevel.Content.SetStep(step);
                BlackLevel.Content.SetStep(step);
                GammaLevel.Content.SetStep(step);
            });
        }

        public IReadOnlyReactiveProperty<string> Header { get; }
        public RgbmControlViewModel WhiteLevel { get; }
        public RgbmControlViewModel BlackLevel { get; }
        public RgbmControlViewModel GammaLevel { get; }
        public EnumToMenuViewModel<GammaCurve> Curve { get; }
        public DecimalToMenuViewModel Range { get; }
    }
}

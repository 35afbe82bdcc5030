/*
 * Wraps the mode, frequency and level of one AdvancedAntiAlias model in labelled enum menus under
 * a header given by the caller, so the same class serves the horizontal and the vertical
 * direction.
 */
using EventEditor.Core.Models.FaParameters.Videos.Converters;
using EventEditor.UserControls.ParamControls;
using FenveLia.FA9600.Enums.Video;
using Reactive.Bindings;

namespace EventEditor.UserControls.Videos
{
    /// <summary>
    /// Menu entries of one direction's advanced anti-alias filter.
    /// </summary>
    public class AdvancedAntialiasControlViewModel
    {
        public AdvancedAntialiasControlViewModel(AdvancedAntiAlias model, string header)
        {
            // The header is set once here and never changes afterwards.
            Header = new ReactivePropertySlim<string>(header);
            Mode = new EnumToMenuViewModel<AntiAliasMode>(model.Mode, "Mode");
            Frequency = new EnumToMenuViewModel<AntiAliasFrequency>(model.Frequency, "Frequency");
            Level = new EnumToMenuViewModel<AntiAliasLevel>(model.Level, "Level");
        }

        public IReadOnlyReactiveProperty<string> Header { get; }
        public EnumToMenuViewModel<AntiAliasMode> Mode { get; }
        public EnumToMenuViewModel<AntiAliasFrequency> Frequency { get; }
        public EnumToMenuViewModel<AntiAliasLevel> Level { get; }
    }
}

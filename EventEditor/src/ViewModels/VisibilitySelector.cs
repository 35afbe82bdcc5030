/*
 * Turns the command version and operation mode from the settings model into read-only reactive
 * properties, mostly WPF Visibility values, that view models bind to show or collapse controls.
 * Each derived property is a Select over one of two source properties, CommandVer or Operation, so
 * all of them update whenever the model's value changes. Version thresholds compare CommandVersion
 * values through their underlying enum order. The placement of members in that enum therefore
 * decides which controls appear at a given version.
 */
using System.Reactive.Linq;
using System.Windows;
using EventEditor.Core.Models;
using EventEditor.Core.Models.FaParameters;
using FenveLia.FA9600.Enums.Common;
using Prism.Mvvm;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace EventEditor.ViewModels
{
    public class VisibilitySelector : BindableBase
    {
        public VisibilitySelector(SettingParameters param)
        {
            // Until the model's value is observed, this holds default(CommandVersion), the enum's
            // zero-valued member, and every threshold property is computed from that.
            CommandVer = param.CommandVer
                .ObserveProperty(m => m.Value)
                .ToReadOnlyReactivePropertySlim(default(CommandVersion));

            // The bounds are inclusive, so these settings stay visible at Ver2.
            ShowLessThanVer2 = CommandVer
                .Select(val => LessThanOrEqual(val, CommandVersion.Ver2))
                .ToReadOnlyReactivePropertySlim();

            // Each GreaterThan property includes its own threshold. At Ver3Rev3, for example, the
            // Ver3 and Ver3Rev3 properties are Visible, while properties whose thresholds sit
            // later in enum order are Collapsed.
            ShowGreaterThanVer3 = CommandVer
                .Select(val => GreaterThanOrEqual(val, CommandVersion.Ver3))
                .ToReadOnlyReactivePropertySlim();

            ShowGreaterThanVer3Rev3 = CommandVer
                .Select(val => GreaterThanOrEqual(val, CommandVersion.Ver3Rev3))
                .ToReadOnlyReactivePropertySlim();

            ShowGreaterThanVer3Rev5 = CommandVer
                .Select(val => GreaterThanOrEqual(val, CommandVersion.Ver3Rev5))
                .ToReadOnlyReactivePropertySlim();

            ShowGreaterThanVer3Rev6 = CommandVer
                .Select(val => GreaterThanOrEqual(val, CommandVersion.Ver3Rev6))
                .ToReadOnlyReactivePropertySlim();

            ShowGreaterThanVer3Rev9 = CommandVer
                .Select(val => GreaterThanOrEqual(val, CommandVersion.Ver3Rev9))
                .ToReadOnlyReactivePropertySlim();

            ShowGreaterThanVer5 = CommandVer
                .Select(val => GreaterThanOrEqual(val, CommandVersion.Ver5))
                .ToReadOnlyReactivePropertySlim();

            // Defaults to SimulModeUhd, so before the model reports a mode both the Cube and Dual panels
            // start collapsed and their counterparts visible.
            Operation = param.OperationMode
                .ObserveProperty(m => m.Value)
                .ToReadOnlyReactivePropertySlim(SystemMode.SimulModeUhd);

            // Each mode produces a complementary pair: for any given mode, exactly one property of
            // the Cube pair and one of the Dual pair is Visible.
            ShowCubeLutMode = Operation
                .Select(val => val == SystemMode.CubeLutMode ? Visibility.Visible : Visibility.Collapsed)
                .ToReadOnlyReactivePropertySlim();

            HiddenCubeLutMode = Operation
                .Select(val => val == SystemMode.CubeLutMode ? Visibility.Collapsed : Visibility.Visible)
                .ToReadOnlyReactivePropertySlim();

            // A mode that is neither CubeLutMode nor DualMode collapses both Show properties and
            // makes both Hidden/Hide properties Visible.
            ShowDualHdMode = Operation
                .Select(val => val == SystemMode.DualMode ? Visibility.Visible : Visibility.Collapsed)
                .ToReadOnlyReactivePropertySlim();

            HideDualHdMode = Operation
                .Select(val => val == SystemMode.DualMode ? Visibility.Collapsed : Visibility.Visible)
                .ToReadOnlyReactivePropertySlim();
        }

        /// <summary>
        /// Besides feeding the threshold properties, this stream is consumed by VideoViewModel to
        /// detect version transitions for the loss-mode remapping.
        /// </summary>
        public IReadOnlyReactiveProperty<CommandVersion> CommandVer { get; }
        public IReadOnlyReactiveProperty<Visibility> ShowLessThanVer2 { get; }
        public IReadOnlyReactiveProperty<Visibility> ShowGreaterThanVer3 { get; }
        public IReadOnlyReactiveProperty<Visibility> ShowGreaterThanVer3Rev3 { get; }
        public IReadOnlyReactiveProperty<Visibility> ShowGreaterThanVer3Rev5 { get; }
        public IReadOnlyReactiveProperty<Visibility> ShowGreaterThanVer3Rev6 { get; }
        public IReadOnlyReactiveProperty<Visibility> ShowGreaterThanVer3Rev9 { get; }
        public IReadOnlyReactiveProperty<Visibility> ShowGreaterThanVer5 { get; }
        public IReadOnlyReactiveProperty<SystemMode> Operation { get; }
        public IReadOnlyReactiveProperty<Visibility> ShowCubeLutMode { get; }
        public IReadOnlyReactiveProperty<Visibility> HiddenCubeLutMode { get; }
        public IReadOnlyReactiveProperty<Visibility> ShowDualHdMode { get; }
        public IReadOnlyReactiveProperty<Visibility> HideDualHdMode { get; }

        private static Visibility Equal(CommandVersion version, CommandVersion compare)
        {
            return BooleanToVisibility(version == compare);
        }

        private static Visibility LessThanOrEqual(CommandVersion version, CommandVersion compare)
        {
            return BooleanToVisibility(version <= compare);
        }

        private static Visibility GreaterThanOrEqual(CommandVersion version, CommandVersion compare)
        {
            return BooleanToVisibility(version >= compare);
        }

        /// <summary>
        /// False maps to Collapsed rather than Hidden, so a control that fails its version or mode
        /// check takes no layout space in WPF.
        /// </summary>
        private static Visibility BooleanToVisibility(bool isVisible)
        {
            if (!isVisible)
            {
                return Visibility.Collapsed;
            }

            return Visibility.Visible;
        }
    }
}

/*
 * Wraps a NumberParameter for a numeric picker. Value and IsWritable stay in two-way sync with the
 * parameter, while the limits, step and decimal places are copied once at construction. Reset
 * writes the parameter's initial value back through Value, and Visibility follows the global
 * command version.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Windows;
using EventEditor.Core.Models;
using EventEditor.Core.Models.Parameters;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace EventEditor.UserControls.ParamControls
{
    /// <summary>
    /// View model for a numeric parameter shown as a picker with a reset command and
    /// version-dependent visibility.
    /// </summary>
    public class DecimalToMenuViewModel
    {
        public DecimalToMenuViewModel(NumberParameter param, string name)
        {
            Name = new ReactivePropertySlim<string>(name);
            IsWritable = param.ToReactivePropertyAsSynchronized(p => p.IsWritable);
            // Min, Max, Step and DecimalPlace are snapshots, so later changes on param do not
            // reach these properties.
            Min = new ReactivePropertySlim<decimal>(param.Min);
            Max = new ReactivePropertySlim<decimal>(param.Max);
            Step = new ReactivePropertySlim<decimal>(param.Step);
            DecimalPlace = new ReactivePropertySlim<int>(param.DecimalPlace);
            Value = param.ToReactivePropertyAsSynchronized(v => v.Value);

            // Init is read only once, so Reset restores the initial value seen at construction.
            // Assigning Value.Value passes it on to param.Value through the synchronized property.
            Init = param.Initial;
            Reset = new ReactiveCommand();
            Reset.Subscribe(_ =>
            {
                Value.Value = Init;
            });

            // Passing true to ObserveProperty emits the current version at once, so Visibility has
            // a value before any version change and is then recomputed on each change.
            Visibility = CoreModel.Get.Param.CommandVer
                            .ObserveProperty(m=>m.Value, true)
                            .Select(val =>
                            {
                                // Collapsed hides the picker when the selected command version is
                                // not listed in ExistVersion.
                                return param.ExistVersion.Contains(val) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                            })
                            .ToReadOnlyReactivePropertySlim();

        }
        public DecimalToMenuViewModel(NumberParameter param, string name,int conf)
        {
            Name = new ReactivePropertySlim<string>(name);
            IsWritable = param.ToReactivePropertyAsSynchronized(p => p.IsWritable);
            Min = new ReactivePropertySlim<decimal>(param.Min);
            Max = new ReactivePropertySlim<decimal>(param.Max);
            Step = new ReactivePropertySlim<decimal>(param.Step);
            DecimalPlace = new ReactivePropertySlim<int>(param.DecimalPlace);
            Value = param.ToReactivePropertyAsSynchronized(v => v.Value);

            Init = param.Initial;
            Reset = new ReactiveCommand();
            Reset.Subscribe(_ =>
            {
                Value.Value = Init;
            });

            Visibility = CoreModel.Get.Param.CommandVer
                            .ObserveProperty(m => m.Value, true)
                            .Select(val =>
                            {
                                return param.ExistVersion.Contains(val) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                            })
                            .ToReadOnlyReactivePropertySlim();

        }

        public ReactiveCommand Reset
        {
            get;
        }
        private decimal Init { get; }
        public IReadOnlyReactiveProperty<string> Name { get; }
        public IReactiveProperty<bool> IsWritable { get; }
        public IReadOnlyReactiveProperty<decimal> Min { get; } // データピッカー下限
        public IReadOnlyReactiveProperty<decimal> Max { get; } // データピッカー上限
        public IReactiveProperty<decimal> Value { get; }
        public IReactiveProperty<decimal> Step { get; }
        public IReadOnlyReactiveProperty<int> DecimalPlace { get; }
        public IReadOnlyReactiveProperty<Visibility> Visibility { get; }
        private static double Convert(int value,int conf)
        {
            // Converts an integer to a scaled value in double arithmetic: value 15 with conf 10
            // gives 1.5. A conf of 0 yields infinity or NaN rather than throwing.
            return (double)value / conf;
        }

        private static int ConvertBack(double value,int conf)
        {
            // Math.Round uses banker's rounding by default, so 1.49 with conf 10 gives 14.9, which
            // rounds to 15, while 0.25 with conf 10 gives 2.5, which rounds to 2.
            return (int)Math.Round(value * conf);
        }
    }
}

/*
 * Shows a parameter's value shifted by a separate offset parameter and maps edits back to the
 * unshifted value. SourceValue mirrors param.Value both ways, and Value is SourceValue plus the
 * offset's current value. Every change of Value is written back as Value minus the offset, so
 * param only ever stores the raw number. Min and Max come from the offset parameter, while Step,
 * DecimalPlace and the reset value come from param.
 */
using System;
using System.Reactive.Linq;
using EventEditor.Core.Models.Parameters;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace EventEditor.UserControls.ParamControls
{
	public class OffsetDecimalToMenuViewModel
	{
		public OffsetDecimalToMenuViewModel(NumberParameter param, NumberParameter offset, string name)
		{
			OffsetValue = offset.ObserveProperty(m => m.Value).ToReadOnlyReactiveProperty();
			Name        = Observable.Return(name).ToReadOnlyReactiveProperty();
			IsWritable  = param.ToReactivePropertyAsSynchronized(p => p.IsWritable);
			Min         = Observable.Return(offset.Min).ToReadOnlyReactiveProperty();
			Max         = Observable.Return(offset.Max).ToReadOnlyReactiveProperty();
			Step        = Observable.Return(param.Step).ToReactiveProperty();
			DecimalPlace = Observable.Return(param.DecimalPlace).ToReadOnlyReactiveProperty();
			
			SourceValue = param.ToReactivePropertyAsSynchronized(m => m.Value);
			// Recomputed whenever either input changes; with the test data, source 0 and offset
			// 100 give 100, and typing 130 stores 30 back into param.
			Value       = SourceValue.CombineLatest(OffsetValue, Convert).ToReactiveProperty();
			Value.Subscribe(ConvertBack);
			Init                 = param.Initial;
			ResetCommand         = new ReactiveCommand();
			ResetCommand.Subscribe(Reset);
		}

		public ReactiveCommand ResetCommand { get; }
		/// <summary>
		/// Restoring SourceValue makes Value follow through CombineLatest.
		/// </summary>
		private void Reset() => SourceValue.Value = Init;
		
		private void ConvertBack(decimal value)
		{
			SourceValue.Value = value - OffsetValue.Value;
		}

		private static decimal Convert(decimal slave, decimal master)
		{
			return master + slave;
		}

		private decimal                         Init        { get; }
		private ReadOnlyReactiveProperty<decimal> OffsetValue { get; }
		private ReactiveProperty<decimal>         SourceValue { get; }
		public ReadOnlyReactiveProperty<string>   Name        { get; }
		public ReactiveProperty<bool>             IsWritable  { get; }
		public ReadOnlyReactiveProperty<decimal>  Min         { get; }
		public ReadOnlyReactiveProperty<decimal>  Max         { get; }
		public ReactiveProperty<decimal>          Value       { get; }
		public ReactiveProperty<decimal>          Step        { get; }
		public ReadOnlyReactiveProperty<int>      DecimalPlace { get; }
	}

	public class OffsetDecimalToMenuViewModelTest : OffsetDecimalToMenuViewModel
	{
		public OffsetDecimalToMenuViewModelTest() : base(new NumberParameter("SlaveCommand", -200.0M, 200M, 0, 0.1M, 1), new NumberParameter("MasterCommand", 0.0M, 200.0M, 100.0M, 0.1M, 1), "MasterSlave") { }
	}
}

/*
 * Holds a decimal value that the shared base stores as a scaled integer, so its text form is a
 * whole number. Setting Value snaps it to Step, clamps it to Min..Max and pushes the scaled
 * integer into BaseValue. A BaseValue change, including one made while reading, is converted back
 * and set on Value, and the loop stops once both sides agree. Deserialize leaves the reading to
 * ParameterBase and sets IsWritable from whether any line was read. Reset and IsInitial both work
 * against Initial.
 */
using System;
using System.Collections.Generic;
using Prism.Mvvm;

namespace EventEditor.Core.Models.Parameters
{
    public class NumberParameter : ParameterBase, ISearchTargetParameter
    {
        private readonly decimal _decimalScale;
        private decimal _value;
        private bool _isEnabled = true;
        private bool _isWritable = true;

        /// <summary>
        /// Passes no alias commands and uses decimal text.
        /// </summary>
        public NumberParameter(string command, decimal min = decimal.MinValue, decimal max = decimal.MaxValue, decimal initial = 0,
            decimal step = 1.0m, int decimalPlace = 0, IList<string> tags = null, IList<CommandVersion> existVersion = null)
            : this(command, null, min, max, initial, step, decimalPlace, tags, existVersion, ParameterType.Decimal)
        { }

        public NumberParameter(string command, List<string> aliasCommands, decimal min = decimal.MinValue, decimal max = decimal.MaxValue, decimal initial = 0,
            decimal step = 1.0m, int decimalPlace = 0, IList<string> tags = null, IList<CommandVersion> existVersion = null, ParameterType paramType = ParameterType.Decimal,
            int confidential = 1)
            : base(command, aliasCommands, (int) (initial*(decimal) Math.Pow(10, decimalPlace)/confidential), paramType)
        {
            Min = min;
            Max = max;
            Step = step;
            Initial = initial;
            _value = initial;
            DecimalPlace = decimalPlace;
            Confidential = confidential;
            _decimalScale = (decimal) Math.Pow(10, decimalPlace);
            Tags = tags == null ? new List<string>() : new List<string>(tags);
            ExistVersion = existVersion == null ? new List<CommandVersion>() : new List<CommandVersion>(existVersion);
        }

        public decimal Min { get; }

        public decimal Max { get; }

        public decimal Step { get; }

        public decimal Initial { get; }

        public int DecimalPlace { get; }

        public int Confidential { get; }

        public decimal Value
        {
            get { return _value; }
            set
            {
                // OnValueChanged runs only when the snapped value differs from the current one.
                // Example with Step 0.01, DecimalPlace 2 and Confidential 1: setting 2.35 gives
                // BaseValue 235. OnBaseValueChanged turns that back into 2.35, SetProperty sees no
                // change, and the chain stops.
                if (SetProperty(ref _value, OnValueChanging(value)))
                {
                    OnValueChanged(_value);
                }
            }
        }

        private decimal OnValueChanging(decimal value)
        {
            // Snaps to the nearest multiple of Step, then clamps to Min..Max. For example, with
            // Step 0.5, 1.3 becomes 1.5 (1.3/0.5 = 2.6, rounded to 3).
            var snapped = Math.Round(value/Step)*Step;
            // Step must not be zero, or the division above throws. Math.Round on a decimal rounds
            // halves to even: with Step 0.5, 1.25 gives 2.5, which rounds to 2, so the result is
            // 1.0. Clamping comes after snapping, so Min or Max is returned as is even when it is
            // not a multiple of Step.
            if (snapped < Min)
            {
                return Min;
            }
            if (snapped > Max)
            {
                return Max;
            }
            return snapped;
        }

        private void OnValueChanged(decimal value)
        {
            // The cast truncates toward zero, so any part smaller than one scaled unit is dropped.
            BaseValue = (int) (value*_decimalScale/Confidential);
        }

        protected override void OnBaseValueChanged(int baseValue)
        {
            Value = (decimal)baseValue /_decimalScale * Confidential;
        }

        protected override bool OnBaseValueChanging(int baseValue)
        {
            var value = (decimal) baseValue/_decimalScale*Confidential;
            // A value read from text is accepted only if it lies in Min..Max and is an exact
            // multiple of Step. For example, with DecimalPlace 1 and Step 0.5, base 7 gives 0.7,
            // which leaves a remainder of 0.2 and is refused.
            return Min <= value && value <= Max && value%Step == 0;
        }

        public IReadOnlyList<CommandVersion> ExistVersion { get; }

        public IReadOnlyList<string> Tags { get; }

        public IReadOnlyList<Information> InformationList
        {
            get { return new List<Information>(BaseInformations); }
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { SetProperty(ref _isEnabled, value); }
        }

        public bool IsWritable
        {
            get { return _isWritable; }
            set { SetProperty(ref _isWritable, value); }
        }

        public string Serialize()
        {
            return BaseSerialize();
        }

        public string SerializeWithoutParameter()
        {
            return BaseSerializeWithoutParameter();
        }

        public void Deserialize(IList<CsvData> data)
        {
            // BaseDeserialize returns false when no line matched or none was read successfully, so
            // a missing command leaves IsWritable false.
            IsWritable = BaseDeserialize(data);
        }

        public void InformationClear()
        {
            BaseInformations.Clear();
        }

        public void Reset()
        {
            // Goes through the Value setter, so Initial is snapped and clamped like any other
            // value.
            Value = Initial;
        }

        public bool IsInitial
        {
            get { return Value == Initial; }
        }
    }
}

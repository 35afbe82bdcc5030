/*
 * Wraps an enum value as a parameter whose state is mirrored in ParameterBase's integer BaseValue.
 * Setting Value pushes the integer into BaseValue, and base changes come back through
 * OnBaseValueChanged. OnBaseValueChanging reports whether an integer is a defined member of TEnum.
 * The parameter also carries copies of its tag and version lists for the send filters, enable and
 * writable flags, and its initial value for Reset and IsInitial.
 */
using System;
using System.Collections.Generic;
using EventEditor.Core.tags;

namespace EventEditor.Core.Models.Parameters
{
    /// <summary> Project で使用している全てのパラメータの雛形になる値です。
    /// <br/>生成時に指定した型 <typeparamref name="TEnum"/> が持つ値の制限に準じた設定を行います。</summary>
    /// <typeparam name="TEnum"><see cref="Enum"/> <see langword="struct"/>で制限。</typeparam>
    public class EnumParameter<TEnum> : ParameterBase, ISearchTargetParameter where TEnum : struct
    {
        private readonly TEnum _initial;
        private TEnum _value;

        private void OnValueChanged(TEnum value)
        {
            // Unboxing through object to int works only when TEnum's underlying type is int; a
            // byte- or long-based enum throws InvalidCastException here.
            BaseValue = (int) (object) value;
        }

        #region public 使用できるヘルパー

        public TEnum Value
        {
            get => _value;
            set
            {
                // OnValueChanged runs only when SetProperty reports a change, so an update coming
                // back from the base with the same value ends the round trip.
                if (SetProperty(ref _value, value))
                    OnValueChanged(_value);
            }
        }

        #endregion

        /// <summary>基底の値が変更された時、その値を<see cref="Value"/>に反映します。</summary>
        protected override void OnBaseValueChanged(int baseValue)
        {
            // The unbox from a boxed int succeeds only for an int-based TEnum.
            Value = (TEnum) (object) baseValue;
        }

        /// <summary>制限下にあるかを判定し、<see langword="true"/>ならば問題なく設定できます。</summary>
        protected override bool OnBaseValueChanging(int baseValue)
        {
            // IsDefined accepts only exact member values, so for members 1 and 2 the combination 3
            // is rejected.
            return Enum.IsDefined(typeof(TEnum), baseValue);
        }

        public EnumParameter(string command, TEnum initial = default, IList<string> tags = null, IList<CommandVersion> existVersion = null, ParameterType paramType = ParameterType.Decimal) : this(command, null, initial, tags, existVersion, paramType){}

        /// <summary>
        /// The tag and version lists are copied, so later edits to the caller's lists do not affect
        /// this parameter, and null lists become empty.
        /// </summary>
        public EnumParameter(string command, IReadOnlyCollection<string> aliasCommands, TEnum initial = default, IList<string> tags = null, IList<CommandVersion> existVersion = null, ParameterType paramType = ParameterType.Decimal) : base(command, aliasCommands, (int)(object) initial, paramType)
        {
            _initial = initial;
            _value = initial;
            Tags = tags == null ? new List<string>() : new List<string>(tags);
            ExistVersion = existVersion == null ? new List<CommandVersion>() : new List<CommandVersion>(existVersion);
        }
        
        /// <summary>このパラメータに適用する 使用条件 を保持しています。</summary>
        public IReadOnlyList<CommandVersion> ExistVersion { get; }
        /// <summary>このパラメータに設定されている タグ を保持しています。</summary>
        public IReadOnlyList<string> Tags { get; }

        /// <summary>
        /// Returns a new list on each read, a snapshot of BaseInformations at that moment.
        /// </summary>
        public IReadOnlyList<Information> InformationList => new List<Information>(BaseInformations);

        private bool _isEnabled = true;

        /// <summary>外部から IsEnabled に値を設定できます。<br/>
        /// 値が<see langword="false"/>の場合、このパラメータは使用出来なくなります。</summary>
        public bool IsEnabled
        {
            get => _isEnabled;
            set => SetProperty(ref _isEnabled, value);
        }

        private bool _isWritable = true;

        /// <summary>外部から IsWritable に値を設定できます。<br/>値が<see langword="false"/>の場合、
        /// この<see cref="IParameter"/>はイベントファイルに送信されなくなります。
        /// 値が<see langword="true"/>で<see cref="IParameter"/>の状態が問題なければイベントファイルに送信されます。
        /// 但し<see cref="CoreModel"/>でコマンドの受付を行うので<see langword="true"/>からイベントファイルに送信するとは限りません。</summary>

        public bool IsWritable
        {
            get => _isWritable;
            set => SetProperty(ref _isWritable, value);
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
            // IsWritable takes BaseDeserialize's result, so loading data can switch writing off or
            // back on.
            IsWritable = BaseDeserialize(data);
        }

        public void InformationClear()
        {
            BaseInformations.Clear();
        }

        public void Reset()
        {
            // Going through Value keeps BaseValue and the change notifications in step.
            Value = _initial;
        }

        public bool IsInitial => Value.Equals(_initial);
    }
}

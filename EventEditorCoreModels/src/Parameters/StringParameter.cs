/*
 * Holds one text command with a length limit, an initial value, tags and a version list, writes it
 * as "command,value" and reads it from parsed CSV lines. Deserialize selects lines by prefix and
 * reads them through the single-line or multi-line path. It logs a message per line and removes
 * those lines from the caller's list. Value keeps its old text when given more than MaxLength
 * characters. A successful read sets IsWritable to true. Reset restores Initial, and IsInitial
 * compares against it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Prism.Mvvm;

namespace EventEditor.Core.Models.Parameters
{
    public class StringParameter : BindableBase, IParameter
    {
        private readonly Regex _regex;
        private readonly string _command;
        private readonly List<Information> _informationList;
        private string _value;
        private bool _isEnabled = true;
        private bool _isWritable = true;

        public StringParameter(string command, string initial = null, int maxLength = 15, IList<string> tags = null, IList<CommandVersion> existVersion = null)
        {
            _command = command;
            Initial = initial;
            _value = initial;
            // The command goes into the pattern unescaped, so regex metacharacters in it, such as
            // a dot, act as pattern syntax.
            _regex = new Regex("^" + _command + ",");
            _informationList = new List<Information>();
            // Tags and versions are copied, or left empty when not given, so later changes to the
            // caller's lists do not reach this parameter.
            Tags = tags == null ? new List<string>() : new List<string>(tags);
            ExistVersion = existVersion == null ? new List<CommandVersion>() : new List<CommandVersion>(existVersion);
            MaxLength = maxLength;
        }

        private bool IsLimitOver(string value)
        {
            // A null value counts as within the limit, so Value may be set to null. The limit is
            // inclusive.
            return value != null && value.Length > MaxLength;
        }

        private string OnValueChanging(string value)
        {
            if (IsLimitOver(value)) { return _value; }
            return value;
        }

        public string Initial { get; }

        public string Value
        {
            get { return _value; }
            set { SetProperty(ref _value, OnValueChanging(value)); }
        }

        public int MaxLength { get; }

        public IReadOnlyList<CommandVersion> ExistVersion { get; }

        public IReadOnlyList<string> Tags { get; }

        public IReadOnlyList<Information> InformationList => new List<Information>(_informationList);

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
            // A null Value is written as an empty payload, such as "Event,COM,LongEventName,".
            return _command + "," + Value;
        }

        public string SerializeWithoutParameter()
        {
            return _command ?? "";
        }

        public void Deserialize(IList<CsvData> data)
        {
            if (data.Count > 0)
            {
                var csvDatas = data.Where(item => _regex.IsMatch(item.Command)).ToArray();
                if (csvDatas.Any())
                {
                    AnalyzeData(csvDatas);
                    RemoveData(data, csvDatas);
                }
            }
        }

        private void AnalyzeData(IList<CsvData> data)
        {
            if (data.Count == 1) { AnalyzeDataSingle(data[0]); }
            else { AnalyzeDataMultiple(data); }
        }

        /// <summary>
        /// Each fitting line sets Value, so the last one wins. Every accepted line is reported with
        /// a warning, and over-long lines are skipped with a Range Over warning.
        /// </summary>
        private void AnalyzeDataMultiple(IEnumerable<CsvData> data)
        {
            foreach (var csvData in data)
            {
                var text = csvData.Command.Replace(_command + ",", "");
                if (IsLimitOver(text))
                {
                    AddInformation(csvData.LineNumber, "Failed to read \"" + csvData.Command + "\". (Range Over)", InfoType.Warning);
                }
                else
                {
                    Value = text;
                    AddInformation(csvData.LineNumber, _command + " was detected on multiple lines. (\"" + csvData.Command + "\" has been read.)", InfoType.Warning);
                    IsWritable = true;
                }
            }
        }

        /// <summary>
        /// Over-long text leaves Value and IsWritable untouched. With MaxLength 63, for example, a
        /// 64-character name is refused.
        /// </summary>
        private void AnalyzeDataSingle(CsvData data)
        {
            var text = data.Command.Replace(_command + ",", "");

            if (IsLimitOver(text))
            {
                AddInformation(data.LineNumber, "Failed to read \"" + data.Command + "\". (Range Over)", InfoType.Warning);
                return;
            }
            Value = text;
            AddInformation(data.LineNumber, "\"" + data.Command + "\" has been read.", InfoType.Information);
            IsWritable = true;
        }

        private void AddInformation(int lineNumber, string message, InfoType type)
        {
            _informationList.Add(new Information(lineNumber + 1, message, type));
        }

        private static void RemoveData(ICollection<CsvData> original, IEnumerable<CsvData> data)
        {
            foreach (var csvData in data)
            {
                original.Remove(csvData);
            }

        }

        public void InformationClear()
        {
            _informationList.Clear();
        }

        public void Reset()
        {
            // Passes through the length check. The constructor accepts any Initial, so an Initial
            // longer than MaxLength would leave Value unchanged here.
            Value = Initial;
        }

        public bool IsInitial
        {
            // Uses ordinal string equality, and null equals null. A parameter created without an
            // initial value and never set therefore counts as initial.
            get { return this.Value == Initial; }
        }
    }
}

/*
 * Holds one free-text metadata command with a maximum length, writes it as "command,value" and
 * reads it back from parsed CSV lines. Deserialize selects lines with an escaped prefix pattern
 * and reads them through the single-line or multi-line path. It logs one message per line and
 * removes those lines from the caller's list. Value refuses text longer than MaxLength by keeping
 * the old text. A successful read sets IsImport, which IsWritable can only clear. Enabled and
 * initial state are fixed, and Reset changes nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Prism.Mvvm;

namespace EventEditor.Core.Models.Parameters
{
    public class MetadataStringParameter : BindableBase, IMetadataParameter
    {
        private readonly Regex _regex;
        private readonly string _command;
        private readonly List<Information> _informationList;
        private string _value;
        private bool _isImport;

        public IReadOnlyList<CommandVersion> ExistVersion { get; }

        public IReadOnlyList<string> Tags { get; } = new List<string>();

        /// <summary>
        /// init is stored without the length check, so the starting value may exceed maxLength.
        /// ExistVersion lists every CommandVersion.
        /// </summary>
        public MetadataStringParameter(string command, string init, int maxLength = 15)
        {
            this._command = command;
            _value = init;
            // The command is escaped into the regex. The constructor adds no "$$"
            // prefix, so callers pass it already included.
            _regex = new Regex("^" + Regex.Escape(_command) + ",");
            _informationList = new List<Information>();
            this.MaxLength = maxLength;
            this.ExistVersion = Enum.GetValues(typeof(CommandVersion)).Cast<CommandVersion>().ToList();
        }

        public string Value
        {
            get { return _value; }
            // An over-long value is dropped silently: the old text is kept and no change is
            // raised. value must not be null, since IsLimitOver reads its Length.
            set { SetProperty(ref _value, OnValueChanging(value)); }
        }

        public int MaxLength { get; }

        public IReadOnlyList<Information> InformationList => new List<Information>(_informationList);

        public bool IsEnabled
        {
            get { return true; }
            set { }
        }

        public bool IsInitial
        {
            get { return false; }
        }

        /// <summary>
        /// Reads always return true. Setting false clears IsImport, and setting true does nothing.
        /// </summary>
        public bool IsWritable
        {
            get { return true; }
            set
            {
                if (!value) { IsImport = false; }
            }
        }

        public bool IsImport
        {
            get { return _isImport; }
            set { SetProperty(ref _isImport, value); }
        }

        /// <summary>
        /// Uses the field directly, so a null value is written as an empty payload, such as
        /// "command,".
        /// </summary>
        public string Serialize()
        {
            return _command + "," + _value;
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
        /// Each line that fits sets Value, so the last fitting line wins. Over-long lines only get
        /// a warning and leave Value and IsImport as they were.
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
                    IsImport = true;
                }
            }
        }

        private void AnalyzeDataSingle(CsvData data)
        {
            // Replace removes every occurrence of "command," in the line, not just the leading
            // one. With MaxLength 15, a 16-character payload gets a Range Over warning and nothing
            // else changes.
            var text = data.Command.Replace(_command + ",", "");

            if (IsLimitOver(text))
            {
                AddInformation(data.LineNumber, "Failed to read \"" + data.Command + "\". (Range Over)", InfoType.Warning);
                return;
            }
            Value = text;
            AddInformation(data.LineNumber, "\"" + data.Command + "\" has been read.", InfoType.Information);
            IsImport = true;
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

        /// <summary>
        /// Does nothing: Value and IsImport are left as they are.
        /// </summary>
        public void Reset()
        { }

        /// <summary>
        /// The limit is inclusive, so a value of exactly MaxLength characters passes.
        /// </summary>
        private bool IsLimitOver(string value)
        {
            return value.Length > MaxLength;
        }

        private string OnValueChanging(string value)
        {
            if (IsLimitOver(value)) { return _value; }
            return value;
        }

    }
}

/*
 * Holds one enum-valued "$$" metadata command, writes it as "$$command,alias" and reads it back
 * from parsed CSV lines. Deserialize picks the lines whose Command starts with the prefix and
 * applies them through the single-line or multi-line path. It records a message for each line,
 * then removes those lines from the caller's list. GetAlias links text and enum members both ways:
 * Serialize writes the alias of Value, and reading looks for the member whose alias equals the
 * payload. Enabled, writable and initial state are fixed, and Reset changes nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using EventEditor.Core.Utility;
using Prism.Mvvm;

namespace EventEditor.Core.Models.Parameters
{
    public class MetadataEnumParameter<TEnum> : BindableBase, IMetadataParameter
        where TEnum : struct
    {
        /// <summary>
        /// The command is put into the pattern unescaped, so any regex metacharacters in it act as
        /// pattern syntax.
        /// </summary>
        private readonly Regex _regex;
        private readonly string _command;
        private readonly List<Information> _informations;
        private TEnum _value;

        public IReadOnlyList<CommandVersion> ExistVersion { get; }

        public IReadOnlyList<string> Tags { get; } = new List<string>();

        /// <summary>
        /// _command stores the prefixed form: "ver" becomes "$$ver", and only lines starting with
        /// "$$ver," match. ExistVersion lists every CommandVersion, and Tags stays empty.
        /// </summary>
        public MetadataEnumParameter(string command, TEnum initial = default(TEnum))
        {
            _command = "$$" + command;
            _regex = new Regex("^\\$\\$" + command + ",");
            _value = initial;
            _informations = new List<Information>();
            this.ExistVersion = Enum.GetValues(typeof(CommandVersion)).Cast<CommandVersion>().ToList();
        }

        public TEnum Value
        {
            get { return _value; }
            set { this.SetProperty(ref _value, value); }
        }

        /// <summary>
        /// Returns a copy, so callers cannot change the stored messages.
        /// </summary>
        public IReadOnlyList<Information> InformationList => new List<Information>(_informations);

        /// <summary>
        /// Always true, and assignments are ignored.
        /// </summary>
        public bool IsEnabled
        {
            get { return true; }
            set { }
        }

        /// <summary>
        /// Always false, whatever Value holds.
        /// </summary>
        public bool IsInitial
        {
            get { return false; }
        }

        /// <summary>
        /// Always true, and assignments are ignored.
        /// </summary>
        public bool IsWritable
        {
            get { return true; }
            set { }
        }


        public string Serialize()
        {
            // The casts need TEnum to be an enum type. With any other struct, the cast to Enum
            // throws at run time.
            return _command + "," + ((Enum)(object)Value).GetAlias();
        }

        public string SerializeWithoutParameter()
        {
            return _command ?? "";
        }

        /// <summary>
        /// Matching lines are removed even when they fail to parse, so a later reader of the same
        /// list will not see them.
        /// </summary>
        public void Deserialize(IList<CsvData> data)
        {
            if (data.Count > 0)
            {
                // The matches are materialized before RemoveData edits the source list.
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

        private void AnalyzeDataMultiple(IEnumerable<CsvData> data)
        {
            foreach (var item in data)
            {
                // With duplicate lines, each one is applied in turn, so the last matching line
                // decides Value. Every line read gets a warning.
                var text = item.Command.Replace(_command + ",", "");
                // A whole-number payload is looked up with one decimal, as for a single line.
                if (int.TryParse(text, out int val)) { text = val.ToString("#.0"); }
                // Unlike the single-line path, only "$$command," is removed here. Commas inside
                // the payload stay, and the alias must match them.
                if (GetAliasToEnum(text) is not TEnum value)
                {
                    AddInformation(item.LineNumber, "Failed to read \"" + item.Command + "\". (Failed Analysis)", InfoType.Error);
                    continue;
                }
                Value = value;
                AddInformation(item.LineNumber, _command + " was detected on multiple lines. (\"" + item.Command + "\" has been read.)", InfoType.Warning);
            }
        }


        /// <summary>
        /// Scans the members in turn and returns the first whose alias equals text exactly, using
        /// ordinal, case-sensitive comparison.
        /// </summary>
        private static TEnum? GetAliasToEnum(string text)
        {

            foreach (var member in Enum.GetValues(typeof(TEnum)).Cast<TEnum>())
            {
                if (((Enum)(object)member).GetAlias().Equals(text))
                {
                    return member;
                }
            }
            // An alias that matches no member gives null: Value is kept and the line is reported.
            return null;
        }

        private void AnalyzeDataSingle(CsvData data)
        {
            // Every comma is stripped, not just the separator. For example, "$$ver,5" gives "5",
            // which the integer step turns into "5.0" (with the current culture's decimal
            // separator) before the alias search.
            var text = data.Command.Replace(_command ?? "", "").Replace(",", "");
            if (int.TryParse(text, out int val))
            {
                text = val.ToString("#.0");
            }
            if (GetAliasToEnum(text) is not TEnum value)
            {
                AddInformation(data.LineNumber, "Failed to read \"" + data.Command + "\". (Failed Analysis)", InfoType.Error);
                return;
            }
            Value = value;
            AddInformation(data.LineNumber, "\"" + data.Command + "\" has been read.", InfoType.Information);
        }

        /// <summary>
        /// The stored line number is one more than CsvData.LineNumber.
        /// </summary>
        private void AddInformation(int lineNumber, string message, InfoType type)
        {
            _informations.Add(new Information(lineNumber + 1, message, type));
        }

        private static void RemoveData(ICollection<CsvData> original, IEnumerable<CsvData> datas)
        {
            foreach (var data in datas)
            {
                original.Remove(data);
            }
        }

        public void InformationClear()
        {
            _informations.Clear();
        }

        /// <summary>
        /// Does nothing: Value keeps whatever was last read or set.
        /// </summary>
        public void Reset() { }
    }
}

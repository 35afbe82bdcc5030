/*
 * Shared reading and writing for parameters backed by an integer. Each has a command name,
 * optional alias commands, and a BaseValue written in decimal or "0x" hexadecimal. BaseDeserialize
 * tries the main command's lines first, then falls back to the alias patterns in order. Each group
 * of matched lines is removed from the caller's list whether or not it parsed. Every parsed number
 * passes the derived OnBaseValueChanging check before it is stored. A stored change calls
 * OnBaseValueChanged, which is how subclasses keep their own value in step. Messages for every
 * line go to BaseInformations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Prism.Mvvm;

namespace EventEditor.Core.Models.Parameters
{
    public abstract class ParameterBase : BindableBase
    {
        private readonly string _command;
        private readonly Regex _regex;
        private readonly List<string> _aliasCommnads;
        private readonly List<Regex> _aliasRegex;
        private readonly ParameterType _type;
        private int _baseValue;
        private bool _isChangedSuccess = true;

        protected ParameterBase(string command, IReadOnlyCollection<string> aliasCommands, int initial, ParameterType type)
        {
            _command = command;
            _baseValue = initial;
            _type = type;
            // Only parentheses are escaped in the main pattern, while alias patterns use the alias
            // text unescaped. Without aliases, both alias fields stay null, and later code tests
            // for that before using them.
            var escapedCommand = command.Replace("(", @"\(").Replace(")", @"\)");
            _regex = new Regex("^" + escapedCommand + ",");
            BaseInformations = new List<Information>();

            if (aliasCommands != null)
            {
                _aliasCommnads = new List<string>(aliasCommands);
                _aliasRegex = new List<Regex>(aliasCommands.Select(val => new Regex("^" + val + ",")));
            }
        }

        protected string BaseSerialize()
        {
            if (_type == ParameterType.Hexadecimal)
            {
                // X02 writes at least two upper-case hex digits, so BaseValue 10 gives
                // "command,0x0A".
                return $"{_command},0x{BaseValue:X02}";
            }
            return $"{_command},{BaseValue}";
        }

        protected string BaseSerializeWithoutParameter()
        {
            return _command ?? "";
        }

        /// <summary>
        /// Returns true when a line was read. Alias patterns are tried only if the main command
        /// produced no successful read, and the first alias that succeeds ends the search.
        /// </summary>
        protected bool BaseDeserialize(IList<CsvData> datas)
        {
            if (datas.Count > 0)
            {
                if (AnalizeSingleCommand(datas, _regex)) { return true; }
                if (_aliasRegex != null)
                {
                    if (AnalizeAliasCommands(datas)) { return true; }
                }
            }
            return false;
        }

        private bool AnalizeAliasCommands(ICollection<CsvData> datas)
        {
            foreach (var item in _aliasRegex)
            {
                if (AnalizeSingleCommand(datas, item))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Matched lines are removed even when analysis fails, so alias patterns tried afterwards
        /// on the same list never see them.
        /// </summary>
        private bool AnalizeSingleCommand(ICollection<CsvData> datas, Regex regex)
        {
            var matched = datas.Where(item => regex.IsMatch(item.Command)).ToArray();
            if (matched.Any())
            {
                var result = AnalizeData(matched);
                RemoveData(datas, matched);
                return result;
            }
            return false;
        }

        private bool AnalizeData(IList<CsvData> datas)
        {
            if (datas.Count == 1)
            {
                return AnalizeDataSingle(datas[0]);
            }
            return AnalizeDataMultipul(datas);
        }

        private bool AnalizeDataMultipul(IList<CsvData> datas)
        {
            // Every duplicate line is warned about and parsed in turn, so the last line read
            // successfully decides the value; the result is true when any line was read. ToList()
            // runs the selector for every line: Any() alone would stop at the first success.
            return datas.Select(data =>
            {
                AddInformations(data.LineNumber, "\"" + _command + "\" was detected on multiple lines.", InfoType.Warning);
                return AnalizeDataSingle(data);
            }).ToList().Any(result => result);
        }

        /// <summary>
        /// One line can collect several messages. Each prefix that parses but is refused adds a
        /// Range Over warning, and the Failed Analysis error is added only after every prefix has
        /// failed.
        /// </summary>
        private bool AnalizeDataSingle(CsvData data)
        {
            if (!AnalizeDataProcess(data, _command))
            {
                if (_aliasCommnads != null)
                {
                    foreach (var item in _aliasCommnads)
                    {
                        if (AnalizeDataProcess(data, item))
                        {
                            // A line matched through an alias does not parse with the command
                            // prefix, so each alias prefix is tried in turn.
                            AddInformations(data.LineNumber, "\"" + item + "\" was alias commnad.", InfoType.Warning);
                            return true;
                        }
                    }
                }

                AddInformations(data.LineNumber, "Failed to read \"" + data.Command + "\". (Failed Analysis)", InfoType.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Replace removes every occurrence of "command,". Decimal text is parsed with the current
        /// culture. Hexadecimal text drops its first two characters, the "0x" that BaseSerialize
        /// writes, without checking them, then parses the rest with en-US rules, so "0x1F" gives
        /// 31. A parse failure adds no message here; the caller reports it.
        /// </summary>
        private bool AnalizeDataProcess(CsvData data, string command)
        {
            var text = data.Command.Replace(command + ",", "");
            int value;

            if (_type == ParameterType.Decimal
                ? int.TryParse(text, out value)
                : text.Length >= 2 && int.TryParse(text.Substring(2),
                    System.Globalization.NumberStyles.HexNumber, new System.Globalization.CultureInfo("en-US"), out value))
            {
                if (OnBaseValueChanging(value))
                {
                    BaseValue = value;
                    // IsChangedSuccess is never cleared here, so a listener to the value change
                    // can reset it to flag a rejected change. It is then restored to true so it
                    // does not stick for the next read.
                    if (IsChangedSuccess)
                    {
                        AddInformations(data.LineNumber, "\"" + data.Command + "\" has been read.", InfoType.Information);
                        return true;
                    }
                    IsChangedSuccess = true;
                    AddInformations(data.LineNumber, "Failed to read \"" + data.Command + "\". (Range Over)", InfoType.Warning);
                    return false;
                }
                AddInformations(data.LineNumber, "Failed to read \"" + data.Command + "\". (Range Over)", InfoType.Warning);
                return false;
            }
            return false;
        }

        private void AddInformations(int lineNumber, string message, InfoType type)
        {
            BaseInformations.Add(new Information(lineNumber + 1, message, type));
        }

        private static void RemoveData(ICollection<CsvData> original, IEnumerable<CsvData> datas)
        {
            foreach (var data in datas)
            {
                original.Remove(data);
            }
        }

        /// <summary>
        /// SetProperty returns false for an equal value, so storing the same number again does not
        /// call OnBaseValueChanged.
        /// </summary>
        protected int BaseValue
        {
            get { return _baseValue; }
            set
            {
                if (SetProperty(ref _baseValue, value))
                {
                    OnBaseValueChanged(_baseValue);
                }
            }
        }

        protected List<Information> BaseInformations { get; }

        public bool IsChangedSuccess
        {
            get { return _isChangedSuccess; }
            set { SetProperty(ref _isChangedSuccess, value); }
        }

        /// <summary>
        /// Called after BaseValue has changed, including changes made while reading text.
        /// </summary>
        protected abstract void OnBaseValueChanged(int baseValue);

        /// <summary>
        /// Decides whether a parsed number may be stored. Returning false gives a Range Over
        /// warning and leaves BaseValue unchanged.
        /// </summary>
        protected abstract bool OnBaseValueChanging(int baseValue);
    }
}

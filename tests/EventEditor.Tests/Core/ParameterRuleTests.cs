/*
 * Tests single-item rules through Load, Param and direct calls. Several theories feed one line,
 * then check the writable flag, the serialized line and the log message. Other tests cover scaling
 * between file integers and decimals, step snapping, length limits, and a locally built
 * hexadecimal parameter. The rest cover alias fallback, metadata lines, and how repeated lines are
 * reported and which one is kept.
 */
using System.Collections.Generic;
using System.Linq;
using EventEditor.Core.Models;
using EventEditor.Core.Models.Parameters;
using Xunit;

namespace EventEditor.Tests.Core
{
    /// <summary>The rules the load and save rest on: ranges, steps, scaling, lengths, hex, aliases, metadata, duplicates.</summary>
    public class ParameterRuleTests : CoreTestBase
    {
        [Theory]
        [InlineData("Sync,FS1,Sync H Phase,2750", "has been read.")]
        [InlineData("Sync,FS1,Sync H Phase,-2751", "(Range Over)")]
        [InlineData("Process Amp,FS1,Pre Hue,1", "(Range Over)")]          // off the 0.2 step
        [InlineData("Process Amp,FS1,Pre Hue,-1.5", "(Failed Analysis)")]
        [InlineData("Sync,FS1,Input Source,8", "(Range Over)")]            // no such member
        [InlineData("Sync,FS1,Input Source,9", "has been read.")]          // an [Ignore] member is still read
        public void ReadRefusesValuesOutOfRangeOffStepOrNotANumber(string line, string message)
        {
            var (log, _) = Load(line);
            // The command is everything before the last comma, so Param finds the item by its name
            // without the value.
            var p = Param(line[..line.LastIndexOf(',')]);

            var read = message == "has been read.";
            Assert.Equal(read, p.IsWritable);
            // A refused line keeps the value left by Reset in the previous Dispose, which these
            // items serialize as 0.
            Assert.Equal(read ? line : p.SerializeWithoutParameter() + ",0", p.Serialize()); // refused: value kept
            Assert.Contains(log, i => i.LineNumber == 1 && i.Message.EndsWith(message));
        }

        [Theory]
        [InlineData("Video System,VSYS,HDMI Out HDR Meta Red X", "25000", 0.5)]   // 5 places, confidential 2
        [InlineData("Process Amp,FS1,Pre Video Level", "1234", 123.4)]           // 1 place
        public void FileIntegersAreScaledByDecimalPlacesAndConfidential(string command, string text, double value)
        {
            var p = (NumberParameter)Param(command);

            // 1234 at one place reads as 123.4, while the VSYS row turns 25000 into 0.5 through
            // its places and confidential value together.
            Load(command + "," + text);
            Assert.Equal((decimal)value, p.Value);

            // Resetting and then setting the decimal directly checks the save direction through
            // the setter rather than through the load.
            p.Reset();
            p.Value = (decimal)value;
            Assert.Equal(command + "," + text, p.Serialize());
        }

        [Fact]
        public void TypedValuesSnapToTheStepSoTheSavedLineReadsBack()
        {
            var hue = (NumberParameter)Param("Process Amp,FS1,Pre Hue");   // 0.2 step, 1 place

            // 1.3 lies off the 0.2 step, yet the saved line reloads as 1.2 and stays writable.
            // This shows the value is snapped before the file is written.
            hue.Value = 1.3m;
            var saved = hue.Serialize();
            hue.Reset();
            Load(saved);

            Assert.Equal(1.2m, hue.Value);
            Assert.True(hue.IsWritable);
        }

        [Theory]
        [InlineData("Event,COM,EventName", 15)]       // MetadataStringParameter
        [InlineData("Event,COM,LongEventName", 63)]   // StringParameter
        public void NamesLongerThanTheirLimitAreRefused(string command, int max)
        {
            var p = Param(command);
            var longest = new string('n', max);

            Load(command + "," + longest);
            // A value exactly at the limit is accepted.
            Assert.Equal(longest, Value(p));

            var (log, _) = Load(command + "," + longest + "x");
            // A line one character over the limit is refused, and the earlier value stays.
            Assert.Equal(longest, Value(p));
            Assert.Contains(log, i => i.Message.EndsWith("(Range Over)"));

            // Setting the property directly with one character too many still leaves the value at
            // the limit.
            p.GetType().GetProperty("Value").SetValue(p, longest + "x");
            Assert.Equal(longest, Value(p));
        }

        [Theory]
        [InlineData("H,0x0A", true, 10)]
        [InlineData("H,0x100", false, 0)]   // over max 255
        [InlineData("H,0xZZ", false, 0)]
        [InlineData("H,A", false, 0)]        // shorter than the 0x prefix
        public void HexadecimalParametersReadAndWriteTheHexForm(string line, bool read, int value)
        {
            // No registered parameter is hexadecimal, so one is made here.
            var p = new NumberParameter("H", null, 0, 255, 0, 1, 0, null, null, ParameterType.Hexadecimal);

            // A single CsvData at index 0 is enough for a parameter to read itself without the
            // core. For example, 0x0A reads as 10 and writes back unchanged.
            p.Deserialize(new List<CsvData> { new CsvData(0, line) });

            Assert.Equal(read, p.IsWritable);
            Assert.Equal(value, p.Value);
            // Only a line that was read is compared back, because refused lines leave the value at
            // 0.
            if (read) Assert.Equal(line, p.Serialize());
        }

        [Theory]
        [InlineData(11, true, "Sync,FS1,Input Loss Mode UHD,11")]                          // main absent: 2nd alias
        [InlineData(12, true, "Sync,FS1,Loss Mode,x", "Sync,FS1,Input Loss Mode,12")]      // main fails: alias
        [InlineData(9, false, "Sync,FS1,Loss Mode,9", "Sync,FS1,Input Loss Mode,12")]      // main read: alias unused
        public void AliasCommandIsReadWhenTheMainCommandIsAbsentOrFails(int value, bool viaAlias, params string[] lines)
        {
            // The three rows cover a missing main line, a failing main line and a read main line.
            // In the last row the alias line is never used.
            var (log, left) = Load(lines);
            var loss = Fs1.Synchronizer.LossMode;

            Assert.True(loss.IsWritable);
            Assert.Equal("Sync,FS1,Loss Mode," + value, loss.Serialize());
            Assert.Equal(viaAlias, log.Any(i => i.Message.EndsWith("was alias commnad.")));
            // A used alias line is removed from the leftover list, while an unused one stays in
            // it.
            Assert.Equal(viaAlias, !left.Any(c => c.Command.StartsWith("Sync,FS1,Input Loss Mode")));
        }

        [Theory]
        [InlineData("$$ver,3.6", "$$ver,3.6")]
        [InlineData("$$ver,5", "$$ver,5.0")]                   // a whole number is looked up as "5.0"
        [InlineData("$$operation,3D-LUTMode", "$$operation,3D-LUTMode")]
        [InlineData("$$event load allowed 4k mode,0", "$$event load allowed 4k mode,0")]
        public void MetadataLinesAreReadByAlias(string line, string written)
        {
            var (log, _) = Load(line);

            // Save writes the metadata item in the form it uses itself, which can differ from the
            // loaded text.
            Assert.Contains(written, Save());
            Assert.Equal(new[] { 1 }, log.Select(i => i.LineNumber));
        }

        [Theory]
        [InlineData("Event,COM,LongEventName", "A", "B")]    // StringParameter
        [InlineData("Event,COM,EventName", "A", "B")]        // MetadataStringParameter
        [InlineData("$$operation", "DualMode", "3D-LUTMode")] // MetadataEnumParameter
        [InlineData("Sync,FS1,Sync H Phase", "10", "20")]     // NumberParameter
        public void DuplicateLinesAreAllWarnedAndTheLastIsKept(string command, string first, string last)
        {
            // Both lines of the same command are warned, and the second value is the one Save
            // writes.
            var (log, _) = Load(command + "," + first, command + "," + last);

            Assert.Equal(new[] { 1, 2 }, log.Where(i => i.Message.Contains("was detected on multiple lines.")).Select(i => i.LineNumber));
            Assert.Contains(command + "," + last, Save());
        }

        [Theory]
        [InlineData(10, true, "10", "x")]       // a later line that fails keeps the one read
        [InlineData(0, false, "x", "9999")]     // no line read: the item is not written
        public void DuplicateNumberLinesThatFailAreNotRead(int value, bool written, string first, string last)
        {
            // A line that fails does not replace the value already read.
            Load("Sync,FS1,Sync H Phase," + first, "Sync,FS1,Sync H Phase," + last);

            // In the second row, "x" fails and 9999 is past the H phase range, so the value stays
            // 0 and the item is not written.
            Assert.Equal(value, Fs1.Synchronizer.HPhase.Value);
            Assert.Equal(written, Writes("Sync,FS1,Sync H Phase"));
        }
    }
}

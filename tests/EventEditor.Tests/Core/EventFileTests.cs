/*
 * Checks loading and saving a whole event file through CoreTestBase. One test loads a mix of good,
 * out-of-range, unparsable, unknown, aliased and repeated lines. It then checks values, writable
 * flags, the lines left unread and the log. Another test checks the saved text's header, the order
 * of the metadata lines and which items are left out. A third saves, reloads and saves again to
 * compare the two results. A theory sets command version and operation mode, then checks one
 * command that is written and one that is not.
 */
using System.Linq;
using EventEditor.Core.Models;
using FenveLia.FA9600.Enums.Common;
using Xunit;

namespace EventEditor.Tests.Core
{
    /// <summary>The jobs: load an event file, save it, and what version and operation mode let through.</summary>
    public class EventFileTests : CoreTestBase
    {
        [Fact]
        public void LoadSetsValuesAndWritableAndLogsEveryLineInLineOrder()
        {
            var sync = Fs1.Synchronizer;
            // No item reads CoreModel.EditorInfo or the empty last line, so both stay in the
            // returned list.
            var (log, left) = Load(
                CoreModel.EditorInfo,                 // file line 1: not a command
                "$$ver,5.2",
                "Sync,FS1,Sync H Phase,100",
                "Sync,FS1,Sync V Phase,999",          // max is 563
                "Sync,FS1,Freeze Mode,x",
                "Bogus,COM,Unknown,1",                // no such command
                "Sync,FS1,Input Loss Mode,11",        // alias of "Sync,FS1,Loss Mode"
                "Event,COM,LongEventName,A",
                "Event,COM,LongEventName,B",
                "");

            Assert.Equal(100m, sync.HPhase.Value);
            Assert.True(sync.HPhase.IsWritable);
            // The out-of-range and unparsable lines leave their items not writable, so those items
            // will not be saved.
            Assert.False(sync.VPhase.IsWritable);
            Assert.False(sync.FreezeMode.IsWritable);
            // The value is read through the alias but written under the main command name.
            Assert.Equal("Sync,FS1,Loss Mode,11", sync.LossMode.Serialize());
            Assert.True(sync.LossMode.IsWritable);
            Assert.Equal("B", Core.Param.LongEventName.Value);
            // An item with no line in the file is not writable after the load.
            Assert.False(Core.Param.Video.Individuals[TargetType.Fs2].Synchronizer.HPhase.IsWritable); // no line

            // Lines nobody reads stay in the list, without a message.
            Assert.Equal(new[] { CoreModel.EditorInfo, "Bogus,COM,Unknown,1", "" }, left.Select(c => c.Command));
            // After the InformationComparer sort, the log must already be in line order.
            Assert.Equal(log.Select(i => i.LineNumber).OrderBy(n => n), log.Select(i => i.LineNumber));
            Assert.Equal(new[] { 2, 3, 4, 5, 7, 8, 9 }, log.Select(i => i.LineNumber).Distinct());
            (int Line, string Text)[] expected =
            {
                (2, "\"$$ver,5.2\" has been read."),
                (3, "\"Sync,FS1,Sync H Phase,100\" has been read."),
                (4, "(Range Over)"),
                (5, "(Failed Analysis)"),
                (7, "was alias commnad."),
                (8, "was detected on multiple lines."),
                (9, "was detected on multiple lines."),
            };
            // Each line is checked only for the named fragment, so other messages on the same line
            // do not fail the test.
            foreach (var (line, text) in expected)
                Assert.Contains(log, i => i.LineNumber == line && i.Message.Contains(text));
        }

        [Fact]
        public void SaveWritesHeaderMetadataAndOnlyWritableItemsOfTheVersionAndMode()
        {
            // Marking one item not writable shows that Save skips it even though it holds a value.
            Fs1.Synchronizer.HPhase.IsWritable = false;

            var text = SaveText();
            var lines = Save();

            Assert.StartsWith(CoreModel.Header, text);
            Assert.EndsWith("\r\n", text);
            // Skip(1) passes the first header line. The nine metadata and event-name lines must
            // follow in exactly this order.
            Assert.Equal(new[]
            {
                "$$ver,5.2", "$$operation,SimulModeUHD",
                "$$event load allowed 4k mode,1", "$$event load allowed 2c mode,1", "$$event load allowed 3d mode,1",
                "$$event load allowed legacy delay mode,1", "$$event load allowed normal delay mode,1",
                "Event,COM,EventName,Event", "Event,COM,LongEventName,LongEvent",
            }, lines.Skip(1).Take(9));
            Assert.Contains("Process Amp,FS1,Pre Video Level,1000", lines);      // 100.0, one decimal place
            Assert.Contains("Sync,FS1,Sync V Phase,0", lines);
            Assert.False(Writes("Sync,FS1,Sync H Phase"));                       // not writable
            Assert.False(Writes("Procss Amp,FS1,Pre Video Level"));              // 3.8 and older only
            Assert.False(Writes("Dynamic Range CONV,FS1,IO Range"));             // Exclude.SimulUHD
        }

        [Fact]
        public void SavedFileLoadsBackToTheSameLines()
        {
            // These values are changed from their defaults so the round trip carries non-default
            // number and text values.
            Fs1.Synchronizer.HPhase.Value = -100m;
            Core.Param.LongEventName.Value = "Long name";
            var first = Save();

            var (log, _) = Load(first);
            var second = Save();

            // Every message must be a plain read, with no range, analysis, alias or duplicate
            // warning on a file the program saved itself.
            Assert.All(log, i => Assert.EndsWith("has been read.", i.Message));
            // The second save matches the first, which shows that load followed by save reproduces
            // every written line.
            Assert.Equal(first, second);
        }

        [Theory]
        [InlineData(CommandVersion.Ver5Rev2, SystemMode.SimulModeUhd, "Event,COM,LongEventName", "Dynamic Range CONV,FS1,IO Range")]
        [InlineData(CommandVersion.Ver5Rev1, SystemMode.SimulModeUhd, "Event,COM,EventName", "Event,COM,LongEventName")]
        [InlineData(CommandVersion.Ver3Rev8, SystemMode.SimulModeUhd, "Procss Amp,FS1,Pre Video Level", "Process Amp,FS1,Pre Video Level")]
        [InlineData(CommandVersion.Ver5Rev2, SystemMode.DualMode, "Sync,FS2,Input Source", "Sync,FS1,Format Division")]
        [InlineData(CommandVersion.Ver5Rev2, SystemMode.CubeLutMode, "Dynamic Range CONV,FS1,IO Range", "Sync,FS2,Input Source")]
        public void VersionAndOperationModeDecideWhatIsWritten(CommandVersion version, SystemMode mode, string written, string left)
        {
            // Dispose puts version and mode back afterwards, so each row starts from 5.2 and
            // SimulModeUhd.
            Core.Param.CommandVer.Value = version;
            Core.Param.OperationMode.Value = mode;

            Assert.True(Writes(written));
            // Per row: 5.2 leaves IO Range out in SimulModeUhd, and 5.1 lacks LongEventName.
            // Version 3.8 writes Procss Amp instead of Process Amp. DualMode drops Format
            // Division, and CubeLutMode drops the FS2 input source.
            Assert.False(Writes(left));
        }
    }
}

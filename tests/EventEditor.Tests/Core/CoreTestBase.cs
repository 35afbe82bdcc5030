/*
 * Gives every core test shared access to the process-wide CoreModel and undoes what a test did to
 * it. Load joins the given lines with CRLF, clears each item's messages, lets every item read the
 * 0-based CsvData list, copies knee values for import, and returns the sorted log together with
 * the list. SaveText and Save produce the header followed by the writable items. Dispose resets
 * every item and makes it writable again, restores the metadata string values captured when the
 * test object was built, and sets version 5.2 and SimulModeUhd.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EventEditor.Core.Models;
using EventEditor.Core.Models.FaParameters.Videos;
using EventEditor.Core.Models.Parameters;
using FenveLia.FA9600.Enums.Common;

namespace EventEditor.Tests.Core
{
    /// <summary>Feeds the core as HttpClientSingleton does, and puts CoreModel back as it found it.</summary>
    public abstract class CoreTestBase : IDisposable
    {
        protected static CoreModel Core => CoreModel.Get;
        protected static VideoIndividual Fs1 => Core.Param.Video.Individuals[TargetType.Fs1];

        /// <summary>
        /// The snapshot is taken as each test object is built, before the test body runs. Dispose
        /// writes these values back after Reset.
        /// </summary>
        private readonly List<(MetadataStringParameter P, string V)> _strings =
            Core.Container.OfType<MetadataStringParameter>().Select(p => (p, p.Value)).ToList();

        /// <summary>GetEventData: 0-based CsvData lines, informations cleared, every item deserialized, log sorted.</summary>
        protected static (List<Information> Log, List<CsvData> Left) Load(params string[] lines)
        {
            var text = string.Join("\r\n", lines);
            foreach (var p in Core.Container) p.InformationClear();
            // Indexes start at 0, yet the log reports the first line as 1. The tests expect the
            // second file line at 2.
            var csv = text.Replace("\r\n", "\n").Split('\n').Select((v, i) => new CsvData(i, v)).ToList();
            foreach (var p in Core.Container) p.Deserialize(csv);
            foreach (var v in Core.Param.Video.Individuals.Values) v.ColorProcess.Knee.CopyFrom36to38ForImport();
            var log = Core.Container.SelectMany(p => p.InformationList).ToList();
            log.Sort(new InformationComparer());
            return (log, csv);
        }

        /// <summary>SetEventData: the header, then every writable item serialized and ended with CRLF.</summary>
        protected static string SaveText() =>
            CoreModel.Header + string.Concat(Core.GetWritableList().Select(p => p.Serialize() + "\r\n"));

        /// <summary>
        /// Because SaveText ends every item with CRLF, the split leaves a final empty string.
        /// </summary>
        protected static string[] Save() => SaveText().Split("\r\n");

        /// <summary>
        /// The trailing comma keeps a command from matching a longer command that merely starts
        /// with it.
        /// </summary>
        protected static bool Writes(string command) => Save().Any(l => l.StartsWith(command + ","));

        protected static IParameter Param(string command) =>
            Core.Container.Single(p => p.SerializeWithoutParameter() == command);

        /// <summary>
        /// Value is read by reflection, so this works for any parameter kind without a cast.
        /// </summary>
        protected static object Value(IParameter p) => p.GetType().GetProperty("Value").GetValue(p);

        public void Dispose()
        {
            foreach (var p in Core.Container)
            {
                p.Reset();
                p.IsWritable = true;
                p.InformationClear();
                if (p is MetadataStringParameter m) m.IsImport = false;
            }
            foreach (var (p, v) in _strings) p.Value = v;
            // These are the defaults the tests assume. Changing them alters which items Save
            // writes.
            Core.Param.CommandVer.Value = CommandVersion.Ver5Rev2;
            Core.Param.OperationMode.Value = SystemMode.SimulModeUhd;
        }
    }
}

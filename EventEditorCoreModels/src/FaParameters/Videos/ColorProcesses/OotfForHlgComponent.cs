/*
 * Creates the HLG OOTF settings for one colour-process section: a mode choice that defaults to
 * System, and three numeric values. All four are named "<section> <item>" and share one tag list
 * and version set.
 */
using System.Collections.Generic;
using EventEditor.Core.Models.Parameters;
using EventEditor.Core.tags;
using EventEditor.Core.Utility;
using FenveLia.FA9600.Enums.Video;

// ReSharper disable once CheckNamespace
namespace EventEditor.Core.Models.FaParameters.Videos.ColorProcesses
{
    public class OotfForHlgComponent
    {
        public OotfForHlgComponent(ICollection<IParameter> container, string section, IEnumerable<string> tagSource,
            IEnumerable<CommandVersion> versionSource)
        {
            var listTags = Tag.CreateTags(tagSource);
            var versions = VersionUtility.VersionCopy(versionSource);

            Mode = container.CreateParameter($"{section} Mode",
                OotfMode.System,
                listTags, versions);

            // The numeric arguments are min, max, initial value, step and decimal places: gamma
            // runs from 1.0 to 2.0 in 0.1 steps, starts at 1.2 and shows one decimal.
            SystemGamma = container.CreateParameter($"{section} System Gamma",
                1.0m, 2.0m, 1.2m, 0.1m, 1,
                listTags, versions);

            // Peak runs from 100 to 10000 in steps of 100, starts at 1000 and uses whole numbers
            // only; black runs from 0 to 100 in steps of 10.
            DisplayPeak = container.CreateParameter($"{section} Display Peak",
                100m, 10000m, 1000m, 100m, 0,
                listTags, versions);

            DisplayBlack = container.CreateParameter($"{section} Display Black",
                0m, 100m, 0m, 10m, 0,
                listTags, versions);
        }

        public EnumParameter<OotfMode> Mode { get; }
        public NumberParameter SystemGamma { get; }
        public NumberParameter DisplayPeak { get; }
        public NumberParameter DisplayBlack { get; }
    }
}

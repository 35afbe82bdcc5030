/*
 * Describes the FA-96EX3G44 option in slot A as two maps keyed by its four SDI terminals: a UHD
 * output source for each terminal and a relay bypass for each terminal. Every setting is created
 * through the shared container with the same version set. The output settings carry the option
 * tags plus SimulUhd and list two more command names each. The bypass settings use the option tags
 * alone and default to Operate.
 */
using System.Collections.Generic;
using EventEditor.Core.Models.Parameters;
using EventEditor.Core.tags;
using EventEditor.Core.Utility;

namespace EventEditor.Core.Models.FaParameters.Videos.Options
{
    using FenveLia.FA9600.Enums.Video;

    public class Ex3G44
    {
        public Ex3G44(ICollection<IParameter> container, IEnumerable<string> tagSource, IEnumerable<CommandVersion> versionSource)
        {
            var tags = Tag.CreateTags(tagSource, Tag.Options.Ex3G44);
            var vers = VersionUtility.VersionCopy(versionSource);
            // Unlike Ex12G06, SimulUhd is added here through Tag.CreateTags rather than a copied
            // list, and only UhdOutputs uses this set.
            var uhdTags  = Tag.CreateTags(tags, Tag.Mode.SimulUhd);

            // Each entry follows one pattern: the primary name "OUT n", then "Outputn" and "OUT n
            // 2HD" in the list, with a default of Video. A terminal added here needs all three
            // names kept in step.
            this.UhdOutputs = new Dictionary<Ex3G44Terminal, EnumParameter<ExOutputSource>>
            {
                {
                    Ex3G44Terminal.Sdi1,
                    container.CreateParameter(
                        "FA-96EX3G44,SlotA,OUT 1",
                        new List<string> { "FA-96EX3G44,SlotA,Output1", "FA-96EX3G44,SlotA,OUT 1 2HD" },
                        ExOutputSource.Video, uhdTags, vers)
                },
                {
                    Ex3G44Terminal.Sdi2,
                    container.CreateParameter(
                        "FA-96EX3G44,SlotA,OUT 2",
                        new List<string> { "FA-96EX3G44,SlotA,Output2", "FA-96EX3G44,SlotA,OUT 2 2HD" },
                        ExOutputSource.Video, uhdTags, vers)
                },
                {
                    Ex3G44Terminal.Sdi3,
                    container.CreateParameter(
                        "FA-96EX3G44,SlotA,OUT 3",
                        new List<string> { "FA-96EX3G44,SlotA,Output3", "FA-96EX3G44,SlotA,OUT 3 2HD" },
                        ExOutputSource.Video, uhdTags, vers)
                },
                {
                    Ex3G44Terminal.Sdi4,
                    container.CreateParameter(
                        "FA-96EX3G44,SlotA,OUT 4",
                        new List<string> { "FA-96EX3G44,SlotA,Output4", "FA-96EX3G44,SlotA,OUT 4 2HD" },
                        ExOutputSource.Video, uhdTags, vers)
                },
            };

            // The bypass keys mirror the UhdOutputs keys, so both maps hold entries for the same
            // four terminals, named "Bypass1" to "Bypass4".
            this.Bypasses = new Dictionary<Ex3G44Terminal, EnumParameter<RelayBypass>>
            {
                {
                    Ex3G44Terminal.Sdi1,
                    container.CreateParameter(
                        "FA-96EX3G44,SlotA,Bypass1",
                        RelayBypass.Operate,
                        tags,
                        vers)
                },
                {
                    Ex3G44Terminal.Sdi2,
                    container.CreateParameter(
                        "FA-96EX3G44,SlotA,Bypass2",
                        RelayBypass.Operate,
                        tags,
                        vers)
                },
                {
                    Ex3G44Terminal.Sdi3,
                    container.CreateParameter(
                        "FA-96EX3G44,SlotA,Bypass3",
                        RelayBypass.Operate,
                        tags,
                        vers)
                },
                {
                    Ex3G44Terminal.Sdi4,
                    container.CreateParameter(
                        "FA-96EX3G44,SlotA,Bypass4",
                        RelayBypass.Operate,
                        tags,
                        vers)
                },
            };
        }

        /// <summary>
        /// The getters are read-only, but the dictionaries themselves stay mutable.
        /// </summary>
        public Dictionary<Ex3G44Terminal, EnumParameter<ExOutputSource>> UhdOutputs { get; }
        public Dictionary<Ex3G44Terminal, EnumParameter<RelayBypass>>     Bypasses   { get; }
    }
}

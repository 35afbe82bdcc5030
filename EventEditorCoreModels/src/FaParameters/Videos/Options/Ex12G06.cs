/*
 * Sets up the UHD output source settings for the two SDI terminals of the FA-96EX12G06 option in
 * slot A, keyed by terminal. Each setting is created through the shared container with a primary
 * command name, a list of two further names and a default of Video.
 */
using System.Collections.Generic;
using EventEditor.Core.Models.Parameters;
using EventEditor.Core.tags;

namespace EventEditor.Core.Models.FaParameters.Videos.Options
{
    using FenveLia.FA9600.Enums.Video;

    public class Ex12G06
    {
        public Ex12G06(ICollection<IParameter> container, IEnumerable<string> tagSource, IEnumerable<CommandVersion> versionSource)
        {
            var tags = Tag.CreateTags(tagSource, Tag.Options.Ex12G06);
            var baseCommand = "FA-96EX12G06,SlotA,";
            // A new list copies the option tags and adds SimulUhd, so the tags sequence itself is
            // not changed.
            var uhdTags = new List<string>(tags) { Tag.Mode.SimulUhd };
            var vers = Utility.VersionUtility.VersionCopy(versionSource);

            this.UhdOutputs = new Dictionary<Ex12G06Terminal, EnumParameter<ExOutputSource>>
            {
                {
                    Ex12G06Terminal.Sdi1,
                    container.CreateParameter(
                        baseCommand     + "OUT 1a/1b/2",
                        new List<string> { baseCommand + "Output1", baseCommand + "OUT 1a/1b/2 2HD" },
                        ExOutputSource.Video, uhdTags, vers)
                },
                {
                    Ex12G06Terminal.Sdi2,
                    container.CreateParameter(
                        baseCommand     + "OUT 3a/3b/4",
                        new List<string> { baseCommand + "Output2", baseCommand + "OUT 3a/3b/4 2HD" },
                        ExOutputSource.Video, uhdTags, vers)
                },
            };
        }

        public Dictionary<Ex12G06Terminal, EnumParameter<ExOutputSource>> UhdOutputs { get; }
    }
}

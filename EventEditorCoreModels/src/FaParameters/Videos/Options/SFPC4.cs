/*
 * Creates the output settings of the FA-96SFPC4 option in slot A, one for each SFPC4 terminal,
 * plus a single link setting. All of them use the option tags and a version set made by passing
 * Ver1 through Ver3Rev3 to VersionExcept.
 */
using System.Collections.Generic;
using EventEditor.Core.Models.Parameters;
using EventEditor.Core.tags;

namespace EventEditor.Core.Models.FaParameters.Videos.Options
{
    using FenveLia.FA9600.Enums.Video;
    using Utility;

    public class SFPC4
    {
        public SFPC4(ICollection<IParameter> container, IEnumerable<string> tagSource, IEnumerable<CommandVersion> versionSource)
        {
            var tags = Tag.CreateTags(tagSource, Tag.Options.Sfpc4);
            var baseCommand = "FA-96SFPC4,SlotA,";
            var vers = VersionUtility.VersionExcept(versionSource,
                                                    CommandVersion.Ver1, CommandVersion.Ver2,
                                                    CommandVersion.Ver3, CommandVersion.Ver3Rev3);

            this.Outputs = new Dictionary<SFPC4Terminal, EnumParameter<SFPC4OutputSource>>();
            // Dictionary.Add throws if the collection yields the same terminal twice.
            foreach (var terminal in EnumUtility.GetCollection<SFPC4Terminal>())
            {
                this.Outputs.Add(
                    terminal, 
                    container.CreateParameter(
                        $"{baseCommand}OUT {(int)terminal * 2 + 1}/{(int)terminal * 2 + 2}",
                        SFPC4OutputSource.SingleLinkProc1,
                        tags,
                        vers));
            }
            // The link setting is shared by all outputs and defaults to QuadLink.
            this.Link = container.CreateParameter(baseCommand + "OUTLINK", SFPC4OutputUhdLink.QuadLink, tags, vers);
        }

        public Dictionary<SFPC4Terminal, EnumParameter<SFPC4OutputSource>> Outputs { get; }
        public EnumParameter<SFPC4OutputUhdLink>                           Link    { get; }
    }
}

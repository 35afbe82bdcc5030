/*
 * Registers the output conversion delay parameters for every audio output: two embedded switches,
 * AES, AES UBL, old and new analog commands, MADI and Dante. It also adds a DolbyAlignment. Each
 * one is added to the shared container. They share one tag set, except EMB2, which uses the
 * CubeLut-excluded tags. Their version lists differ, so a given command version offers only some
 * of these commands.
 */
using System.Collections.Generic;
using System.Linq;

using EventEditor.Core.Utility;

using FenveLia.FA9600.Enums.Audio;

namespace EventEditor.Core.Models.FaParameters.Audios
{
    public class OutputDelay
    {
        public OutputDelay(ICollection<Parameters.IParameter> container, IEnumerable<string> tagSource, IEnumerable<CommandVersion> versionSource)
        {
            var tags = EventEditor.Core.tags.Tag.CreateTags(tagSource);
            var versionList = Utility.VersionUtility.VersionCopy(versionSource);

            const string command = "Output Conv. Delay Mode,CDLY,";
            // Index 0 (EMB1) uses the plain tags and index 1 (EMB2) the CubeLut-excluded ones,
            // matching the Emb2 handling in Mapping, Multiplex and Polarity.
            var embTags = new List<IList<string>> { tags, EventEditor.Core.tags.Tag.CreateTags(tags, EventEditor.Core.tags.Tag.Exclude.CubeLut) };

            // val 0 gives "Output Conv. Delay Mode,CDLY,EMB1" with embTags[0], and val 1 gives
            // EMB2 with embTags[1]. A range above 2 would index past embTags and throw
            // ArgumentOutOfRangeException.
            Embeddeds = Enumerable.Range(0, 2).Select(val => container.CreateParameter($"{command}EMB{val + 1}", DisableEnable.Enable, embTags[val], versionList)).ToList();

            Aes    = container.CreateParameter(command + "AES", AesOutputDelay.O0F5, tags, versionList);
            AesUbl = container.CreateParameter("FA-96AESUBL,SlotB,Output Conv. Delay", AesOutputDelay.O0F5, tags, versionList);

            // The older analog command is named "Output Delay" and gets the fixed versions Ver3 to
            // Ver3Rev5, not the caller's version list.
            OldAnalogs = new List<Parameters.EnumParameter<AesOutputDelay>>
            {
                container.CreateParameter("FA-96ANAAUD,SlotB,Output Delay", AesOutputDelay.O0F5, tags, new[] { CommandVersion.Ver3, CommandVersion.Ver3Rev3, CommandVersion.Ver3Rev4, CommandVersion.Ver3Rev5 })
            };

            // The newer "Output Conv. Delay" name is built from versionList through VersionExcept.
            // The four versions OldAnalogs lists are among the versions named there.
            Analogs = new List<Parameters.EnumParameter<AesOutputDelay>>
            {
                container.CreateParameter("FA-96ANAAUD,SlotB,Output Conv. Delay", AesOutputDelay.O0F5, tags, Utility.VersionUtility.VersionExcept(versionList, CommandVersion.Ver1, CommandVersion.Ver2, CommandVersion.Ver3, CommandVersion.Ver3Rev3, CommandVersion.Ver3Rev4, CommandVersion.Ver3Rev5))
            };

            // MADI names the same six versions as MadiAudio's VersionExcept call.
            Madi  = container.CreateParameter("FA-96MADI,SlotB,Output Conv. Delay", AesOutputDelay.O0F5, tags, Utility.VersionUtility.VersionExcept(versionList, CommandVersion.Ver1, CommandVersion.Ver2, CommandVersion.Ver3, CommandVersion.Ver3Rev3, CommandVersion.Ver3Rev4, CommandVersion.Ver3Rev5));
            // Dante alone is filtered with GreaterThanOrEqual against Ver5, whose value is 10.
            Dante = container.CreateParameter("FA-96DNT,SlotB,Output Conv. Delay", AesOutputDelay.O0F5, tags, Utility.VersionUtility.GreaterThanOrEqual(versionList, CommandVersion.Ver5));

            // DolbyAlignment receives the plain tags and the unfiltered version list.
            Alignment = new DolbyAlignment(container, tags, versionList);
        }

        public List<Parameters.EnumParameter<DisableEnable>> Embeddeds { get; }

        public Parameters.EnumParameter<AesOutputDelay> Aes { get; }

        public Parameters.EnumParameter<AesOutputDelay> AesUbl { get; }

        public List<Parameters.EnumParameter<AesOutputDelay>> Analogs { get; }

        public List<Parameters.EnumParameter<AesOutputDelay>> OldAnalogs { get; }

        public Parameters.EnumParameter<AesOutputDelay> Madi { get; }

        public Parameters.EnumParameter<AesOutputDelay> Dante { get; }

        public DolbyAlignment Alignment { get; }
    }
}

/*
 * Builds the process-amplifier parameters for one target: a pre/post control selector and one
 * ProcessAmpComponent per order, kept in the Control dictionary. Each component creates two
 * parallel sets of five level parameters. One set uses the "Procss Amp" prefix for versions up to
 * Ver3Rev8, and the other uses "Process Amp" for Ver3Rev9 onward. The CopyFrom methods move value
 * and writability between the two sets, so a setting held in one can be mirrored into the other.
 */
using System.Collections.Generic;
using EventEditor.Core.Models.Parameters;
using EventEditor.Core.tags;
using EventEditor.Core.Utility;
using FenveLia.FA9600.Enums.Video;

// ReSharper disable once CheckNamespace
namespace EventEditor.Core.Models.FaParameters.Videos.ColorProcesses
{
    public class ProcessAmp
    {
        public ProcessAmp(ICollection<IParameter> container, TargetType type, IEnumerable<string> tagSource,
            IEnumerable<CommandVersion> versionSource)
        {
            var listTags = Tag.CreateTags(tagSource);
            var versions = VersionUtility.VersionCopy(versionSource);
            var version2V = VersionUtility.LessThanOrEqual(versions, CommandVersion.Ver2);

            // The selector is limited to the versions that LessThanOrEqual keeps for Ver2. Its
            // tags are a new list that adds Ahdr1 and LessThanOrEqualVer2, so listTags itself
            // stays unchanged.
            ControlSelect = container.CreateParameter(
                $"Procss Amp,{type.GetAlias()},Control Select",
                ProcessAmpOrders.Pre, new List<string>(listTags)
                {
                    Tag.Options.Ahdr1,
                    Tag.Versions.LessThanOrEqualVer2
                }, version2V);

            // Each component gets its own copied list, and only Post adds Ahdr1. Pre parameters
            // therefore carry only the caller's tags, while both components use the full version
            // set.
            Control = new Dictionary<ProcessAmpOrders, ProcessAmpComponent>
            {
                {
                    ProcessAmpOrders.Pre,
                    new ProcessAmpComponent(container, type, new List<string>(listTags), versions, BalanceType.Pre)
                },
                {
                    ProcessAmpOrders.Post,
                    new ProcessAmpComponent(container, type, new List<string>(listTags) {Tag.Options.Ahdr1}, versions,
                        BalanceType.Post)
                }
            };
        }

        public EnumParameter<ProcessAmpOrders> ControlSelect { get; }
        public Dictionary<ProcessAmpOrders, ProcessAmpComponent> Control { get; }
    }

    public class ProcessAmpComponent
    {
        public ProcessAmpComponent(ICollection<IParameter> container, TargetType type, IEnumerable<string> tagSource,
            IEnumerable<CommandVersion> versionSource, BalanceType balanceType)
        {
            var listTags = Tag.CreateTags(tagSource);
            var versions = VersionUtility.VersionCopy(versionSource);
            // The split at Ver3Rev8/Ver3Rev9 gives every level two parameters, each created with
            // one side of the split; for example, Video Level under frontPath38 gets versions38.
            var versions38 = VersionUtility.LessThanOrEqual(versions, CommandVersion.Ver3Rev8);
            var versions39 = VersionUtility.GreaterThanOrEqual(versions, CommandVersion.Ver3Rev9);

            // The old and new paths differ only in the prefix, for example "Procss
            // Amp,<alias>,<balance> Hue" versus "Process Amp,<alias>,<balance> Hue"; changing
            // either string renames that set.
            var frontPath38 = $"Procss Amp,{type.GetAlias()},{balanceType.GetAlias()}";
            var frontPath = $"Process Amp,{type.GetAlias()},{balanceType.GetAlias()}";
            OldVideoLevel = container.CreateParameter(
                $"{frontPath38} Video Level", 0.0m, 200.0m, 100.0m, 0.1m, 1, listTags, versions38);

            OldYLevel = container.CreateParameter(
                $"{frontPath38} Y Level", 0.0m, 200.0m, 100.0m, 0.1m, 1,
                listTags, versions38);

            OldChromaLevel = container.CreateParameter(
                $"{frontPath38} Chroma Level", 0.0m, 200.0m, 100.0m, 0.1m, 1,
                listTags, versions38);

            OldBlackLevel = container.CreateParameter(
                $"{frontPath38} Black Level", -20.0m, 100.0m, 0.0m, 0.1m, 1,
                listTags, versions38);

            // Hue runs from -179.8 to 180.0 in 0.2 steps, so the initial 0.0 lies 899 steps above
            // the minimum: (0 − (−179.8)) / 0.2 = 899.
            OldHue = container.CreateParameter(
                $"{frontPath38} Hue", -179.8m, 180.0m, 0.0m, 0.2m, 1,
                listTags, versions38);


            VideoLevel = container.CreateParameter(
                $"{frontPath} Video Level", 0.0m, 200.0m, 100.0m, 0.1m, 1, listTags, versions39);

            YLevel = container.CreateParameter(
                $"{frontPath} Y Level", 0.0m, 200.0m, 100.0m, 0.1m, 1,
                listTags, versions39);

            ChromaLevel = container.CreateParameter(
                $"{frontPath} Chroma Level", 0.0m, 200.0m, 100.0m, 0.1m, 1,
                listTags, versions39);

            BlackLevel = container.CreateParameter(
                $"{frontPath} Black Level", -20.0m, 100.0m, 0.0m, 0.1m, 1,
                listTags, versions39);

            Hue = container.CreateParameter(
                $"{frontPath} Hue", -179.8m, 180.0m, 0.0m, 0.2m, 1,
                listTags, versions39);
        }

        /// <summary>
        /// Mirrors the Ver3Rev9 parameters into the older ones, pair by pair, across all five
        /// levels.
        /// </summary>
        public void CopyFrom39To38()
        {
            CopyParamFromAToB(VideoLevel, OldVideoLevel);
            CopyParamFromAToB(YLevel, OldYLevel);
            CopyParamFromAToB(ChromaLevel, OldChromaLevel);
            CopyParamFromAToB(BlackLevel, OldBlackLevel);
            CopyParamFromAToB(Hue, OldHue);
        }

        /// <summary>
        /// Works the opposite way: the Ver3Rev8 parameters overwrite their Ver3Rev9 counterparts,
        /// level by level.
        /// </summary>
        public void CopyFrom38To39()
        {
            CopyParamFromAToB(OldVideoLevel, VideoLevel);
            CopyParamFromAToB(OldYLevel, YLevel);
            CopyParamFromAToB(OldChromaLevel, ChromaLevel);
            CopyParamFromAToB(OldBlackLevel, BlackLevel);
            CopyParamFromAToB(OldHue, Hue);
        }

        /// <summary>
        /// Copies value and writability from a to b and leaves the ranges as they are. This relies
        /// on each pair having been created with the same min, max and step.
        /// </summary>
        private void CopyParamFromAToB(NumberParameter a, NumberParameter b)
        {
            b.Value = a.Value;
            b.IsWritable = a.IsWritable;
        }

        public NumberParameter OldVideoLevel { get; }
        public NumberParameter OldYLevel { get; }
        public NumberParameter OldChromaLevel { get; }
        public NumberParameter OldBlackLevel { get; }
        public NumberParameter OldHue { get; }
        public NumberParameter VideoLevel { get; }
        public NumberParameter YLevel { get; }
        public NumberParameter ChromaLevel { get; }
        public NumberParameter BlackLevel { get; }
        public NumberParameter Hue { get; }
    }
}

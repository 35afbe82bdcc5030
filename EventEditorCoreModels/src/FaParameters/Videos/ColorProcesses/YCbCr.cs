/*
 * Creates the YCbCr clip parameters for one target in two sets. Each set has an enable switch and
 * white, black and chroma clip levels. One set is named under "YPbPr Clip" for versions up to
 * Ver3Rev8, and the other under "YCbCr Clip" for Ver3Rev9 onward. Both sets share ranges and
 * defaults, and the CopyFrom methods copy value and writability between matching pairs in either
 * direction.
 */
using System.Collections.Generic;
using EventEditor.Core.Models.Parameters;
using EventEditor.Core.tags;
using EventEditor.Core.Utility;

// ReSharper disable once CheckNamespace
namespace EventEditor.Core.Models.FaParameters.Videos.ColorProcesses
{
    public class YCbCr
    {
        public YCbCr(ICollection<IParameter> container, TargetType type, IEnumerable<string> tagSource,
            IEnumerable<CommandVersion> versionSource)
        {
            var listTags = Tag.CreateTags(tagSource);
            var versions = VersionUtility.VersionCopy(versionSource);
            var versions38 = VersionUtility.LessThanOrEqual(versions, CommandVersion.Ver3Rev8);
            var versions39 = VersionUtility.GreaterThanOrEqual(versions, CommandVersion.Ver3Rev9);

            var frontPath38 = $"YPbPr Clip,{type.GetAlias()},";
            // Both prefixes end in a comma, so items are appended directly, e.g. "YCbCr
            // Clip,<alias>,White Clip"; the enable item repeats its own prefix word.
            var frontPath = $"YCbCr Clip,{type.GetAlias()},";

            OldClipEnable = container.CreateParameter($"{frontPath38}YPbPr Clip Enable",
                DisableEnable.Disable,
                listTags, versions38);

            // The white clip starts at its maximum, 109.0, and the black clip at its minimum,
            // -7.5. The chroma clip likewise starts at its top value, 113.0.
            OldWhite = container.CreateParameter($"{frontPath38}White Clip",
                50.0m, 109.0m, 109.0m, 0.1m, 1,
                listTags, versions38);

            OldBlack = container.CreateParameter($"{frontPath38}Black Clip",
                -7.5m, 50.0m, -7.5m, 0.1m, 1,
                listTags, versions38);

            OldChroma = container.CreateParameter($"{frontPath38}Chroma Clip",
                50.0m, 113.0m, 113.0m, 0.1m, 1,
                listTags, versions38);


            ClipEnable = container.CreateParameter($"{frontPath}YCbCr Clip Enable",
                DisableEnable.Disable,
                listTags, versions39);

            White = container.CreateParameter($"{frontPath}White Clip",
                50.0m, 109.0m, 109.0m, 0.1m, 1,
                listTags, versions39);

            Black = container.CreateParameter($"{frontPath}Black Clip",
                -7.5m, 50.0m, -7.5m, 0.1m, 1,
                listTags, versions39);

            Chroma = container.CreateParameter($"{frontPath}Chroma Clip",
                50.0m, 113.0m, 113.0m, 0.1m, 1,
                listTags, versions39);
        }

        /// <summary>
        /// Pushes the Ver3Rev9 values into the older set. The enable pair resolves to the
        /// DisableEnable overload, and the three levels resolve to the NumberParameter one.
        /// </summary>
        public void CopyFrom39To38()
        {
            CopyParamFromAToB(ClipEnable, OldClipEnable);
            CopyParamFromAToB(White, OldWhite);
            CopyParamFromAToB(Black, OldBlack);
            CopyParamFromAToB(Chroma, OldChroma);
        }

        /// <summary>
        /// Works the opposite way: the Ver3Rev8 set overwrites the newer one, pair for pair.
        /// </summary>
        public void CopyFrom38To39()
        {
            CopyParamFromAToB(OldClipEnable, ClipEnable);
            CopyParamFromAToB(OldWhite, White);
            CopyParamFromAToB(OldBlack, Black);
            CopyParamFromAToB(OldChroma, Chroma);
        }

        /// <summary>
        /// Copies value and writability only, which relies on both parameters of a pair sharing the
        /// same range and step.
        /// </summary>
        private void CopyParamFromAToB(NumberParameter a, NumberParameter b)
        {
            b.Value = a.Value;
            b.IsWritable = a.IsWritable;
        }

        private void CopyParamFromAToB(EnumParameter<DisableEnable> a, EnumParameter<DisableEnable> b)
        {
            b.Value = a.Value;
            b.IsWritable = a.IsWritable;
        }

        public EnumParameter<DisableEnable> OldClipEnable { get; }
        public NumberParameter OldWhite { get; }
        public NumberParameter OldBlack { get; }
        public NumberParameter OldChroma { get; }

        public EnumParameter<DisableEnable> ClipEnable { get; }
        public NumberParameter White { get; }
        public NumberParameter Black { get; }
        public NumberParameter Chroma { get; }
    }
}

/*
 * Builds one time code's settings: source, loss mode, generator run, frame adjust, drop frame, and
 * a preset time split into hours, minutes, seconds and frames. Each name is the given command, a
 * space and a suffix. All settings share one copied tag list and version list.
 */
using EventEditor.Core.Models.Parameters;
using EventEditor.Core.tags;
using EventEditor.Core.Utility;
using FenveLia.FA9600.Enums.Ancillary;
using System.Collections.Generic;

namespace EventEditor.Core.Models.FaParameters.Videos.Ancillaries
{
    public class TimeCode
    {
        public TimeCode(ICollection<IParameter> container, string command, IEnumerable<string> tagSource, IEnumerable<CommandVersion> versionSource, TimeCodeType type)
        {
            var tags = Tag.CreateTags(tagSource);
            var versionList = VersionUtility.VersionCopy(versionSource);

            // Only the Vitc type defaults to the AuxIn source; every other TimeCodeType starts on
            // Internal.
            Source = container.CreateParameter(command + " Source", type == TimeCodeType.Vitc ? TimeCodeSource.AuxIn : TimeCodeSource.Internal, tags, versionList);
            LossMode = container.CreateParameter(command + " Loss Mode", TimeCodeSourceLossMode.Freerun, tags, versionList);
            Run = container.CreateParameter(command + " Generate Run", TimeCodeToggleSwitch.Disable, tags, versionList);
            // Frame adjust ranges from -16 to 16 in whole steps, with default 0.
            FrameAdjust = container.CreateParameter(command + " Frame Adjust", -16m, 16m, 0m, 1m, 0, tags, versionList);
            DropFrame = container.CreateParameter(command + " DropFrame", TimeCodeFrameType.NonDrop, tags, versionList);
            // The four preset fields all default to 0, giving 00:00:00:00. Hours stop at 23,
            // minutes and seconds at 59, and frames at 29.
            PresetHH = container.CreateParameter(command + " PresetTime HH", 0m, 23m, 0m, 1m, 0, tags, versionList);
            PresetMM = container.CreateParameter(command + " PresetTime MM", 0m, 59m, 0m, 1m, 0, tags, versionList);
            PresetSS = container.CreateParameter(command + " PresetTime SS", 0m, 59m, 0m, 1m, 0, tags, versionList);
            PresetFF = container.CreateParameter(command + " PresetTime FF", 0m, 29m, 0m, 1m, 0, tags, versionList);
        }

        public EnumParameter<TimeCodeSource> Source { get; }

        public EnumParameter<TimeCodeSourceLossMode> LossMode { get; }

        public EnumParameter<TimeCodeToggleSwitch> Run { get; }

        public NumberParameter FrameAdjust { get; }

        public EnumParameter<TimeCodeFrameType> DropFrame { get; }

        public NumberParameter PresetHH { get; }

        public NumberParameter PresetMM { get; }

        public NumberParameter PresetSS { get; }

        public NumberParameter PresetFF { get; }
    }
}

/*
 * Builds the settings of one frame synchronizer, chosen by TargetType, as parameters in the shared
 * container. All their command names begin with "Sync," and the type's alias. The defaults depend
 * on the type: Fs2 starts on the Genlock input, the internal color processor and the 44d21 loss
 * mode, while the other types start on SDI1, HDR and 59d94. The format settings are handed to a
 * FormatComponent built with the same prefix, tags and versions.
 */
using System.Collections.Generic;
using EventEditor.Core.Models.Parameters;

namespace EventEditor.Core.Models.FaParameters.Videos.Synchronizers
{
    using FenveLia.FA9600.Enums.Video;

    using tags;
    using Utility;

    public class Synchronizer
    {
        public Synchronizer(ICollection<IParameter> container, TargetType type, IEnumerable<string> tagSource, IEnumerable<CommandVersion> versionSource)
        {
            // No option tag is added here, unlike in the option classes.
            var tags = Tag.CreateTags(tagSource);
            var vers = VersionUtility.VersionCopy(versionSource);

            // With an alias A, the Input Source parameter becomes "Sync,A,Input Source".
            var commandBase = "Sync," + type.GetAlias() + ",";

            var inputSource      = InputSources.Sdi1;
            var proccessorSource = ColorProcessorSources.Hdr;

            // Only Fs2 overrides these two defaults; every other type keeps Sdi1 and Hdr.
            if (type == TargetType.Fs2)
            {
                inputSource      = InputSources.Genlock;
                proccessorSource = ColorProcessorSources.Internal;
            }
            this.InputSource = container.CreateParameter(commandBase    + "Input Source", inputSource, tags, vers);
            // Loss Mode is given two further command names: the plain input loss mode and its UHD
            // form.
            this.LossMode = container.CreateParameter(
                commandBase     + "Loss Mode",
                new List<string>
                {
                    commandBase + "Input Loss Mode",
                    commandBase + "Input Loss Mode UHD"
                },
                type == TargetType.Fs2 ? LossModes.Out44d21 : LossModes.Out59d94,
                tags,
                vers);
            // The enum is written with its full namespace because a property of this class has the
            // same name; FreezeMode is handled the same way below.
            this.LossColorMode     = container.CreateParameter(commandBase     + "Input Loss Color",      FenveLia.FA9600.Enums.Video.LossColorMode.Black,   tags, vers);
            this.ColorProcSource   = container.CreateParameter(commandBase     + "Color Processor Source", proccessorSource,      tags, vers);
            this.DetectMode        = container.CreateParameter(commandBase     + "Sync Format",           FormatDetectMode.Auto, tags, vers);
            this.Format             = new FormatComponent(container, commandBase, FormatComponentMode.Synchronizer, type, tags, vers);
            this.FreezeMode        = container.CreateParameter(commandBase     + "Freeze Mode",     FenveLia.FA9600.Enums.Video.FreezeMode.Off,   tags, vers);
            this.SyncMode          = container.CreateParameter(commandBase     + "Sync Mode",       FenveLia.FA9600.Enums.Video.SynchronizerMode.Timing, tags, vers);
            // Both phases take the same numeric argument pattern and differ only in the ±2750 and
            // ±563 values.
            this.HPhase            = container.CreateParameter(commandBase     + "Sync H Phase", -2750.0M, 2750.0M, 0.0M, 1.0M, 0, tags, vers);
            this.VPhase            = container.CreateParameter(commandBase     + "Sync V Phase",  -563.0M, 563.0M, 0.0M, 1.0M, 0, tags, vers);
            // Frame Delay is left out before Ver3Rev3, as its extra version tag says. The other
            // parameters keep the plain tag and version set.
            this.FrameDelay        = container.CreateParameter(commandBase     + "Frame Delay",  NormalFrameDelay.Disable, Tag.CreateTags(tags, Tag.Versions.GreaterThanOrEqualVer3Rev3), VersionUtility.VersionExcept(vers, CommandVersion.Ver1, CommandVersion.Ver2, CommandVersion.Ver3));
        }

        public EnumParameter<InputSources>      InputSource      { get; }
        public EnumParameter<LossModes>         LossMode         { get; }
        public EnumParameter<LossColorMode>     LossColorMode    { get; }
        public EnumParameter<ColorProcessorSources> ColorProcSource  { get; }
        public EnumParameter<FormatDetectMode>  DetectMode       { get; }
        public FormatComponent                     Format            { get; }
        public EnumParameter<FreezeMode>        FreezeMode       { get; }
        public EnumParameter<SynchronizerMode>  SyncMode         { get; }
        public NumberParameter                  HPhase           { get; }
        public NumberParameter                  VPhase           { get; }
        public EnumParameter<NormalFrameDelay>  FrameDelay       { get; }
    }
}

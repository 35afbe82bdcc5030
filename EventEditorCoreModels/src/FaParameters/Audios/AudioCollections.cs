/*
 * Builds the audio section of a parameter model: every constructor here turns a shared container,
 * a tag source and a version source into typed parameters through
 * ParameterExtensions.CreateParameter. Each parameter gets a comma-separated command path, an
 * initial value, tags and versions. AudioParams is the root. It builds every audio sub-group and
 * keys the groups that come in several instances by an enum in dictionaries. The same container
 * object is handed down unchanged to every sub-group and every factory call. Each sub-group
 * normalizes its own tags and versions, and some narrow them, such as dropping the CubeLut tag for
 * the second embedded path or restricting Dante to Ver5 and later.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EventEditor.Core.tags;
using EventEditor.Core.Utility;
using FenveLia.FA9600.Enums.Audio;

namespace EventEditor.Core.Models.FaParameters.Audios
{
    /// <summary>
    /// オーディオ入力設定
    /// </summary>
    public class AudioParams
    {
        /// <summary>
        /// Takes the raw tag and version sources once and passes the normalized results to each
        /// child, which normalizes them again on its own.
        /// </summary>
        public AudioParams(
            ICollection<Parameters.IParameter> container,
            IEnumerable<string> tagSource,
            IEnumerable<CommandVersion> versionSource)
        {
            // Normalizes the raw tag source into the list that most children receive; AesUbl
            // instead receives an extended copy of it.
            var tags = Tag.CreateTags(tagSource);
            // Produces the version list that is passed to every child constructor below; children
            // that narrow it by version do so internally.
            var versionList = VersionUtility.VersionCopy(versionSource);

            // Creates one demux per input path; Demux itself drops the CubeLut tag when its type
            // is Dmx2.
            Demuxes = new Dictionary<DemuxType, Demux>{
                    { DemuxType.Dmx1, new Demux(container, DemuxType.Dmx1, tags, versionList) },
                    { DemuxType.Dmx2, new Demux(container, DemuxType.Dmx2, tags, versionList) }
                };

            Multiplexes = new Dictionary<AudioType, Multiplex>{
                    { AudioType.Emb1, new Multiplex(container, AudioType.Emb1, tags, versionList) },
                    { AudioType.Emb2, new Multiplex(container, AudioType.Emb2, tags, versionList) }
                };

            // Unlike Multiplexes, polarity also covers the AES input, so this dictionary has three
            // keys, and its entries come from AudioFactory rather than a constructor.
            Polarities = new Dictionary<AudioType, Polarity>
            {
                {AudioType.Emb1, AudioFactory.CreatePolarity(container, AudioType.Emb1, tags, versionList) },
                {AudioType.Emb2, AudioFactory.CreatePolarity(container, AudioType.Emb2, tags, versionList) },
                {AudioType.Aes, AudioFactory.CreatePolarity(container, AudioType.Aes, tags, versionList) }
            };

            SourceSelect = new AudioSourceSelect(container, tags, versionList);

            Src = new AudioSrc(container, tags, versionList);

            MonoSum = new MonoSum(container, tags, versionList);

            // Creates two downmix blocks; the type decides default sources inside DownMix, so
            // DownMix1 starts on Ch sources and DownMix2 on Ag sources.
            DownMixs = new Dictionary<DownMixType, DownMix>
            {
                { DownMixType.DownMix1, new DownMix(container, DownMixType.DownMix1, tags, versionList)},
                { DownMixType.DownMix2, new DownMix(container, DownMixType.DownMix2, tags, versionList)}
            };

            // Holds mappings for Emb1, Emb2 and Aes only; the Dante mapping lives in DanteAudio
            // under its own narrowed tags and versions.
            Mappings = new Dictionary<AudioType, Mapping>
            {
                { AudioType.Emb1, AudioFactory.CreateMapping(container, AudioType.Emb1, tags, versionList)},
                { AudioType.Emb2, AudioFactory.CreateMapping(container, AudioType.Emb2, tags, versionList)},
                { AudioType.Aes, AudioFactory.CreateMapping(container, AudioType.Aes, tags, versionList)}
            };

            AesSetting = new AesSetting(container, tags, versionList);

            // Holds gains for the same three inputs as Mappings; the Dante gain is kept separately
            // in DanteAudio.
            Gains = new Dictionary<AudioType, AudioGain>
            {
                { AudioType.Emb1, new AudioGain(container, AudioType.Emb1, tags, versionList)},
                { AudioType.Emb2, new AudioGain(container, AudioType.Emb2, tags, versionList)},
                { AudioType.Aes, new AudioGain(container, AudioType.Aes, tags, versionList)}
            };

            Delays = new Dictionary<DelayType, AudioDelay>
            {
                { DelayType.Group1, new AudioDelay(container, DelayType.Group1, tags, versionList)},
                { DelayType.Group2, new AudioDelay(container, DelayType.Group2, tags, versionList)}
            };

            OutputDelay = new OutputDelay(container, tags, versionList);

            AudioSystem = new AudioSystem(container, tags, versionList);

            AudioTest = new AudioTest(container, tags, versionList);

            // Builds a new list from tags and appends the AesUbl option, so only AesUbl carries
            // that extra tag while the shared tags list stays unchanged for the other children.
            var aesUblTags = new List<string>(tags) { Tag.Options.AesUbl };
            AesUbl = new AesUbl(container, aesUblTags, versionList);

            // Holds only an AnalogB entry, so looking up any other AudioType key in this
            // dictionary throws KeyNotFoundException.
            AnalogAudios = new Dictionary<AudioType, AnalogAudio>
            {
                {AudioType.AnalogB, new AnalogAudio(container, AudioType.AnalogB, tags, versionList) }
            };

            // MADI, Dante and HDMI are built last; of the three, Dante narrows its parameters to
            // Ver5 and later.
            Madi = new MadiAudio(container, tags, versionList);
            Dante = new DanteAudio(container, tags, versionList);
            Hdmi = new HdmiAudio(container, tags, versionList);
        }


        /// <summary> Demux </summary>
        public Dictionary<DemuxType, Demux> Demuxes { get; }

        /// <summary> Multiplex </summary>
        public Dictionary<AudioType, Multiplex> Multiplexes { get; }

        /// <summary>
        /// Keyed by Emb1, Emb2 and Aes.
        /// </summary>
        public Dictionary<AudioType, Polarity> Polarities { get; }

        /// <summary> Audio Source Select </summary>
        public AudioSourceSelect SourceSelect { get; }

        /// <summary> Audio SRC </summary>
        public AudioSrc Src { get; }

        /// <summary> オーディオ出力モノラル化 </summary>
        public MonoSum MonoSum { get; }

        /// <summary>
        /// Keyed by DownMix1 and DownMix2.
        /// </summary>
        public Dictionary<DownMixType, DownMix> DownMixs { get; }
        /// <summary>
        /// Keyed by Emb1, Emb2 and Aes.
        /// </summary>
        public Dictionary<AudioType, Mapping> Mappings { get; }

        public AesSetting AesSetting { get; }

        /// <summary>
        /// Keyed by Emb1, Emb2 and Aes.
        /// </summary>
        public Dictionary<AudioType, AudioGain> Gains { get; }

        /// <summary>
        /// Keyed by Group1 and Group2.
        /// </summary>
        public Dictionary<DelayType, AudioDelay> Delays { get; }

        /// <summary> Output Delay </summary>
        public OutputDelay OutputDelay { get; }

        /// <summary> Audioシステム設定 </summary>
        public AudioSystem AudioSystem { get; }

        public AudioTest AudioTest { get; }

        /// <summary>
        /// The only child built with the additional AesUbl option tag.
        /// </summary>
        public AesUbl AesUbl { get; }

        public HdmiAudio Hdmi { get; }

        /// <summary>
        /// Contains the single key AnalogB.
        /// </summary>
        public Dictionary<AudioType, AnalogAudio> AnalogAudios { get; }

        public MadiAudio Madi { get; }

        public DanteAudio Dante { get; }

    }

    /// <summary>
    /// オーディオソースセレクト
    /// </summary>
    public class AudioSourceSelect
    {
        /// <summary>
        /// Creates eight source-select parameters, each covering a block of four channels, under
        /// the "Audio Source Select V2,ASEL" command group.
        /// </summary>
        public AudioSourceSelect(
            ICollection<Parameters.IParameter> container,
            IEnumerable<string> tagSource,
            IEnumerable<CommandVersion> versionSource)
        {
            var tags = Tag.CreateTags(tagSource);
            var versionList = VersionUtility.VersionCopy(versionSource);

            // Indexes 0 through 7 drive both the command path and the initial value, so list
            // position n matches channel block n.
            Sources = Enumerable.Range(0, 8).Select(val =>
                ParameterExtensions.CreateParameter(
                    container
                    , CreateCommand(val)
                    , CreateInit(val)
                    , tags, versionList)).ToList();
        }

        /// <summary> Source Select </summary>
        public List<Parameters.EnumParameter<AudioSource>> Sources { get; }


        /// <summary>
        /// Maps a block index to its four-channel range in the command path.
        /// </summary>
        static string CreateCommand(int index)
        {
            // Example: index 2 gives "Ch9-12", and index 7 gives "Ch29-32".
            return $"Audio Source Select V2,ASEL,Ch{index * 4 + 1}-{index * 4 + 4}";
        }

        /// <summary>
        /// Returns the default source for a block: indexes 0 through 3 start on the embedded
        /// channel groups Ch1to4 through Ch13to16, and indexes 4 through 7 start on Ag1to4 through
        /// Ag13to16.
        /// </summary>
        static AudioSource CreateInit(int index)
        {
            switch (index)
            {
                case 0: return AudioSource.Ch1to4;
                case 1: return AudioSource.Ch5to8;
                case 2: return AudioSource.Ch9to12;
                case 3: return AudioSource.Ch13to16;
                // Example: index 4 has the command range "Ch17-20", but its default source is
                // Ag1to4, not a Ch group.
                case 4: return AudioSource.Ag1to4;
                case 5: return AudioSource.Ag5to8;
                case 6: return AudioSource.Ag9to12;
                case 7: return AudioSource.Ag13to16;
                // Not reached from the constructor, because Enumerable.Range(0, 8) yields only 0
                // through 7.
                default: return AudioSource.Ch1to4;
            }
        }
    }

    /// <summary>
    /// オーディオSRC
    /// </summary>
    public class AudioSrc
    {
        /// <summary>
        /// Creates sixteen SRC parameters, one per channel pair, and all of them start at Bypass.
        /// </summary>
        public AudioSrc(
            ICollection<Parameters.IParameter> container,
            IEnumerable<string> tagSource,
            IEnumerable<CommandVersion> versionSource) {
            var tags = Tag.CreateTags(tagSource);
            var versionList = VersionUtility.VersionCopy(versionSource);

            // List position n covers channels 2n+1 and 2n+2.
            Srcs = Enumerable.Range(0, 16).Select(val
                    => ParameterExtensions.CreateParameter(
                        container
                        , CreateCommand(val)
                        , SamplingRate.Bypass
                        , tags, versionList)).ToList();
        }

        public List<Parameters.EnumParameter<SamplingRate>> Srcs { get; }

        /// <summary>
        /// Builds the pair label with a slash, unlike the hyphenated range in AudioSourceSelect;
        /// for example, index 3 gives "Ch7/8" and index 15 gives "Ch31/32".
        /// </summary>
        static string CreateCommand(int index)
        {
            return $"Audio SRC,ASRC,Ch{index * 2 + 1}/{index * 2 + 2}";
        }
    }

    /// <summary>
    /// オーディオシステム設定
    /// </summary>
    public class AudioSystem
    {
        /// <summary>
        /// Creates the system-wide audio parameters. Most of them sit under the "Audio
        /// System,ASYS," prefix, and a few are limited to certain versions.
        /// </summary>
        public AudioSystem(
            ICollection<Parameters.IParameter> container,
            IEnumerable<string> tagSource,
            IEnumerable<CommandVersion> versionSource) {
            var tags = Tag.CreateTags(tagSource);
            // The prefix is joined with each parameter name, for example "Audio
            // System,ASYS,Grade"; TransmitClock does not use it.
            var command = "Audio System,ASYS,";
            var versionList = VersionUtility.VersionCopy(versionSource);

            ReferenceLevel = ParameterExtensions.CreateParameter(
                container
                , command + "Reference Level"
                , FenveLia.FA9600.Enums.Audio.ReferenceLevel.Level19
                , tags, versionList);

            Grade = ParameterExtensions.CreateParameter(
                 container
                , command + "Grade"
                , FenveLia.FA9600.Enums.Audio.Grade._5
                , tags, versionList);

            Resolution = ParameterExtensions.CreateParameter(
                container
                , command + "Resolution"
                , ResolutionBit.Bit24
                , tags, versionList);

            // Uses the numeric overload of CreateParameter; AnalogSilenceTime below passes the
            // same five numeric arguments.
            SilenceTime = ParameterExtensions.CreateParameter(
                container
                , command + "Silence Time"
                , 1.0m, 10.0m, 2.0m, 1.0m, 0
                , tags, versionList);

            SilenceLevel = ParameterExtensions.CreateParameter(
                container
                , command + "Digital SilenceLevel"
                , SilenceDetectionLevel.DBFS_96
                , tags, versionList);

            // This overload takes an extra list of command paths, here the DMX1 demux "Error
            // Sensing" path, in addition to the ASYS path.
            Sensing = ParameterExtensions.CreateParameter(
                container
                , command + "Error Sensing"
                , new List<string> { "Audio Demux,DMX1,Error Sensing" }
                , AudioErrorSensing.ERROR_STT
                , tags, versionList);

            // Like Sensing, this adds the matching DMX1 demux "Error Fade" path as an extra
            // command.
            Fade = ParameterExtensions.CreateParameter(
                container
                , command + "Error Fade"
                , new List<string> { "Audio Demux,DMX1,Error Fade" }
                , DisableEnable.Disable
                , tags, versionList);

            // Built with every version from the copied list except Ver1 and Ver2, so the analog
            // silence settings are absent from those two versions.
            AnalogSilenceLevel = ParameterExtensions.CreateParameter(
                container
                , command + "Analog SilenceLevel"
                , AnalogSilenceDetectionLevel.THRU_ZERO
                , tags, VersionUtility.VersionExcept(versionList,CommandVersion.Ver1,CommandVersion.Ver2));

            // Uses the same version exclusion as AnalogSilenceLevel.
            AnalogSilenceTime = ParameterExtensions.CreateParameter(
                container
                , command + "Analog Silence Time"
                , 1.0m, 10.0m, 2.0m, 1.0m, 0
                , tags, VersionUtility.VersionExcept(versionList, CommandVersion.Ver1, CommandVersion.Ver2));

            // Uses a command path outside the ASYS group and is limited to versions at or above
            // Ver5.
            TransmitClock = ParameterExtensions.CreateParameter(container
                , "FA-96DNT,SlotB,Tx Clock Type"
                , DanteTransmitClock.Video
                , tags, VersionUtility.GreaterThanOrEqual(versionList, CommandVersion.Ver5));
        }

        public Parameters.EnumParameter<ReferenceLevel> ReferenceLevel { get; }

        public Parameters.EnumParameter<Grade> Grade { get; }

        public Parameters.EnumParameter<ResolutionBit> Resolution { get; }

        public Parameters.NumberParameter SilenceTime { get; }

        public Parameters.EnumParameter<SilenceDetectionLevel> SilenceLevel { get; }

        public Parameters.EnumParameter<AudioErrorSensing> Sensing { get; }

        public Parameters.EnumParameter<DisableEnable> Fade { get; }

        public Parameters.EnumParameter<AnalogSilenceDetectionLevel> AnalogSilenceLevel { get; }

        public Parameters.NumberParameter AnalogSilenceTime { get; }

        public Parameters.EnumParameter<DanteTransmitClock> TransmitClock { get; }
    }



    /// <summary>
    /// オーディオテスト・ミュート
    /// </summary>
    public class AudioTest
    {
        /// <summary>
        /// Creates the test-signal and master-mute parameters under the "Audio Test/Mute,Signal,"
        /// prefix.
        /// </summary>
        public AudioTest(
            ICollection<Parameters.IParameter> container,
            IEnumerable<string> tagSource,
            IEnumerable<CommandVersion> versionSource) {
            var tags = Tag.CreateTags(tagSource);
            // Index 0 holds the full tags and index 1 holds the tags without CubeLut; they line up
            // with EMB1 and EMB2 in the query below, matching Demux's treatment of Dmx2.
            var embTags = new List<IList<string>>
            {
                tags,
                Tag.CreateTags(tags,Tag.Exclude.CubeLut)
            };
            var versionList = VersionUtility.VersionCopy(versionSource);

            var command = "Audio Test/Mute,Signal,";
            // For val 0 this produces "Audio Test/Mute,Signal,EMB1 Test Signal" with embTags[0],
            // and for val 1 it produces the EMB2 path with embTags[1]. The range of 2 must not
            // exceed embTags.Count, or the indexing throws.
            EmbeddedTests = Enumerable.Range(0, 2).Select(val
                =>
            ParameterExtensions.CreateParameter(container
                    , $"{command}EMB{val + 1} Test Signal"
                    , TestSignal.No_Action
                    , embTags[val], versionList)).ToList();

            AesTest = ParameterExtensions.CreateParameter(container
                , $"{command}AES Test Signal"
                , TestSignal.No_Action
                , tags, versionList);

            Mute = ParameterExtensions.CreateParameter(container
                , $"{command}Master Mute"
                , DisableEnable.Disable
                , tags, versionList);
        }

        /// <summary> Emb1,Emb2  </summary>
        public List<Parameters.EnumParameter<TestSignal>> EmbeddedTests { get; }

        public Parameters.EnumParameter<TestSignal> AesTest { get; }

        public Parameters.EnumParameter<DisableEnable> Mute { get; }
    }

    /// <summary>
    /// Dante設定
    /// </summary>
    public class DanteAudio
    {
        /// <summary>
        /// Builds the Dante mapping and gain, both restricted to Ver5 and later by tag and by
        /// version.
        /// </summary>
        public DanteAudio(
            ICollection<Parameters.IParameter> container,
            IEnumerable<string> tagSource,
            IEnumerable<CommandVersion> versionSource) {
            // These normalized tags are only an intermediate step; the parameters below use the
            // narrowed tags built from them.
            var tagList = Tag.CreateTags(tagSource);
            var versionList = VersionUtility.VersionCopy(versionSource);
            // Adds the GreaterThanOrEqualVer5 tag on top of the normalized tags.
            var tags = Tag.CreateTags(tagList, Tag.Versions.GreaterThanOrEqualVer5);
            // Keeps only versions at or above Ver5 from the copied list, matching the tag added
            // above.
            var versions = VersionUtility.GreaterThanOrEqual(versionList, CommandVersion.Ver5);

            // A single-entry dictionary keyed by AudioType.Dante, which gives it the same shape as
            // AudioParams.Mappings.
            Mappings = new Dictionary<AudioType, Mapping>
            {
                { AudioType.Dante, AudioFactory.CreateMapping(container,AudioType.Dante,tags, versions)},
            };

            Gains = new Dictionary<AudioType, AudioGain>
            {
                { AudioType.Dante , new AudioGain(container,AudioType.Dante,tags, versions)},
            };
        }

        public Dictionary<AudioType,Mapping> Mappings { get; }

        public Dictionary<AudioType,AudioGain> Gains { get; }

        public Parameters.EnumParameter<DanteTransmitClock> TransmitClock { get; }
    }

    /// <summary>
    /// Demux
    /// </summary>
    public class Demux
    {
        /// <summary>
        /// Creates the alignment and audio-clock parameters for one demux; the command group comes
        /// from the type's alias.
        /// </summary>
        public Demux(
            ICollection<Parameters.IParameter> container,
            DemuxType type,
            IEnumerable<string> tagSource,
            IEnumerable<CommandVersion> versionSource) {

            // Only Dmx2 drops the CubeLut tag; Dmx1 and any other type keep the full tag set.
            var tags = (type == DemuxType.Dmx2)
                ? Tag.CreateTags(tagSource, Tag.Exclude.CubeLut)
                : Tag.CreateTags(tagSource);
            var versionList = VersionUtility.VersionCopy(versionSource);

            // Example: if a type's alias is "DMX1", the alignment path becomes "Audio
            // Demux,DMX1,Alignment".
            var command = $"Audio Demux,{type.GetAlias()},";
            Alignment = ParameterExtensions.CreateParameter(
                container
                , command + "Alignment"
                , DisableEnable.Disable
                , tags, versionList);

            AudioClock = ParameterExtensions.CreateParameter(
                container
                , command + "Audio Clock"
                , HdSdiDemuxAudioClock.SameAsVideo
                , tags, versionList);
        }

        public Parameters.EnumParameter<DisableEnable> Alignment { get; }

        public Parameters.EnumParameter<HdSdiDemuxAudioClock> AudioClock { get; }
    }

    /// <summary>
    /// Dolby Alignment
    /// </summary>
    public class DolbyAlignment
    {
        /// <summary>
        /// Creates FS Select A and B under the "Audio Dolby Alignment,AES," prefix, both starting
        /// at Plus0PPM.
        /// </summary>
        public DolbyAlignment(
            ICollection<Parameters.IParameter> container,
            IEnumerable<string> tagSource,
            IEnumerable<CommandVersion> versionSource) {
            var tags = Tag.CreateTags(tagSource);
            var command = "Audio Dolby Alignment,AES,";
            var versionList = VersionUtility.VersionCopy(versionSource);

            // A is given the extra path ending "FS SEL" and B the path ending "FS SEL OP", so list
            // order is A then B.
            FsSelects = new List<Parameters.EnumParameter<DolbyESelectFs>>{
                ParameterExtensions.CreateParameter(container
                    , $"{command}FS Select A"
                    , new List<string> { command + "FS SEL" }
                    , DolbyESelectFs.Plus0PPM
                    , tags, versionList),
                ParameterExtensions.CreateParameter(container
                    , $"{command}FS Select B"
                    , new List<string> { command + "FS SEL OP" }
                    , DolbyESelectFs.Plus0PPM
                    , tags, versionList)
                };
        }

        /// <summary> FS Select A,B </summary>
        public List<Parameters.EnumParameter<DolbyESelectFs>> FsSelects { get; }
    }

    /// <summary>
    /// ダウンミックス
    /// </summary>
    public class DownMix
    {
        /// <summary>
        /// Creates the mode, levels and five source parameters for one downmix, under a command
        /// group taken from the type's alias.
        /// </summary>
        public DownMix(
            ICollection<Parameters.IParameter> container,
            DownMixType type,
            IEnumerable<string> tagSource,
            IEnumerable<CommandVersion> versionSource) {
            var tags = Tag.CreateTags(tagSource);
            var command = "Audio Downmix," + type.GetAlias() + ",";
            var versionList = VersionUtility.VersionCopy(versionSource);

            // Mode starts at DownMix, and the three level parameters below all start at DB_N3.
            Mode = ParameterExtensions.CreateParameter(
                container
                , command + "Downmix Mode"
                , DownMixMode.DownMix
                , tags, versionList);

            SurroundLevel = ParameterExtensions.CreateParameter(
                container
                , command + "Surround Level"
                , SurroundMixLevel.DB_N3
                , tags, versionList);

            CenterLevel = ParameterExtensions.CreateParameter(
                container
                , command + "Center Level"
                , CenterMixLevel.DB_N3
                , tags, versionList);

            MasterLevel = ParameterExtensions.CreateParameter(
                container
                , command + "Master Level"
                , MasterMixLevel.DB_N3
                , tags, versionList);

            // Any type other than DownMix1 falls to the Ag branch in this and the next four source
            // parameters.
            Left = ParameterExtensions.CreateParameter(
                container
                , command + "Left Source"
                , (type == DownMixType.DownMix1) ? SingleChannel.Ch1 : SingleChannel.Ag1
                , tags, versionList);

            Right = ParameterExtensions.CreateParameter(
                container
                , command + "Right Source"
                , (type == DownMixType.DownMix1) ? SingleChannel.Ch2 : SingleChannel.Ag2
                , tags, versionList);

            Center = ParameterExtensions.CreateParameter(
                container
                , command + "Center Source"
                , (type == DownMixType.DownMix1) ? SingleChannel.Ch3 : SingleChannel.Ag3
                , tags, versionList);

            // DownMix1 gives Left, Right and Center the defaults Ch1, Ch2 and Ch3, and gives Ls
            // and Rs Ch5 and Ch6; DownMix2 uses the matching Ag numbers.
            Ls = ParameterExtensions.CreateParameter(
                container
                , command + "Ls Source"
                , (type == DownMixType.DownMix1) ? SingleChannel.Ch5 : SingleChannel.Ag5
                , tags, versionList);

            Rs = ParameterExtensions.CreateParameter(
                container
                , command + "Rs Source"
                , (type == DownMixType.DownMix1) ? SingleChannel.Ch6 : SingleChannel.Ag6
                , tags, versionList);
        }
        public Parameters.EnumParameter<DownMixMode> Mode { get; }

        public Parameters.EnumParameter<SurroundMixLevel> SurroundLevel { get; }

        public Parameters.EnumParameter<CenterMixLevel> CenterLevel { get; }

        public Parameters.EnumParameter<MasterMixLevel> MasterLevel { get; }

        public Parameters.EnumParameter<SingleChannel> Left { get; }

        public Parameters.EnumParameter<SingleChannel> Right { get; }

        public Parameters.EnumParameter<SingleChannel> Center { get; }

        public Parameters.EnumParameter<SingleChannel> Ls { get; }

        public Parameters.EnumParameter<SingleChannel> Rs { get; }
    }

    /// <summary>
    /// Holds the HDMI audio group selections and the output enable switch, under the "Audio
    /// HDMI,SYS," prefix.
    /// </summary>
    public class HdmiAudio
    {
        public HdmiAudio(
            ICollection<Parameters.IParameter> container,
            IEnumerable<string> tagSource,
            IEnumerable<CommandVersion> versionSource) {
            var tags = Tag.CreateTags(tagSource);
            var command = "Audio HDMI,SYS,";
            var versionList = VersionUtility.VersionCopy(versionSource);

            // Casts the loop index to HdmiAudioGroup, so Group1 starts at the enum value whose
            // number is 0 and Group2 at the value whose number is 1.
            Groups = Enumerable.Range(0, 2).Select(val
                => ParameterExtensions.CreateParameter(container
                    , $"{command}Group{val + 1}"
                    , (HdmiAudioGroup)val
                    , tags, versionList)).ToList();

            // Unlike the other on/off parameters in this code, which start at Disable, HDMI output
            // starts at Enable.
            OutputEnabled = ParameterExtensions.CreateParameter(
                container
                , command + "HDMI Out Enable"
                , DisableEnable.Enable
                , tags, versionList);
        }

        /// <summary>
        /// Position 0 is Group1 and position 1 is Group2.
        /// </summary>
        public List<Parameters.EnumParameter<HdmiAudioGroup>> Groups { get; }

        public Parameters.EnumParameter<DisableEnable> OutputEnabled { get; }
    }
}

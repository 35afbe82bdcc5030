/*
 * Builds the view model for the audio system settings panel by wrapping ten settings of an
 * AudioSystem model in menu view models, each with its display label. Eight enum settings get
 * EnumToMenuViewModel, and the two silence detection times get DecimalToMenuViewModel. The
 * constructor creates every wrapper from the model it is given. The subclass supplies the audio
 * system found under CoreModel.Get.Param, so it can be created without arguments.
 */
using System;
using EventEditor.Core.Models;
using EventEditor.Core.Models.FaParameters.Audios;
using EventEditor.UserControls.ParamControls;
using FenveLia.FA9600.Enums.Audio;

namespace EventEditor.UserControls.Audios
{
    public class AudioSystemControlViewModel
    {
        public EnumToMenuViewModel<ReferenceLevel> Reference { get; }
        public EnumToMenuViewModel<Grade> Grade { get; }
        public EnumToMenuViewModel<ResolutionBit> Resolution { get; }
        public EnumToMenuViewModel<DisableEnable> ErrorFade { get; }
        public EnumToMenuViewModel<AudioErrorSensing> ErrorSensing { get; }
        public DecimalToMenuViewModel SilenceTime { get; }
        public EnumToMenuViewModel<SilenceDetectionLevel> SilenceLevel { get; }

        public DecimalToMenuViewModel AnalogSilenceTime { get; }
        public EnumToMenuViewModel<AnalogSilenceDetectionLevel> AnalogSilenceLevel { get; }

        public EnumToMenuViewModel<DanteTransmitClock> DanteTransmitClock { get; }


        /// <summary>
        /// Every property is get-only and set once here, so the set of wrappers is fixed for the
        /// object's life. A null model throws NullReferenceException at the first member access.
        /// </summary>
        public AudioSystemControlViewModel(AudioSystem model)
        {
            Reference = new EnumToMenuViewModel<ReferenceLevel>(model.ReferenceLevel, "Reference Level");
            Grade = new EnumToMenuViewModel<Grade>(model.Grade, "Grade");
            Resolution = new EnumToMenuViewModel<ResolutionBit>(model.Resolution, "Resolution");
            // The model member is Fade, but the menu label is Error Fade.
            ErrorFade = new EnumToMenuViewModel<DisableEnable>(model.Fade, "Error Fade");
            ErrorSensing = new EnumToMenuViewModel<AudioErrorSensing>(model.Sensing, "Error Sensing");
            SilenceTime = new DecimalToMenuViewModel(model.SilenceTime, "Silence Detection Time");
            SilenceLevel = new EnumToMenuViewModel<SilenceDetectionLevel>(model.SilenceLevel, "Silence Detection Level");
            AnalogSilenceTime = new DecimalToMenuViewModel(model.AnalogSilenceTime, "Analog Silence Detection Time");
            AnalogSilenceLevel = new EnumToMenuViewModel<AnalogSilenceDetectionLevel>(model.AnalogSilenceLevel, "Analog Silence Detection Level");
            DanteTransmitClock = new EnumToMenuViewModel<DanteTransmitClock>(model.TransmitClock, "Dante Tx Clock Type");
        }
    }

    /// <summary>
    /// Reads CoreModel.Get.Param.Audio.AudioSystem, so that chain must be reachable when this
    /// parameterless constructor runs.
    /// </summary>
    public class AudioSystemControlViewModelDesignTime : AudioSystemControlViewModel
    {
        public AudioSystemControlViewModelDesignTime() 
            : base(CoreModel.Get.Param.Audio.AudioSystem)
        {
        }
    }
}

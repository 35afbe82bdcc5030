/*
 * Builds the mute and test tone view model. It holds an all-mute menu, a fixed list of three test
 * tone menus (two embedded inputs and the AES/option input) and a visibility value taken straight
 * from the selector.
 */
using System.Collections.Generic;
using System.Windows;
using EventEditor.Core.Models;
using EventEditor.Core.Models.FaParameters.Audios;
using EventEditor.UserControls.ParamControls;
using EventEditor.ViewModels;
using FenveLia.FA9600.Enums.Audio;
using Reactive.Bindings;

namespace EventEditor.UserControls.Audios
{
    public class MuteTestControlViewModel
    {
        public EnumToMenuViewModel<DisableEnable> MasterMute { get; }
        public List<EnumToMenuViewModel<TestSignal>> TestTones { get; }
        public IReadOnlyReactiveProperty<Visibility> HiddenCubeLutMode { get; }

        public MuteTestControlViewModel(AudioTest model, VisibilitySelector selector)
        {
            // The test tone list reads EmbeddedTests at positions 0 and 1, so a shorter collection
            // throws.
            MasterMute = new EnumToMenuViewModel<DisableEnable>(model.Mute, "ALL Mute");
            // テストトーン
            TestTones = new List<EnumToMenuViewModel<TestSignal>>()
            {
                new EnumToMenuViewModel<TestSignal>(model.EmbeddedTests[0], "Embedded 1 Test Tone"),
                new EnumToMenuViewModel<TestSignal>(model.EmbeddedTests[1], "Embedded 2 Test Tone"),
                new EnumToMenuViewModel<TestSignal>(model.AesTest, "AES/OPTION Test Tone"),
            };
            // The selector's property object is reused by reference, so this view model reflects
            // whatever that property emits.
            HiddenCubeLutMode = selector.HiddenCubeLutMode;
        }
    }
}

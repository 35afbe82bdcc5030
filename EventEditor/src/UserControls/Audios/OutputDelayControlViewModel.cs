/*
 * Builds the menus for each output delay setting of an OutputDelay model, each with a fixed label,
 * and takes its visibility flags from the VisibilitySelector so the view can show or hide menus by
 * command version. The embedded and Dolby FS select menus read fixed indices 0 and 1, so those
 * model lists need at least two entries or the constructor throws. The old analog and analog lists
 * get one menu per model entry.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Windows;
using EventEditor.Core.Models;
using EventEditor.Core.Models.FaParameters.Audios;
using EventEditor.UserControls.ParamControls;
using EventEditor.ViewModels;
using FenveLia.FA9600.Enums.Audio;
using Reactive.Bindings;

namespace EventEditor.UserControls.Audios
{
    public class OutputDelayControlViewModel
    {
        public EnumToMenuViewModel<DisableEnable> Embedded1 { get; }
        public EnumToMenuViewModel<DisableEnable> Embedded2 { get; }
        public EnumToMenuViewModel<AesOutputDelay> Aes { get; }
        public EnumToMenuViewModel<AesOutputDelay> AesUbl { get; }
        public List<EnumToMenuViewModel<AesOutputDelay>> OldAnalogs { get; }
        public List<EnumToMenuViewModel<AesOutputDelay>> Analogs { get; }
        public EnumToMenuViewModel<AesOutputDelay> Madi { get; }
        public EnumToMenuViewModel<AesOutputDelay> Dante { get; }
        public List<EnumToMenuViewModel<DolbyESelectFs>> FsSelects { get; }
        public IReadOnlyReactiveProperty<Visibility> HiddenCubeLutMode { get; }
        public IReadOnlyReactiveProperty<Visibility> ShowOldAnalogs { get; }
        public IReadOnlyReactiveProperty<Visibility> ShowGreaterThanVer3Rev6 { get; }
        public IReadOnlyReactiveProperty<Visibility> ShowGreaterThanVer5 { get; }

        public OutputDelayControlViewModel(OutputDelay model, VisibilitySelector selector)
        {
            // Index 0 of model.Embeddeds is shown as Embedded 1 and index 1 as Embedded 2.
            Embedded1 = new EnumToMenuViewModel<DisableEnable>(model.Embeddeds[0], "Embedded 1");
            Embedded2 = new EnumToMenuViewModel<DisableEnable>(model.Embeddeds[1], "Embedded 2");
            Aes = new EnumToMenuViewModel<AesOutputDelay>(model.Aes, "AES");
            AesUbl = new EnumToMenuViewModel<AesOutputDelay>(model.AesUbl, "AES UBL");
            // Every entry here and in Analogs has the same label "Analog", so the view tells them
            // apart only by position.
            OldAnalogs = model.OldAnalogs.Select(val => new EnumToMenuViewModel<AesOutputDelay>(val, "Analog")).ToList();
            Analogs = model.Analogs.Select(val => new EnumToMenuViewModel<AesOutputDelay>(val, "Analog")).ToList();
            Madi = new EnumToMenuViewModel<AesOutputDelay>(model.Madi, "MADI");
            Dante = new EnumToMenuViewModel<AesOutputDelay>(model.Dante, "Dante");
            // Entry 0 is select A and entry 1 is select B; any further entries in
            // model.Alignment.FsSelects get no menu.
            FsSelects = new List<EnumToMenuViewModel<DolbyESelectFs>>
            {
                new EnumToMenuViewModel<DolbyESelectFs>(model.Alignment.FsSelects[0], "Dolby FS Select A"),
                new EnumToMenuViewModel<DolbyESelectFs>(model.Alignment.FsSelects[1], "Dolby FS Select B"),
            };

            // The old analog command exists from 3.0 up to 3.5; 3.6 replaces it, with MADI.
            HiddenCubeLutMode = selector.HiddenCubeLutMode;
            // The upper bound is exclusive: Ver3 gives Visible, Ver3Rev6 gives Collapsed, and any
            // version below Ver3 gives Collapsed; the value follows every change of CommandVer.
            ShowOldAnalogs = selector.CommandVer
                .Select(val => val >= CommandVersion.Ver3 && val < CommandVersion.Ver3Rev6 ? Visibility.Visible : Visibility.Collapsed)
                .ToReadOnlyReactivePropertySlim();
            // These two are taken from the selector as they are, so every control built on the
            // same selector shows and hides together.
            ShowGreaterThanVer3Rev6 = selector.ShowGreaterThanVer3Rev6;
            ShowGreaterThanVer5 = selector.ShowGreaterThanVer5;
        }
    }
}

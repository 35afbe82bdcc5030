/*
 * Builds the view model for one downmix panel. It takes the DownMix for the given type from the
 * dictionary and wraps its mode and its three mix levels. It also wraps its five source channels
 * in menus restricted to SingleChannel values below 80. It then subscribes to the selector's
 * CommandVer and replaces the choices of all five source menus whenever that stream emits. The
 * displayed name depends only on the type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EventEditor.Core.Models;
using EventEditor.Core.Models.FaParameters.Audios;
using EventEditor.Core.Utility;
using EventEditor.UserControls.ParamControls;
using EventEditor.ViewModels;
using FenveLia.FA9600.Enums.Audio;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;

namespace EventEditor.UserControls.Audios
{
    public class DownmixControlViewModel
    {
        public IReadOnlyReactiveProperty<string> Name { get; }
        public EnumToMenuViewModel<DownMixMode> Mode { get; }
        public EnumToMenuViewModel<SurroundMixLevel> SurroundLevel { get; }
        public EnumToMenuViewModel<CenterMixLevel> CenterLevel { get; }
        public EnumToMenuViewModel<MasterMixLevel> MasterLevel { get; }

        public EnumToMenuViewModel<SingleChannel> SourceL { get; }
        public EnumToMenuViewModel<SingleChannel> SourceR { get; }
        public EnumToMenuViewModel<SingleChannel> SourceC { get; }
        public EnumToMenuViewModel<SingleChannel> SourceLs { get; }
        public EnumToMenuViewModel<SingleChannel> SourceRs { get; }

        /// <summary>
        /// models[type] throws KeyNotFoundException when the dictionary has no entry for type. The
        /// selector is used only for its CommandVer stream.
        /// </summary>
        public DownmixControlViewModel(Dictionary<DownMixType, DownMix> models, DownMixType type, VisibilitySelector selector)
        {
            var model = models[type];
            Name = new ReactivePropertySlim<string>(CreateName(type));
            {
                Mode = new EnumToMenuViewModel<DownMixMode>(model.Mode, "Mode");
                SurroundLevel = new EnumToMenuViewModel<SurroundMixLevel>(model.SurroundLevel, "Surround Level");
                CenterLevel = new EnumToMenuViewModel<CenterMixLevel>(model.CenterLevel, "Center Level");
                MasterLevel = new EnumToMenuViewModel<MasterMixLevel>(model.MasterLevel, "Master Level");

                // The array is built once and shared by all five source menus, and the
                // subscription filters from this same base every time. A channel whose value is 80
                // or more never appears, whatever the command version.
                var srcItemsSource = EnumUtility.GetCollection<SingleChannel>().Where(val => (int) val < 80).ToArray();

                SourceL = new EnumToMenuViewModel<SingleChannel>(model.Left, "Left Source", srcItemsSource);
                SourceR = new EnumToMenuViewModel<SingleChannel>(model.Right, "Right Source", srcItemsSource);
                SourceC = new EnumToMenuViewModel<SingleChannel>(model.Center, "Center Source", srcItemsSource);
                SourceLs = new EnumToMenuViewModel<SingleChannel>(model.Ls, "Ls Source", srcItemsSource);
                SourceRs = new EnumToMenuViewModel<SingleChannel>(model.Rs, "Rs Source", srcItemsSource);

                // Reruns on each command version change: Ver5Rev2 offers every source, while
                // earlier versions drop channels tagged with the "Downmix" filter, so a downmix
                // cannot take a downmix output as its source.
                selector.CommandVer.Subscribe(val =>
                {
                    // For versions other than Ver5Rev2, items is a lazy query over the fixed array
                    // and is recomputed each time it is enumerated.
                    var items =
                        val == CommandVersion.Ver5Rev2
                            ? srcItemsSource
                            : srcItemsSource.Where(v => !EnumUtility.GetFilters(v).Contains("Downmix"));
                        
                    // All five source menus receive the same items, so they keep identical
                    // choices.
                    SourceL.ChangeCollection(items);
                    SourceR.ChangeCollection(items);
                    SourceC.ChangeCollection(items);
                    SourceLs.ChangeCollection(items);
                    SourceRs.ChangeCollection(items);
                });

            }
        }

        /// <summary>
        /// Only DownMix1 maps to "Downmix 1". Any other DownMixType value, not just DownMix2, is
        /// named "Downmix 2".
        /// </summary>
        private string CreateName(DownMixType type)
        {
            return type == DownMixType.DownMix1 ? "Downmix 1" : "Downmix 2";
        }
    }

    /// <summary>
    /// Builds the first downmix from CoreModel.Get.Param, with a new VisibilitySelector over those
    /// same parameters.
    /// </summary>
    public class DownmixControlViewModelDesignTime : DownmixControlViewModel
    {
        public DownmixControlViewModelDesignTime() 
            : base(CoreModel.Get.Param.Audio.DownMixs, DownMixType.DownMix1, new VisibilitySelector(CoreModel.Get.Param))
        {
        }
    }
}

/*
 * Builds the video page's view models from the shared core parameter model: one individual-control
 * view model each for Fs1 and Fs2, plus one common-control view model. All of them share a single
 * VisibilitySelector, so they react to the same command version and operation mode. The class also
 * watches command-version changes as (previous, current) pairs and rewrites FS1's loss mode when
 * the version crosses into or out of Ver5.
 */
using System;
using System.Reactive.Linq;
using System.Collections.Generic;
using EventEditor.Core.Models;
using FenveLia.FA9600.Enums.Video;
using EventEditor.UserControls.Videos;
using Prism.Mvvm;
using Reactive.Bindings;

namespace EventEditor.ViewModels
{
    public class VideoViewModel : BindableBase
    {
        public VideoViewModel()
        {
            // Individuals is indexed by TargetType further down, so the same collection serves
            // both targets and the remapping code.
            var individuals = CoreModel.Get.Param.Video.Individuals;
            var common     = CoreModel.Get.Param.Video.Common;

            // One selector instance is passed to every child view model, so all derived
            // visibilities come from the same subscriptions to the model.
            var selector = new VisibilitySelector(CoreModel.Get.Param);
            Individuals = new List<VideoIndividualControlViewModel>()
            {
                new VideoIndividualControlViewModel(individuals, common, selector, TargetType.Fs1),
                new VideoIndividualControlViewModel(individuals, common, selector, TargetType.Fs2),
            };

            Common = new VideoCommonControlViewModel(common, selector);

            // This is the selector's own property instance, exposed so the page can bind to it
            // directly.
            HiddenCubeLutMode = selector.HiddenCubeLutMode;

            // Ver.4 で LossMode = 9 -> 11 に移動する対応
            selector
                .CommandVer
                .Zip(
                    selector.CommandVer.Skip(1), 
                    (o, n) => new
                    {
                        OldValue = o,
                        NewValue = n
                    })
                .Subscribe(arg =>
                {
                    // Only FS1's loss mode is remapped; FS2 keeps its value across version
                    // changes.
                    var lossMode = individuals[TargetType.Fs1].Synchronizer.LossMode;

                    // Zipping the version stream with itself shifted by one yields consecutive
                    // pairs, e.g. Ver3→Ver5→Ver3 gives (Ver3, Ver5) then (Ver5, Ver3); the first
                    // value alone forms no pair. So no remap happens at construction.
                    if (arg.OldValue != CommandVersion.Ver5 && arg.NewValue == CommandVersion.Ver5)
                    {
                        // Entering Ver5 moves the until-recovery choice to the 30-second variant.
                        // Other values stay as they are.
                        if (lossMode.Value == LossModes.LossPreviousVideoUntilSyncRecovery)
                        {
                            lossMode.Value = LossModes.LossPreviousVideoFor30s;
                        }
                    }
                    // This check and the previous one cannot both match, since they need opposite
                    // old values; a change between two non-Ver5 versions matches neither and
                    // leaves the loss mode untouched.
                    if (arg.OldValue == CommandVersion.Ver5 && arg.NewValue != CommandVersion.Ver5)
                    {
                        // Leaving Ver5, both 30-second choices collapse to until-recovery.
                        // Switching to Ver5 and back can therefore change BlackFor30s into
                        // LossPreviousVideoUntilSyncRecovery.
                        if (lossMode.Value == LossModes.LossPreviousVideoFor30s ||
                            lossMode.Value == LossModes.BlackFor30s)
                        {
                            lossMode.Value = LossModes.LossPreviousVideoUntilSyncRecovery;
                        }
                    }
                });
        }

        public List<VideoIndividualControlViewModel> Individuals { get; }
        public VideoCommonControlViewModel Common { get; }

        public IReadOnlyReactiveProperty<System.Windows.Visibility> HiddenCubeLutMode { get; }
    }
}

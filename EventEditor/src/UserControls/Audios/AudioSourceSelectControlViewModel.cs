/*
 * Builds the audio source menus for four-channel groups and keeps their allowed choices in step
 * with the selector's operating mode and command version. The constructor wraps each source
 * parameter in a menu and subscribes to both selector values. Any change calls ChangeCollection,
 * which starts from two full copies of the source enum and narrows them first by mode, then by
 * version. It hands the first list to groups 0 to 3 and the second to groups 4 to 7.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenveLia.FA9600.Enums.Audio;
using EventEditor.Core.Utility;
using EventEditor.Core.Models;
using EventEditor.Core.Models.FaParameters.Audios;
using EventEditor.Core.Models.Parameters;
using EventEditor.UserControls.ParamControls;
using EventEditor.ViewModels;
using FenveLia.FA9600.Enums.Common;

namespace EventEditor.UserControls.Audios
{
    public class AudioSourceSelectControlViewModel
    {
        public AudioSourceSelectControlViewModel(AudioSourceSelect model, VisibilitySelector selector)
        {
            // Select passes each parameter's position as the index, so the model's order decides
            // the channel labels and which groups get the narrowed starting list.
            Sources = new List<EnumToMenuViewModel<AudioSource>>(model.Sources.Select(CreateViewModel));

            // A change to either value rebuilds every group's choices from both current values,
            // not only from the one that changed.
            selector.Operation.Subscribe(val =>
            {
                ChangeCollection(selector);
            });

            selector.CommandVer.Subscribe(val =>
            {
                ChangeCollection(selector);
            });
        }

        public List<EnumToMenuViewModel<AudioSource>> Sources { get; }

        private void ChangeCollection(VisibilitySelector selector)
        {
            // Two separate lists: index 0 serves groups 0 to 3 (channels 1 to 16), and index 1
            // serves groups 4 to 7 (channels 17 to 32).
            var collection = new List<IEnumerable<AudioSource>>
            {
                EnumUtility.GetCollection<AudioSource>(),
                EnumUtility.GetCollection<AudioSource>()
            };

            // Version filtering runs on the output of mode filtering, so removals add up: for SD
            // with Ver2, the first list loses DNT_1 to DNT_4, the FA-96MADI and FA-96DNT sources
            // and MADI_Input5, and the second list also loses the Upper sources.
            collection = CreateAudioSourceCollectionMode(collection, selector.Operation.Value);

            collection = CreateAudioSourceCollectionVer(collection, selector.CommandVer.Value);

            // Needs at least eight menus in Sources, since ElementAt throws
            // ArgumentOutOfRangeException for a missing index.
            Enumerable.Range(0, 8).ForEach(i =>
            {
                if (i < 4)
                    Sources.ElementAt(i).ChangeCollection(collection.ElementAt(0));
                else
                    Sources.ElementAt(i).ChangeCollection(collection.ElementAt(1));
            });
        }

        private List<IEnumerable<AudioSource>> CreateAudioSourceCollectionMode(
            List<IEnumerable<AudioSource>> collection,
            SystemMode mode
        )
        {
            // The entries are deferred LINQ queries, so each Where condition is checked only when
            // that list is enumerated.
            var filteredCollection = mode switch
            {
                SystemMode.SD => collection
                    .Select(val => val.Where(v =>
                        v != AudioSource.DNT_1 && v != AudioSource.DNT_2 && v != AudioSource.DNT_3 &&
                        v != AudioSource.DNT_4)),
                _ => collection
            };

            // The Upper exclusion is applied to the second list whatever the mode, so channels 17
            // to 32 never offer a source tagged Upper.
            var upperCollection = filteredCollection.ElementAt(1)
                .Where(v => !EnumUtility.GetFilters(v).Contains("Upper"));


            return new List<IEnumerable<AudioSource>>
            {
                filteredCollection.ElementAt(0),
                upperCollection
            };
        }

        private List<IEnumerable<AudioSource>> CreateAudioSourceCollectionVer(
            List<IEnumerable<AudioSource>> collection,
            CommandVersion ver
        )
        {
            // Versions 1.0 to 3.5 (Ver1 to Ver3Rev5) have no "FA-96MADI" sources.
            var filteredCollection = ver switch
            {
                (CommandVersion.Ver1)
                    or (CommandVersion.Ver2)
                    or (CommandVersion.Ver3)
                    or (CommandVersion.Ver3Rev3)
                    or (CommandVersion.Ver3Rev4)
                    or (CommandVersion.Ver3Rev5) => collection
                    .Select(val => val.Where(v => !EnumUtility.GetFilters(v).Contains("FA-96MADI"))),
                _ => collection,
            };

            // MADI_Input5 is dropped from both lists only for Ver1 and Ver2.
            filteredCollection = ver switch
            {
                (CommandVersion.Ver1) or (CommandVersion.Ver2) =>
                    filteredCollection.Select(val => val.Where(v => v != AudioSource.MADI_Input5)),
                _ => filteredCollection
            };

            // "FA-96DNT" sources are supported from Ver5 onward; Ver3Rev6 to Ver3Rev9 are included here,
            // unlike the MADI rule.
            filteredCollection = ver switch
            {
                (CommandVersion.Ver1)
                    or (CommandVersion.Ver2)
                    or (CommandVersion.Ver3)
                    or (CommandVersion.Ver3Rev3)
                    or (CommandVersion.Ver3Rev4)
                    or (CommandVersion.Ver3Rev5)
                    or (CommandVersion.Ver3Rev6)
                    or (CommandVersion.Ver3Rev8)
                    or (CommandVersion.Ver3Rev9) => filteredCollection
                    .Select(val => val.Where(v => !EnumUtility.GetFilters(v).Contains("FA-96DNT"))),
                _ => filteredCollection,
            };

            // For Ver3 through Ver3Rev5 this leaves MADI_Input5 selectable only on channels 1 to
            // 16, because Ver1 and Ver2 already dropped it from both lists.
            var secondCollection = ver switch
            {
                (CommandVersion.Ver1)
                    or (CommandVersion.Ver2)
                    or (CommandVersion.Ver3)
                    or (CommandVersion.Ver3Rev3)
                    or (CommandVersion.Ver3Rev4)
                    or (CommandVersion.Ver3Rev5) =>
                    filteredCollection.ElementAt(1).Where(v => v != AudioSource.MADI_Input5),

                _ => filteredCollection.ElementAt(1)
            };

            return new List<IEnumerable<AudioSource>>
            {
                filteredCollection.ElementAt(0),
                secondCollection
            };
        }

        /// <summary>
        /// Builds a menu for a group of four channels; for example, index 1 is labelled "Ch 5 -
        /// 8".
        /// </summary>
        private EnumToMenuViewModel<AudioSource> CreateViewModel(EnumParameter<AudioSource> param, int index)
        {
            // Index 7 gives "Ch 29 - 32".
            var name = $"Ch {index * 4 + 1} - {index * 4 + 4}";

            // Groups at index 4 and above start with every source except MADI_Input1 to
            // MADI_Input4, while lower groups are built without an explicit list.
            if (index < 4)
            {
                return new EnumToMenuViewModel<AudioSource>(param, name);
            }

            var collection = EnumUtility.GetCollection<AudioSource>()
                .Where(val => val != AudioSource.MADI_Input1)
                .Where(val => val != AudioSource.MADI_Input2)
                .Where(val => val != AudioSource.MADI_Input3)
                .Where(val => val != AudioSource.MADI_Input4)
                .ToArray();

            return new EnumToMenuViewModel<AudioSource>(param, name, collection);

        }

    }
}

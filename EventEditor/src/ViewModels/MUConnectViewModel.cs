/*
 * Runs a dialog that reads and writes event data on a remote device over HTTP, at the address
 * typed into Address. The constructor builds one ComboBoxViewModel per category and wires up the
 * commands. The Index of each combo box entry is the number sent to the device. Load and Save use
 * GetCurrent to find the entry selected in whichever combo box Category currently points to, and
 * send that entry's Index. Refresh fetches the event names, relabels the Events entries and
 * publishes the names on EventBus. Each of these three sets a wait cursor, blocks on the HTTP
 * task, clears the cursor and reports the result in a NotificationMessageBox dialog.
 */
using System;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Windows.Input;
using EventEditor.HttpConnection;
using EventEditor.Utility;
using Prism.Mvvm;
using Prism.Services.Dialogs;
using Reactive.Bindings;

namespace EventEditor.ViewModels
{
    /// <summary>MUコネクトダイアログ用のViewModel</summary>
    public class MUConnectViewModel : BindableBase, IDialogAware
    {
        /// <summary>終了ボタン押下時の処理</summary>
        /// <returns>常にtrue</returns>
        public bool CanCloseDialog()
        {
            // Returns true unconditionally, so a request to close the dialog is never refused.
            return true;
        }

        /// <summary>ダイアログ終了時の処理</summary>
        public void OnDialogClosed()
        {
        }

        /// <summary>ダイアログ開始時の処理</summary>
        /// <param name="parameters">受け取る引数</param>
        public void OnDialogOpened(IDialogParameters parameters)
        {
        }

        /// <summary>ダイアログタイトル名</summary>
        public string Title { get; }

        /// <summary>ダイアログに対して終了命令を送る場合発生するイベント</summary>
        public event Action<IDialogResult> RequestClose;

        /// <summary>デザイン実行用コンストラクタ</summary>
        public MUConnectViewModel()
            : this(new DialogService(null))
        {
        }

        /// <summary>FA-9600のIPアドレス入力欄</summary>
        public IReactiveProperty<string> Address { get; } = new ReactivePropertySlim<string>("192.168.0.10");

        /// <summary>ダイアログが開始された場合の初期化処理</summary>
        /// <param name="dialogService">サービスコンテナ</param>
        public MUConnectViewModel(IDialogService dialogService)
        {
            // Stored for Load, Save and Refresh, which show every success and error message
            // through this service.
            DialogService = dialogService;
            Title = "Connect FA-9600";

            // Re-validated on every change to Address. ReactivePropertySlim by default replays its
            // current value to new subscribers, so the initial address is checked here too.
            AddressValid = Address
                .Select(val => ValidationUtility.IpAddressValidation(val))
                .ToReadOnlyReactivePropertySlim();

            // 名前ロードボタン
            RefreshCommand = AddressValid.ToReactiveCommand();
            // ToReactiveCommand ties the command's CanExecute to AddressValid, so refreshing is
            // disabled while the address fails validation. Load and Save have no such gate and
            // depend on their catch blocks instead.
            RefreshCommand.Subscribe(Refresh);

            // ウィンドウ終了ボタン
            CloseCommand.Subscribe(Close);

            // Must exist before the last line of this constructor, which builds CategoryVisible
            // from Category.Current.
            Category = new CategoryViewModel();

            // Holds entries 1 to 100, each with Index equal to its number. Entry 7, for example,
            // gets the label "007:Event7" until Refresh replaces it. Refresh writes labels by
            // position, so entry n sits at collection index n-1.
            Events = new ComboBoxViewModel(Enumerable.Range(1, 100)
                .Select(val => new UserControls.ParamControls.ComboBoxElement<int>
                {
                    Index = val,
                    Label = $"{val:D3}:Event{val}",
                }));

            // Index is the table value plus 180, so Rec.709 (1) becomes 181. Colorimetry (1 to 4)
            // and transfer characteristics (5 to 8) share offset 180 without colliding, because
            // they land on 181–184 and 185–188.
            Fs1Colorimetry = new ComboBoxViewModel(ColorimetryLabels
                .Select(val => new UserControls.ParamControls.ComboBoxElement<int>
                {
                    Index = val.value + 180,
                    Label = "FS 1 " + val.label,
                }));
            // Same offset as FS 1 colorimetry; SDR-TV (5) becomes 185 and Unspecified (8) becomes
            // 188.
            Fs1TransferCharacteristics = new ComboBoxViewModel(TransferCharacteristicsLabels
                .Select(val => new UserControls.ParamControls.ComboBoxElement<int>
                {
                    Index = val.value + 180,
                    Label = "FS 1 " + val.label,
                }));
            // Offset 200 maps SD (1) to 201 and 2160 (4) to 204.
            Fs1Format = new ComboBoxViewModel(FormatLabels
                .Select(val => new UserControls.ParamControls.ComboBoxElement<int>
                {
                    Index = val.value + 200,
                    Label = "FS 1 " + val.label,
                }));
            // Offset 100 turns audio values 2 to 48 into 102 to 148. The table has no value 28, so
            // 128 never occurs.
            Fs1AribB39Audio = new ComboBoxViewModel(AribB39AudioLabels
                .Select(val => new UserControls.ParamControls.ComboBoxElement<int>
                {
                    Index = val.value + 100,
                    Label = "FS 1 " + val.label,
                }));
            // The FS 2 lists reuse the FS 1 tables with 200 added to each offset; here Rec.709
            // becomes 381.
            Fs2Colorimetry = new ComboBoxViewModel(ColorimetryLabels
                .Select(val => new UserControls.ParamControls.ComboBoxElement<int>
                {
                    Index = val.value + 380,
                    Label = "FS 2 " + val.label,
                }));
            Fs2TransferCharacteristics = new ComboBoxViewModel(TransferCharacteristicsLabels
                .Select(val => new UserControls.ParamControls.ComboBoxElement<int>
                {
                    Index = val.value + 380,
                    Label = "FS 2 " + val.label,
                }));
            // The filter matches on the label text, so FS 2 offers only SD, 720 and 1080, which
            // become 401 to 403. Renaming the "2160" label in FormatLabels would bring that format
            // back into this list.
            Fs2Format = new ComboBoxViewModel(FormatLabels
                .Where(val => val.label != "2160")
                .Select(val => new UserControls.ParamControls.ComboBoxElement<int>
                {
                    Index = val.value + 400,
                    Label = "FS 2 " + val.label,
                }));
            // Offset 300 puts FS 2 audio at 302 to 348, clear of FS 1's 102 to 148.
            Fs2AribB39Audio = new ComboBoxViewModel(AribB39AudioLabels
                .Select(val => new UserControls.ParamControls.ComboBoxElement<int>
                {
                    Index = val.value + 300,
                    Label = "FS 2 " + val.label,
                }));

            // LoadCommand and SaveCommand are plain ReactiveCommands, so they stay executable even
            // when the address is invalid.
            LoadCommand.Subscribe(Load);
            SaveCommand.Subscribe(Save);
            // Exposes only the Index of the selected category. It reads CategoryType.Event until
            // Category.Current first emits.
            CategoryVisible = Category.Current.Select(val => val.Index).ToReadOnlyReactivePropertySlim(CategoryType.Event);
        }

        /// <summary>ダイアログ用のDialogService</summary>
        private IDialogService DialogService { get; }

        /// <summary>イベント用ラベル</summary>
        public ComboBoxViewModel Events { get; }

        /// <summary>FS1カラーメトリー用ラベル</summary>
        public ComboBoxViewModel Fs1Colorimetry { get; }

        /// <summary>FS1トランスファー用ラベル</summary>
        public ComboBoxViewModel Fs1TransferCharacteristics { get; }

        /// <summary>FS1ARIB B39オーディオ用ラベル</summary>
        public ComboBoxViewModel Fs1AribB39Audio { get; }

        /// <summary>FS1フォーマット用ラベル</summary>
        public ComboBoxViewModel Fs1Format { get; }

        /// <summary>FS2カラーメトリー用ラベル</summary>
        public ComboBoxViewModel Fs2Colorimetry { get; }

        /// <summary>FS2トランスファー用ラベル</summary>
        public ComboBoxViewModel Fs2TransferCharacteristics { get; }

        /// <summary>FS2ARIB B39オーディオ用ラベル</summary>
        public ComboBoxViewModel Fs2AribB39Audio { get; }

        /// <summary>FS2フォーマット用ラベル</summary>
        public ComboBoxViewModel Fs2Format { get; }

        /// <summary>イベント名ラベルの表示/非表示制御用</summary>
        public CategoryViewModel Category { get; }

        /// <summary>UI表示用カテゴリ</summary>
        public IReadOnlyReactiveProperty<CategoryType> CategoryVisible { get; }

        /// <summary>Address入力欄が正しいかどうか</summary>
        public IReadOnlyReactiveProperty<bool> AddressValid { get; }

        /// <summary>Nameロードボタンのコマンド</summary>
        public ReactiveCommand RefreshCommand { get; }

        /// <summary>保存ボタンのコマンド</summary>
        public ReactiveCommand SaveCommand { get; } = new ReactiveCommand();

        /// <summary>ロードボタンのコマンド</summary>
        public ReactiveCommand LoadCommand { get; } = new ReactiveCommand();

        /// <summary>終了ボタンのコマンド</summary>
        public ReactiveCommand CloseCommand { get; } = new ReactiveCommand();

        /// <summary>トランスファー用表示名</summary>
        private static readonly System.Collections.Generic.List<(int value, string label)>
            TransferCharacteristicsLabels = new System.Collections.Generic.List<(int value, string label)>
            {
                (5, "SDR-TV"), (6, "HLG"), (7, "PQ"), (8, "Unspecified"),
            };

        /// <summary>カラーメトリー用表示名</summary>
        private static readonly System.Collections.Generic.List<(int value, string label)> ColorimetryLabels
            = new System.Collections.Generic.List<(int value, string label)>
            {
                (1, "Rec.709"), (2, "VANC"), (3, "UHDTV"), (4, "Unknown"),
            };

        /// <summary>フォーマット用表示名</summary>
        private static readonly System.Collections.Generic.List<(int value, string label)> FormatLabels
            = new System.Collections.Generic.List<(int value, string label)>
            {
                (1, "SD"), (2, "720"), (3, "1080"), (4, "2160"),
            };

        /// <summary>ARIB B39用表示名</summary>
        private static readonly System.Collections.Generic.List<(int value, string label)> AribB39AudioLabels
            = new System.Collections.Generic.List<(int value, string label)>
            {
                (2, "M"), (3, "2M(D)"), (4, "3M(D + M)"), (5, "4M(2D)"), (6, "5M(2D + M)"),
                (7, "6M(3D)"), (8, "7M(3D + M)"), (9, "8M(4D)"), (10, "S"), (11, "2S"),
                (12, "3S"), (13, "4S"), (14, "3 / 0"), (15, "2 / 1"), (16, "3 / 1"),
                (17, "2 / 2"), (18, "3 / 2"), (19, "3 / 2 + LFE(5.1)"), (20, "S + M"),
                (21, "S + 2M(S + D)"), (22, "5.1 + S"), (23, "3 / 1 + S"), (24, "3 / 2 + S"),
                (25, "9M Over(M only)"), (26, "5S Over(S only)"), (27, "Other"), (29, "5.1 + 2S"),
                (30, "5.1 + 3S"), (31, "5.1 + 5.1"), (32, "5.1 + 5.1 + S"), (33, "5.1 + 5.1 + 2S"),
                (34, "7.1"), (35, "7.1 + S"), (36, "7.1 + 2S"), (37, "7.1 + 3S"), (38, "7.1 + 5.1"),
                (39, "7.1 + 5.1 + S"), (40, "7.1 + 5.1 + 2S"), (41, "7.1 + 5.1 + 5.1"),
                (42, "7.1 + 5.1 + 5.1 + S"), (43, "22.2"), (44, "22.2 + S"), (45, "22.2 + 2S"),
                (46, "22.2 + 3S"), (47, "22.2 + 5.1"), (48, "22.2 + 5.1 + S"),
            };

        /// <summary>
        /// カテゴリに対応する選択中の項目を取得する
        /// </summary>
        /// <param name="type">カテゴリ</param>
        /// <returns>選択中の項目</returns>
        private IReactiveProperty<UserControls.ParamControls.ComboBoxElement<int>> GetCurrent(CategoryType type)
        {
            // Converts the selected category into the selected entry of the matching combo box;
            // Load and Save then read that entry's Index and Label.
            switch (type)
            {
                case CategoryType.Event:
                    return Events.Current;
                case CategoryType.Fs1AribB39Audio:
                    return Fs1AribB39Audio.Current;
                case CategoryType.Fs1Colorimetry:
                    return Fs1Colorimetry.Current;
                case CategoryType.Fs1TransferChar:
                    return Fs1TransferCharacteristics.Current;
                case CategoryType.Fs1Format:
                    return Fs1Format.Current;
                case CategoryType.Fs2AribB39Audio:
                    return Fs2AribB39Audio.Current;
                case CategoryType.Fs2Colorimetry:
                    return Fs2Colorimetry.Current;
                case CategoryType.Fs2TransferChar:
                    return Fs2TransferCharacteristics.Current;
                case CategoryType.Fs2Format:
                    return Fs2Format.Current;
                default:
                    // Any CategoryType without a case here throws. Load and Save catch that and
                    // show the device-not-found message, so a new category needs a case added
                    // here.
                    throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }
        }

        /// <summary>
        /// 選択中のイベントの名前をロードする
        /// </summary>
        private void Load()
        {
            // No finally block is used, so every exit path, whether success or one of the catches,
            // clears the wait cursor itself.
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;
                IReactiveProperty<UserControls.ParamControls.ComboBoxElement<int>> current = GetCurrent(Category.Current.Value.Index);
                // Wait blocks the UI thread until the HTTP call ends. Failures inside the task
                // reach the caller wrapped in an AggregateException.
                HttpClientSingleton.Get.GetEventData(Address.Value, current.Value.Index).Wait();
                // Cleared before the success dialog opens, so the message box is not shown under a
                // busy cursor.
                Mouse.OverrideCursor = null;
                DialogService.ShowDialog(
                    "NotificationMessageBox",
                    new DialogParameters
                    {
                        { "title", "Event Load" },
                        { "message", $"{current.Value.Label} Loaded." },
                    },
                    _ => { });
            }
            catch (AggregateException e)
            {
                Mouse.OverrideCursor = null;
                // One error dialog is shown per inner exception. A FileNotFoundException reports a
                // missing event file; anything else reports that the device was not found.
                foreach (Exception item in e.InnerExceptions)
                {
                    DialogService.ShowDialog(
                        "NotificationMessageBox",
                        item is System.IO.FileNotFoundException
                            ? new DialogParameters
                            {
                                { "title", "Error" },
                                { "message", "Event file is not found." },
                            }
                            : new DialogParameters
                            {
                                { "title", "Error" },
                                { "message", "Target FA-9600 is not found." },
                            },
                        _ => { });
                }
            }
            catch (System.IO.FileNotFoundException)
            {
                // Catches a FileNotFoundException thrown directly rather than through the task,
                // and shows the same missing-file message as the aggregate path.
                Mouse.OverrideCursor = null;
                DialogService.ShowDialog(
                    "NotificationMessageBox",
                    new DialogParameters
                    {
                        { "title", "Error" },
                        { "message", "Event file is not found." },
                    },
                    _ => { });
            }
            catch (Exception)
            {
                // Catches everything else, including an exception from GetCurrent or a null
                // selection, and reports it as the device not being found.
                Mouse.OverrideCursor = null;
                DialogService.ShowDialog(
                    "NotificationMessageBox",
                    new DialogParameters
                    {
                        { "title", "Error" },
                        { "message", "Target FA-9600 is not found." },
                    },
                    _ => { });
            }
        }

        /// <summary>
        /// 現在選択中のパラメータを保存する
        /// </summary>
        private void Save()
        {
            // Follows the same sequence as Load but has one catch block, so every failure,
            // including a missing file, is reported as the device not being found.
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;
                IReactiveProperty<UserControls.ParamControls.ComboBoxElement<int>> current = GetCurrent(Category.Current.Value.Index);
                // Sends the selected entry's Index. For example, FS 2 format 1080 sends 403.
                HttpClientSingleton.Get.SetEventData(Address.Value, current.Value.Index).Wait();
                Mouse.OverrideCursor = null;
                DialogService.ShowDialog(
                    "NotificationMessageBox",
                    new DialogParameters
                    {
                        { "title", "Event Save" },
                        { "message", $"{current.Value.Label} Saved." },
                    },
                    _ => { });
            }
            catch (Exception)
            {
                Mouse.OverrideCursor = null;
                DialogService.ShowDialog(
                    "NotificationMessageBox",
                    new DialogParameters
                    {
                        { "title", "Error" },
                        { "message", "Target FA-9600 is not found." },
                    },
                    _ => { });
            }
        }

        /// <summary>
        /// MUコネクトダイアログを終了する
        /// </summary>
        private void Close()
        {
            // Always reports OK; no other result is returned from this dialog.
            RequestClose?.Invoke(new DialogResult(ButtonResult.OK));
        }

        /// <summary>
        /// EventEditorWindowへ現在表示しているEvent1～100を通知し、通知した文字列を更新する
        /// </summary>
        private void Refresh()
        {
            // The bare catch below handles every failure in this block with the device-not-found
            // message, including the AggregateException from Result and a null Names list.
            try
            {
                Mouse.OverrideCursor = Cursors.Wait;
                // Result blocks the UI thread just as Wait does in Load and Save.
                EventNameModel model = HttpClientSingleton.Get.GetEventName(Address.Value).Result;
                (model.Names ?? throw new NullReferenceException()).ForEach(
                    (val, index) => Events.Collection[index].Label = $"{index + 1:D3}:{val}");
                // Runs only after all labels are rewritten. If the relabelling fails partway, for
                // example when more names arrive than the 100 entries, earlier labels stay changed
                // and this notification is skipped.
                EventBus.Get.OnGetEventNames(model);
                // Cleared before the information dialog opens, as in Load and Save.
                Mouse.OverrideCursor = null;
                DialogService.ShowDialog(
                    "NotificationMessageBox",
                    new DialogParameters
                    {
                        { "title", "Information" },
                        { "message", "Event Name List Refreshed." },
                    },
                    _ => { });
            }
            catch
            {
                // Also reached when Names is null; the NullReferenceException thrown above lands
                // here.
                Mouse.OverrideCursor = null;
                DialogService.ShowDialog(
                    "NotificationMessageBox",
                    new DialogParameters
                    {
                        { "title", "Error" },
                        { "message", "Target FA-9600 is not found." },
                    },
                    _ => { });
            }
        }
    }
}

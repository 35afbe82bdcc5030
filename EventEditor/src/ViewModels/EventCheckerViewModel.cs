/*
 * Searches command text for strings built from the model's writable search-target parameters,
 * either in the CSV files of a local folder or in events 1 to 100 fetched over HTTP from an
 * address, and lists each matching line. Both searches follow one flow: setting Executing to true
 * starts a run and clears old results. A push-based sequence then emits one batch of matches per
 * file or event, and the subscriber advances Progress, appends the results and ends the run on the
 * last item. Cancel, an error or the final item set Executing back to false, which re-enables the
 * search commands. The results kept for each mode feed the save command, which writes them as CSV
 * under a header row.
 */
using EventEditor.Core.Models;
using EventEditor.Core.Models.Parameters;
using EventEditor.HttpConnection;
using EventEditor.Utility;
using FenveLia.FA9600.Enums;
using Microsoft.WindowsAPICodePack.Dialogs;
using Prism.Mvvm;
using Prism.Services.Dialogs;
using Reactive.Bindings;
using Reactive.Bindings.Extensions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace EventEditor.ViewModels
{
    public class EventCheckerViewModel : BindableBase, IDialogAware
    {
        /// <summary>
        /// The dialog can always be closed, and opening or closing needs no setup because all state
        /// is built in the constructor.
        /// </summary>
        public bool CanCloseDialog() => true;
        public void OnDialogClosed() { }
        public void OnDialogOpened(IDialogParameters parameters) { }

        public string Title { get; }

        public event Action<IDialogResult> RequestClose;

        public EventCheckerViewModel() : this(new DialogService(null)) { }

        public EventCheckerViewModel(IDialogService dialogService)
        {
            DialogService = dialogService;

            Title = "Event Check";

            // Search file target(Local, Remote)
            Target = new ReactivePropertySlim<SearchTarget>(SearchTarget.Local);
            SearchTargetChangeCommand = new ReactiveCommand<SearchTarget>().WithSubscribe(SearchTargetChange);
            // Both visibilities come from the single Target value, so exactly one of the local and
            // remote panels is visible at a time.
            LocalModeVisibility = Target.Select(val => BooleanToVisibility(val == SearchTarget.Local)).ToReadOnlyReactivePropertySlim();
            RemoteModeVisibility = Target.Select(val => BooleanToVisibility(val == SearchTarget.Remote)).ToReadOnlyReactivePropertySlim();

            // Remote search command, local search command
            SearchRemoteCommand = Address.
                Select(ValidationUtility.IpAddressValidation).
                CombineLatest(Executing, (address, execute) => address && !execute).
                ToReactiveCommand()
                .WithSubscribe(SearchRemote);

            SelectFolderCommand = new ReactiveCommand().WithSubscribe(SelectFolder);
            // Enabled only while the chosen folder passes validation and no run is in progress;
            // the remote command above follows the same rule for the address.
            SearchLocalCommand = Folder.
                Select(ValidationUtility.FolderValidation).
                CombineLatest(Executing, (folder, execute) => folder && !execute).
                ToReactiveCommand().
                WithSubscribe(SearchLocal);

            CloseCommand = new ReactiveCommand().WithSubscribe(Close);

            LogMessages = new ReactiveCollection<string>();
            RemoteEventLogs = new ReactiveCollection<RemoteEventDataLog>();
            LocalEventLogs = new ReactiveCollection<LocalEventDataLog>();

            Progress = new ReactivePropertySlim<double>(0);
            ProgressMaxValue = new ReactivePropertySlim<double>(100);

            // True only while at least one log line is shown, so save and clear are disabled while
            // the log is empty.
            var hasLog = LogMessages.ObserveProperty(x => x.Count).Select(val => val > 0).ToReadOnlyReactivePropertySlim(false);
            LogSaveCommand = hasLog.ToReactiveCommand().WithSubscribe(LogSave);
            LogClearCommand = hasLog.ToReactiveCommand().WithSubscribe(LogClear);

            // Recognize is the default match mode; GetCheckList shows how the mode changes the
            // strings searched for.
            SearchParam = new ReactivePropertySlim<SearchParameter>(SearchParameter.Recognize);
            SearchParameterChangeCommand = new ReactiveCommand<SearchParameter>().WithSubscribe(SearchParameterChange);

            ShowExecuting = Executing.Select(BooleanToVisibility).ToReadOnlyReactivePropertySlim();

            CancelCommand = new ReactiveCommand().WithSubscribe(Cancel);

            // Every change of Executing goes through ExecutionChanged, so starting a run is what
            // clears the previous results.
            Executing.Subscribe(ExecutionChanged);
        }

        public ReactiveCommand SelectFolderCommand { get; }
        public ReactiveCommand<SearchTarget> SearchTargetChangeCommand { get; }
        public ReactiveCommand<SearchParameter> SearchParameterChangeCommand { get; }

        public ReactiveCommand CloseCommand { get; }
        public ReactiveCommand SearchRemoteCommand { get; }
        public ReactiveCommand SearchLocalCommand { get; }
        public ReactiveCommand LogSaveCommand { get; }
        public ReactiveCommand LogClearCommand { get; }
        public ReactiveCommand CancelCommand { get; }

        private IDialogService DialogService { get; }

        public IReactiveProperty<string> Address { get; } = new ReactivePropertySlim<string>("192.168.0.10");
        public IReactiveProperty<string> Folder { get; } = new ReactivePropertySlim<string>();
        public IReactiveProperty<SearchTarget> Target { get; }
        public IReactiveProperty<SearchParameter> SearchParam { get; }
        public IReadOnlyReactiveProperty<Visibility> LocalModeVisibility { get; }
        public IReadOnlyReactiveProperty<Visibility> RemoteModeVisibility { get; }

        public ReactiveCollection<string> LogMessages { get; }
        private ReactiveCollection<RemoteEventDataLog> RemoteEventLogs { get; }
        private ReactiveCollection<LocalEventDataLog> LocalEventLogs { get; }

        public IReactiveProperty<double> Progress { get; }
        public IReactiveProperty<double> ProgressMaxValue { get; }

        /// <summary>
        /// Set to true at the start of each search and to false on finish, cancel or error; it
        /// gates the search commands and drives the wait cursor and the executing indicator.
        /// </summary>
        private IReactiveProperty<bool> Executing { get; } = new ReactivePropertySlim<bool>(false);
        public IReadOnlyReactiveProperty<Visibility> ShowExecuting { get; }

        /// <summary>
        /// Replaced by each run, so Cancel acts only on the most recent one.
        /// </summary>
        private CancellationTokenSource CancellationTokenSource { get; set; }

        private void SelectFolder()
        {
            var dialog = new CommonOpenFileDialog("Select search folder") { IsFolderPicker = true };
            if (dialog.ShowDialog() == CommonFileDialogResult.Ok)
            {
                Folder.Value = dialog.FileName;
            }
        }

        /// <summary>
        /// Starting a run resets the progress bar and empties the shown log and both result lists;
        /// ending it only restores the cursor, so the results stay visible for saving.
        /// </summary>
        private void ExecutionChanged(bool isExecute)
        {
            if (isExecute)
            {
                Mouse.OverrideCursor = Cursors.Wait;
                Progress.Value = 0;
                LogMessages.Clear();
                RemoteEventLogs.Clear();
                LocalEventLogs.Clear();
            }
            else
            {
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Results found under the previous mode are dropped, since they were matched with
        /// different strings.
        /// </summary>
        private void SearchParameterChange(SearchParameter type)
        {
            SearchParam.Value = type;
            LogMessages.Clear();
            RemoteEventLogs.Clear();
            LocalEventLogs.Clear();
        }

        /// <summary>
        /// Each writable model item that implements ISearchTargetParameter becomes one search
        /// string. In Recognize mode that string is the item's full serialized form. Otherwise it
        /// is the form without parameters followed by a comma, so a line matches whenever it
        /// contains that form plus a comma, whatever comes after it.
        /// </summary>
        private List<string> GetCheckList()
        {
            return CoreModel.Get.GetWritableList().Where(item => item is ISearchTargetParameter).Select(item => SearchParam.Value == SearchParameter.Recognize ? item.Serialize() : item.SerializeWithoutParameter() + ",").ToList();
        }

        private void SearchLocal()
        {
            Executing.Value = true;

            // Only *.csv files directly in the folder are read; each is paired with its zero-based
            // index for progress reporting.
            var files = Directory.GetFiles(Folder.Value, "*.csv").Select((path, index) => (index, path)).ToArray();
            var last = files.Length;
            // Progress counts files: for example, 3 files give a maximum of 3 and the steps 1, 2
            // and 3.
            ProgressMaxValue.Value = last;

            // With no files, nothing is searched and no finish notice is shown; the run simply
            // ends.
            if (last == 0)
            {
                Executing.Value = false;
                return;
            }

            var checkList = GetCheckList();

            CancellationTokenSource = new CancellationTokenSource();
            // This run's own token: a later run replaces CancellationTokenSource.
            var token = CancellationTokenSource.Token;

            Observable.Create<(int Progress, IEnumerable<LocalEventDataLog> Logs)>(async (o) =>
            {
                foreach ((int index, string path) in files)
                {
                    // Checked once per file, so a file that is already being read finishes before
                    // the loop stops.
                    if (token.IsCancellationRequested)
                    {
                        return;
                    }

                    // Line numbers here are one-based, as in GetCsvBuffer, so the first line is 1.
                    var csv = File.ReadAllLines(path).Select((val, line) => new CsvData((line + 1), val));
                    var logs = new List<LocalEventDataLog>();
                    // Results are grouped by search string and then by line order, and a line is
                    // recorded once for each string it contains, so a line that matches two
                    // targets appears twice.
                    checkList.ForEach((tgt) => csv.ForEach((item) => { if (item.Command.Contains(tgt)) { logs.Add(new LocalEventDataLog(path, item.LineNumber, item.Command)); } }));
                    // Awaiting a short delay after each file gives control back between files
                    // instead of reading the whole folder in one synchronous pass.
                    await Task.Delay(1);
                    // Index plus one is the number of files done, which the subscriber compares
                    // with the total.
                    o.OnNext((index + 1, logs));
                }
            }).TakeWhile(_ => !token.IsCancellationRequested).Subscribe(x =>
            {
                Progress.Value = x.Progress;
                // Added through each collection's scheduler, so the bound lists are updated on
                // that scheduler rather than on the thread that emitted the batch.
                LocalEventLogs.AddRangeOnScheduler(x.Logs);
                LogMessages.AddRangeOnScheduler(x.Logs.Select((val) => val.ToString()));
                // Reaching the file count ends the run; for example, the third of 3 files ends it
                // and shows the finish notice.
                if (x.Progress == last)
                {
                    Executing.Value = false;
                    DialogService.ShowDialog("NotificationMessageBox", new DialogParameters { { "title", "Search finish" }, { "message", "Event search finished." } }, _ => { });
                }
            }, SearchError);
        }

        private void SearchRemote()
        {
            Executing.Value = true;
            // Remote progress counts event numbers 1 to 100, so the maximum is fixed.
            ProgressMaxValue.Value = 100;

            var checkList = GetCheckList();

            CancellationTokenSource = new CancellationTokenSource();
            // This run's own token: a later run replaces CancellationTokenSource.
            var token = CancellationTokenSource.Token;

            Observable.Create<(int EventNumber, IEnumerable<RemoteEventDataLog> Logs, bool Fetched)>(async o =>
            {
                // Events are fetched one at a time and in order; the loop value is passed to
                // GetCsvBuffer as the event number.
                foreach (int index in Enumerable.Range(1, 100))
                {
                    try
                    {
                        // The run's token is passed in, so Cancel can abort a request that is
                        // still in flight.
                        var csv = await HttpClientSingleton.Get.GetCsvBuffer(Address.Value, index, token);
                        var logs = new List<RemoteEventDataLog>();
                        // Matches the same way as the local search, but records the event number
                        // instead of a file path.
                        checkList.ForEach((tgt) => csv.ForEach((item) => { if (item.Command.Contains(tgt)) { logs.Add(new RemoteEventDataLog(index, item.LineNumber, item.Command)); } }));
                        o.OnNext((index, logs, true));
                    }
                    catch (TaskCanceledException) when (token.IsCancellationRequested)
                    {
                        // A cancelled request sends null logs with a false flag. The run is over
                        // then, so TakeWhile drops them before the subscriber.
                        o.OnNext((index, null, false));
                    }
                    catch (TaskCanceledException ex)
                    {
                        // A timeout is an error: thrown on as a cancel, its message would be lost.
                        throw new TimeoutException(ex.Message, ex);
                    }
                }
            }).TakeWhile(_ => !token.IsCancellationRequested).Subscribe(x =>
            {
                // Progress equals the event number: for example, event 25 shows 25 of 100.
                Progress.Value = x.EventNumber;
                // The flag guards against the null logs sent for a cancelled request.
                if (x.Fetched)
                {
                    RemoteEventLogs.AddRangeOnScheduler(x.Logs);
                    LogMessages.AddRangeOnScheduler(x.Logs.Select((val) => val.ToString()));
                    // Only a fetched event 100 finishes the run normally; a run stopped earlier
                    // ends through Cancel or SearchError instead.
                    if (x.EventNumber == 100)
                    {
                        Executing.Value = false;
                        DialogService.ShowDialog("NotificationMessageBox", new DialogParameters { { "title", "Search finish" }, { "message", "Event search finished." } }, _ => { });
                    }
                }
            }, SearchError);
        }

        /// <summary>
        /// A file that can't be read or an event that can't be fetched (a timeout included) ends
        /// the run and is shown.
        /// </summary>
        private void SearchError(Exception ex)
        {
            // Clearing Executing restores the cursor and re-enables searching; any results found
            // before the error stay listed.
            Executing.Value = false;
            DialogService.ShowDialog("NotificationMessageBox", new DialogParameters { { "title", "Error" }, { "message", ex.Message } }, _ => { });
        }

        private void Close()
        {
            // Always reports OK, because this dialog returns no data.
            RequestClose?.Invoke(new DialogResult(ButtonResult.OK));
        }

        private void Cancel()
        {
            // Cancels the latest run's token, which stops the local loop before its next file or
            // aborts the current remote request; the null check covers Cancel being called before
            // any run.
            CancellationTokenSource?.Cancel();
            // Cleared at once rather than when the run notices the token, so the window can be
            // used again immediately.
            Executing.Value = false;
        }

        private static Visibility BooleanToVisibility(bool isVisible) => isVisible ? Visibility.Visible : Visibility.Collapsed;

        private void SearchTargetChange(SearchTarget target) => Target.Value = target;

        /// <summary>
        /// The currently selected mode decides which result list is written.
        /// </summary>
        private void LogSave()
        {
            if (Target.Value == SearchTarget.Remote)
            {
                RemoteLogSave();
            }
            else
            {
                LocalLogSave();
            }
        }

        private void RemoteLogSave()
        {
            // The default name comes from the address with its dots replaced by underscores: for
            // example, a.b.c.d gives Event log_a_b_c_d.
            var dialog = new CommonSaveFileDialog("Save Log")
            {
                DefaultExtension = "csv",
                DefaultFileName = "Event log_" + Address.Value.Replace('.', '_')
            };
            dialog.Filters.Add(new CommonFileDialogFilter("Comma-Separated Values (*.csv)", ".csv"));

            if (dialog.ShowDialog() == CommonFileDialogResult.Ok)
            {
                // Each result is written in its CSV form, with the header row inserted first.
                var lines = RemoteEventLogs.Select(item => item.ToString(LogOutputMode.Csv)).ToList();
                lines.Insert(0, "Event No.,Line No.,Command");
                try
                {
                    File.WriteAllLines(dialog.FileName, lines);
                }
                catch (Exception ex)
                {
                    // A failed write is reported in a message box and the results are kept, so the
                    // save can be tried again.
                    MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
        }

        private void LocalLogSave()
        {
            // The default name uses the folder's last segment: for example, C:\logs\events gives
            // Event log_events.
            var dialog = new CommonSaveFileDialog("Save Log")
            {
                DefaultExtension = "csv",
                DefaultFileName = "Event log_" + Path.GetFileName(Folder.Value)
            };
            dialog.Filters.Add(new CommonFileDialogFilter("Comma-Separated Values (*.csv)", ".csv"));

            if (dialog.ShowDialog() == CommonFileDialogResult.Ok)
            {
                // The on-screen log shows only file names, but these CSV rows carry each file's
                // full path.
                var lines = LocalEventLogs.Select(item => item.ToString(LogOutputMode.Csv)).ToList();
                lines.Insert(0, "File Name,Line No.,Command");
                try
                {
                    File.WriteAllLines(dialog.FileName, lines);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
        }

        /// <summary>
        /// Emptying LogMessages also disables the save and clear commands through hasLog.
        /// </summary>
        private void LogClear()
        {
            LogMessages.Clear();
            RemoteEventLogs.Clear();
            LocalEventLogs.Clear();
        }
    }

    /// <summary>
    /// One match from a local file: the file's path, the one-based line number and the matched line
    /// text.
    /// </summary>
    public class LocalEventDataLog
    {
        public LocalEventDataLog(string filePath, int lineNum, string message)
        {
            FilePath = filePath;
            LineNum = lineNum;
            Message = message;
        }

        public string FilePath { get; }
        public int LineNum { get; }
        public string Message { get; }
        public override string ToString() => $"{Path.GetFileName(FilePath)}, Line:{LineNum:D3}, {Message}";
        public string ToString(LogOutputMode mode)
        {
            switch (mode)
            {
                case LogOutputMode.Csv:
                    // The CSV form joins the full path, the unpadded line number and the command
                    // with commas, without quoting any field.
                    return $"{FilePath},{LineNum},{Message}";
                // Any other mode falls back to the display form.
                default:
                    return ToString();
            }
        }
    }
}

// Stand-in for the common file dialogs the program calls, handing on to WPF's own folder and save dialogs.
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;

namespace Microsoft.WindowsAPICodePack.Dialogs
{
    public enum CommonFileDialogResult
    {
        Ok = 1,
        Cancel = 2
    }

    /// <summary>A file type offered by a dialog.</summary>
    public class CommonFileDialogFilter
    {
        public CommonFileDialogFilter(string displayName, string extension)
        {
            DisplayName = displayName;
            Extension = extension;
        }

        public string DisplayName { get; }

        public string Extension { get; }

        /// <summary>
        /// The filter pattern is built for a single extension; the Code Pack filter also takes a
        /// list of extensions.
        /// </summary>
        internal string ToFilter() => DisplayName + "|*" + Extension;
    }

    /// <summary>Picks a folder.</summary>
    public class CommonOpenFileDialog
    {
        public CommonOpenFileDialog(string title)
        {
            Title = title;
        }

        public string Title { get; }

        public bool IsFolderPicker { get; set; }

        public string FileName { get; private set; }

        /// <summary>
        /// This stub ignores IsFolderPicker and always shows a folder picker, unlike the Windows
        /// API Code Pack dialog, which picks files unless IsFolderPicker is true.
        /// </summary>
        public CommonFileDialogResult ShowDialog()
        {
            // The program only picks folders.
            var dialog = new OpenFolderDialog { Title = Title };
            var ok = dialog.ShowDialog();
            FileName = dialog.FolderName;
            return ok == true ? CommonFileDialogResult.Ok : CommonFileDialogResult.Cancel;
        }
    }

    /// <summary>Picks the file to save to.</summary>
    public class CommonSaveFileDialog
    {
        public CommonSaveFileDialog(string title)
        {
            Title = title;
        }

        public string Title { get; }

        public string DefaultExtension { get; set; }

        public string DefaultFileName { get; set; }

        public List<CommonFileDialogFilter> Filters { get; } = new List<CommonFileDialogFilter>();

        public string FileName { get; private set; }

        public CommonFileDialogResult ShowDialog()
        {
            var dialog = new SaveFileDialog
            {
                Title = Title,
                DefaultExt = DefaultExtension,
                FileName = DefaultFileName,
                Filter = string.Join("|", Filters.Select(f => f.ToFilter()))
            };
            var ok = dialog.ShowDialog();
            FileName = dialog.FileName;
            return ok == true ? CommonFileDialogResult.Ok : CommonFileDialogResult.Cancel;
        }
    }
}

// Stand-in for Telerik's file dialogs (Telerik UI for WPF is served by no registry). The dialogs
// are plain objects: WPF's own dialog is made only inside ShowDialog.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Win32;

namespace Telerik.Windows.Controls.FileDialogs
{
    public enum LayoutType
    {
        Details
    }

    public class DialogOpeningEventArgs : EventArgs
    {
        public DialogOpeningEventArgs(RadOpenFolderDialog dialog)
        {
            Dialog = dialog;
        }

        public RadOpenFolderDialog Dialog { get; }
    }

    /// <summary>
    /// What both dialogs set before they open, and the chosen path.
    /// </summary>
    public abstract class RadFileDialogBase
    {
        public LayoutType InitialSelectedLayout { get; set; }
        public string InitialDirectory { get; set; }
        public bool RestoreDirectory { get; set; }
        public IList<string> CustomPlaces { get; } = new List<string>();
        public string FileName { get; protected set; }

        protected OpenFileDialog CreateDialog()
        {
            return new OpenFileDialog
            {
                InitialDirectory = InitialDirectory,
                RestoreDirectory = RestoreDirectory,
                CustomPlaces = CustomPlaces.Select(place => new FileDialogCustomPlace(place)).ToList()
            };
        }
    }
}

namespace Telerik.Windows.Controls
{
    using Telerik.Windows.Controls.FileDialogs;

    /// <summary>
    /// Hands on to WPF's OpenFileDialog.
    /// </summary>
    public class RadOpenFileDialog : RadFileDialogBase
    {
        public bool Multiselect { get; set; }
        public bool ShowReadOnly { get; set; }
        public bool ReadOnlyChecked { get; set; }
        public bool DereferenceLinks { get; set; }
        public string Filter { get; set; }
        public IEnumerable<string> FileNames { get; private set; } = new string[0];

        public bool? ShowDialog()
        {
            OpenFileDialog dialog = CreateDialog();
            dialog.Multiselect = Multiselect;
            dialog.ShowReadOnly = ShowReadOnly;
            dialog.ReadOnlyChecked = ReadOnlyChecked;
            dialog.DereferenceLinks = DereferenceLinks;
            // WPF refuses a filter that ends with a separator.
            dialog.Filter = Filter?.TrimEnd('|');
            bool? result = dialog.ShowDialog();
            if (result == true)
            {
                FileName = dialog.FileName;
                FileNames = dialog.FileNames;
            }
            return result;
        }
    }

    /// <summary>
    /// Chooses a folder with WPF's OpenFileDialog: the user opens the folder and accepts the
    /// placeholder name, whose folder is taken.
    /// </summary>
    public class RadOpenFolderDialog : RadFileDialogBase
    {
        public bool? ShowDialog()
        {
            OpenFileDialog dialog = CreateDialog();
            dialog.CheckFileExists = false;
            dialog.ValidateNames = false;
            dialog.FileName = "Folder Selection";
            if (dialog.ShowDialog() != true)
                return false;
            string folder = Path.GetDirectoryName(dialog.FileName);
            if (!Directory.Exists(folder))
                return false;
            FileName = folder;
            return true;
        }
    }
}

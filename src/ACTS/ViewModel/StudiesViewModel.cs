/*
 * Holds the study list for one program in a comparison and exposes commands that a view binds to
 * for adding, clearing, reordering and removing studies. Studies come either from a multi-select
 * file dialog, which appends to the list, or, in batch mode, from a folder dialog whose whole tree
 * is scanned and replaces the list. Either way, PopulateStudies keeps only files whose Study
 * reports IsTNM. Every collection change runs Studies_CollectionChanged, which refreshes the
 * derived properties, raises StudiesChanged and re-evaluates the Clear and Move commands. IsBatch
 * chooses between the two loading modes and turns reordering off.
 */
using ACTS.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace ACTS.ViewModel
{
    public class StudiesViewModel : ViewModelBase
    {
        /// <summary>
        /// The dialogs are static, so every instance shares them and their settings.
        /// </summary>
        private static readonly RadOpenFolderDialog RadOpenFolderDialog = new RadOpenFolderDialog
        {
            InitialSelectedLayout = Telerik.Windows.Controls.FileDialogs.LayoutType.Details,
            InitialDirectory = @"C:\",
            RestoreDirectory = true
        };

        /// <summary>
        /// Read-only multi-select dialog for picking individual study files. Its filter offers only
        /// .xml files.
        /// </summary>
        private static readonly RadOpenFileDialog RadOpenFileDialog = new RadOpenFileDialog
        {
            Multiselect = true,
            RestoreDirectory = true,
            ShowReadOnly = true,
            ReadOnlyChecked = true,
            DereferenceLinks = true,
            InitialSelectedLayout = Telerik.Windows.Controls.FileDialogs.LayoutType.Details,
            InitialDirectory = @"C:\",
            Filter = "TNM Study|*.xml|"
        };

        /// <summary>
        /// Runs once for the type. It adds the current user's Desktop, Documents and Downloads
        /// folders as shortcuts in both dialogs, building the paths under C:\Users from the account
        /// name.
        /// </summary>
        static StudiesViewModel()
        {
            string userPath = @"C:\Users\" + System.Environment.UserName;
            List<string> folderList = new List<string>
            {
                userPath + @"\Desktop\",
                userPath + @"\Documents\",
                userPath + @"\Downloads\"
            };

            foreach (string folder in folderList)
            {
                RadOpenFolderDialog.CustomPlaces.Add(folder);
                RadOpenFileDialog.CustomPlaces.Add(folder);
            }
        }

        /// <summary>
        /// Backing field for Software. The property only stores the value and announces changes.
        /// </summary>
        private string software;
        /// <summary>
        /// studyType names the program whose studies this list holds and is worked into the header
        /// and tooltip texts.
        /// </summary>
        public StudiesViewModel(string studyType)
        {
            StudyType = studyType;
            StudiesHeader = studyType + " Study Results for Comparison";
            TooltipUp = "Move UP selected " + studyType + " study";
            TooltipDown = "Move DOWN selected " + studyType + " study";
            TooltipDelete = "Remove selected " + studyType + " study from the comparison list";
            Studies = new RadObservableCollection<Study>();
            // Keeps StudiesExist, ShowMoveButton, the list header and the Clear and Move commands
            // in step with every add, remove and move.
            Studies.CollectionChanged += Studies_CollectionChanged;
            // Commands whose availability depends on state are re-evaluated by the setters and the
            // collection handler. SelectStudiesCmd has no CanExecute check.
            ClearListCmd = new DelegateCommand(ClearStudyList, CanClearStudyList);
            SelectStudiesCmd = new DelegateCommand(SelectStudies);
            MoveStudyCmd = new DelegateCommand(MoveStudy, CanMoveStudy);
            RemoveStudyCmd = new DelegateCommand(RemoveStudy, CanRemoveStudy);
        }

        public string StudyType { get; }
        public string StudiesHeader { get; }
        /// <summary>
        /// With studyType "TNM" and three studies this gives "TNM Study List (3)". An empty list
        /// gives the text without a count and with a trailing space.
        /// </summary>
        public string StudyListHeader
        {
            get
            {
                string studyCount = StudiesExist ? $"({Studies.Count})" : string.Empty;
                return $"{StudyType} Study List {studyCount}";
            }
        }

        public string TooltipUp { get; }
        public string TooltipDown { get; }
        public string TooltipDelete { get; }

        public string Software
        {
            get { return software; }
            set
            {
                // A change is raised only when the text actually differs.
                if (value != software)
                {
                    software = value;
                    OnPropertyChanged(() => Software);
                }
            }
        }

        private bool isBatch;
        /// <summary>
        /// Raises notifications even when set to the same value. It refreshes ShowMoveButton and
        /// the Move command because both depend on batch mode.
        /// </summary>
        public bool IsBatch
        {
            get { return isBatch; }
            set
            {
                isBatch = value;
                OnPropertyChanged(() => IsBatch);
                OnPropertyChanged(() => ShowMoveButton);
                (MoveStudyCmd as DelegateCommand)?.InvalidateCanExecute();
            }
        }

        private RadObservableCollection<Study> studies;
        public RadObservableCollection<Study> Studies
        {
            get { return studies; }
            set
            {
                // Replacing the collection calls the change handler directly with null arguments,
                // so the derived properties and commands reflect the new list.
                if (value != studies)
                {
                    studies = value;
                    OnPropertyChanged(() => Studies);
                    Studies_CollectionChanged(null, null);
                }
            }
        }

        public bool StudiesExist => Studies.Any();

        private Study selectedItem;
        /// <summary>
        /// A new selection re-evaluates Move and Remove, whose availability depends on it. Setting
        /// the same item again does nothing.
        /// </summary>
        public Study SelectedItem
        {
            get { return selectedItem; }
            set
            {
                if (value != selectedItem)
                {
                    selectedItem = value;
                    OnPropertyChanged(() => SelectedItem);
                    (MoveStudyCmd as DelegateCommand)?.InvalidateCanExecute();
                    (RemoveStudyCmd as DelegateCommand)?.InvalidateCanExecute();
                }
            }
        }

        /// <summary>
        /// Moving is offered only outside batch mode and only when there are at least two studies.
        /// </summary>
        public bool ShowMoveButton
        {
            get { return !IsBatch && Studies.Count > 1; }
        }

        public System.Windows.Input.ICommand ClearListCmd { get; }
        public System.Windows.Input.ICommand SelectStudiesCmd { get; }
        public System.Windows.Input.ICommand MoveStudyCmd { get; }
        public System.Windows.Input.ICommand RemoveStudyCmd { get; }

        /// <summary>
        /// Batch loads and calls with a null list start from an empty list, while a non-batch load
        /// appends. Each path becomes a Study, and only those reporting IsTNM are added, so other
        /// files are dropped without notice.
        /// </summary>
        public void PopulateStudies(IEnumerable<string> allStudies = null, string rootFolder = null)
        {
            Studies.SuspendNotifications();
            if (IsBatch || allStudies == null)
                Studies.Clear();

            if (allStudies != null)
            {
                foreach (var studyFile in allStudies)
                {
                    Study s = new Study(studyFile, rootFolder);
                    if (s.IsTNM)
                        Studies.Add(s);
                }
            }
            studies.ResumeNotifications();
        }

        public void PopulateStudiesFromFolder(string folderName)
        {
            // Searches every subfolder, so all .xml files under the chosen root are loaded, each
            // tagged with that root. A folder without read access is skipped with its subfolders.
            var studyFiles = new List<string>();
            // Breadth-first walk: each dequeued folder contributes its .xml files and queues its
            // subfolders.
            var folders = new Queue<string>(new[] { folderName });
            while (folders.Count > 0)
            {
                string folder = folders.Dequeue();
                try
                {
                    studyFiles.AddRange(System.IO.Directory.GetFiles(folder, "*.xml"));
                    foreach (string subfolder in System.IO.Directory.GetDirectories(folder))
                        folders.Enqueue(subfolder);
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
            // rootFolder is passed to every Study created from this scan.
            PopulateStudies(studyFiles, folderName);
        }

        /// <summary>
        /// Returns the first study, in list order, whose PathMatches accepts ps, or null when none
        /// does.
        /// </summary>
        internal Study FindPathMatch(Study ps)
        {
            return Studies.FirstOrDefault(study => study.PathMatches(ps));
        }

        public event EventHandler StudiesChanged;
        /// <summary>
        /// The Studies setter also calls this directly with null arguments, so it must not read
        /// sender or e.
        /// </summary>
        private void Studies_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged(() => StudiesExist);
            OnPropertyChanged(() => ShowMoveButton);
            OnPropertyChanged(() => StudyListHeader);

            // StudiesChanged is raised with null event args.
            StudiesChanged?.Invoke(this, null);
            (ClearListCmd as DelegateCommand)?.InvalidateCanExecute();
            (MoveStudyCmd as DelegateCommand)?.InvalidateCanExecute();
        }

        private void SelectStudies(object obj)
        {
            // Cancelling either dialog leaves the list unchanged.
            if (IsBatch)
            {
                if (RadOpenFolderDialog.ShowDialog() == true)
                    PopulateStudiesFromFolder(RadOpenFolderDialog.FileName);
            }
            else
            {
                if (RadOpenFileDialog.ShowDialog() == true)
                    PopulateStudies(RadOpenFileDialog.FileNames);
            }
        }

        private bool CanClearStudyList(object obj)
        {
            return StudiesExist;
        }

        private void ClearStudyList(object obj)
        {
            // Calling PopulateStudies with no list clears it in either mode.
            PopulateStudies();
        }

        private bool CanMoveStudy(object param)
        {
            // param gives the direction: "Up" moves toward index 0 and any other string moves
            // down; a non-string param disables the command. Example with three studies: index 0
            // cannot move up and index 2 cannot move down.
            bool canMove = !IsBatch && SelectedItem != null && param is string;
            if (canMove)
            {
                string dir = param as string;
                int index = Studies.IndexOf(SelectedItem);
                canMove = (dir == "Up" ? index > 0 : index < (Studies.Count - 1));
            }

            return canMove;
        }

        private void MoveStudy(object param)
        {
            string dir = param as string;
            int oldIndex = Studies.IndexOf(SelectedItem);
            int newIndex = (dir == "Up" ? oldIndex - 1 : oldIndex + 1);
            Studies.Move(oldIndex, newIndex);
            // Clearing first makes the next assignment differ from the stored value. The setter
            // then raises SelectedItem and refreshes Move and Remove for the new position, even
            // though the same study stays selected.
            SelectedItem = null;
            SelectedItem = Studies[newIndex];
        }

        private bool CanRemoveStudy(object param) => SelectedItem != null;

        private void RemoveStudy(object param)
        {
            Studies.Remove(SelectedItem);
            // Clearing the selection disables Remove until another study is picked.
            SelectedItem = null;
        }
    }
}

/*
 * Exercises StudiesViewModel, which fills its list either by scanning a folder in batch mode or by
 * appending chosen files in single-file mode, and ACTSViewModel, which joins a primary and a
 * secondary list to an output folder and a status. The tests show that loading or clearing studies
 * resets the status to NotStarted, and that moving and removing depend on the selection, its
 * position and the batch mode. They also show that starting an analysis needs studies in both
 * lists, an existing output folder and a status other than Analysing.
 */
using System.IO;
using System.Linq;
using ACTS.ViewModel;
using Xunit;

namespace ACTS.Tests
{
    public class ViewModelTests : System.IDisposable
    {
        private readonly StudyFolder folder = new StudyFolder();

        public void Dispose() => folder.Dispose();

        [Fact]
        public void BatchModeLoadsEveryStudyUnderAFolderAndReplacesTheList()
        {
            // "first" holds one study at the top and one in a subfolder, plus an XML file whose
            // root is notes rather than Project; "second" holds another study, so the scan must
            // recurse, leave out notes.xml and ignore sibling folders.
            folder.Write(Path.Combine("first", "a.xml"));
            folder.Write(Path.Combine("first", "sub", "b.xml"));
            folder.WriteText(Path.Combine("first", "notes.xml"), "<notes><runTitle>not a study</runTitle></notes>");
            folder.Write(Path.Combine("second", "c.xml"));
            var vm = new StudiesViewModel("TNM") { IsBatch = true };

            vm.PopulateStudiesFromFolder(Path.Combine(folder.Root, "first"));

            Assert.Equal(new[] { "a", "b" }, vm.Studies.Select(s => s.StudyName).OrderBy(n => n));
            // RelativePath is taken from the scanned folder and starts with a separator, for
            // example "\sub\b.xml" on Windows.
            Assert.Contains(vm.Studies, s => s.RelativePath == Path.DirectorySeparatorChar + Path.Combine("sub", "b.xml"));

            // A second scan replaces the list instead of adding to it, so only c remains.
            vm.PopulateStudiesFromFolder(Path.Combine(folder.Root, "second"));

            Assert.Equal("c", Assert.Single(vm.Studies).StudyName);
        }

        [Fact]
        public void SingleFileModeAppendsInOneChangeAndClearingResetsTheStatus()
        {
            // Status starts as Failed so that the reset caused by loading a study can be seen.
            var vm = new ACTSViewModel { IsBatch = false, Status = Status.Failed };
            int changes = 0;
            // Two PopulateStudies calls must raise exactly 2 events, so adding b and c together
            // raises a single event.
            vm.PrimaryVM.StudiesChanged += (s, e) => changes++;

            vm.PrimaryVM.PopulateStudies(new[] { folder.Write("a.xml") });
            Assert.Equal(Status.NotStarted, vm.Status);
            vm.PrimaryVM.PopulateStudies(new[] { folder.Write("b.xml"), folder.Write("c.xml") });

            Assert.Equal(new[] { "a", "b", "c" }, vm.PrimaryVM.Studies.Select(s => s.StudyName));
            Assert.Equal(2, changes);
            // The header is the list name followed by the study count in parentheses.
            Assert.Equal("TNM Study List (3)", vm.PrimaryVM.StudyListHeader);

            vm.Status = Status.Success;
            // Status is set to Success first so that the reset to NotStarted by clearing can be
            // seen.
            vm.PrimaryVM.ClearListCmd.Execute(null);

            Assert.Empty(vm.PrimaryVM.Studies);
            Assert.Equal(Status.NotStarted, vm.Status);
            Assert.False(vm.PrimaryVM.ClearListCmd.CanExecute(null));
        }

        [Fact]
        public void MovingKeepsTheStudySelectedAndRemovingDropsIt()
        {
            var vm = new StudiesViewModel("TNM") { IsBatch = false };
            vm.PopulateStudies(new[] { folder.Write("a.xml"), folder.Write("b.xml"), folder.Write("c.xml") });
            // In single-file mode the move button is shown, but move and remove stay disabled
            // until a study is selected.
            Assert.True(vm.ShowMoveButton);
            Assert.False(vm.MoveStudyCmd.CanExecute("Down"));
            Assert.False(vm.RemoveStudyCmd.CanExecute(null));

            // The first study cannot move up; moving it down swaps it with b and keeps the same
            // object selected.
            var a = vm.SelectedItem = vm.Studies[0];
            Assert.False(vm.MoveStudyCmd.CanExecute("Up"));
            vm.MoveStudyCmd.Execute("Down");
            Assert.Equal(new[] { "b", "a", "c" }, vm.Studies.Select(s => s.StudyName));
            Assert.Same(a, vm.SelectedItem);

            vm.SelectedItem = vm.Studies[2];
            // The last study cannot move down.
            Assert.False(vm.MoveStudyCmd.CanExecute("Down"));
            vm.MoveStudyCmd.Execute("Up");
            Assert.Equal(new[] { "b", "c", "a" }, vm.Studies.Select(s => s.StudyName));

            // Batch mode disables moving and hides the button, but removal still takes out the
            // selected study (a, now last) and clears the selection.
            vm.IsBatch = true;
            Assert.False(vm.MoveStudyCmd.CanExecute("Up"));
            Assert.False(vm.ShowMoveButton);

            vm.RemoveStudyCmd.Execute(null);
            Assert.Equal(new[] { "b", "a" }, vm.Studies.Select(s => s.StudyName));
            Assert.Null(vm.SelectedItem);
        }

        [Fact]
        public void StartNeedsStudiesOnBothSidesAnExistingOutputFolderAndNoRunningTest()
        {
            var vm = new ACTSViewModel();
            // Both lists start in batch mode, and setting IsBatch on ACTSViewModel changes it in
            // both.
            Assert.True(vm.PrimaryVM.IsBatch && vm.SecondaryVM.IsBatch);
            vm.IsBatch = false;
            Assert.False(vm.PrimaryVM.IsBatch || vm.SecondaryVM.IsBatch);

            vm.OutputFolder = folder.Root;
            vm.PrimaryVM.PopulateStudies(new[] { folder.Write("a.xml") });
            // With only the primary list filled, start stays disabled.
            Assert.False(vm.StartAnalysisCmd.CanExecute(null));

            vm.SecondaryVM.PopulateStudies(new[] { folder.Write("b.xml") });
            Assert.True(vm.StartAnalysisCmd.CanExecute(null));

            // A running analysis blocks start, while a failed one allows it again.
            vm.Status = Status.Analysing;
            Assert.False(vm.StartAnalysisCmd.CanExecute(null));
            vm.Status = Status.Failed;
            Assert.True(vm.StartAnalysisCmd.CanExecute(null));

            // An output folder that does not exist disables start.
            vm.OutputFolder = Path.Combine(folder.Root, "missing");
            Assert.False(vm.StartAnalysisCmd.CanExecute(null));
        }
    }
}

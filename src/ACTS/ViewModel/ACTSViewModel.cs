/*
 * View model that pairs studies from two lists, a primary one labelled TNM and a secondary one
 * labelled Other Software, compares each pair, and writes an Excel summary to the output folder.
 * Changing either list resets Status to NotStarted and re-evaluates the start command, which needs
 * studies on both sides, an existing output folder and no run in progress. StartAnalysis checks
 * write permission, then runs matching, parallel comparison and report writing on a worker task.
 * It sets Status to Success only if every pair passed. Progress and errors accumulate as lines in
 * Messages.
 */
using ACTS.Converters;
using ACTS.Model;
using ACTS.Report;

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

using Telerik.Windows.Controls;

namespace ACTS.ViewModel
{
    public class ACTSViewModel : ViewModelBase
    {
        public ACTSViewModel()
        {
            PrimaryVM = new StudiesViewModel("TNM");
            PrimaryVM.StudiesChanged += StudiesCollectionChanged;
            SecondaryVM = new StudiesViewModel("Other Software");
            SecondaryVM.StudiesChanged += StudiesCollectionChanged;
            StartAnalysisCmd = new DelegateCommand(StartAnalysis, CanStartAnalysis);
            ShowOutputfolderCmd = new DelegateCommand(ShowOutputfolder, CanShowOutputfolder);
            IsBatch = true;
            Status = Status.NotStarted;
        }

        public StudiesViewModel PrimaryVM { get; }
        public StudiesViewModel SecondaryVM { get; }
        public System.Windows.Input.ICommand StartAnalysisCmd { get; }
        public System.Windows.Input.ICommand ShowOutputfolderCmd { get; }
        public bool NoStudiesSelected => !PrimaryVM.StudiesExist && !SecondaryVM.StudiesExist;

        private bool isBatch;

        /// <summary>
        /// Pushes the mode to both study lists. MatchStudies reads the backing field to choose
        /// between matching by path and matching by list position.
        /// </summary>
        public bool IsBatch
        {
            get { return isBatch; }
            set
            {
                if (isBatch != value)
                {
                    isBatch = value;
                    PrimaryVM.IsBatch = value;
                    SecondaryVM.IsBatch = value;
                    OnPropertyChanged(() => IsBatch);
                }
            }
        }

        private Status status;

        /// <summary>
        /// Re-evaluates the start command on every change, because CanStartAnalysis refuses to
        /// start while Status is Analysing.
        /// </summary>
        public Status Status
        {
            get { return status; }
            set
            {
                if (status != value)
                {
                    status = value;
                    OnPropertyChanged(() => Status);
                    if (StartAnalysisCmd is DelegateCommand delegateCommand)
                        delegateCommand.InvalidateCanExecute();
                }
            }
        }

        private string outputFolder;

        /// <summary>
        /// Both commands test Directory.Exists on this path, so each change makes them re-query
        /// whether they can execute.
        /// </summary>
        public string OutputFolder
        {
            get { return outputFolder; }
            set
            {
                if (value != outputFolder)
                {
                    outputFolder = value;
                    OnPropertyChanged(() => OutputFolder);
                    if (ShowOutputfolderCmd is DelegateCommand showOutputfolderCmd)
                        showOutputfolderCmd.InvalidateCanExecute();
                    if (StartAnalysisCmd is DelegateCommand startAnalysisCmd)
                        startAnalysisCmd.InvalidateCanExecute();
                }
            }
        }

        private string messages;

        public string Messages
        {
            get { return messages; }
            set
            {
                messages = value;
                OnPropertyChanged(() => Messages);
            }
        }

        /// <summary>
        /// Joins messages with a newline, so the first message after a null or empty log is written
        /// without a leading blank line.
        /// </summary>
        public void AddMessage(string message)
        {
            if (string.IsNullOrEmpty(Messages))
                Messages = message;
            else
                Messages = Messages + Environment.NewLine + message;
        }

        /// <summary>
        /// Shared handler for both lists' StudiesChanged event. A changed selection makes any
        /// earlier result out of date, hence the reset to NotStarted.
        /// </summary>
        private void StudiesCollectionChanged(object sender, EventArgs e)
        {
            Status = Status.NotStarted;
            OnPropertyChanged(() => NoStudiesSelected);

            if (StartAnalysisCmd is DelegateCommand delegateCommand)
                delegateCommand.InvalidateCanExecute();
        }

        private bool CanStartAnalysis(object ob)
        {
            return PrimaryVM.StudiesExist
                && SecondaryVM.StudiesExist
                && Status != Status.Analysing
                && Directory.Exists(OutputFolder);
        }

        private readonly string testSeparator = new string('=', 120);

        /// <summary>
        /// Runs on the UI thread up to the await, while Analyze runs on a worker thread. Status
        /// stays Analysing for the whole run, which keeps the start command disabled until the
        /// result is known.
        /// </summary>
        private async void StartAnalysis(object ob)
        {
            // A bare drive such as D: is turned into D:\ before the permission check and the
            // report path use it.
            if (OutputFolder.EndsWith(":"))
                OutputFolder += "\\";

            // verify the write permission for the output folder
            if (!ReportWriter.HasFolderWritePermission(OutputFolder))
            {
                AddMessage($"Cannot create report in the output folder '{OutputFolder}'");
                return;
            }

            AddMessage($"Consistency test started.     {CurrentTime()}");

            Status = Status.Analysing;
            // Blank or whitespace software names are recorded as NA. These are set on the
            // StudyPair type itself, so they hold for every pair in the run.
            StudyPair.PrimarySoftware = string.IsNullOrWhiteSpace(PrimaryVM.Software) ? "NA" : PrimaryVM.Software;
            StudyPair.SecondarySoftware = string.IsNullOrWhiteSpace(SecondaryVM.Software) ? "NA" : SecondaryVM.Software;
            bool passed = await Task.Run(() => Analyze());
            Status = passed ? Status.Success : Status.Failed;

            AddMessage($"Consistency test finished.   {CurrentTime()}{Environment.NewLine}");
            AddMessage($"{testSeparator}{Environment.NewLine}");
        }

        /// <summary>
        /// Any exception from matching, comparing or writing the report is caught, and its message
        /// is logged, and the run counts as failed. Pairs are compared in parallel, so
        /// CompareStudies runs on several threads at once. The report name uses the
        /// yyyy.MM.dd.HH.mm.ss time stamp, so runs started in different seconds get different
        /// files.
        /// </summary>
        private bool Analyze()
        {
            var result = false;
            try
            {
                var matchedStudies = MatchStudies();
                System.Threading.Tasks.Parallel.ForEach(matchedStudies, pair =>
                 {
                     pair.CompareStudies();
                 });
                var reportFile = Path.Combine(OutputFolder, "ACTS.Report_" + CurrentTime() + ".xlsx");
                ReportWriter.CreateReport(matchedStudies, reportFile);
                // The run passes only if every pair reports IsPassed. When it fails, each failing
                // pair's summary is logged after the report path.
                result = matchedStudies.All(pair => pair.IsPassed);

                AddMessage(StatusToStringConverter.ConvertResult(result));
                AddMessage($"Summary report is in the file: '{reportFile}'.");
                if (!result)
                {
                    matchedStudies.Where(ms => !ms.IsPassed).ForEach(pair => AddMessage(pair.FailedSummaryMessage));
                }
            }
            catch (Exception e)
            {
                result = false;
                AddMessage(e.Message);
            }
            return result;
        }

        private static string CurrentTime() => $"{DateTime.Now:yyyy.MM.dd.HH.mm.ss}";

        private bool CanShowOutputfolder(object ob)
        {
            return Directory.Exists(OutputFolder);
        }

        /// <summary>
        /// Opens the folder through the shell with the open verb, so it appears in the system's
        /// default handler for folders.
        /// </summary>
        private void ShowOutputfolder(object ob)
        {
            var startInfo = new ProcessStartInfo
            {
                FileName = OutputFolder,
                UseShellExecute = true,
                Verb = "open"
            };
            Process.Start(startInfo);
        }

        /// <summary>
        /// After matching is driven from the primary list, each secondary study that no pair
        /// references is appended as a pair with no primary, numbered after the existing pairs. For
        /// example, three primary pairs plus one unmatched secondary study gives that study pair
        /// number 4. The check uses reference equality, so only the same Study instance counts as
        /// already matched.
        /// </summary>
        private List<StudyPair> MatchStudies()
        {
            var matchedStudies = isBatch
                ? MatchBatchStudies()
                : MatchFileStudies();

            foreach (var ss in SecondaryVM.Studies)
            {
                if (!matchedStudies.Exists(x => ReferenceEquals(x.SecondaryStudy, ss)))
                {
                    // the file is only in the secondary folder
                    matchedStudies.Add(new StudyPair(matchedStudies.Count + 1, null, ss));
                }
            }

            return matchedStudies;
        }

        /// <summary>
        /// Makes one pair per primary study, numbered from 1 in list order, and takes the secondary
        /// partner from SecondaryVM.FindPathMatch.
        /// </summary>
        private List<StudyPair> MatchBatchStudies()
        {
            var matchedStudies = new List<StudyPair>();
            PrimaryVM.Studies.ForEach(ps =>
                                {
                                    matchedStudies.Add(new StudyPair(matchedStudies.Count + 1, ps, SecondaryVM.FindPathMatch(ps)));
                                });
            return matchedStudies;
        }

        /// <summary>
        /// Pairs studies by position. With 3 primary and 2 secondary studies, pairs 1 and 2 get
        /// both sides and pair 3 gets a null secondary. Any extra secondary studies are added
        /// afterwards by MatchStudies.
        /// </summary>
        private List<StudyPair> MatchFileStudies()
        {
            var matchedStudies = new List<StudyPair>();
            for (int i = 0; i < PrimaryVM.Studies.Count; i++)
            {
                Study matchedStudy = i < SecondaryVM.Studies.Count ? SecondaryVM.Studies[i] : null;
                matchedStudies.Add(new StudyPair(matchedStudies.Count + 1, PrimaryVM.Studies[i], matchedStudy));
            }
            return matchedStudies;
        }
    }
}

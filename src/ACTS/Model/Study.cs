using CYLAVIK.TNM.Geo.Common.Data.XML;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace ACTS.Model
{
    /// <summary>
    /// Study class to process the ACTS test workload
    /// </summary>
    public class Study
    {
        // possible update value
        public const string Undefined = "Undefined";
        // cached project values, read once
        private Project project;
        private bool projectRead;
        // study property 
        public string StudyName { get; }
        // root folder for ACTS
        public string RootFolder { get; }
        // relative path from the root folder
        public string RelativePath { get; }
        // study file full path
        public string FullPath { get; }
        // TNM xml file
        public bool IsTNM { get; private set; }
        // TNM xml from version 2.5
        public bool ImportFrom25 { get; private set; }
        // version variable
        public string Version { get; private set; }
        // errors encountered when processing this study
        // errors on test run are not included
        // they are present in the Study ViewModel ErrorMessage property
        public string StudyErrors { get; private set; }
        // serialized project props
        public Project Project
        {
            get
            {
                // Read lazily and only once. A failed read caches null, so the file is not
                // reopened and its errors are not added twice.
                if (!projectRead)
                {
                    project = ReadStudy();
                    projectRead = true;
                }
                return project;
            }
        }

        // keywords
        const string versionStr = "<savedBy>";
        const string versionEndStr = "</savedBy>";

        public Study(string studyPath, string rootFolder)
        {
            StudyName = Path.GetFileNameWithoutExtension(studyPath);
            FullPath = studyPath;
            RootFolder = rootFolder;
            // Case-insensitive prefix match. If the path is outside rootFolder or rootFolder is
            // null, RelativePath stays null and PathMatches returns false.
            if (rootFolder != null && studyPath.StartsWith(rootFolder, true, System.Globalization.CultureInfo.InvariantCulture))
            {
                RelativePath = studyPath.Substring(rootFolder.Length);
            }
            // Reads the whole file during construction, so a missing or unreadable file throws
            // from the constructor.
            CheckFile();
        }

        /// <summary>
        /// Set the study properties by checking the xml text
        /// </summary>
        void CheckFile()
        {
            string text = File.ReadAllText(FullPath);
            // Plain text checks with no XML parse, so these flags are set even when
            // deserialization later fails.
            IsTNM = text.Contains("<runTitle>") && text.Contains("<groundType>");
            ImportFrom25 = text.Contains("<!-- Please note: ALL values are in English units -->");
            if (text.Contains(versionStr))
            {
                // Only the first <savedBy> is used, and the end tag is searched for from just
                // after it.
                int start = text.IndexOf(versionStr) + versionStr.Length;
                int end = text.IndexOf(versionEndStr, start);
                // A missing closing tag gives Undefined rather than a partial substring. Example:
                // "<savedBy>2.5</savedBy>" gives "2.5".
                Version = end < 0 ? Undefined : text.Substring(start, end - start);
            }
            else
            {
                Version = Undefined;
            }
        }
        /// <summary>
        /// Deserializes the project
        /// </summary>
        /// <returns>TNM Project class as XML class</returns>
        Project ReadStudy()
        {
            // this list specifies the nodes to ignore 
            // because it is not serialized by the TNM app
            Dictionary<Type, List<string>> nodesToIgnore = new Dictionary<Type, List<string>>
            {
                { typeof(Receiver), new List<string>{ "receiverResults" } }
            };
            try
            {
                using (var reader = new StreamReader(FullPath))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(Project));
                    serializer.UnknownNode += (sender, args) =>
                    {
                        // Nodes listed for the type being filled are skipped silently. Any other
                        // unknown node is recorded but does not stop deserialization.
                        if (nodesToIgnore.TryGetValue(
                            args.ObjectBeingDeserialized.GetType(),
                            out List<string> nodes)
                            && nodes.Contains(args.Name))
                        {
                            return;
                        }

                        var node = $"Line: {args.LineNumber}, line position: {args.LinePosition}, Name: {args.Name}";
                        AddErrorMessage($"The XML file located at '{FullPath}', contains an unknown node. Details: {node}");
                    };
                    return (Project)serializer.Deserialize(reader);
                }
            }
            catch (Exception ex)
            {
                // Any open or parse failure is recorded and yields a null Project.
                AddErrorMessage($"The XML file located at '{FullPath}', can't be opened. Error message: {ex.Message} {ex.InnerException?.Message}");
                return null;
            }
        }

        void AddErrorMessage(string message)
        {
            // Errors build up one per line.
            if (string.IsNullOrEmpty(StudyErrors))
            {
                StudyErrors = message;
            }
            else
            {
                StudyErrors += Environment.NewLine + message;
            }
        }

        /// <summary>
        /// Return the StudyName as a string representation of this class 
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return StudyName;
        }

        /// <summary>
        /// Returns true if the relative path of both studies is the same
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool PathMatches(Study other)
        {
            return !string.IsNullOrEmpty(RelativePath)
                && !string.IsNullOrEmpty(other.RelativePath)
                && string.Compare(RelativePath, other.RelativePath, true) == 0;
        }

    }
}

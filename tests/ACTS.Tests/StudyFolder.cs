/*
 * Builds throwaway study files for the tests: Write reads the sample Project from Data beside the
 * test binaries, lets the caller change it, and serializes it under a folder of its own in the
 * temp directory. Study wraps such a file in a Study rooted at that folder, and Dispose deletes
 * the folder with everything written into it.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using ACTS.Model;
using CYLAVIK.TNM.Geo.Common.Data.XML;

namespace ACTS.Tests
{
    /// <summary>
    /// A temporary folder of study files, each the sample study in Data with the test's changes.
    /// </summary>
    internal sealed class StudyFolder : IDisposable
    {
        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(Project));

        public static string SampleFile { get; } =
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Study.xml");

        public StudyFolder()
        {
            // Root's initializer runs before this body, so the folder name is already set here.
            Directory.CreateDirectory(Root);
        }

        /// <summary>
        /// A new GUID per instance keeps each test's files apart from every other test's.
        /// </summary>
        public string Root { get; } = Path.Combine(Path.GetTempPath(), "acts-" + Guid.NewGuid().ToString("N"));

        public string Write(string relativePath, Action<Project> change = null)
        {
            Project project;
            using (var reader = File.OpenText(SampleFile))
                project = (Project)serializer.Deserialize(reader);
            change?.Invoke(project);
            string path = Path.Combine(Root, relativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var writer = File.CreateText(path))
                serializer.Serialize(writer, project);
            return path;
        }

        public string WriteText(string relativePath, string text)
        {
            string path = Path.Combine(Root, relativePath);
            // Unlike Write, this creates no subfolder, so the folder in relativePath must already
            // exist.
            File.WriteAllText(path, text);
            return path;
        }

        public Study Study(string relativePath, Action<Project> change = null)
            => new Study(Write(relativePath, change), Root);

        public void Dispose() => Directory.Delete(Root, true);
    }
}

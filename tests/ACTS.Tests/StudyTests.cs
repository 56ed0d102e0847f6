/*
 * Checks that Study reads a project from XML and reports its model version, the English-units
 * import note, the deserialized contents and any load errors, and that SavedTriangleData turns a
 * double array into bytes and back. Each test writes its input files into its own StudyFolder,
 * which is disposed afterwards.
 */
using ACTS.Model;
using CYLAVIK.TNM.Geo.Common.Data.XML;
using Xunit;

namespace ACTS.Tests
{
    public class StudyTests : System.IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test and calls Dispose after it, so
        /// every test gets a fresh folder.
        /// </summary>
        private readonly StudyFolder folder = new StudyFolder();

        public void Dispose() => folder.Dispose();

        [Fact]
        public void AStudyFileLoadsWithItsModelAndContents()
        {
            // The bundled sample is opened with null as the second argument, while the
            // hand-written files below pass the folder root.
            var study = new Study(StudyFolder.SampleFile, null);

            Assert.True(study.IsTNM);
            Assert.Equal("TNM 3.1", study.Version);
            Assert.False(study.ImportFrom25);
            Receiver[] receivers = study.Project.receivers.receiver;
            Assert.Equal(new[] { "Rec1", "Rec2" }, System.Array.ConvertAll(receivers, r => r.name));
            Assert.Equal(60, receivers[0].points.point[0].theY);
            Assert.Equal(70f, receivers[0].ReceiverResults.Items[0].NoBarrierLevel);
            Assert.Equal(VehicleEnum.Other1, study.Project.UDV.vehicle[0].vehType);
            Assert.Null(study.StudyErrors);
        }

        [Fact]
        public void AStudyWithoutAModelIsUndefinedAndTheImportNoteIsFound()
        {
            // The file has no model version, only the English-units comment; the test expects that
            // comment to set ImportFrom25, with Version left as Undefined.
            string path = folder.WriteText("old.xml",
                "<Project><!-- Please note: ALL values are in English units --><runTitle/><groundType>Lawn</groundType></Project>");

            var study = new Study(path, folder.Root);

            Assert.Equal(Study.Undefined, study.Version);
            Assert.True(study.ImportFrom25);
            Assert.Equal(GroundTypeEnum.Lawn, study.Project.groundType);
        }

        [Fact]
        public void UnknownElementsAndUnreadableFilesAreReported()
        {
            // An unexpected element still yields a Project, with errors naming the node, while the
            // truncated document yields no Project and a "can't be opened" message.
            var unknown = new Study(folder.WriteText("unknown.xml",
                "<Project><runTitle/><groundType>Lawn</groundType><colour>red</colour></Project>"), folder.Root);
            var broken = new Study(folder.WriteText("broken.xml", "<Project><runTitle/><groundType>"), folder.Root);

            Assert.NotNull(unknown.Project);
            Assert.Contains("unknown node", unknown.StudyErrors);
            Assert.Contains("Name: colour", unknown.StudyErrors);
            Assert.Null(broken.Project);
            Assert.Contains("can't be opened", broken.StudyErrors);
        }

        [Fact]
        public void SavedTriangleBytesGiveBackTheirNumbersAndNothingElse()
        {
            // The doubles must come back unchanged, and bytes holding any other type, here a
            // Version, must be rejected with SerializationException.
            byte[] bytes = SavedTriangleData.MapToBytes(new[] { 1.5, -2.25 });

            Assert.Equal(new[] { 1.5, -2.25 }, (double[])SavedTriangleData.MapFromBytes(bytes));
            Assert.Throws<System.Runtime.Serialization.SerializationException>(
                () => SavedTriangleData.MapFromBytes(SavedTriangleData.MapToBytes(new System.Version(1, 2))));
        }
    }
}

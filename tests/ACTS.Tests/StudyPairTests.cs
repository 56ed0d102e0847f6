/*
 * Tests StudyPair's comparison of a primary and a secondary study, each written from the sample
 * study with one lambda's edits. Most tests go through Compare, which writes both files into this
 * test's StudyFolder, builds pair 1 and runs CompareStudies, then check the pass flags, the input
 * errors, the summary and receiver report rows and the failure message. The constructor resets the
 * static expected models to NA before each test, and Dispose removes the folder.
 */
using System;
using System.Linq;
using ACTS.Model;
using CYLAVIK.TNM.Geo.Common.Data.XML;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ACTS.Tests
{
    /// <summary>
    /// StudyPair's expected models are static, so these tests don't run in parallel.
    /// </summary>
    public class StudyPairTests : IDisposable
    {
        private readonly StudyFolder folder = new StudyFolder();

        public StudyPairTests()
        {
            // With NA as the expected model, a study passes the version check whatever its savedBy
            // holds, as the last test shows with "Other".
            StudyPair.PrimarySoftware = StudyPair.NA;
            StudyPair.SecondarySoftware = StudyPair.NA;
        }

        public void Dispose() => folder.Dispose();

        private StudyPair Compare(Action<Project> primary, Action<Project> secondary)
        {
            var pair = new StudyPair(1, folder.Study("primary.xml", primary), folder.Study("secondary.xml", secondary));
            pair.CompareStudies();
            return pair;
        }

        private static string[] Fields(StudyPair pair) => pair.InputErrors.Select(e => e.FieldName).ToArray();

        /// <summary>
        /// Returns an edit that sets the first result's NoBarrierLevel of the receiver at that
        /// zero-based index, for either study.
        /// </summary>
        private static Action<Project> Level(int receiver, float noBarrier)
            => p => p.receivers.receiver[receiver].ReceiverResults.Items[0].NoBarrierLevel = noBarrier;

        [Fact]
        public void EqualStudiesPass()
        {
            StudyPair pair = Compare(null, null);

            Assert.True(pair.IsPassed);
            Assert.Empty(pair.InputErrors);
            // The summary row has 12 cells and ends with the verdict; the receiver report has one
            // row per paired receiver, two for the sample, with the pass cell at index 8.
            Assert.Equal(12, pair.SummaryReportExcel.Count);
            Assert.Equal(StudyPair.Passed, pair.SummaryReportExcel.Last());
            Assert.Equal(2, pair.ReceiverReportExcel.Count);
            Assert.All(pair.ReceiverReportExcel, row => Assert.Equal(StudyPair.True, row[8]));
        }

        [Fact]
        public void FailureMessagesNameBothStudiesOrNoStudy()
        {
            StudyPair failed = Compare(null, Level(0, 72));
            // The names are the file names without extension, and the reason sits between bars.
            Assert.Equal("    'primary' - 'secondary':  | Receiver results mismatch |", failed.FailedSummaryMessage);

            // With no primary the name reads 'No Study'; the failure comes from the sample's
            // savedBy not matching "Other", since a missing primary alone gives NA, not a failure.
            StudyPair.SecondarySoftware = "Other";
            var orphan = new StudyPair(2, null, folder.Study("orphan.xml"));
            orphan.CompareStudies();
            Assert.False(orphan.IsPassed);
            Assert.Equal("    'No Study' - 'orphan':  | Secondary model versions mismatch |", orphan.FailedSummaryMessage);
        }

        [Fact]
        public void ReceiverLevelsMustDifferByLessThanHalfADecibel()
        {
            // 70.4 passes and 70.5 fails, so a gap of half a decibel or more fails the receiver;
            // it fails the results only, because a level is no input.
            Assert.True(Compare(null, Level(0, 70.4f)).ResultsPassed);

            StudyPair failed = Compare(null, Level(0, 70.5f));
            Assert.False(failed.ResultsPassed);
            Assert.Equal(StudyPair.False, failed.ReceiverReportExcel[0][8]);
            Assert.True(failed.InputPassed);
        }

        [Fact]
        public void AReceiverOrItsLevelsMissingFromTheOtherStudyFailTheResults()
        {
            // Renaming receiver 1 unpairs it: Rec2 gets a row with NA on the secondary side, Rec9
            // a third row with NA on the primary side and NA in its pass cell.
            StudyPair pair = Compare(null, p => p.receivers.receiver[1].name = "Rec9");

            Assert.False(pair.ResultsPassed);
            Assert.Equal(new[] { "Rec2", StudyPair.NA }, pair.ReceiverReportExcel[1].Take(2));
            Assert.Equal(new[] { StudyPair.NA, "Rec9" }, pair.ReceiverReportExcel[2].Take(2));
            Assert.Equal(StudyPair.NA, pair.ReceiverReportExcel[2][8]);

            // A receiver with no results still pairs by name, but its pass cell is False and the
            // whole pair fails.
            StudyPair noLevels = Compare(null, p => p.receivers.receiver[0].ReceiverResults = null);
            Assert.Equal(StudyPair.False, noLevels.ReceiverReportExcel[0][8]);
            Assert.False(noLevels.ResultsPassed);
            Assert.False(noLevels.IsPassed);
        }

        [Fact]
        public void InputValuesMayDifferByATenth()
        {
            // The sample's height is 20, as PrimaryValue shows: 20.05 differs by 0.05 and passes,
            // while 20.25 differs by 0.25 and gives the one error.
            Assert.Empty(Compare(null, p => p.buildingRows.buildingRow[0].averageHeight = 20.05f).InputErrors);

            StudyPair.InputError error = Assert.Single(Compare(null, p => p.buildingRows.buildingRow[0].averageHeight = 20.25f).InputErrors);
            Assert.Equal("Building Row 'BR1' Average Height", error.FieldName);
            Assert.Equal("20", error.PrimaryValue);
        }

        [Fact]
        public void ACoordinateSystemMismatchSkipsTheGeometryButNotTheResults()
        {
            // The terrain point moved too, yet the single error is the coordinate system, so the
            // geometry isn't compared; the level change still fails the results.
            StudyPair pair = Compare(null, p =>
            {
                p.coordinateSystem = "WGS84";
                p.terrainLines.terrainLine[0].points.point[1].theX = 200;
                Level(0, 75)(p);
            });

            StudyPair.InputError error = Assert.Single(pair.InputErrors);
            Assert.Equal("Coordinate System", error.FieldName);
            Assert.Equal("Projected/State Plane/WGS84", error.SecondaryValue);
            Assert.False(pair.ResultsPassed);
        }

        [Fact]
        public void TemperatureIsComparedOnlyInTheSameUnits()
        {
            // With different units only the units are reported, not the temperature; in the same
            // units a temperature of 20 is an error of its own.
            Assert.Equal(new[] { "Study Units" }, Fields(Compare(null, p => { p.unitOfMeasure = UnitOfMeasureEnum.Metric; p.temperature = 20; })));
            Assert.Equal(new[] { "Study Temperature" }, Fields(Compare(null, p => p.temperature = 20)));
        }

        [Fact]
        public void ItemsArePairedByNameAndCounted()
        {
            // A renamed item gives one error per side, each with "Not Found" where the other study
            // lacks the name.
            StudyPair renamed = Compare(null, p => p.terrainLines.terrainLine[0].name = "T9");
            Assert.Equal(new[] { ("Terrain Line Name", "T1", "Not Found"), ("Terrain Line Name", "Not Found", "T9") },
                renamed.InputErrors.Select(e => (e.FieldName, e.PrimaryValue, e.SecondaryValue)));

            // An extra ground zone gives only the count error, "1" against "2", and no error by
            // name for G2.
            StudyPair counted = Compare(null, p => p.groundZones.groundZone = new[] { p.groundZones.groundZone[0], new GroundZone { name = "G2" } });
            StudyPair.InputError error = Assert.Single(counted.InputErrors);
            Assert.Equal(("Number of Ground Zones", "1", "2"), (error.FieldName, error.PrimaryValue, error.SecondaryValue));
        }

        [Fact]
        public void TrafficOfAnotherTypeIsNotComparedFurther()
        {
            // Once the traffic type differs, the changed volume isn't reported; the field names
            // carry the roadway R1 and its point r1.
            StudyPair pair = Compare(null, p =>
            {
                TrafficChoice traffic = p.roadways.roadway[0].points.point[0].myTraffic;
                traffic.TrafficEntryType = TrafficEntryType.CNEL;
                traffic.vehicleFlowSet[0].leqVHourlyVolume = 2000;
            });

            Assert.Equal(new[] { "Roadway 'R1' r1 Traffic Traffic Type" }, Fields(pair));
            // Flow set 1 of the sample is named Van in the field name.
            Assert.Equal(new[] { "Roadway 'R1' r1 Traffic Van Speed" },
                Fields(Compare(null, p => p.roadways.roadway[0].points.point[0].myTraffic.vehicleFlowSet[1].leqVAverageSpeed = 60)));

            // A user-defined vehicle slot that the primary study's vehicle list doesn't name keeps its slot name.
            Action<Project> other2 = p => p.roadways.roadway[0].points.point[0].myTraffic.vehicleFlowSet[1].vehicleType = VehicleEnum.Other2;
            // Both studies put Other2 in slot 1, and only the secondary changes its speed.
            Assert.Equal(new[] { "Roadway 'R1' r1 Traffic Other2 Speed" },
                Fields(Compare(other2, p => { other2(p); p.roadways.roadway[0].points.point[0].myTraffic.vehicleFlowSet[1].leqVAverageSpeed = 60; })));
        }

        [Fact]
        public void BarrierShapeIsComparedOnlyForBerms()
        {
            // The sample's barrier is no berm, so its top width isn't compared.
            Assert.Empty(Compare(null, p => p.barriers.barrier[0].segTopWidth = 20).InputErrors);

            Action<Project> berm = p => p.barriers.barrier[0].barrierType = BarrierTypeEnum.Berm;
            // As berms on both sides the top width is compared; a berm on one side only gives just
            // the Type error.
            Assert.Equal(new[] { "Barrier 'B1' Top Width" }, Fields(Compare(berm, p => { berm(p); p.barriers.barrier[0].segTopWidth = 20; })));
            Assert.Equal(new[] { "Barrier 'B1' Type" }, Fields(Compare(null, p => { berm(p); p.barriers.barrier[0].segTopWidth = 20; })));
        }

        [Fact]
        public void AMissingStudyFailsOnlyOnTheSecondarySide()
        {
            // A missing secondary fails the pair, with Failed as the verdict.
            var noSecondary = new StudyPair(1, folder.Study("primary.xml"), null);
            noSecondary.CompareStudies();
            Assert.False(noSecondary.IsPassed);
            Assert.Equal(StudyPair.Failed, noSecondary.SummaryReportExcel.Last());
            Assert.EndsWith("'No Study': Missing secondary study to compare.", noSecondary.FailedSummaryMessage);

            // A missing primary gives NA at index 1 and as the verdict instead of failing.
            var noPrimary = new StudyPair(2, null, folder.Study("secondary.xml"));
            noPrimary.CompareStudies();
            Assert.Equal(StudyPair.NA, noPrimary.SummaryReportExcel[1]);
            Assert.Equal(StudyPair.NA, noPrimary.SummaryReportExcel.Last());
        }

        [Fact]
        public void TheExpectedModelIsAPrefixOfTheStudysModel()
        {
            // Index 4 holds the primary version check, as the "Primary model versions mismatch"
            // message below shows; "TNM 3" is a prefix of "TNM 3".
            StudyPair.PrimarySoftware = "TNM 3";
            StudyPair.SecondarySoftware = "TNM 3";
            StudyPair prefix = Compare(null, p => p.savedBy = "TNM 3");
            Assert.Equal(StudyPair.True, prefix.SummaryReportExcel[4]);
            Assert.True(prefix.IsPassed);

            StudyPair.PrimarySoftware = "TNM 3.1";
            // "TNM 3.1" is a prefix of the sample's savedBy, and a secondary with no savedBy still
            // gets True at index 8.
            StudyPair longer = Compare(null, p => p.savedBy = null);
            Assert.Equal(StudyPair.True, longer.SummaryReportExcel[4]);
            Assert.Equal(StudyPair.True, longer.SummaryReportExcel[8]);
            // "tnm3" fails because "TNM 3.1" is not its prefix.
            longer = Compare(p => p.savedBy = "tnm3", null);
            Assert.Equal(StudyPair.False, longer.SummaryReportExcel[4]);
            Assert.Equal("    'primary' - 'secondary':  | Primary model versions mismatch |", longer.FailedSummaryMessage);

            StudyPair.PrimarySoftware = StudyPair.NA;
            Assert.True(Compare(p => p.savedBy = "Other", null).IsPassed);
        }
    }
}

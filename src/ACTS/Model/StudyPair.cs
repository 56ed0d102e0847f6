using CYLAVIK.TNM.Geo.Common.Data.XML;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace ACTS.Model {
    /// <summary>
    /// Contains all of the information used to compare two Study Studies.
    /// </summary>
    public class StudyPair {
        /// <summary>
        /// Value used in the excel report when a value is not available.
        /// </summary>
        public const string NA = "NA";
        /// <summary>
        /// Value used to display true in the excel report
        /// </summary>
        public const string True = "Yes";
        /// <summary>
        /// Value used to display false in the excel report
        /// </summary>
        public const string False = "No";
        /// <summary>
        /// Value used to display a passing result in excel report
        /// </summary>
        public const string Passed = "YES";
        /// <summary>
        /// Value used to display a failed result in excel report
        /// </summary>
        public const string Failed = "NO";

        //Results tolerance comes from this StackOverflow thread
        //https://stackoverflow.com/questions/2411392/double-value-compare-with-epsilon
        /// <summary>
        /// Tolerance that will be allowed when comparing two receiver results
        /// </summary>
        public const double NoiseTolerance = 0.5;
        /// <summary>
        /// Absolute tolerance for input doubles and floats, separate from the 0.5 tolerance applied
        /// to receiver noise levels.
        /// </summary>
        private const double precision = .1;
        private const string NotFound = "Not Found";
        /// <summary>
        /// Software model the user expects the primary study to have been made with.
        /// </summary>
        public static string PrimarySoftware { get; set; }
        /// <summary>
        /// Software model the user expects the secondary study to have been made with.
        /// </summary>
        public static string SecondarySoftware { get; set; }
        /// <summary>
        /// ID of the pair.
        /// </summary>
        public int PairID { get; }
        /// <summary>
        /// Wrapper for odl Study Packet of the primary study
        /// </summary>
        public Study PrimaryStudy { get; }
        /// <summary>
        /// Wrapper for odl Study Packet of the secondary study
        /// </summary>
        public Study SecondaryStudy { get; }

        /// <summary>
        /// Flag used to determine if the primary or secondary study(s) passed the input comparison.
        /// </summary>
        public bool InputPassed {
            get {
                // Passes whenever the error list is empty, so this reads true before
                // CompareStudies runs and also when the detailed comparisons were skipped.
                return !InputErrors.Any();
            }
        }
        /// <summary>
        /// Flag used to determine if the primary or secondary study(s) passed the output comparison.
        /// </summary>
        public bool ResultsPassed { get; private set; } = true;
        /// <summary>
        /// Returns a flag indicating if the comparison passed.
        /// </summary>
        public bool IsPassed {
            get {
                // A pair passes only when a secondary study exists, both software checks hold, no
                // input errors were recorded and no receiver result failed the tolerance.
                return SecondaryStudy != null && SoftwareMatch && InputPassed && ResultsPassed;
            }
        }

        /// <summary>
        /// Used to populate 1 line in the Summary page of the excel sheet.
        /// </summary>
        public List<string> SummaryReportExcel { get; } = new List<string>();
        /// <summary>
        /// Used to populate the receiver report. 1 collection for each receiver.
        /// </summary>
        public List<List<string>> ReceiverReportExcel { get; } = new List<List<string>>();
        /// <summary>
        /// List of all of the input problems of this comparison.
        /// </summary>
        public List<InputError> InputErrors { get; } = new List<InputError>();
        /// <summary>
        /// Name and value pairs that failed validation.
        /// </summary>
        public struct InputError {
            /// <summary>
            /// Build a name/value pair used to display the results.
            /// </summary>
            /// <param name="fn">name of the field being compared.</param>
            /// <param name="pv">primary value</param>
            /// <param name="sv">secondary value</param>
            public InputError(string fn, string pv, string sv) {
                FieldName = fn;
                PrimaryValue = pv;
                SecondaryValue = sv;
            }

            /// <summary>
            /// Name of the field that doesn't match, display friendly.
            /// </summary>
            public string FieldName { get; }
            /// <summary>
            /// Value that the user has indicated is correct.
            /// </summary>
            public string PrimaryValue { get; }
            /// <summary>
            /// Value that needs to be checked.
            /// </summary>
            public string SecondaryValue { get; }
        }
        /// <summary>
        /// String containing the list of problems with the comparison in a display friendly format.
        /// </summary>
        public string FailedSummaryMessage {
            get {
                // A missing primary study is shown as 'No Study', as a missing secondary one is.
                StringBuilder sb = new StringBuilder($"    '{PrimaryStudy?.StudyName ?? "No Study"}' - ");
                if(!IsPassed) {
                    if(SecondaryStudy == null) {
                        // A missing secondary study is reported alone; the software, input and
                        // results flags are not listed in that case.
                        sb.Append("'No Study': Missing secondary study to compare.");
                    }
                    else {
                        sb.Append($"'{SecondaryStudy.StudyName}':  ");
                        if(!PrimarySoftwareMatch) {
                            sb.Append("| Primary model versions mismatch |");
                        }
                        if(!SecondarySoftwareMatch) {
                            sb.Append("| Secondary model versions mismatch |");
                        }
                        if(!InputPassed) {
                            sb.Append("| Input mismatch |");
                        }
                        if(!ResultsPassed) {
                            sb.Append("| Receiver results mismatch |");
                        }
                    }
                
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Initialize the pairing of the two studies; must be specified: one is known to be correct.
        /// </summary>
        /// <param name="id">an ID for the pair.</param>
        /// <param name="primary">the study that is known to be correct.</param>
        /// <param name="secondary">the study that is suspect.</param>
        public StudyPair(int id, Study primary, Study secondary) {
            PairID = id;
            PrimaryStudy = primary;
            SecondaryStudy = secondary;
        }
        /// <summary>
        /// Perform the comparison of input and output
        /// </summary>
        public void CompareStudies() {
            //Adds things to the export & SummaryReport strings, doesnt include errors
            Study primary = PrimaryStudy;
            Study secondary = SecondaryStudy;
            // Every branch adds exactly 12 cells: ID, four primary columns, four secondary
            // columns, input, results and overall. The order must stay in step with the Summary
            // sheet columns.
            SummaryReportExcel.Add(PairID.ToString());
            if(secondary == null) {
                SummaryReportExcel.Add(primary.FullPath);
                SummaryReportExcel.Add(PrimarySoftware);
                SummaryReportExcel.Add(primary.Version); //Primary version
                // ModelMatch needs PrimaryStudy to be non-null; in this branch only the secondary
                // is missing.
                SummaryReportExcel.Add(BoolToStr(ModelMatch(true))); //Primary matching version to UDM.
                SummaryReportExcel.Add(NA);
                SummaryReportExcel.Add(NA);
                SummaryReportExcel.Add(NA);
                SummaryReportExcel.Add(NA);
                SummaryReportExcel.Add(NA); //Input
                SummaryReportExcel.Add(NA);
                // The overall result is forced to failed because there is nothing to compare
                // against.
                SummaryReportExcel.Add(Failed); //Comparison result.
            }
            else if(primary == null) {
                // With no primary study, the overall result column is left NA rather than marked
                // failed.
                SummaryReportExcel.Add(NA);
                SummaryReportExcel.Add(NA);
                SummaryReportExcel.Add(NA);
                SummaryReportExcel.Add(NA);
                SummaryReportExcel.Add(secondary.FullPath);
                SummaryReportExcel.Add(SecondarySoftware);
                SummaryReportExcel.Add(secondary.Version);
                // ModelMatch(false) needs SecondaryStudy to be non-null, which holds in this
                // branch.
                SummaryReportExcel.Add(BoolToStr(ModelMatch(false))); //Secondary matching version to UDM.
                SummaryReportExcel.Add(NA); //Input
                SummaryReportExcel.Add(NA);
                SummaryReportExcel.Add(NA);
            }
            else {
                // Only a coordinate system mismatch returns false. When it does, every geometry
                // and traffic comparison is skipped, since coordinates from different systems
                // cannot be compared point by point. CompareResults still runs either way, so
                // receiver levels are always reported.
                if(CompareProjectSettings()) {
                    CompareUDVs();
                    CompareTerrainLines();
                    CompareBuildingRows();
                    CompareGroundZones();
                    CompareTreeZones();
                    CompareBarriers();
                    CompareRoadways();
                    CompareReceivers();
                }
                // Runs after the input comparisons. It reads only receiver results and updates
                // ResultsPassed, not InputErrors.
                CompareResults();

                SummaryReportExcel.Add(primary.FullPath);
                SummaryReportExcel.Add(PrimarySoftware);
                SummaryReportExcel.Add(primary.Version); //Primary version
                SummaryReportExcel.Add(BoolToStr(ModelMatch(true))); //Primary matching version to UDM.
                SummaryReportExcel.Add(secondary.FullPath);
                SummaryReportExcel.Add(SecondarySoftware);
                SummaryReportExcel.Add(secondary.Version);
                SummaryReportExcel.Add(BoolToStr(ModelMatch(false))); //Secondary matching version to UDM.
                SummaryReportExcel.Add(BoolToStr(InputPassed)); //Input
                SummaryReportExcel.Add(BoolToStr(ResultsPassed));
                // IsPassed is evaluated after all comparisons, so it reflects the errors and
                // results gathered above.
                SummaryReportExcel.Add(IsPassed ? Passed : Failed); //Result
            }
        }

        /// <summary>
        /// Add an error in the input to the list to be displayed later.
        /// </summary>
        /// <param name="field">display name of the field with the error.</param>
        /// <param name="pv">value in primary study.</param>
        /// <param name="sv">value in secondary study.</param>
        private void AddError(string field, string pv, string sv) {
            InputErrors.Add(new InputError(field, pv, sv));
        }

        private bool SoftwareMatch {
            get {
                return PrimarySoftwareMatch && SecondarySoftwareMatch;
            }
        }

        private bool PrimarySoftwareMatch {
            get {
                // A missing primary study counts as a software match, so only the secondary side
                // can fail the version check in that case.
                return PrimaryStudy == null || ModelMatch(isPrimary: true);
            }
        }
        private bool SecondarySoftwareMatch {
            get {
                // A missing secondary study always fails this check, which is why the summary
                // message handles the null secondary case before calling it.
                return SecondaryStudy != null && ModelMatch(isPrimary: false);
            }
        }

        /// <summary>
        /// Determine if  the SOURCE STUDY (the one the user thinks it should be) is the current veresion of software.
        /// </summary>
        /// <param name="isPrimary">true if we compare the primary study, false if the secondary.</param>
        private bool ModelMatch(bool isPrimary) {
            string userdefinedmodel = isPrimary ? PrimarySoftware : SecondarySoftware;
            string actualmodel = isPrimary ? PrimaryStudy.Version : SecondaryStudy.Version;
            // The version check is skipped when the user chose NA as the expected model or when
            // the study reports its version as "Undefined". PrimaryStudy or SecondaryStudy must be
            // non-null here, because its Version is read first.
            return userdefinedmodel == NA || actualmodel == "Undefined" || ModelMatch(userdefinedmodel, actualmodel);
        }
        /// <summary>
        /// Determine if two strings match (see call for definition of the strings).
        /// </summary>
        /// <param name="udm">the user defined model.</param>
        /// <param name="am">the actual model.</param>
        /// <returns>flag set to true if the user defined model is a substring at the beginning of the actual model.</returns>
        private bool ModelMatch(string udm, string am) {   //Remove white space, change to lower case, do sub-string comparison.
            string userdefinedmodel = RemoveWhitespace(udm).ToLower();

            // Prefix match after removing whitespace and lowercasing both sides. For example, an
            // expected "TNM 3" matches an actual "tnm3.1", but "TNM 3.1" does not match "TNM 3".
            // Both strings must be non-null.
            return RemoveWhitespace(am).ToLower().StartsWith(userdefinedmodel);
        }

        /// <summary>
        /// Compare the project level settings (traffic entry type, ground type, coordinate system).
        /// </summary>
        /// <returns> flag set to true if the project level settings.</returns>
        private bool CompareProjectSettings() {
            bool output = true;
            Project primary = PrimaryStudy.Project;
            Project secondary = SecondaryStudy.Project;

            // Traffic type and ground type mismatches are recorded but do not stop the detailed
            // comparisons; only the coordinate system does.
            Match(primary.trafficEntryType, secondary.trafficEntryType, "Study Traffic Type");
            Match(primary.groundType, secondary.groundType, "Study Ground Type");

            // The coordinate type, category and system must all match. Any difference is reported
            // once, as a single slash-joined value per side.
            if(primary.coordinateSystemType != secondary.coordinateSystemType || primary.coordinateSystemCategory != secondary.coordinateSystemCategory || primary.coordinateSystem != secondary.coordinateSystem) {
                output = false;
                string pv = $"{primary.coordinateSystemType}/{primary.coordinateSystemCategory}/{primary.coordinateSystem}";
                string sv = $"{secondary.coordinateSystemType}/{secondary.coordinateSystemCategory}/{secondary.coordinateSystem}";
                AddError("Coordinate System", pv, sv);
            }

            Match(primary.relHumid, secondary.relHumid, "Study Humidity");
            // Temperature is compared only when both studies use the same units. A value in one
            // unit system is not comparable with a value in the other.
            if(Match(primary.unitOfMeasure, secondary.unitOfMeasure, "Study Units")) {
                Match(primary.temperature, secondary.temperature, "Study Temperature");
            }
            return output;
        }
        /// <summary>
        /// Compare the UDVs
        /// </summary>
        private void CompareUDVs() {
            UserDefinedVehicles pudvs = PrimaryStudy.Project.UDV;
            UserDefinedVehicles sudvs = SecondaryStudy.Project.UDV;
            // A null vehicle array and an empty one are treated the same. A study with none versus
            // a study with some is reported as a count mismatch, with 0 for the empty side.
            bool udvs = pudvs.vehicle != null && pudvs.vehicle.Length != 0;
            bool udvs2 = sudvs.vehicle != null && sudvs.vehicle.Length != 0;
            if(udvs && udvs2) {
                int udlen = pudvs.vehicle.Length;
                int udlen2 = sudvs.vehicle.Length;
                // Per-item checks run only when the counts are equal. Otherwise a single count
                // error is recorded and no item is compared.
                if(udlen == udlen2) {
                    foreach(Vehicle udv1 in pudvs.vehicle) {
                        // Vehicles are paired by name, not by position, so reordering does not
                        // count as a difference. When names are duplicated, only the first with
                        // that name is used.
                        Vehicle udv2 = sudvs.vehicle.FirstOrDefault(x => x.name == udv1.name);
                        if(udv2 == null) {
                            AddError("UDV Name", udv1.name, NotFound);
                        }
                        else {
                            Match(udv1.similarType, udv2.similarType, $"UDV '{udv1.name}' Type");
                            Match(udv1.minLevel, udv2.minLevel, $"UDV '{udv1.name}' Min Level");
                            Match(udv1.referenceLevel, udv2.referenceLevel, $"UDV '{udv1.name}' Ref Level");
                            Match(udv1.logSlope, udv2.logSlope, $"UDV '{udv1.name}' Slope");
                        }
                    }
                    // The reverse pass reports names that exist only in the secondary study. With
                    // equal counts this fires alongside a forward "Not Found" when names differ,
                    // so one renamed item produces two errors.
                    foreach(Vehicle udv2 in sudvs.vehicle) {
                        if(pudvs.vehicle.FirstOrDefault(x => x.name == udv2.name) == null) {
                            AddError("UDV Name", NotFound, udv2.name);
                        }
                    }
                }
                else {
                    AddError("Number of UDVs", udlen.ToString(), udlen2.ToString());
                }
            }
            else if(udvs || udvs2) {
                int l1 = udvs ? pudvs.vehicle.Length : 0;
                int l2 = udvs2 ? sudvs.vehicle.Length : 0;
                AddError("Number of UDVs", l1.ToString(), l2.ToString());
            }
        }
        /// <summary>
        /// Compare the terrain lines.
        /// </summary>
        private void CompareTerrainLines() {
            TerrainLines prime1 = PrimaryStudy.Project.terrainLines;
            TerrainLines prime2 = SecondaryStudy.Project.terrainLines;
            bool t1 = prime1.terrainLine != null && prime1.terrainLine.Length != 0;
            bool t2 = prime2.terrainLine != null && prime2.terrainLine.Length != 0;
            if(t1 && t2) {
                int t1len = prime1.terrainLine.Length;
                int t2len = prime2.terrainLine.Length;
                if(t1len == t2len) {
                    foreach(TerrainLine tl1 in prime1.terrainLine) {
                        // Terrain lines are paired by name; their points are then compared in
                        // order by index.
                        TerrainLine tl2 = prime2.terrainLine.FirstOrDefault(x => x.name == tl1.name);
                        if(tl2 == null) {
                            AddError("Terrain Line Name", tl1.name, NotFound);
                        }
                        else {
                            Match(tl1.points, tl2.points, $"Terrain Line '{tl1.name}'");
                        }
                    }
                    foreach(TerrainLine tl2 in prime2.terrainLine) {
                        if(prime1.terrainLine.FirstOrDefault(x => x.name == tl2.name) == null) {
                            AddError("Terrain Line Name", NotFound, tl2.name);
                        }
                    }
                }
                else {
                    AddError("Number of Terrain Lines", t1len.ToString(), t2len.ToString());
                }
            }
            else if(t1 || t2) {
                int l1 = t1 ? prime1.terrainLine.Length : 0;
                int l2 = t2 ? prime2.terrainLine.Length : 0;
                AddError("Number of Terrain Lines", l1.ToString(), l2.ToString());
            }
        }
        /// <summary>
        /// Compare the building rows.
        /// </summary>
        private void CompareBuildingRows() {
            BuildingRows prime1 = PrimaryStudy.Project.buildingRows;
            BuildingRows prime2 = SecondaryStudy.Project.buildingRows;
            bool t1 = prime1.buildingRow != null && prime1.buildingRow.Length != 0;
            bool t2 = prime2.buildingRow != null && prime2.buildingRow.Length != 0;
            if(t1 && t2) {
                int t1len = prime1.buildingRow.Length;
                int t2len = prime2.buildingRow.Length;
                if(t1len == t2len) {
                    foreach(BuildingRow br1 in prime1.buildingRow) {
                        // Building rows are paired by name. The reverse pass below labels its
                        // error "Building Row" rather than "Building Row Name".
                        BuildingRow br2 = prime2.buildingRow.FirstOrDefault(x => x.name == br1.name);
                        if(br2 == null) {
                            AddError("Building Row Name", br1.name, NotFound);
                        }
                        else {
                            Match(br1.points, br2.points, $"Building Row '{br1.name}'");
                            Match(br1.averageHeight, br2.averageHeight, $"Building Row '{br1.name}' Average Height");
                            Match(br1.gapPercentage, br2.gapPercentage, $"Building Row '{br1.name}' Gap Percentage");
                        }
                    }
                    foreach(BuildingRow br2 in prime2.buildingRow) {
                        if(prime1.buildingRow.FirstOrDefault(x => x.name == br2.name) == null) {
                            AddError("Building Row", NotFound, br2.name);
                        }
                    }
                }
                else {
                    AddError("Number of Building Rows", t1len.ToString(), t2len.ToString());
                }
            }
            else if(t1 || t2) {
                int l1 = t1 ? prime1.buildingRow.Length : 0;
                int l2 = t2 ? prime2.buildingRow.Length : 0;
                AddError("Number of Building Rows", l1.ToString(), l2.ToString());
            }
        }
        /// <summary>
        /// Compare the ground zones.
        /// </summary>
        private void CompareGroundZones() {
            GroundZones prime1 = PrimaryStudy.Project.groundZones;
            GroundZones prime2 = SecondaryStudy.Project.groundZones;
            bool t1 = prime1.groundZone != null && prime1.groundZone.Length != 0;
            bool t2 = prime2.groundZone != null && prime2.groundZone.Length != 0;
            if(t1 && t2) {
                int t1len = prime1.groundZone.Length;
                int t2len = prime2.groundZone.Length;
                if(t1len == t2len) {
                    foreach(GroundZone gz1 in prime1.groundZone) {
                        // Ground zones are paired by name; EFR is compared with the same 0.1
                        // tolerance as the other doubles.
                        GroundZone gz2 = prime2.groundZone.FirstOrDefault(x => x.name == gz1.name);
                        if(gz2 == null) {
                            AddError("Ground Zone Name", gz1.name, NotFound);
                        }
                        else {
                            Match(gz1.points, gz2.points, $"Ground Zone '{gz1.name}'");
                            Match(gz1.flowResistivity, gz2.flowResistivity, $"Ground Zone '{gz1.name}' EFR");
                        }
                    }
                    foreach(GroundZone gz2 in prime2.groundZone) {
                        if(prime1.groundZone.FirstOrDefault(x => x.name == gz2.name) == null) {
                            AddError("Ground Zone Name", NotFound, gz2.name);
                        }
                    }
                }
                else {
                    AddError("Number of Ground Zones", t1len.ToString(), t2len.ToString());
                }
            }
            else if(t1 || t2) {
                int l1 = t1 ? prime1.groundZone.Length : 0;
                int l2 = t2 ? prime2.groundZone.Length : 0;
                AddError("Number of Ground Zones", l1.ToString(), l2.ToString());
            }
        }
        /// <summary>
        /// Compare the tree zones.
        /// </summary>
        private void CompareTreeZones() {
            TreeZones prime1 = PrimaryStudy.Project.treeZones;
            TreeZones prime2 = SecondaryStudy.Project.treeZones;
            bool t1 = prime1.treeZone != null && prime1.treeZone.Length != 0;
            bool t2 = prime2.treeZone != null && prime2.treeZone.Length != 0;
            if(t1 && t2) {
                int t1len = prime1.treeZone.Length;
                int t2len = prime2.treeZone.Length;
                if(t1len == t2len) {
                    foreach(TreeZone tz1 in prime1.treeZone) {
                        TreeZone tz2 = prime2.treeZone.FirstOrDefault(x => x.name == tz1.name);
                        if(tz2 == null) {
                            AddError("Tree Zone Name", tz1.name, NotFound);
                        }
                        else {
                            Match(tz1.points, tz2.points, $"Tree Zone '{tz1.name}'");
                            Match(tz1.averageHeight, tz2.averageHeight, $"Tree Zone '{tz1.name}' Average Height");
                            Match(tz1.flowResistivity, tz2.flowResistivity, $"Tree Zone '{tz1.name}' EFR");
                        }
                    }
                    foreach(TreeZone tz2 in prime2.treeZone) {
                        if(prime1.treeZone.FirstOrDefault(x => x.name == tz2.name) == null) {
                            AddError("Tree Zone Name", NotFound, tz2.name);
                        }
                    }
                }
                else {
                    AddError("Number of Tree Zones", t1len.ToString(), t2len.ToString());
                }
            }
            else if(t1 || t2) {
                int l1 = t1 ? prime1.treeZone.Length : 0;
                int l2 = t2 ? prime2.treeZone.Length : 0;
                AddError("Number of Tree Zones", l1.ToString(), l2.ToString());
            }
        }
        /// <summary>
        /// Compare the barriers.
        /// </summary>
        private void CompareBarriers() {
            Barriers prime1 = PrimaryStudy.Project.barriers;
            Barriers prime2 = SecondaryStudy.Project.barriers;
            bool b1 = prime1.barrier != null && prime1.barrier.Length != 0;
            bool b2 = prime2.barrier != null && prime2.barrier.Length != 0;
            if(b1 && b2) {
                int b1len = prime1.barrier.Length;
                int b2len = prime2.barrier.Length;
                if(b1len == b2len) {
                    foreach(Barrier bar1 in prime1.barrier) {
                        Barrier bar2 = prime2.barrier.FirstOrDefault(x => x.name == bar1.name);
                        if(bar2 == null) {
                            AddError("Barrier Name", bar1.name, NotFound);
                        }
                        else {
                            // Berm geometry is compared only when both barriers have the same type
                            // and that type is Berm. The other types carry no segment top width or
                            // slope values to compare.
                            if(Match(bar1.barrierType, bar2.barrierType, $"Barrier '{bar1.name}' Type")) {
                                if(bar1.barrierType == BarrierTypeEnum.Berm) {
                                    Match(bar1.segTopWidth, bar2.segTopWidth, $"Barrier '{bar1.name}' Top Width");
                                    Match(bar1.segSideSlopeRun, bar2.segSideSlopeRun, $"Barrier '{bar1.name}' Slope Run");
                                    Match(bar1.segSideSlopeRise, bar2.segSideSlopeRise, $"Barrier '{bar1.name}' Slope Rise");
                                }
                            }
                            // Points are compared even when the barrier types differ, so a type
                            // mismatch can come with point errors too.
                            Match(bar1.points, bar2.points, $"Barrier '{bar1.name}'");
                        }
                    }
                    foreach(Barrier bar2 in prime2.barrier) {
                        if(prime1.barrier.FirstOrDefault(x => x.name == bar2.name) == null) {
                            AddError("Barrier Name", NotFound, bar2.name);
                        }
                    }
                }
                else {
                    AddError("Number of Barriers", b1len.ToString(), b2len.ToString());
                }
            }
            else if(b1 || b2) {
                int l1 = b1 ? prime1.barrier.Length : 0;
                int l2 = b2 ? prime2.barrier.Length : 0;
                AddError("Number of Barriers", l1.ToString(), l2.ToString());
            }
        }
        /// <summary>
        /// Compare the barrier points.
        /// </summary>
        /// <param name="ps1"></param>
        /// <param name="ps2"></param>
        /// <param name="field"></param>
        private void Match(BarrierPointSet ps1, BarrierPointSet ps2, string field) {
            if(ps1 != null && ps2 != null) {
                // Barrier points are compared by index, not by name, so a reordered point list is
                // reported as coordinate differences. The point name in the label comes from the
                // primary study.
                if(ps1.point.Length == ps2.point.Length) {
                    for(int i = 0; i < ps1.point.Length; i++) {
                        BarrierPoint bp1 = ps1.point[i];
                        BarrierPoint bp2 = ps2.point[i];
                        string extf = field + " " + bp1.name;
                        Match(bp1.theX, bp2.theX, extf + " X");
                        Match(bp1.theY, bp2.theY, extf + " Y");
                        Match(bp1.theZ, bp2.theZ, extf + " Z");
                        Match(bp1.height, bp2.height, extf + " Height");
                        Match(bp1.nrcLSide, bp2.nrcLSide, extf + " NRC Left");
                        Match(bp1.nrcRSide, bp2.nrcRSide, extf + " NRC Right");
                        Match(bp1.shieldedRoadSegmentSet, bp2.shieldedRoadSegmentSet, extf + " On Strucure");
                        Match(bp1.reflectedRoadSegmentSet, bp2.reflectedRoadSegmentSet, extf + " Reflections");
                        // Bools are compared exactly and shown as Yes/No.
                        if(bp1.ForNoiseMitigation != bp2.ForNoiseMitigation) {
                            AddError(extf + " For Noise Mitigation", BoolToStr(bp1.ForNoiseMitigation), BoolToStr(bp2.ForNoiseMitigation));
                        }
                    }
                }
                else {
                    AddError(field + " Number of Points", ps1.point.Length.ToString(), ps2.point.Length.ToString());
                }
            }
            else if(ps1 != null || ps2 != null) {
                // With one side missing, the missing side is shown as 0 points.
                string op1 = $"{(ps1 == null ? 0 : ps1.point.Length)}";
                string op2 = $"{(ps2 == null ? 0 : ps2.point.Length)}";
                AddError(field + " Number of Points", op1, op2);
            }
        }

        private void Match(RoadSegmentSet barrierRoadSet1, RoadSegmentSet barrierRoadSet2, string field) {
            bool brs1 = (barrierRoadSet1 != null && barrierRoadSet1.roadSegmentID != null);
            bool brs2 = (barrierRoadSet2 != null && barrierRoadSet2.roadSegmentID != null);
            if(brs1 && brs2) {
                // SequenceEqual is order-sensitive, so the same road segment IDs in a different
                // order count as a mismatch.
                if(!barrierRoadSet1.roadSegmentID.SequenceEqual(barrierRoadSet2.roadSegmentID)) {
                    AddError(field, string.Join(",", barrierRoadSet1.roadSegmentID), string.Join(",", barrierRoadSet2.roadSegmentID));
                }
            }
            else if(brs1 || brs2) {
                // A null set and a set with null IDs are both shown as NA.
                string p = brs1 ? string.Join(",", barrierRoadSet1.roadSegmentID) : NA;
                string s = brs2 ? string.Join(",", barrierRoadSet2.roadSegmentID) : NA;
                AddError(field, p, s);
            }
        }

        /// <summary>
        /// Compare the roadways.
        /// </summary>
        private void CompareRoadways() {
            Roadways prime1 = PrimaryStudy.Project.roadways;
            Roadways prime2 = SecondaryStudy.Project.roadways;
            bool r1 = prime1.roadway != null && prime1.roadway.Length != 0;
            bool r2 = prime2.roadway != null && prime2.roadway.Length != 0;
            if(r1 && r2) {
                int r1len = prime1.roadway.Length;
                int r2len = prime2.roadway.Length;
                if(r1len == r2len) {
                    foreach(Roadway rd1 in prime1.roadway) {
                        // Roadways are paired by name; their points are then compared by index, as
                        // for barriers.
                        Roadway rd2 = prime2.roadway.FirstOrDefault(x => x.name == rd1.name);
                        if(rd2 == null) {
                            AddError("Roadway Name", rd1.name, NotFound);
                        }
                        else {
                            Match(rd1.points, rd2.points, $"Roadway '{rd1.name}'");
                        }
                    }
                    foreach(Roadway rd2 in prime2.roadway) {
                        if(prime1.roadway.FirstOrDefault(x => x.name == rd2.name) == null) {
                            AddError("Roadway Name", NotFound, rd2.name);
                        }
                    }
                }
                else {
                    AddError("Number of Roadways", r1len.ToString(), r2len.ToString());
                }
            }
            else if(r1 || r2) {
                int l1 = r1 ? prime1.roadway.Length : 0;
                int l2 = r2 ? prime2.roadway.Length : 0;
                AddError("Number of Roadways", l1.ToString(), l2.ToString());
            }
        }
        /// <summary>
        /// Compare the roadway points.
        /// </summary>
        /// <param name="ps1"></param>
        /// <param name="ps2"></param>
        /// <param name="field"></param>
        private void Match(RoadPointSet ps1, RoadPointSet ps2, string field) {
            if(ps1 != null && ps2 != null) {
                // Each road point is checked field by field, including its traffic, so a single
                // differing point can add many errors.
                if(ps1.point.Length == ps2.point.Length) {
                    for(int i = 0; i < ps1.point.Length; i++) {
                        RoadPoint rp1 = ps1.point[i];
                        RoadPoint rp2 = ps2.point[i];
                        string extf = field + " " + rp1.name;
                        Match(rp1.theX, rp2.theX, extf + " X");
                        Match(rp1.theY, rp2.theY, extf + " Y");
                        Match(rp1.theZ, rp2.theZ, extf + " Z");
                        Match(rp1.roadwayWidth, rp2.roadwayWidth, extf + " Width");
                        Match(rp1.roadType, rp2.roadType, extf + " Pavement Type");
                        Match(rp1.roadCategory, rp2.roadCategory, extf + " Road Category");
                        Match(rp1.speedConstraint, rp2.speedConstraint, extf + " Speed Constraint");
                        Match(rp1.controlDevice, rp2.controlDevice, extf + " Control Device");
                        Match(rp1.percentAffected, rp2.percentAffected, extf + " Percent Affected");
                        Match(rp1.myTraffic, rp2.myTraffic, extf + " Traffic");
                        if(rp1.onStructure != rp2.onStructure) {
                            AddError(extf + " On Structure", BoolToStr(rp1.onStructure), BoolToStr(rp2.onStructure));
                        }
                    }
                }
                else {
                    AddError(field + " Number of Points", ps1.point.Length.ToString(), ps2.point.Length.ToString());
                }
            }
            else if(ps1 != null || ps2 != null) {
                string op1 = $"{(ps1 == null ? 0 : ps1.point.Length)}";
                string op2 = $"{(ps2 == null ? 0 : ps2.point.Length)}";
                AddError(field + " Number of Points", op1, op2);
            }
        }
        /// <summary>
        /// Compare the traffic description, ensure same type then ensure the right details are filled out.
        /// </summary>
        /// <param name="traffic1">traffic in the known correct study.</param>
        /// <param name="traffic2">traffic in the proposed incorrect study.</param>
        /// <param name="field">name of the field with the error.</param>
        private void Match(TrafficChoice traffic1, TrafficChoice traffic2, string field) {
            if(traffic1 != null && traffic2 != null) {
                // Type-specific values are compared only when both traffic entries have the same
                // type. A different type makes the ADT and per-vehicle fields incomparable.
                if(Match(traffic1.TrafficEntryType, traffic2.TrafficEntryType, $"{field} Traffic Type")) {
                    switch(traffic1.TrafficEntryType) {
                        case TrafficEntryType.CNEL:
                            Match(traffic1.CNEL_ADT, traffic2.CNEL_ADT, $"{field} ADT");
                            break;
                        case TrafficEntryType.LDayNight:
                            Match(traffic1.LDN_ADT, traffic2.LDN_ADT, $"{field} ADT");
                            break;
                        case TrafficEntryType.LEqualPercent:
                            Match(traffic1.LEQ_P_ADT, traffic2.LEQ_P_ADT, $"{field} ADT");
                            Match(traffic1.DayPercentVolume, traffic2.DayPercentVolume, $"{field} Day % Volume");
                            Match(traffic1.EvePercentVolume, traffic2.EvePercentVolume, $"{field} Eve % Volume");
                            Match(traffic1.NightPercentVolume, traffic2.NightPercentVolume, $"{field} Night % Volume");
                            break;
                        // Hourly entry has no ADT at the traffic level; its volumes are compared
                        // per vehicle below.
                        case TrafficEntryType.LEqualHourly:
                            break;
                    }
                    // Vehicle flows are paired by vehicle type. A flow present only in the
                    // secondary study is not reported, and the number of flows is not compared.
                    foreach(VehicleFlow vf1 in traffic1.vehicleFlowSet) {
                        VehicleFlow vf2 = traffic2.vehicleFlowSet.FirstOrDefault(x => x.vehicleType == vf1.vehicleType);
                        if(vf2 == null) {
                            // The raw enum name is used here, not the display name used below.
                            AddError($"{field} Vehicle Flow", vf1.vehicleType.ToString(), NotFound);
                        }
                        else {
                            // For user-defined vehicles the display name comes from the primary
                            // study's UDV list.
                            string extf = $"{field} {VehicleTypeToString(vf1.vehicleType)}";
                            switch(traffic1.TrafficEntryType) {
                                case TrafficEntryType.LEqualHourly:
                                    Match(vf1.leqVHourlyVolume, vf2.leqVHourlyVolume, $"{extf} Volume");
                                    Match(vf1.leqVAverageSpeed, vf2.leqVAverageSpeed, $"{extf} Speed");
                                    break;
                                case TrafficEntryType.CNEL:
                                    Match(vf1.cnelPercentDay, vf2.cnelPercentDay, $"{extf} % Day");
                                    Match(vf1.cnelPercentEve, vf2.cnelPercentEve, $"{extf} % Eve");
                                    Match(vf1.cnelPercentNight, vf2.cnelPercentNight, $"{extf} % Night");
                                    Match(vf1.cnelAverageSpeed, vf2.cnelAverageSpeed, $"{extf} Speed");
                                    break;
                                case TrafficEntryType.LDayNight:
                                    Match(vf1.ldnPercentDay, vf2.ldnPercentDay, $"{extf} % Day");
                                    Match(vf1.ldnPercentNight, vf2.ldnPercentNight, $"{extf} % Night");
                                    Match(vf1.ldnAverageSpeed, vf2.ldnAverageSpeed, $"{extf} Speed");
                                    break;
                                case TrafficEntryType.LEqualPercent:
                                    Match(vf1.leqPPercent, vf2.leqPPercent, $"{extf} Percent");
                                    Match(vf1.leqPAverageSpeed, vf2.leqPAverageSpeed, $"{extf} Speed");
                                    break;
                            }
                        }
                    }
                }
            }
            else if(traffic1 != null || traffic2 != null) {
                // Only the presence of traffic is reported when one side has none; no values are
                // compared.
                AddError(field, traffic1 == null ? "No traffic" : "Traffic exists",
                    traffic2 == null ? "No traffic" : "Traffic exists");
            }
        }
        /// <summary>
        /// Get the string for comparison display.
        /// </summary>
        /// <param name="vehicleType">the vehicle type.</param>
        /// <returns></returns>
        private string VehicleTypeToString(VehicleEnum vehicleType) {
            switch(vehicleType) {
                case VehicleEnum.Automobiles:
                    return "Automobiles";
                case VehicleEnum.Bus:
                    return "Bus";
                case VehicleEnum.HeavyTrucks:
                    return "Heavy Trucks";
                case VehicleEnum.MediumTrucks:
                    return "Medium Trucks";
                case VehicleEnum.Motorcycle:
                    return "Motorcycles";
                case VehicleEnum.Other1:
                case VehicleEnum.Other2:
                case VehicleEnum.Other3:
                case VehicleEnum.Other4:
                case VehicleEnum.Other5:
                    return UDVTypeToString(vehicleType);
                default:
                    return "Unknown";
            }
        }

        private string UDVTypeToString(VehicleEnum vehicleType) {
            UserDefinedVehicles udvs = PrimaryStudy.Project.UDV;
            // The name is looked up by vehicle type among the primary study's user-defined
            // vehicles. With none of that type, the enum name is shown instead.
            return udvs.vehicle != null && udvs.vehicle.Length != 0 ?
                udvs.vehicle.FirstOrDefault(v => v.vehType == vehicleType)?.name ?? vehicleType.ToString()
                    : vehicleType.ToString();
        }
        /// <summary>
        /// Compare the receivers.
        /// </summary>
        private void CompareReceivers() {
            Receivers primeReceivers = PrimaryStudy.Project.receivers;
            Receivers secondReceivers = SecondaryStudy.Project.receivers;
            bool r1 = primeReceivers.receiver != null && primeReceivers.receiver.Length != 0;
            bool r2 = secondReceivers.receiver != null && secondReceivers.receiver.Length != 0;
            if(r1 && r2) {
                if(primeReceivers.receiver.Length == secondReceivers.receiver.Length) {
                    foreach(Receiver rec1 in primeReceivers.receiver) {
                        // Receivers are paired by name. Location, height and road adjustments are
                        // compared; noise levels are handled separately in CompareResults.
                        Receiver rec2 = secondReceivers.receiver.FirstOrDefault(x => x.name == rec1.name);
                        if(rec2 == null) {
                            AddError("Receiver Name", rec1.name, NotFound);
                        }
                        else {
                            Match(rec1.points, rec2.points, $"Receiver '{rec1.name}' Location");
                            Match(rec1.heightAboveTerrain, rec2.heightAboveTerrain, $"Receiver '{rec1.name}' Height");
                            Match(rec1.roadAdjustmentSet, rec2.roadAdjustmentSet, $"Receiver '{rec1.name}' Adjustments");
                        }
                    }
                    foreach(Receiver rec2 in secondReceivers.receiver) {
                        if(primeReceivers.receiver.FirstOrDefault(x => x.name == rec2.name) == null) {
                            AddError("Receiver Name", NotFound, rec2.name);
                        }
                        //else checked above
                    }
                }
                else {
                    AddError("Number of Receivers", primeReceivers.receiver.Length.ToString(), secondReceivers.receiver.Length.ToString());
                }
            }
            else if(r1 || r2) {
                int l1 = r1 ? primeReceivers.receiver.Length : 0;
                int l2 = r2 ? secondReceivers.receiver.Length : 0;
                AddError("Number of Receivers", l1.ToString(), l2.ToString());
            }
        }
        /// <summary>
        /// Compare the results.
        /// </summary>
        private void CompareResults() {
            Receivers primeReceivers = PrimaryStudy.Project.receivers;
            Receivers secondReceivers = SecondaryStudy.Project.receivers;
            // Results are compared whenever both receiver arrays are non-null, even if the input
            // comparison was skipped or found errors.
            if(primeReceivers.receiver != null && secondReceivers.receiver != null) {
                foreach(Receiver rec1 in primeReceivers.receiver) {
                    Receiver rec2;
                    float? l1 = null, l2 = null, lr1 = null, lr2 = null;

                    // Only the first result item is read. A receiver with no results leaves its
                    // levels null, which the report shows as NA.
                    if(rec1.ReceiverResults != null && rec1.ReceiverResults.Items != null && rec1.ReceiverResults.Items.Length != 0) {
                        l1 = rec1.ReceiverResults.Items[0].NoBarrierLevel;
                        lr1 = rec1.ReceiverResults.Items[0].WithBarrierLevel;
                    }
                    rec2 = secondReceivers.receiver.FirstOrDefault(x => x.name == rec1.name);
                    if(rec2 == null) {
                        // A primary receiver with no same-named secondary receiver fails the
                        // results outright. Its row is still added, with NA for the secondary
                        // values.
                        ResultsPassed = false;
                    }
                    else {
                        if(rec2.ReceiverResults != null && rec2.ReceiverResults.Items != null && rec2.ReceiverResults.Items.Length != 0) {
                            l2 = rec2.ReceiverResults.Items[0].NoBarrierLevel;
                            lr2 = rec2.ReceiverResults.Items[0].WithBarrierLevel;
                        }
                    }
                    double? ldif = null, lrdif = null;
                    // Differences are secondary minus primary. For example, 65.2 and 65.5 give
                    // 0.3; with float arithmetic the printed digits can show extra noise.
                    if(l1.HasValue && l2.HasValue) ldif = l2 - l1;
                    if(lr1.HasValue && lr2.HasValue) lrdif = lr2 - lr1;

                    ReceiverReportExcel.Add(new List<string> {
                        /*0*/ rec1.name,
                        /*1*/ rec2 == null ? NA : rec2.name,
                        /*2*/ DoubleToStr(l1),
                        /*3*/ DoubleToStr(l2),
                        /*4*/ DoubleToStr(ldif),
                        /*5*/ DoubleToStr(lr1),
                        /*6*/ DoubleToStr(lr2),
                        /*7*/ DoubleToStr(lrdif),
                        /*8*/ ReceiverResultsPassed(l1, l2, lr1, lr2)
                    });
                }
                // Adds rows for receivers found only in the secondary study. These rows are always
                // NA in the pass column and never change ResultsPassed.
                foreach(Receiver rec2 in secondReceivers.receiver) {
                    float? l1 = null, lr1 = null;
                    if(rec2.ReceiverResults != null && rec2.ReceiverResults.Items != null && rec2.ReceiverResults.Items.Length != 0) {
                        l1 = rec2.ReceiverResults.Items[0].NoBarrierLevel;
                        lr1 = rec2.ReceiverResults.Items[0].WithBarrierLevel;
                    }
                    if(primeReceivers.receiver.FirstOrDefault(x => x.name == rec2.name) == null) {
                        ReceiverReportExcel.Add(new List<string> {
                            /*0*/ NA,
                            /*1*/ rec2.name,
                            /*2*/ NA,
                            /*3*/ DoubleToStr(l1),
                            /*4*/ NA,
                            /*5*/ NA,
                            /*6*/ DoubleToStr(lr1),
                            /*7*/ NA,
                            /*8*/ NA
                        });
                    }
                }
            }
        }
        /// <summary>
        /// Determine pass/fail of results based on the accepted tolerance.
        /// </summary>
        /// <param name="noBar1"></param>
        /// <param name="noBar2"></param>
        /// <param name="withBar1"></param>
        /// <param name="withBar2"></param>
        /// <returns></returns>
        private string ReceiverResultsPassed(float? noBar1, float? noBar2, float? withBar1, float? withBar2) {
            string output = NA;
            // If the primary receiver lacks either level, the result is NA and has no effect on
            // ResultsPassed.
            if(noBar1.HasValue && withBar1.HasValue) {
                if(noBar2.HasValue && withBar2.HasValue) {
                    // Both differences must be strictly below 0.5 dB. For example, 70.0 against
                    // 70.4 passes, while 70.0 against 70.5 fails.
                    bool pass = Math.Abs(noBar2.Value - noBar1.Value) < NoiseTolerance && Math.Abs(withBar2.Value - withBar1.Value) < NoiseTolerance;
                    output = pass ? True : False;
                    if(!pass) {
                        ResultsPassed = false;
                    }
                }
                else {
                    // Missing secondary levels mark this receiver row "No" and fail the results.
                    output = False;
                    ResultsPassed = false;
                }
            }
            return output;
        }


        /// <summary>
        /// Compare road adjustments.
        /// </summary>
        /// <param name="radj1"></param>
        /// <param name="radj2"></param>
        /// <param name="field"></param>
        private void Match(RoadAdjustment[] radj1, RoadAdjustment[] radj2, string field) {
            if(radj1 != null && radj2 != null) {
                if(radj1.Length == radj2.Length) {
                    for(int i = 0; i < radj1.Length; i++) {
                        RoadAdjustment adj1 = radj1[i];
                        // Adjustments are paired by road and point rather than by index, so order
                        // does not matter. A missing one is reported by road name only.
                        RoadAdjustment adj2 = radj2.FirstOrDefault(x => x.theRoad == adj1.theRoad && x.thePoint == adj1.thePoint);
                        if(adj2 == null) {
                            AddError(field + " Name", adj1.theRoad, NotFound);
                        }
                        else {
                            // Every adjustment factor error uses the same label, so entries for
                            // different roads read alike in the report.
                            Match(adj1.factor, adj2.factor, field);
                        }
                    }
                }
                else {
                    // A length mismatch is labelled "Number of Points" even though it counts
                    // adjustments.
                    AddError(field + " Number of Points", radj1.Length.ToString(), radj2.Length.ToString());
                }
            }
            else if(radj1 != null || radj2 != null) {
                string op1 = $"{(radj1 == null ? 0 : radj1.Length)}";
                string op2 = $"{(radj2 == null ? 0 : radj2.Length)}";
                AddError(field + " Number of Points", op1, op2);
            }
        }
        /// <summary>
        /// Remove the whitespace from a string.
        /// </summary>
        /// <param name="input">string used in transform.</param>
        /// <returns></returns>
        public static string RemoveWhitespace(string input) {
            // Input must be non-null. Every char for which Char.IsWhiteSpace is true is removed,
            // including tabs and line breaks, not just spaces.
            return new string(input.ToCharArray().Where(c => !Char.IsWhiteSpace(c)).ToArray());
        }
        /// <summary>
        /// Convert a nullable double to a string.
        /// </summary>
        /// <param name="val">value to convert.</param>
        /// <returns>string representation of value. If null return string of "NA".</returns>
        private static string DoubleToStr(double? val) {
            // Uses the current culture's default formatting, so the decimal separator in the
            // report follows the machine's settings.
            return val.HasValue ? val.Value.ToString() : NA;
        }
        /// <summary>
        /// Convert a boolean to a string.
        /// </summary>
        /// <param name="val">value to convert.</param>
        /// <returns>string representation of value. </returns>
        private static string BoolToStr(bool val) {
            return val ? True : False;
        }

        private void Match(int val1, int val2, string field) {
            if(val1 != val2) {
                AddError(field, val1.ToString(), val2.ToString());
            }
        }
        /// <summary>
        /// Determine if two floats are equal.
        /// </summary>
        /// <param name="f1">value in known correct study.</param>
        /// <param name="f2">value in suspect study.</param>
        /// <param name="field">field name for error reporting.</param>
        private void Match(float f1, float f2, string field) {
            // Floats are widened to double and checked with the same 0.1 tolerance, so small float
            // rounding never counts as a mismatch.
            Match((double)f1, (double)f2, field);
        }
        /// <summary>
        /// Determine if two doubles are equal.
        /// </summary>
        /// <param name="d1">value in known correct study.</param>
        /// <param name="d2">value in suspect study.</param>
        /// <param name="field">field name for error reporting.</param>
        private void Match(double d1, double d2, string field) {
            // Fails only when the difference is greater than 0.1. For example, 12.00 against 12.05
            // passes, while 12.00 against 12.25 is recorded.
            if(Math.Abs(d2 - d1) > precision) {
                AddError(field, d1.ToString(), d2.ToString());
            }
        }
        /// <summary>
        /// Determine if two enums are equal.
        /// </summary>
        /// <param name="enum1">value in known correct study.</param>
        /// <param name="enum2">value in suspect study.</param>
        /// <param name="field">field name for error reporting.</param>
        private bool Match<T>(T enum1, T enum2, string field) where T : struct {
            // Equals on a struct compares by value. The result is returned so callers can gate
            // dependent checks on a matching type.
            bool output = enum1.Equals(enum2);
            if(!output) {
                AddError(field, enum1.ToString(), enum2.ToString());
            }
            return output;
        }
        /// <summary>
        /// Compare two point sets.
        /// </summary>
        /// <param name="ps1">point set from known correct study.</param>
        /// <param name="ps2">point set from suspect study.</param>
        /// <param name="field">name of the field with the error.</param>
        private void Match(PointSet ps1, PointSet ps2, string field) {

            if(ps1 != null && ps2 != null) {
                // Points are compared by index. The label uses the primary point's name, so a
                // renamed point is not itself reported.
                if(ps1.point.Length == ps2.point.Length) {
                    for(int i = 0; i < ps1.point.Length; i++) {
                        Point p1 = ps1.point[i];
                        Point p2 = ps2.point[i];
                        string extf = field + " " + p1.name;
                        Match(p1.theX, p2.theX, extf + " X");
                        Match(p1.theY, p2.theY, extf + " Y");
                        Match(p1.theZ, p2.theZ, extf + " Z");
                    }
                }
                else {
                    AddError(field + " Number of Points", ps1.point.Length.ToString(), ps2.point.Length.ToString());
                }
            }
            else if(ps1 != null || ps2 != null) {
                // With only one side present, the missing set is shown as 0 points.
                string op1 = $"{(ps1 == null ? 0 : ps1.point.Length)}";
                string op2 = $"{(ps2 == null ? 0 : ps2.point.Length)}";
                AddError(field + " Number of Points", op1, op2);
            }
        }
    }
}

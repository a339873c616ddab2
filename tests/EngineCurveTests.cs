/*
 * Drives curve editing in engine documents entirely through CfeWrapper calls, each test creating
 * its own documents under a directory that Dispose deletes. Most tests first create a curve,
 * select it from the list and switch it to custom editing, then act on it by mouse-style drags,
 * panel values, save and reopen, export and import, or copy and paste. Results are read back
 * through the point collections the GUI draws and through single adjust points picked by their
 * style. Engine refusals arrive through a no-argument callback that copies the document's message
 * table into a Hashtable. Callback delegates are kept alive until the edits that may call them are
 * done.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using Sony.CamEditor.CppWrapper;
using Sony.CamEditor.GUI.UIStudio;
using Xunit;
using static CamEditorX.Tests.TestInstall;

namespace CamEditorX.Tests
{
    /// <summary>
    /// Curves of the engine stand-in (stubs/CvpFileEditor_CM, curve*.cpp) reached through the wrapper's own
    /// methods: editing by points and by parameters, undo/redo/restore, save/reopen, export/import, clipboard.
    /// </summary>
    [Collection("UI")]
    public class EngineCurveTests : IDisposable
    {
        /// <summary>
        /// Handle passed to OpenCfe_Method when a saved document is opened again.
        /// </summary>
        private readonly IntPtr m_CommonControl;
        /// <summary>
        /// Directory from TempDir for this instance; saved, exported and hand-written files all go
        /// here so Dispose can remove them together.
        /// </summary>
        private readonly string m_Dir;

        public EngineCurveTests()
        {
            // Called before CommonControlWrapper.CommonControl is read and before any document is
            // made.
            TestInstall.Ensure();
            m_CommonControl = CommonControlWrapper.CommonControl;
            m_Dir = TempDir("EngineCurveTests");
        }

        public void Dispose()
        {
            // The true flag also removes every file a test wrote; Directory.Delete throws if the
            // directory is gone or a file in it is still held open, and xunit then reports the
            // failure.
            Directory.Delete(m_Dir, true);
        }

        /// <summary>A new curve opened for custom editing (parameter curve switched to custom).</summary>
        private static void NewCustomCurve(IntPtr cfe, string name)
        {
            CfeWrapper.NewGammaData(cfe, name);
            // The custom switch on the next line takes no curve name, so it acts on whatever this
            // double-click selected; swapping the two calls would leave the switch without the
            // intended curve.
            CfeWrapper.GDListGammaDataDoubleClick_Method(cfe, name);
            CfeWrapper.ProcessCustomParamSwitch_Method(cfe);
        }

        private static AdjustPointStruct Point(IntPtr cfe, string curve, CvpAdjustPointStyleType style)
        {
            // Single throws when no point or more than one point has the style, so a test stops at
            // once if the engine lost or duplicated that point.
            return CfeWrapper.GetAdjustPointCollection_Method(cfe, curve).adjustPoints.Single(p => p.adjustPointStyle == (int)style);
        }

        /// <summary>Curve value at x read from the control points the GUI draws.</summary>
        private static float YAt(IntPtr cfe, string curve, float x)
        {
            // Returns the Y of the nearest drawn control point, not an interpolated value; OrderBy
            // is stable, so on a tie (say points at 17.5 and 18.5 for x = 18) the earlier point
            // wins, and an empty collection makes First throw.
            return CfeWrapper.GetPointCollection_Method(cfe, curve).controlPoints.OrderBy(p => Math.Abs(p.X - x)).First().Y;
        }

        private static DLLExceptionCallBackHandler Recorder(IntPtr cfe, Hashtable seen)
        {
            // The handler gets no arguments, so it reads the message table at the moment the
            // engine calls it; a later message under the same key overwrites the earlier one.
            return () => { foreach (DictionaryEntry e in CfeWrapper.GetDLLMsgMethod(cfe)) seen[e.Key] = e.Value; };
        }

        [Fact]
        public void PointEditFollowsTheDragAndUndoesRedoesRestores()
        {
            IntPtr cfe = NewDocument(m_Dir, "Untitled1.ce2");
            NewCustomCurve(cfe, "C");
            // Both the draw zone and the point collection must report custom editing before any
            // point work.
            Assert.Equal(CurvesVectorStyle.VectorCustomEdit, CfeWrapper.GetDrawZoneStatus_Method(cfe));
            Assert.Equal((int)DrawingCurveDataKindType.Custom, CfeWrapper.GetPointCollection_Method(cfe, "C").curvePointType);

            // Y is taken from YAt, so the new point is placed on the curve as it is currently
            // drawn.
            CfeWrapper.AddNewAdjustPointToCtrlPoints_Method(cfe, "C", new PointF(300, YAt(cfe, "C", 300)));
            // The point added at x 300 is expected to take the CUSTOM_POSITIVERIGHT style and to
            // be deletable.
            AdjustPointStruct added = Point(cfe, "C", CvpAdjustPointStyleType.CUSTOM_POSITIVERIGHT);
            Assert.Equal(1, added.canDelete);
            Assert.Equal(300, added.x, 3);

            // One drag = one undo step; the curve passes through the dragged point; the graph hears of it.
            ArrayList codes = new ArrayList();
            // Each broadcast appends every value in the broadcast map, so codes collects values
            // from all broadcasts during the drag; Cast<string> below needs them to be strings.
            UpdateUICallbackHandle broadcast = () => codes.AddRange(CfeWrapper.GetBroadCastMapBufferKey_Method(cfe).Values);
            CfeWrapper.SetBroadcastCallbackMethod_Method(cfe, broadcast);
            // Clicking the existing point selects it; the two moves and the mouse-up that follow
            // form a single drag.
            CfeWrapper.ProcessExistAdjPtMouseClicked_Method(cfe, "C", CvpAdjustPointStyleType.CUSTOM_POSITIVERIGHT);
            CfeWrapper.AdjustCurveThroughMouse_Method(cfe, "C", ChangedItem.ForFxCop, 310, 95);
            CfeWrapper.AdjustCurveThroughMouse_Method(cfe, "C", ChangedItem.ForFxCop, 320, 98);
            CfeWrapper.MouseUpAction_Method(cfe, "C");
            // After dragging to (320, 98), the control point nearest x 320 must read 98 to two
            // places.
            Assert.Equal(98, YAt(cfe, "C", 320), 2);
            Assert.Contains("11130", codes.Cast<string>());
            // Keeps the delegate reachable until here, as the engine may call it during the drag
            // above.
            GC.KeepAlive(broadcast);
            Assert.Equal((int)CvpAdjustPointStateType.AdjustPoint_Edit, Point(cfe, "C", CvpAdjustPointStyleType.CUSTOM_POSITIVERIGHT).adjustPointState);

            // One undo brings the point back from 320 to 300, so both moves of the drag were
            // recorded as one step.
            CfeWrapper.Undo_Method(cfe, "C");
            Assert.Equal(300, Point(cfe, "C", CvpAdjustPointStyleType.CUSTOM_POSITIVERIGHT).x, 3);
            Assert.True(CfeWrapper.IsRedoValid_Method(cfe, "C"));
            CfeWrapper.Redo_Method(cfe, "C");
            Assert.Equal(320, Point(cfe, "C", CvpAdjustPointStyleType.CUSTOM_POSITIVERIGHT).x, 3);

            Assert.True(CfeWrapper.IsRestoreValid_Method(cfe, "C"));
            // Restore goes further back than undo: the curve returns to the parameter kind it had
            // before the custom switch, and no further restore is offered.
            CfeWrapper.Restore_Method(cfe, "C");
            Assert.False(CfeWrapper.IsRestoreValid_Method(cfe, "C"));
            Assert.Equal((int)DrawingCurveDataKindType.Parameter, CfeWrapper.GetPointCollection_Method(cfe, "C").curvePointType);
            CfeWrapper.CloseCfeFile_Method(cfe);
        }

        [Fact]
        public void ParameterEditMovesTheCurveAndARefusedValueReachesTheCallback()
        {
            IntPtr cfe = NewDocument(m_Dir, "Untitled2.ce2");
            // The curve stays a parameter curve here, so panel edits change its parameters.
            CfeWrapper.NewGammaData(cfe, "P");
            Hashtable seen = new Hashtable();
            DLLExceptionCallBackHandler handler = Recorder(cfe, seen);
            // Registered before the refused D-range edit so the message is recorded.
            CfeWrapper.SetDLLExceptionCallBack_Method(cfe, handler);

            // Setting 18% gray to 50 must show in three places: the property, the drawn curve near
            // x 18 and the PARAMETER_GRAY18 adjust point.
            CfeWrapper.AdjustCurveThroughPanel_Method(cfe, "P", ChangedItem.GammaDataItem_Percent18Gray, 50);
            Assert.Equal(50, CfeWrapper.GetParameterCurvePropertyByName_Method(cfe, "P").ParameterGray18);
            Assert.Equal(50, YAt(cfe, "P", 18), 3);
            Assert.Equal(50, Point(cfe, "P", CvpAdjustPointStyleType.PARAMETER_GRAY18).y, 3);

            // The value 50 is refused; the property keeps 600 and the callback receives a message.
            CfeWrapper.AdjustCurveThroughPanel_Method(cfe, "P", ChangedItem.GammaDataItem_D_Range, 50);
            // The key is cast to int; a Hashtable finds it only if the engine stored a boxed int
            // of the same value.
            Assert.Equal("ValueOutOfRange|100|1000", seen[(int)DLLExceptionType.DRANGE_OUT_OF_BOUND]);
            Assert.Equal(600, CfeWrapper.GetParameterCurvePropertyByName_Method(cfe, "P").ParameterDRange);

            // A curve is non-decreasing whatever base curve it uses.
            foreach (ParameterBaseCurveType b in new[] { ParameterBaseCurveType.LogCurve, ParameterBaseCurveType.LinearCurve, ParameterBaseCurveType.HyperGammaCurve })
            {
                CfeWrapper.AdjustCurveThroughPanel_Method(cfe, "P", ChangedItem.GammaDataItem_BaseCurveType, (int)b);
                PointF[] pts = CfeWrapper.GetPointCollection_Method(cfe, "P").controlPoints;
                // Zip pairs each point (from Skip(1)) with the one before it, giving n−1
                // differences; for Y values 0, 10, 9.99995 the differences 10 and −0.00005 both
                // pass the −1e-4 tolerance, and a curve of zero or one point passes with nothing
                // to check.
                Assert.All(pts.Skip(1).Zip(pts, (next, prev) => next.Y - prev.Y), d => Assert.True(d >= -1e-4));
                // Changing the base curve must not move the 18% gray value set earlier.
                Assert.Equal(50, YAt(cfe, "P", 18), 3);
            }
            GC.KeepAlive(handler);
            CfeWrapper.CloseCfeFile_Method(cfe);
        }

        [Fact]
        public void SavedDocumentReopensWithTheCurveIntact()
        {
            IntPtr cfe = NewDocument(m_Dir, "Untitled3.ce2");
            NewCustomCurve(cfe, "S");
            // Moves the positive maximum point to (500, 100) so the saved curve differs from a new
            // one.
            CfeWrapper.AdjustCustomCurveThroughPanel_Method(cfe, "S", ChangedItem.GAMMADATEITEM_POSITIVE_MAX, 500, 100);
            CfeWrapper.SetCurveBlackClipOnFlag_Method(cfe, "S", true);
            // Snapshot taken before saving, for comparison after the document is reopened.
            PointF[] before = CfeWrapper.GetPointCollection_Method(cfe, "S").controlPoints;
            string path = Path.Combine(m_Dir, "Saved.ce2");
            CfeWrapper.SaveCfe(cfe, path);
            CfeWrapper.CloseCfeFile_Method(cfe);

            // Opens the saved file as a new document handle, not read-only.
            IntPtr reopened = CfeWrapper.OpenCfe_Method(m_CommonControl, new StringBuilder(path), ReadOnlyFlag.OPENNOTBYREADONLY);
            // Array equality compares PointF values exactly, so every coordinate must survive the
            // save bit for bit.
            Assert.Equal(before, CfeWrapper.GetPointCollection_Method(reopened, "S").controlPoints);
            Assert.Equal(500, Point(reopened, "S", CvpAdjustPointStyleType.CUSTOM_POSITIVEMAX).x, 3);
            Assert.True(CfeWrapper.GetCurveBlackClipOnFlag_Method(reopened, "S"));
            // Undo history is not expected to survive a save and reopen.
            Assert.False(CfeWrapper.IsUndoValid_Method(reopened, "S"));
            CfeWrapper.CloseCfeFile_Method(reopened);
        }

        [Fact]
        public void ExportedCurveImportsBackTheSame()
        {
            IntPtr cfe = NewDocument(m_Dir, "Untitled4.ce2");
            NewCustomCurve(cfe, "E");
            // Moves the positive minimum point to (0, 5) so the exported curve is not a fresh
            // default.
            CfeWrapper.AdjustCustomCurveThroughPanel_Method(cfe, "E", ChangedItem.GAMMADATEITEM_POSTIVE_MIN, 0, 5);
            PointF[] expected = CfeWrapper.GetPointCollection_Method(cfe, "E").controlPoints;
            // Each format goes through export, a name check, an inverse check and import, with the
            // result compared exactly against the original points.
            foreach (ImExporterFileType style in new[] { ImExporterFileType.GDD, ImExporterFileType.CSV, ImExporterFileType.LUT, ImExporterFileType.CSVXRGB })
            {
                string file = Path.Combine(m_Dir, "E_" + style);
                CfeWrapper.ExportCurve_Method(cfe, style, file, "E", null);
                Assert.Equal("E", CfeWrapper.GetFileName_Method(cfe, file));
                Assert.Equal(0, CfeWrapper.IsInverseFile_Method(file));
                // CREATE makes a new curve; naming it "E " plus the format (such as "E CSV") keeps
                // the imports from colliding with each other or with "E".
                CfeWrapper.ImportCurve_Method(cfe, style, ProcessStyleType.CREATE, file, "E", "E " + style, null, "", "");
                Assert.Equal(expected, CfeWrapper.GetPointCollection_Method(cfe, "E " + style).controlPoints);
            }
            // LUT options travel through the wrapper's import map.
            string lut = Path.Combine(m_Dir, "E_1024.lut");
            // The option value is passed as the string "1024", not as a number.
            CfeWrapper.ExportCurve_Method(cfe, ImExporterFileType.LUT, lut, "E", new Hashtable { { ImExportParamType.MAXPOINT, "1024" } });
            Assert.Contains("#POINTS=1024", File.ReadAllLines(lut));
            // Counts data lines by leaving out comment lines and the "LUT: 3 " header line;
            // exactly 1024 must remain.
            Assert.Equal(1024, File.ReadAllLines(lut).Count(l => !l.StartsWith("#") && !l.StartsWith("LUT: 3 ")));
            string inverse = Path.Combine(m_Dir, "E_inv.lut");
            CfeWrapper.ExportCurve_Method(cfe, ImExporterFileType.INVERSELUT, inverse, "E", null);
            // An inverse LUT export is reported as 1, where the plain exports above reported 0.
            Assert.Equal(1, CfeWrapper.IsInverseFile_Method(inverse));
            CfeWrapper.CloseCfeFile_Method(cfe);
        }

        [Fact]
        public void PlainTableImportsAsCustomCurveAndInverseFileIsRefused()
        {
            IntPtr cfe = NewDocument(m_Dir, "Untitled5.ce2");
            string table = Path.Combine(m_Dir, "table.csv");
            // The peak Y of 100 is reached at x 400 and again at 600; the test expects the maximum
            // point at the first of them, x 400.
            File.WriteAllText(table, "X,Y\n0,0\n100,50\n400,100\n600,100\n");
            // The "from csv" argument is expected to end up as the curve's first comment.
            CfeWrapper.ImportCurve_Method(cfe, ImExporterFileType.CSV, ProcessStyleType.CREATE, table, "table", "T", null, "from csv", "");
            Assert.Equal((int)DrawingCurveDataKindType.Custom, CfeWrapper.GetPointCollection_Method(cfe, "T").curvePointType);
            Assert.Equal(100, Point(cfe, "T", CvpAdjustPointStyleType.CUSTOM_POSITIVEMAX).y, 3);
            Assert.Equal(400, Point(cfe, "T", CvpAdjustPointStyleType.CUSTOM_POSITIVEMAX).x, 3);
            Assert.Equal("from csv", CfeWrapper.GetCurvePropertyDataByName_Method(cfe, "T").CurveComment1);

            Hashtable seen = new Hashtable();
            // Registered only now, after the plain import, so the recorded message belongs to the
            // inverse import.
            DLLExceptionCallBackHandler handler = Recorder(cfe, seen);
            CfeWrapper.SetDLLExceptionCallBack_Method(cfe, handler);
            string inverse = Path.Combine(m_Dir, "T_inv.gdd");
            CfeWrapper.ExportCurve_Method(cfe, ImExporterFileType.INVERSEGDD, inverse, "T", null);
            // Imports an inverse GDD file written by the engine itself; this must be refused.
            CfeWrapper.ImportCurve_Method(cfe, ImExporterFileType.GDD, ProcessStyleType.CREATE, inverse, "T", "T2", null, "", "");
            Assert.Equal("CanNotImportInverseGddFile", seen[(int)DLLExceptionType.IMPORT_INVAID_CURVE]);
            // An ID of 0 shows that no curve named T2 was created.
            Assert.Equal(0, CfeWrapper.GetCurveID(cfe, "T2"));
            GC.KeepAlive(handler);
            CfeWrapper.CloseCfeFile_Method(cfe);
        }

        [Fact]
        public void DraggedPointStaysBetweenItsNeighbours()
        {
            IntPtr cfe = NewDocument(m_Dir, "Untitled6.ce2");
            NewCustomCurve(cfe, "M");
            // Snapshot of the maximum point, to check that the drag leaves it alone.
            AdjustPointStruct max = Point(cfe, "M", CvpAdjustPointStyleType.CUSTOM_POSITIVEMAX);
            CfeWrapper.ProcessExistAdjPtMouseClicked_Method(cfe, "M", CvpAdjustPointStyleType.CUSTOM_POSITIVELEFT);
            // Drags the left point far beyond the curve; after release it must still lie left of
            // and not above the middle point.
            CfeWrapper.AdjustCurveThroughMouse_Method(cfe, "M", ChangedItem.ForFxCop, 2000, 200);
            CfeWrapper.MouseUpAction_Method(cfe, "M");
            AdjustPointStruct moved = Point(cfe, "M", CvpAdjustPointStyleType.CUSTOM_POSITIVELEFT);
            Assert.True(moved.x < Point(cfe, "M", CvpAdjustPointStyleType.CUSTOM_POSITIVEMIDDLE).x);
            Assert.True(moved.y <= Point(cfe, "M", CvpAdjustPointStyleType.CUSTOM_POSITIVEMIDDLE).y);
            Assert.Equal(max.y, Point(cfe, "M", CvpAdjustPointStyleType.CUSTOM_POSITIVEMAX).y, 6);
            CfeWrapper.CloseCfeFile_Method(cfe);
        }

        [Fact]
        public void CopiedCurvePastesIntoAnotherDocumentUnderANewName()
        {
            IntPtr cfe = NewDocument(m_Dir, "Untitled7.ce2"), other = NewDocument(m_Dir, "Untitled8.ce2");
            NewCustomCurve(cfe, "K");
            // GetAllCopiedCurveName_Method takes no document, so the copied curve is read back
            // from a store shared by all documents.
            CfeWrapper.CopyGammaData(cfe, "K");
            Assert.Equal("K", CfeWrapper.GetAllCopiedCurveName_Method()[0]);
            // The map renames "K" to "K copy" in the target document.
            CfeWrapper.PasteGammaData(new Hashtable { { "K", "K copy" } }, other);
            Assert.Equal(CfeWrapper.GetPointCollection_Method(cfe, "K").controlPoints, CfeWrapper.GetPointCollection_Method(other, "K copy").controlPoints);
            CfeWrapper.CloseCfeFile_Method(cfe);
            CfeWrapper.CloseCfeFile_Method(other);
        }
    }
}

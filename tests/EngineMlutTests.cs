/*
 * Exercises user gammas, monitor LUTs and their CDL and Dmin/Dmax settings in engine documents
 * through CfeWrapper calls. User gammas are five-slot lists of curve names, filled in order and
 * reordered, copied and pasted into a second document; monitor LUTs are edited by CDL and
 * Dmin/Dmax values with undo, redo and restore, grouped, exported, imported and saved. Refused
 * values and bad files are detected through an exception callback that records the message table
 * and then throws, so those calls are expected to end in an exception. Each test closes the
 * documents it opened.
 */
using System;
using System.Collections;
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
    /// User gammas and monitor LUTs of the engine stand-in (stubs/CvpFileEditor_CM, mlut*.cpp) reached through the
    /// wrapper's own methods.
    /// </summary>
    [Collection("UI")]
    public class EngineMlutTests
    {
        private readonly IntPtr m_CommonControl;
        private readonly string m_Dir;

        public EngineMlutTests()
        {
            TestInstall.Ensure();
            m_CommonControl = CommonControlWrapper.CommonControl;
            // Directory from TempDir for this instance; exported, saved and hand-written files go
            // here.
            m_Dir = TempDir("EngineMlutTests");
        }

        /// <summary>Exception callback that records {type: message} and throws like FormManagerX does.</summary>
        private static DLLExceptionCallBackHandler Thrower(IntPtr cfe, Hashtable seen)
        {
            // Records the whole message table first, then throws; the tests expect that exception
            // to come out of the wrapper call that triggered the callback, so each refused call
            // sits inside Assert.Throws.
            return () =>
            {
                foreach (DictionaryEntry e in CfeWrapper.GetDLLMsgMethod(cfe)) seen[e.Key] = e.Value;
                throw new ArgumentNullException("from callback");
            };
        }

        private static string[] Slots(IntPtr cfe, string userGamma)
        {
            // Yields one entry per slot, with "" for an empty slot; the tests expect five entries.
            return CfeWrapper.GetSelectedGammaNameInUserGamma_Method(cfe, userGamma).Cast<string>().ToArray();
        }

        private static int MlutId(IntPtr cfe, string name)
        {
            // MLUTs are added to groups by ID, so tests turn names into IDs here.
            return CfeWrapper.GetMLUTPropertyDataByName_Method(cfe, name).MonitorLutID;
        }

        [Fact]
        public void UserGammaSlotsFillAndPasteIntoAnotherDocument()
        {
            IntPtr cfe = NewDocument(m_Dir, "Untitled1.ce2"), other = NewDocument(m_Dir, "Untitled2.ce2");
            CfeWrapper.NewGammaData(cfe, "G1");
            CfeWrapper.NewGammaData(cfe, "G2");
            CfeWrapper.NewUserGamma_Method(cfe, "UG");
            int ug = CfeWrapper.GetUserGammaID_Method(cfe, "UG");
            // A new user gamma reports version −1 until its slots are changed.
            Assert.Equal(-1, CfeWrapper.GetUserGammaPropertyDataByName_Method(cfe, "UG").UserGammaVersion);
            CfeWrapper.AddGammaDataToUserGamma_Method(cfe, CfeWrapper.GetCurveID(cfe, "G1"), ug);
            CfeWrapper.AddGammaDataToUserGamma_Method(cfe, CfeWrapper.GetCurveID(cfe, "G2"), ug);
            // Curves fill slots in the order they are added, leaving the other three empty.
            Assert.Equal(new[] { "G1", "G2", "", "", "" }, Slots(cfe, "UG"));
            // Moving slot 0 down swaps the first two slots.
            CfeWrapper.MoveDownSelectedGamma_Method(cfe, "UG", 0);
            Assert.Equal(new[] { "G2", "G1", "", "", "" }, Slots(cfe, "UG"));
            Assert.NotEqual(-1, CfeWrapper.GetUserGammaPropertyDataByName_Method(cfe, "UG").UserGammaVersion);

            CfeWrapper.CopyUserGamma_Method(cfe, ug);
            Assert.Equal("UG", CfeWrapper.GetAllCopiedUserGammaName_Method()[0]);
            // After copying, the common control holds the names of the curves the user gamma
            // refers to, in slot order.
            Assert.Equal(new[] { "G2", "G1" }, CfeWrapper.GetStringArrayListFromDLL_Method(m_CommonControl).Cast<string>().ToArray());
            // The first map renames the user gamma; the curve map values are "", and the test
            // expects the curves to arrive under their own names.
            CfeWrapper.PasteUserGamma_Method(m_CommonControl, new Hashtable { { "UG", "UG copy" } }, new Hashtable { { "G1", "" }, { "G2", "" } }, other);
            Assert.Equal(new[] { "G2", "G1", "", "", "" }, Slots(other, "UG copy"));
            Assert.Equal(new[] { "G1", "G2" }, CfeWrapper.GetAllCurveName_Method(other).Values.Cast<string>().OrderBy(s => s).ToArray());
            CfeWrapper.CloseCfeFile_Method(cfe);
            CfeWrapper.CloseCfeFile_Method(other);
        }

        [Fact]
        public void MlutPointsFollowCdlAndDminDmaxAndUndoRedo()
        {
            IntPtr cfe = NewDocument(m_Dir, "Untitled3.ce2");
            CfeWrapper.NewMLUT_Method(cfe, "M1");
            // Selects the MLUT before its CDL state is changed and the draw zone status is read.
            CfeWrapper.MLUTListMLUTClick_Method(cfe, "M1");
            CfeWrapper.SetCDLModifyStatus_Method(cfe, "M1", CDLMonifyState.CDLON);
            Assert.Equal(MLUTVectorStyle.VECTORMLUTCDLON, CfeWrapper.GetMLUTModelDrawZoneStatus_Method(cfe));
            // Snapshot of the sample Y values before the slope changes.
            float[] before = CfeWrapper.GetPointCollection_Method(cfe, "M1").samplePoints.Select(p => p.Y).ToArray();

            CfeWrapper.AdjustCDLThroughPanel_Method(cfe, "M1", CDLParaType.CDL_SLOP_M, 0.5);
            Assert.Equal(0.5, CfeWrapper.GetCDLPropertyDataByName_Method(cfe, "M1").SlopeM);
            float[] after = CfeWrapper.GetPointCollection_Method(cfe, "M1").samplePoints.Select(p => p.Y).ToArray();
            // A slope of 0.5 halves the last sample: if it was 100, it becomes 50.
            Assert.Equal(before.Last() / 2, after.Last(), 3);

            CfeWrapper.AdjustMLUTDminDmaxByName_Method(cfe, "M1", ChangedItem.MLUT_DMINMAX_VIDEOMAX, 50.0);
            // Passing true commits the Dmin/Dmax change; the last sample must then sit at x 50.
            CfeWrapper.CompleteSetDminDmax_Method(cfe, "M1", true);
            Assert.Equal(50f, CfeWrapper.GetPointCollection_Method(cfe, "M1").samplePoints.Last().X);

            Assert.True(CfeWrapper.IsMLUTUndoValid_Method(cfe, "M1"));
            // Two undos remove both the committed Dmin/Dmax change and the slope edit, one step
            // each, bringing the slope back to 1.0 and the maximum X back to 100.
            CfeWrapper.MLUTUndo_Method(cfe, "M1");
            CfeWrapper.MLUTUndo_Method(cfe, "M1");
            Assert.Equal(1.0, CfeWrapper.GetCDLPropertyDataByName_Method(cfe, "M1").SlopeM);
            Assert.Equal(100.0, CfeWrapper.GetMLUTDminDmaxByName_Method(cfe, "M1").MaxXvalue);
            Assert.True(CfeWrapper.IsMLUTRedoValid_Method(cfe, "M1"));
            // The first redo re-applies the slope edit.
            CfeWrapper.MLUTRedo_Method(cfe, "M1");
            Assert.Equal(0.5, CfeWrapper.GetCDLPropertyDataByName_Method(cfe, "M1").SlopeM);
            Assert.True(CfeWrapper.IsMLUTRestoreValid_Method(cfe, "M1"));
            CfeWrapper.CloseCfeFile_Method(cfe);
        }

        [Fact]
        public void MlutGroupAndFilesSurviveExportImportAndReopen()
        {
            IntPtr cfe = NewDocument(m_Dir, "Untitled4.ce2");
            CfeWrapper.NewMLUT_Method(cfe, "M1");
            CfeWrapper.SetCDLModifyStatus_Method(cfe, "M1", CDLMonifyState.CDLON);
            // Changes red slope and saturation only, so green slope keeps its default of 1.0,
            // which is checked after import.
            CfeWrapper.AdjustCDLThroughPanel_Method(cfe, "M1", CDLParaType.CDL_SLOP_R, 1.25);
            CfeWrapper.AdjustCDLThroughPanel_Method(cfe, "M1", CDLParaType.CDL_SATURATION, 0.8);
            CfeWrapper.NewUserMLUT_Method(cfe, "Grp");
            int group = CfeWrapper.GetUserMLUTPropertyDataByName_Method(cfe, "Grp").UserMLutID;
            CfeWrapper.AddMLUTDataToMLUTGroup_Method(cfe, MlutId(cfe, "M1"), group);

            string lut = Path.Combine(m_Dir, "m1.lut"), cdl = Path.Combine(m_Dir, "m1.cdl");
            CfeWrapper.ExportMLUTOrCDL_Method(cfe, ImExporterFileType.MLUT, lut, "M1");
            CfeWrapper.ExportMLUTOrCDL_Method(cfe, ImExporterFileType.CDL, cdl, "M1");
            // Checking the exported LUT yields the name it was exported from.
            Assert.Equal("M1", CfeWrapper.CheckMLUTFile_Method(cfe, lut));
            CfeWrapper.ImportMLUTOrCDL_Method(cfe, ImExporterFileType.MLUT, lut, "M2");
            // The CDL file is checked before it is imported.
            CfeWrapper.CheckCDLFile_Method(cfe, ImExporterFileType.CDL, cdl);
            CfeWrapper.ImportMLUTOrCDL_Method(cfe, ImExporterFileType.CDL, cdl, "M3");
            foreach (string name in new[] { "M2", "M3" })
            {
                CDLPropertyDataCollection v = CfeWrapper.GetCDLPropertyDataByName_Method(cfe, name);
                // Both the LUT and the CDL import must carry the same slope and saturation values
                // and have CDL turned on.
                Assert.Equal(new[] { 1.25, 1.0, 0.8 }, new[] { v.SlopeR, v.SlopeG, v.Saturation });
                Assert.Equal(CDLState.ON, CfeWrapper.GetMLUTPropertyDataByName_Method(cfe, name).CDLState);
            }

            string saved = Path.Combine(m_Dir, "Mlut.ce2");
            CfeWrapper.SaveCfe(cfe, saved);
            CfeWrapper.CloseCfeFile_Method(cfe);
            IntPtr reopened = CfeWrapper.OpenCfe_Method(m_CommonControl, new StringBuilder(saved), ReadOnlyFlag.OPENNOTBYREADONLY);
            Assert.Equal(new[] { "M1", "M2", "M3" }, CfeWrapper.GetAllMLUTName_Method(reopened).Values.Cast<string>().OrderBy(s => s).ToArray());
            // The group keeps M1 in its first slot and four empty slots after the reopen.
            Assert.Equal(new[] { "M1", "", "", "", "" }, CfeWrapper.GetSelectedMLUTNameInUserMLUT_Method(reopened, "Grp").Cast<string>().ToArray());
            Assert.Equal(1.25, CfeWrapper.GetCDLPropertyDataByName_Method(reopened, "M1").SlopeR);
            // Unlike curves, the MLUT is still expected to offer undo after the save and reopen.
            Assert.True(CfeWrapper.IsMLUTUndoValid_Method(reopened, "M1"));
            CfeWrapper.CloseCfeFile_Method(reopened);
        }

        [Fact]
        public void CdlOutOfBoundsAndMalformedLutFilesReachTheExceptionCallback()
        {
            IntPtr cfe = NewDocument(m_Dir, "Untitled5.ce2");
            Hashtable seen = new Hashtable();
            DLLExceptionCallBackHandler callback = Thrower(cfe, seen);
            CfeWrapper.SetDLLExceptionCallBack_Method(cfe, callback);
            CfeWrapper.NewMLUT_Method(cfe, "M1");

            // The refused offset throws from the callback; the message recorded under 40820 must
            // start with "CDLValueOutOfRange|".
            Assert.Throws<ArgumentNullException>(() => CfeWrapper.AdjustCDLThroughPanel_Method(cfe, "M1", CDLParaType.CDL_OFFSET_R, 1.5));
            Assert.StartsWith("CDLValueOutOfRange|", (string)seen[40820]);
            // After the refusal the offset keeps 0.0 and no undo step exists.
            Assert.Equal(0.0, CfeWrapper.GetCDLPropertyDataByName_Method(cfe, "M1").OffsetR);
            Assert.False(CfeWrapper.IsMLUTUndoValid_Method(cfe, "M1"));

            string bad = Path.Combine(m_Dir, "bad.cdl");
            // The slope holds a non-numeric field, so checking the file must fail.
            File.WriteAllText(bad, "<ColorDecisionList><ColorDecision><ColorCorrection><SOPNode><Slope>1 x 1</Slope>" +
                "<Offset>0 0 0</Offset><Power>1 1 1</Power></SOPNode></ColorCorrection></ColorDecision></ColorDecisionList>");
            Assert.Throws<ArgumentNullException>(() => CfeWrapper.CheckCDLFile_Method(cfe, ImExporterFileType.CDL, bad));
            Assert.True(seen.ContainsKey(40350));
            // A list with no color decisions; the import must fail with message "3" under 40390
            // and add no MLUT.
            File.WriteAllText(bad, "<ColorDecisionList>\n</ColorDecisionList>\n");
            Assert.Throws<ArgumentNullException>(() => CfeWrapper.ImportMLUTOrCDL_Method(cfe, ImExporterFileType.CDL, bad, "M2"));
            Assert.Equal("3", seen[40390]);
            Assert.Single(CfeWrapper.GetAllMLUTName_Method(cfe));

            string quantel = Path.Combine(m_Dir, "q.txt");
            // The file holds the value 2000; checking it must raise an error under 40670.
            File.WriteAllText(quantel, "0 0 0\n1023 2000 1023\n");
            Assert.Throws<ArgumentNullException>(() => CfeWrapper.CheckQuantelLutFile_Method(cfe, ImExporterFileType.QUANTEL, quantel));
            Assert.True(seen.ContainsKey(40670));
            GC.KeepAlive(callback);
            CfeWrapper.CloseCfeFile_Method(cfe);
        }

        [Fact]
        public void DminDmaxOutOfRangeIsRefusedAndCancelRestoresTheDialogStart()
        {
            IntPtr cfe = NewDocument(m_Dir, "Untitled6.ce2");
            Hashtable seen = new Hashtable();
            DLLExceptionCallBackHandler callback = Thrower(cfe, seen);
            CfeWrapper.SetDLLExceptionCallBack_Method(cfe, callback);
            CfeWrapper.NewMLUT_Method(cfe, "M1");

            // Both refused values throw from the callback and leave their own error keys.
            Assert.Throws<ArgumentNullException>(() => CfeWrapper.AdjustMLUTDminDmaxByName_Method(cfe, "M1", ChangedItem.MLUT_DMINMAX_VIDEOMAX, 120.0));
            Assert.True(seen.ContainsKey(40570));
            Assert.Throws<ArgumentNullException>(() => CfeWrapper.AdjustMLUTDminDmaxByName_Method(cfe, "M1", ChangedItem.MLUT_DMINMAX_CODEVMIN, 1000.0));
            Assert.True(seen.ContainsKey(40620));

            // 10 → 12 bits scales the codes; cancelling the dialog goes back to where it started.
            CfeWrapper.AdjustMLUTDminDmaxByName_Method(cfe, "M1", ChangedItem.MLUT_DMINMAX_BITDEPTH, 12.0);
            // Read before the dialog is completed, so the change is still pending.
            MLUTDMinMaxDataStruct d = CfeWrapper.GetMLUTDminDmaxByName_Method(cfe, "M1");
            Assert.Equal(new[] { 12, 256, 3760 }, new[] { d.BitDepth, d.Mincode, d.Maxcode });
            // The maximum Y value stays 100 when the bit depth changes.
            Assert.Equal(100.0, d.MaxYvalue, 6);
            // Passing false cancels: bit depth goes back to 10 and no undo step is recorded.
            CfeWrapper.CompleteSetDminDmax_Method(cfe, "M1", false);
            Assert.Equal(10, CfeWrapper.GetMLUTDminDmaxByName_Method(cfe, "M1").BitDepth);
            Assert.False(CfeWrapper.IsMLUTUndoValid_Method(cfe, "M1"));
            GC.KeepAlive(callback);
            CfeWrapper.CloseCfeFile_Method(cfe);
        }
    }
}

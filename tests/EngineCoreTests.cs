/*
 * Reaches the engine through CfeWrapper and CommonControlWrapper alone, without any form:
 * documents are made in a temporary folder, saved, closed and reopened, and their state is read
 * back. The constructor fetches the common-control handle that the engine-wide calls share, such
 * as recent files, work paths and lookup by path, and Dispose deletes the folder. The callback
 * tests register delegates with a document and keep them alive with GC.KeepAlive until the
 * engine's last use. The remaining tests check the wrapper's refusals of a zero handle, an empty
 * name, a file that is not a document and edits to a read-only document.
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
    /// The engine core (stubs/CvpFileEditor_CM) reached through the wrapper's own methods: documents,
    /// save/reopen, recent files, work paths, callbacks and the wrapper's argument checks.
    /// </summary>
    [Collection("UI")]
    public class EngineCoreTests : IDisposable
    {
        private readonly IntPtr m_CommonControl;
        private readonly string m_Dir;

        public EngineCoreTests()
        {
            TestInstall.Ensure();
            m_CommonControl = CommonControlWrapper.CommonControl;
            m_Dir = TempDir("EngineCoreTests");
        }

        public void Dispose()
        {
            Directory.Delete(m_Dir, true);
        }

        [Fact]
        public void SavedDocumentReopensWithWhatWasSaved()
        {
            // NewDocument registers the document under the folder plus name, so the common control
            // finds it by that full path.
            string untitled = Path.Combine(m_Dir, "Untitled1.ce2"), saved = Path.Combine(m_Dir, "Saved.ce2");
            IntPtr cfe = NewDocument(m_Dir, "Untitled1.ce2");
            Assert.NotEqual(IntPtr.Zero, cfe);
            Assert.Equal(cfe, CommonControlWrapper.GetCfePointerByFullPath_Method(untitled));

            CfeWrapper.NewGammaData(cfe, "Curve A");
            CFEZoomManagerPropertyStruct zoom = new CFEZoomManagerPropertyStruct { OpenFlag = 1, Quadrant = 2, XProportion = 0.25, YProportion = 0.75 };
            CfeWrapper.SetCfeZoomManagerPosition_Method(cfe, zoom);
            CfeLutImportFormState form = new CfeLutImportFormState { MappingIMP = "Linear", WhiteXIMP = 1023, BlackXIMP = 64, XMapIMP = 1, YMapIMP = 2 };
            CfeWrapper.SetImportLutFormState_Method(cfe, form, ImportLutFormType.BIT_DEPTH_10);
            CfeWrapper.SaveCfe(cfe, saved);
            // Saving clears the change flag and lists the document under its new path.
            Assert.Equal(0, CfeWrapper.GetChangeFlag(cfe));
            Assert.Contains(saved, CfeWrapper.GetAllOpenCfeName_Method().Values.Cast<string>());
            CfeWrapper.CloseCfeFile_Method(cfe);
            // Once closed, the path lookup gives a zero handle.
            Assert.Equal(IntPtr.Zero, CommonControlWrapper.GetCfePointerByFullPath_Method(saved));

            IntPtr reopened = CfeWrapper.OpenCfe_Method(m_CommonControl, new StringBuilder(saved), ReadOnlyFlag.OPENNOTBYREADONLY);
            Assert.NotEqual(IntPtr.Zero, reopened);
            Assert.Contains("Curve A", CfeWrapper.GetAllCurveName_Method(reopened).Values.Cast<string>());
            CFEZoomManagerPropertyStruct zoomBack = CfeWrapper.GetCfeZoomManagerPosition_Method(reopened);
            // Compared as a double array, so the two whole-number fields are checked as 1.0 and
            // 2.0.
            Assert.Equal(new[] { 1.0, 2, 0.25, 0.75 }, new[] { zoomBack.OpenFlag, zoomBack.Quadrant, zoomBack.XProportion, zoomBack.YProportion });
            CfeLutImportFormState formBack = CfeWrapper.GetImportLutFormState_Method(reopened, ImportLutFormType.BIT_DEPTH_10);
            Assert.Equal("Linear", formBack.MappingIMP);
            Assert.Equal(new[] { 1023, 64, 1, 2 }, new[] { formBack.WhiteXIMP, formBack.BlackXIMP, formBack.XMapIMP, formBack.YMapIMP });
            // The 8-bit import form was never set, so its mapping reads back empty.
            Assert.Equal("", CfeWrapper.GetImportLutFormState_Method(reopened, ImportLutFormType.BIT_DEPTH_8).MappingIMP);

            // The newest file is last in the recent list, and the list is kept in the per-user settings.
            ArrayList recent = CfeWrapper.GetRecentFileStruct(m_CommonControl);
            // The newest file is last in the recent list.
            Assert.Equal(saved, recent[recent.Count - 1]);
            string settings = File.ReadAllText(Path.Combine(UIStudioUtility.LocalDocumentDirectory, UIStudioUtility.CVPFILEEDITORPROPERTIES_XML));
            Assert.Contains("<RecentFile>" + saved + "</RecentFile>", settings);
            Assert.Equal("The point cannot be moved there.", CfeWrapper.GetWarningValueByKey_Method(reopened, "ThePointCanNotMoveToThere"));
            // An unknown key gives an empty string, not an exception.
            Assert.Equal("", CfeWrapper.GetWarningValueByKey_Method(reopened, "NoSuchKey"));
            CfeWrapper.CloseCfeFile_Method(reopened);
        }

        [Fact]
        public void FileThatIsNotADocumentDoesNotOpen()
        {
            string path = Path.Combine(m_Dir, "text.ce2");
            File.WriteAllText(path, "not a document");
            // A file that is not a document gives a zero handle rather than an exception.
            Assert.Equal(IntPtr.Zero, CfeWrapper.OpenCfe_Method(m_CommonControl, new StringBuilder(path), ReadOnlyFlag.OPENNOTBYREADONLY));
        }

        [Fact]
        public void BroadcastAndExceptionCallbacksReachManagedCode()
        {
            IntPtr cfe = NewDocument(m_Dir, "Untitled2.ce2");
            ArrayList codes = new ArrayList();
            // Each broadcast appends the keys of the document's broadcast map at that moment.
            UpdateUICallbackHandle broadcast = () => codes.AddRange(CfeWrapper.GetBroadCastMapBufferKey_Method(cfe).Values);
            Hashtable error = null;
            // Records the message table, then throws, to see what becomes of an exception raised
            // inside the callback.
            DLLExceptionCallBackHandler exception = () => { error = CfeWrapper.GetDLLMsgMethod(cfe); throw new IOException("from callback"); };
            CfeWrapper.SetBroadcastCallbackMethod_Method(cfe, broadcast);
            CfeWrapper.SetDLLExceptionCallBack_Method(cfe, exception);

            CfeWrapper.NewGammaData(cfe, "Curve B");
            Assert.NotEmpty(codes);
            // Every collected code must parse as a positive integer.
            Assert.All(codes.Cast<string>(), code => Assert.True(int.Parse(code) > 0));

            // A failed save reports through the exception callback; what the callback throws ends the call.
            Assert.Throws<IOException>(() => CfeWrapper.SaveCfe(cfe, Path.Combine(m_Dir, "missing", "x.ce2")));
            // The message table holds the save failure under key 40730.
            Assert.Equal("SaveCFEFailed", error[40730]);
            // Holding only a native pointer does not keep a delegate alive, so both delegates are
            // kept reachable until after their last possible call.
            GC.KeepAlive(broadcast);
            GC.KeepAlive(exception);
            CfeWrapper.CloseCfeFile_Method(cfe);
        }

        [Fact]
        public void ReadOnlyDocumentRefusesEditsWithCfeIsReadOnly()
        {
            string path = Path.Combine(m_Dir, "Locked.ce2");
            IntPtr cfe = NewDocument(m_Dir, "Untitled3.ce2");
            CfeWrapper.SaveCfe(cfe, path);
            CfeWrapper.CloseCfeFile_Method(cfe);
            // Reopened read-only, so edits go to the exception callback.
            IntPtr locked = CfeWrapper.OpenCfe_Method(m_CommonControl, new StringBuilder(path), ReadOnlyFlag.OPENBYREADONLY);
            Hashtable error = null;
            // This callback does not throw, so NewGammaData returns normally after reporting.
            DLLExceptionCallBackHandler exception = () => error = CfeWrapper.GetDLLMsgMethod(locked);
            CfeWrapper.SetDLLExceptionCallBack_Method(locked, exception);

            CfeWrapper.NewGammaData(locked, "Curve C");
            // The refusal is stored under key 40850, and no curve is added.
            Assert.Equal("IsReadOnly", error[40850]);
            Assert.Empty(CfeWrapper.GetAllCurveName_Method(locked));
            GC.KeepAlive(exception);
            CfeWrapper.CloseCfeFile_Method(locked);
        }

        [Fact]
        public void WorkPathKeepsTheFolderOfTheChosenFile()
        {
            // A work path set under OpenPath from a file's path reads back under ExportPath as
            // that file's folder.
            CfeWrapper.SetWorkPath_Method(m_CommonControl, "OpenPath", Path.Combine(m_Dir, "chosen.ce2"));
            Assert.Equal(m_Dir, CfeWrapper.GetWorkPath_Method(m_CommonControl, "ExportPath"));
        }

        [Fact]
        public void WrapperRejectsZeroHandleAndEmptyName()
        {
            // Each call with a zero handle or an empty name throws ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => CfeWrapper.GetWorkPath_Method(IntPtr.Zero, "OpenPath"));
            Assert.Throws<ArgumentNullException>(() => CfeWrapper.GetWorkPath_Method(m_CommonControl, ""));
            Assert.Throws<ArgumentNullException>(() => CfeWrapper.GetDLLMsgMethod(IntPtr.Zero));
            Assert.Throws<ArgumentNullException>(() => CfeWrapper.GetWarningValueByKey_Method(IntPtr.Zero, ""));
            Assert.Throws<ArgumentNullException>(() => CfeWrapper.GetCfeZoomManagerPosition_Method(IntPtr.Zero));
        }
    }
}

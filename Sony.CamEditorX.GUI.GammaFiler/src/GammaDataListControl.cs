/*
 * Keeps a cache of curve property data, keyed by curve name, that is read through the native
 * wrapper. It also turns gamma list actions (click, double click, new, copy, paste, delete,
 * rename, comment, edit, import, export) into wrapper calls, with dialogs and warning boxes along
 * the way. Most calls pass the native handle held in Cfe, so it has to be set first;
 * InitialGammaData leaves the cache empty while that handle is zero. InitialGammaData fills the
 * cache from every curve, and the two UpdateGammaData overloads keep it in step after the draw
 * zone or a single curve changes. ExportFile picks a target through a save dialog whose FileOk
 * handler rejects some names, fixes the extension for each export type, and for LUT types gathers
 * mapping values from a second dialog before exporting.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Security.Permissions;

using Sony.CamEditor.CppWrapper;  //CfeWrapperI
using Sony.CamEditor.GUI.UIStudio;
using Sony.CamEditorX.Control.PropertyServicer;
using PropertyServicerI = Sony.CamEditorX.Control.PropertyServicer.Warning;
using MessageBox = Sony.CamEditor.GUI.UIStudio.MessageBox;

namespace Sony.CamEditorX.GUI.GammaFiler
{
    /// <summary>
    /// This class offers operations for gamma data list. 
    /// So package of this class uses this instance. 
    /// </summary>
    public sealed class GammaDataListControl : IDisposable
    {
        #region Field

        /// <summary>
        /// Gamma editor native object pointer
        /// </summary>
        private IntPtr m_CfeIntPtr = IntPtr.Zero;

        /// <summary>
        /// Current Cfe file stored list instance 
        /// </summary>
        private Hashtable m_GammaDataItem = new Hashtable();

        /// <summary>
        /// sotre the name of curves in draw zone
        /// </summary>
        private Hashtable m_CurvesInDrawZone = new Hashtable();

        /// <summary>
        /// import manager instance
        /// </summary>
        private CEDataImportManager m_ImportManager;

        /// <summary>
        /// cfe name
        /// </summary>
        private string m_CfeName;
        #endregion

        #region Property

        /// <summary>
        /// cfeIntPtr
        /// </summary>
        public IntPtr Cfe
        {
            get
            {
                // Returns the handle as stored. Every wrapper call in this class reads the field
                // at call time, so a new value takes effect on the next call.
                return m_CfeIntPtr;
            }
            set
            {
                m_CfeIntPtr = value;
            }
        }


        /// <summary>
        /// Gets a current copy stored curve gamma data
        /// </summary>
        public Hashtable GammaDataItem
        {
            get
            {
                // Hashtable.Clone is shallow. Callers can add or remove entries in their copy
                // without touching the cache, but the CurvePropertyDataCollection objects are the
                // same instances the cache holds.
                return (Hashtable)m_GammaDataItem.Clone();
            }
        }

        /// <summary>
        /// cfe name
        /// </summary>
        public string CfeName
        {
            get
            {
                return m_CfeName;
            }
            set
            {
                m_CfeName = value;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Create instance of GammaDataListControl
        /// </summary>
        public GammaDataListControl()
        {
            // The constructor assigns m_ImportManager, so Dispose has an instance to release even
            // if no import ever ran.
            m_ImportManager = new CEDataImportManager();
        }

        #endregion

        #region Method

        #region API for CppWrapperI

        /// <summary>
        /// Initialize gamma data with all curves of the current Cfe.
        /// The key of each item is the curve name.
        /// </summary>
        public void InitialGammaData()
        {
            // clear the stored gamma data
            m_GammaDataItem.Clear();

            // With no native handle the cache is only cleared, and it stays empty.
            if (IntPtr.Zero != m_CfeIntPtr)
            {
                Hashtable gammaNameTable = CfeWrapper.GetAllCurveName_Method(m_CfeIntPtr);

                // The name table's keys are cast to int, so a key of any other type throws
                // InvalidCastException.
                foreach (int key in gammaNameTable.Keys)
                {
                    // get the curve name
                    string gammaKeyName = (string)gammaNameTable[key];
                    CurvePropertyDataCollection collection = CfeWrapper.GetCurvePropertyDataByName_Method(m_CfeIntPtr, gammaKeyName);

                    // Hashtable.Add throws ArgumentException if the same curve name comes back
                    // twice. The cache therefore relies on the native side reporting unique names.
                    m_GammaDataItem.Add(gammaKeyName, collection);
                }
            }           
        }

        /// <summary>
        /// Update stored gamma data with new gamma data
        /// </summary>
        public void UpdateGammaData()
        {
            //Get the current curve name and ID
            Hashtable currentCurveIdTable = CfeWrapper.GetCurveNameOnGraph_Method(m_CfeIntPtr);
            // Starts from the previous draw-zone set, so curves that have just left the graph are
            // refreshed along with those now on it.
            Hashtable allCurveTable = (Hashtable)m_CurvesInDrawZone.Clone();

            // Example: previous {1:"A", 2:"B"} and current {2:"B2", 3:"C"} give allCurveTable
            // {1:"A", 2:"B2", 3:"C"}. Curve 1 is re-read even though it is gone from the graph.
            foreach (int id in currentCurveIdTable.Keys)
            {
                if (!m_CurvesInDrawZone.ContainsKey(id))
                {
                    allCurveTable.Add(id, currentCurveIdTable[id]);
                }
                else
                {
                    // For an ID still on the graph, the current name replaces the old one, so a
                    // curve renamed while shown is looked up by its new name.
                    allCurveTable[id] = (string)currentCurveIdTable[id];
                }
            }

            // Stores only the current set, which becomes the baseline that the next call merges
            // from.
            m_CurvesInDrawZone = currentCurveIdTable;

            //Get latest gamma data
            foreach (int id in allCurveTable.Keys)
            {
                string gammaName = (string)allCurveTable[id];
                CurvePropertyDataCollection collection = CfeWrapper.GetCurvePropertyDataByName_Method(m_CfeIntPtr, gammaName);

                string curveName = string.Empty;
                // The old cache entry is found by CurveID rather than by name, because the curve
                // may have been renamed since it was cached.
                foreach (CurvePropertyDataCollection cur in m_GammaDataItem.Values)
                {
                    if (cur.CurveID == id)
                    {
                        curveName = cur.CurveName;
                        break;
                    }
                }

                // Removing first, then adding, lets a renamed curve move to its new key without
                // Add throwing on a duplicate.
                if (string.Empty != curveName)
                {
                    m_GammaDataItem.Remove(curveName);
                    System.Diagnostics.Debug.WriteLine("GammaDataListControl UpdateGammaData Remove curveName=\"" + curveName + "\"");
                }

                // A null CurveName means the wrapper returned no data for that name. The curve is
                // then left out of the cache, which removes it after a delete.
                if (collection.CurveName != null)
                {
                    m_GammaDataItem.Add(collection.CurveName, collection);
                    System.Diagnostics.Debug.WriteLine("UpdateGammaData GammaList Add=\"" + collection.CurveName + "\"");
                }
            }
        }

        /// <summary>
        /// Update stored gamma data with new gamma data
        /// </summary>
        /// <param name="curveId">new curve name</param>
        public void UpdateGammaData(int curveId)
        {
            //Get the cache data
            bool foundFlag = false;
            // Empty while no cached entry carries this curve ID, in which case nothing is removed.
            string oldCurveName = string.Empty;

            //Find the curve name via the ID
            foreach (CurvePropertyDataCollection cur in m_GammaDataItem.Values)
            {
                if (cur.CurveID == curveId)
                {
                    oldCurveName = cur.CurveName;
                    foundFlag = true;
                    break;
                }
            }

            if (foundFlag)
            {
                // Removing before re-adding lets a renamed curve move keys. Example: ID 5 cached
                // as "A" and now reported as "B" removes "A" and adds "B".
                m_GammaDataItem.Remove(oldCurveName);
            }

            //Add new curve name and data(if has)
            string newCurveName = CfeWrapper.GetCurveNameByID_Method(m_CfeIntPtr, curveId);
            // A null or empty name from the wrapper means the curve no longer exists, so the entry
            // just removed is not re-added.
            if ((null != newCurveName) && (string.Empty != newCurveName))
            {
                //Get new curve data
                CurvePropertyDataCollection gammaPropCollection = CfeWrapper.GetCurvePropertyDataByName_Method(m_CfeIntPtr, newCurveName);
                m_GammaDataItem.Add(newCurveName, gammaPropCollection);
            }
            
        }

        /// <summary>
        /// Event, click a gamma data in list box
        /// </summary>
        /// <param name="fileName">clicked file name</param>        
        public void Click(string fileName)
        {
            // Null or empty names are ignored, and no wrapper call is made.
            if ((null != fileName) && (fileName.Length > 0))
            {
                CfeWrapper.GDListGammaDataClick_Method(m_CfeIntPtr, fileName);
            }
        }

        /// <summary>
        /// Event, double click a gamma data in list box
        /// </summary>
        /// <param name="fileName">clicked file name</param>        
        public void DoubleClick(string fileName)
        {
            if ((null != fileName) && (fileName.Length > 0))
            {
                int secureCode = CfeWrapper.GetCurvePropertyDataByName_Method(m_CfeIntPtr,
                                                                            fileName).CurveSecureCode;
                // Bit 7 (value 128) of the secure code marks a reserved curve. Example: code 130
                // gives 130 & 128 = 128, so the curve is reserved; code 2 gives 0, so it is
                // opened.
                int mask = 128;

                if (mask == (mask & secureCode))
                {
                    // A reserved curve is still selected through Click, but the warning replaces
                    // the double-click action.
                    Click(fileName);
                    MessageBox.Show(PropertyServicerI.Service.GetMessageString("TheCurveIsReserved"),
                                    PropertyServicerI.Service.GetMessageString("Warning"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning
                                    );
                }
                else
                {
                    CfeWrapper.GDListGammaDataDoubleClick_Method(m_CfeIntPtr, fileName);
                }
            }
        }
        #endregion

        #region GUI Event Handler

        /// <summary>
        /// Import a CE file
        /// </summary>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        public void ImportFile()
        {
            // Each import replaces m_ImportManager with a fresh instance. Dispose releases
            // whichever instance is held at that time.
            m_ImportManager = new CEDataImportManager();
            m_ImportManager.ShowImportGFForm(this.m_CfeIntPtr);
        }

        /// <summary>
        /// Import SonyGammaList.ceg
        /// </summary>
        public void ImportLibrary()
        {
            m_ImportManager = new CEDataImportManager();
            m_ImportManager.ImportLibrary(this.m_CfeIntPtr);
        }

        /// <summary>
        /// return true when specified gamma file name is in the exist gamma data file names
        /// </summary>
        /// <param name="gammaFileName">the specified gamma data file name</param>
        private bool CheckFileInCfeFileExist(string gammaFileName)
        {
            // The name list is read from the native side on every call, not from the cache.
            ArrayList fileList = NowGammaFileList();
            foreach (string fileName in fileList)
            {
                // Comparison ignores case, so "Curve" matches "CURVE". An empty list returns
                // false.
                if (string.Compare(fileName, gammaFileName, true) == 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Export a gamma data
        /// </summary>
        /// <param name="name">Gamma data name</param>
        /// <param name="Type">export file type. see referenced type value.</param>
        public void ExportFile(string name, ExportFileType Type)
        {
            // Null or empty names end the method without a dialog or an export.
            if ((null != name) && (String.Empty != name))
            {
                if (!CheckCurveExportSecureCode(name))
                {
                    MessageBox.Show(PropertyServicerI.Service.GetMessageString("TheCurveCannotExport"),
                                        PropertyServicerI.Service.GetMessageString("Warning"),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                    return;
                }

                string fileName = String.Empty;
                ExportInf expInf = new ExportInf();

                try
                {
                    SaveFileDialog saveFileDlg = new SaveFileDialog();
                    saveFileDlg.OverwritePrompt = true;
                    // OnSaveFileDialogOK can cancel the OK click, which keeps the dialog open
                    // until the file name passes its checks.
                    saveFileDlg.FileOk += new CancelEventHandler(this.OnSaveFileDialogOK);

                    // The four CSV variants share one filter, and so do each plain/inverse GDD and
                    // LUT pair. Types not listed get an all-files filter and no default extension.
                    switch (Type)
                    {
                        case ExportFileType.Csv:
                        case ExportFileType.CsvXRGB:
                        case ExportFileType.InverseCsv:
                        case ExportFileType.InverseCsvXRGB:
                            saveFileDlg.Filter = "csv file (*.csv)|*.csv";
                            saveFileDlg.DefaultExt = "csv";
                            break;
                        case ExportFileType.Gdd:
                        case ExportFileType.InverseGdd:
                            saveFileDlg.Filter = "gdd file (*.gdd)|*.gdd";
                            saveFileDlg.DefaultExt = "gdd";
                            break;
                        case ExportFileType.Lut:
                        case ExportFileType.InverseLut:
                            saveFileDlg.Filter = "lut file (*.lut)|*.lut";
                            saveFileDlg.DefaultExt = "lut";
                            break;
                        default:
                            saveFileDlg.Filter = "any file (*.*)|*.*";
                            break;
                    }

                    // The last-used export location is read from the work-path store under the key
                    // "ExportPath" and used as the dialog's starting folder.
                    string exportpath = CfeWrapper.GetWorkPath_Method(
                                            CommonControlWrapper.CommonControl,
                                            "ExportPath");
                    saveFileDlg.InitialDirectory = exportpath;

                    try
                    {
                        if (saveFileDlg.ShowDialog() == DialogResult.OK)
                        {
                            fileName = saveFileDlg.FileName;

                            string exportFileFolder = saveFileDlg.FileName;

                            // The full chosen file name is stored under "ExportPath", where the
                            // next export reads it as the initial directory.
                            CfeWrapper.SetWorkPath_Method(CommonControlWrapper.CommonControl, "ExportPath", exportFileFolder);

                            do
                            {
                                // This is the last dot anywhere in the path. Example: for
                                // "C:\my.dir\curve" the text after it is ".dir\curve", which fails
                                // the extension test, so the extension is appended.
                                int index = fileName.LastIndexOf(".");
                                // This assumes a directory separator in the path, which the FileOk handler
                                // has already required before OK is accepted.
                                int tempindex = fileName.LastIndexOf(Path.DirectorySeparatorChar);
                                // The folder part is everything before the last separator, and it
                                // is checked before anything is exported.
                                string folderName = fileName.Substring(0, tempindex);

                                if (!Directory.Exists(folderName))
                                {
                                    MessageBox.Show(Utility.MESSAGE_DIRECTORY_NOT_EXIST, Utility.WARNING);
                                    // A missing folder ends the export after the warning, skipping
                                    // the export call below.
                                    return;
                                }

                                switch (Type)
                                {
                                    case ExportFileType.Gdd:
                                        if (-1 != index)
                                        {
                                            string extension = fileName.Substring(index, fileName.Length - index);
                                            // The check ignores case, so "a.GDD" is kept, while
                                            // "a.txt" becomes "a.txt.gdd".
                                            if (String.Compare(extension, ".gdd", true) != 0)
                                            {
                                                fileName += ".gdd";
                                            }
                                        }
                                        else
                                        {
                                            fileName += ".gdd";
                                        }

                                        expInf.filePath = fileName;
                                        expInf.name = name;
                                        expInf.style = ImExporterFileType.GDD;

                                        break;
                                    case ExportFileType.InverseGdd:
                                        if (-1 != index)
                                        {
                                            string extension = fileName.Substring(index, fileName.Length - index);
                                            if (String.Compare(extension, ".gdd", true) != 0)
                                            {
                                                fileName += ".gdd";
                                            }
                                        }
                                        else
                                        {
                                            fileName += ".gdd";
                                        }

                                        expInf.filePath = fileName;
                                        expInf.name = name;
                                        expInf.style = ImExporterFileType.INVERSEGDD;

                                        break;
                                    case ExportFileType.Csv:
                                        if (-1 != index)
                                        {
                                            string extension = fileName.Substring(index, fileName.Length - index);
                                            if (String.Compare(extension, ".csv", true) != 0)
                                            {
                                                fileName += ".csv";
                                            }
                                        }
                                        else
                                        {
                                            fileName += ".csv";
                                        }
                                        int pathlength = fileName.Length;
                                        int startindex = fileName.LastIndexOf(Path.DirectorySeparatorChar, pathlength - 1);
                                        // The exported CSV name is the file name without its
                                        // folder, cut at its first dot. Example:
                                        // "C:\out\curve.v2.csv" gives "curve".
                                        string csvName = fileName.Remove(0, startindex + 1);
                                        int csvTempindex = csvName.IndexOf('.');
                                        csvName = csvName.Substring(0, csvTempindex);

                                        expInf.filePath = fileName;
                                        // The CSV cases set expInf.name from the file name, while
                                        // the GDD and LUT cases use the list name passed in.
                                        expInf.name = csvName;
                                        expInf.style = ImExporterFileType.CSV;

                                        break;
                                    case ExportFileType.InverseCsv:
                                        if (-1 != index)
                                        {
                                            string extension = fileName.Substring(index, fileName.Length - index);
                                            if (String.Compare(extension, ".csv", true) != 0)
                                            {
                                                fileName += ".csv";
                                            }
                                        }
                                        else
                                        {
                                            fileName += ".csv";
                                        }
                                        int pathlengthICSV = fileName.Length;
                                        int startindexICSV = fileName.LastIndexOf(Path.DirectorySeparatorChar, pathlengthICSV - 1);
                                        string nameICSV = fileName.Remove(0, startindexICSV + 1);
                                        int tempindexICSV = nameICSV.IndexOf('.');
                                        nameICSV = nameICSV.Substring(0, tempindexICSV);

                                        expInf.filePath = fileName;
                                        expInf.name = nameICSV;
                                        expInf.style = ImExporterFileType.INVERSECSV;

                                        break;
                                    case ExportFileType.CsvXRGB:
                                        if (-1 != index)
                                        {
                                            string extension = fileName.Substring(index, fileName.Length - index);
                                            if (String.Compare(extension, ".csv", true) != 0)
                                            {
                                                fileName += ".csv";
                                            }
                                        }
                                        else
                                        {
                                            fileName += ".csv";
                                        }
                                        int pathlengthCSV = fileName.Length;
                                        int startindexCSV = fileName.LastIndexOf(Path.DirectorySeparatorChar, pathlengthCSV - 1);
                                        string nameCSV = fileName.Remove(0, startindexCSV + 1);
                                        int tempindexCSV = nameCSV.IndexOf('.');
                                        nameCSV = nameCSV.Substring(0, tempindexCSV);

                                        expInf.filePath = fileName;
                                        expInf.name = nameCSV;
                                        expInf.style = ImExporterFileType.CSVXRGB;

                                        break;
                                    case ExportFileType.InverseCsvXRGB:
                                        if (-1 != index)
                                        {
                                            string extension = fileName.Substring(index, fileName.Length - index);
                                            if (String.Compare(extension, ".csv", true) != 0)
                                            {
                                                fileName += ".csv";
                                            }
                                        }
                                        else
                                        {
                                            fileName += ".csv";
                                        }
                                        int pathlengthIcsv = fileName.Length;
                                        int startindexIcsv = fileName.LastIndexOf(Path.DirectorySeparatorChar, pathlengthIcsv - 1);
                                        string nameIcsv = fileName.Remove(0, startindexIcsv + 1);
                                        int tempindexIcsv = nameIcsv.IndexOf('.');
                                        nameIcsv = nameIcsv.Substring(0, tempindexIcsv);

                                        expInf.filePath = fileName;
                                        expInf.name = nameIcsv;
                                        expInf.style = ImExporterFileType.INVERSECSVXRGB;

                                        break;
                                    case ExportFileType.Lut:
                                        if (-1 != index)
                                        {
                                            string extension = fileName.Substring(index, fileName.Length - index);
                                            if (String.Compare(extension, ".lut", true) != 0)
                                            {
                                                fileName += ".lut";
                                            }
                                        }
                                        else
                                        {
                                            fileName += ".lut";
                                        }

                                        // The LUT export options are gathered in a second dialog
                                        // opened with the native handle. expInf is filled only
                                        // when that dialog returns OK in one of the two modes.
                                        LutExportForm exportLutForm = new LutExportForm(m_CfeIntPtr);
                                        if (DialogResult.OK == exportLutForm.ShowDialog())
                                        {
                                            // Map mode passes the X and Y mappings and the point
                                            // count, with an empty-valued MAPIMEXPORT entry
                                            // alongside them in the parameter table.
                                            if (LutExportMode.ExportByMap == exportLutForm.ExportMode)
                                            {
                                                expInf.style = ImExporterFileType.LUT;
                                                expInf.param = new Hashtable();
                                                expInf.param.Add(ImExportParamType.XMAP, exportLutForm.XMapping);
                                                expInf.param.Add(ImExportParamType.YMAP, exportLutForm.YMapping);
                                                expInf.param.Add(ImExportParamType.MAXPOINT, exportLutForm.MappingSelect);
                                                expInf.param.Add(ImExportParamType.MAPIMEXPORT, string.Empty);
                                                expInf.filePath = fileName;
                                                expInf.name = name;
                                            }
                                            else if (LutExportMode.ExportByCode == exportLutForm.ExportMode)
                                            {
                                                expInf.style = ImExporterFileType.LUT;
                                                expInf.param = new Hashtable();
                                                expInf.param.Add(ImExportParamType.WHITEX, exportLutForm.WhiteX);
                                                expInf.param.Add(ImExportParamType.BLACKX, exportLutForm.BlackX);
                                                expInf.param.Add(ImExportParamType.WHITEY, exportLutForm.WhiteY);
                                                expInf.param.Add(ImExportParamType.BLACKY, exportLutForm.BlackY);
                                                expInf.param.Add(ImExportParamType.MAXPOINT, exportLutForm.MappingSelect);
                                                expInf.param.Add(ImExportParamType.CODEIMEXPORT, string.Empty);
                                                expInf.filePath = fileName;
                                                expInf.name = name;
                                            }
                                        }

                                        break;
                                    case ExportFileType.InverseLut:
                                        if (-1 != index)
                                        {
                                            string extension = fileName.Substring(index, fileName.Length - index);
                                            if (String.Compare(extension, ".lut", true) != 0)
                                            {
                                                fileName += ".lut";
                                            }
                                        }
                                        else
                                        {
                                            fileName += ".lut";
                                        }

                                        // Same two-mode parameter collection as the LUT case, but
                                        // through the inverse dialog and tagged INVERSELUT.
                                        InverseLutExportForm exportInvLutForm = new InverseLutExportForm(m_CfeIntPtr);
                                        if (DialogResult.OK == exportInvLutForm.ShowDialog())
                                        {
                                            if (LutExportMode.ExportByMap == exportInvLutForm.ExportMode)
                                            {
                                                expInf.style = ImExporterFileType.INVERSELUT;
                                                expInf.param = new Hashtable();
                                                expInf.param.Add(ImExportParamType.XMAP, exportInvLutForm.XMapping);
                                                expInf.param.Add(ImExportParamType.YMAP, exportInvLutForm.YMapping);
                                                expInf.param.Add(ImExportParamType.MAXPOINT, exportInvLutForm.MappingSelect);
                                                expInf.param.Add(ImExportParamType.MAPIMEXPORT, string.Empty);
                                                expInf.filePath = fileName;
                                                expInf.name = name;
                                            }
                                            else if (LutExportMode.ExportByCode == exportInvLutForm.ExportMode)
                                            {
                                                expInf.style = ImExporterFileType.INVERSELUT;
                                                expInf.param = new Hashtable();
                                                expInf.param.Add(ImExportParamType.WHITEX, exportInvLutForm.WhiteX);
                                                expInf.param.Add(ImExportParamType.BLACKX, exportInvLutForm.BlackX);
                                                expInf.param.Add(ImExportParamType.WHITEY, exportInvLutForm.WhiteY);
                                                expInf.param.Add(ImExportParamType.BLACKY, exportInvLutForm.BlackY);
                                                expInf.param.Add(ImExportParamType.MAXPOINT, exportInvLutForm.MappingSelect);
                                                expInf.param.Add(ImExportParamType.CODEIMEXPORT, string.Empty);
                                                expInf.filePath = fileName;
                                                expInf.name = name;
                                            }
                                        }
                                        break;
                                    default:
                                        break;
                                }
                                // This break leaves the single-pass do/while once the switch is
                                // done. The missing-folder return is the only other exit.
                                break;
                            } while (false);
                        }

                        // The export gets the style, path and parameters gathered above, together
                        // with the list name given to this method.
                        CfeWrapper.ExportCurve_Method(this.m_CfeIntPtr, expInf.style, expInf.filePath, name, expInf.param);
                    }
                    catch (PathTooLongException pe)
                    {
                        pe.ToString();

                        // A path-too-long error gets its own message. Any other exception reaches
                        // the outer catch and shows the general export error.
                        MessageBox.Show(PropertyServicerI.Service.GetMessageString("FileNameTooLong"),
                                     PropertyServicerI.Service.GetMessageString("ExportFile"),
                                     MessageBoxButtons.OK,
                                     MessageBoxIcon.Warning);
                    }
                }
                catch (Exception ex)
                {
                    ex.ToString();
                    MessageBox.Show(PropertyServicerI.Service.GetMessageString("ExportError"),
                                     PropertyServicerI.Service.GetMessageString("Warning"),
                                     MessageBoxButtons.OK,
                                     MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// When a save button is clicked, check whether there is a string.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="e"></param>
        private void OnSaveFileDialogOK(object obj, CancelEventArgs e)
        {
            // The handler only acts when the sender is a SaveFileDialog and does nothing
            // otherwise.
            SaveFileDialog dialog = obj as SaveFileDialog;
            if (null != dialog)
            {
                string fileName = dialog.FileName;
                // A name with no directory separator is rejected without a message, which keeps the dialog
                // open.
                int tempindex = fileName.LastIndexOf(Path.DirectorySeparatorChar);
                if (-1 != tempindex)
                {
                    fileName = fileName.Substring(tempindex + 1);
                    // Names that start with a dot, such as "C:\out\.csv", are refused with a
                    // warning, and the dialog stays open.
                    if (fileName[0] == '.')
                    {
                        System.Windows.Forms.MessageBox.Show(PropertyServicerI.Service.GetMessageString("InvalidFileName"), PropertyServicerI.Service.GetMessageString("Warning"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// New a gamma data
        /// </summary>
        public String NewFile()
        {
            NewGDataDlg newDlg = new NewGDataDlg();
            // The dialog receives the current curve names read from the native side.
            newDlg.GammaFileNameList = NowGammaFileList();
            System.Windows.Forms.DialogResult dr = newDlg.ShowDialog();
            string gammaName = string.Empty;
            // The curve is created only on OK. On cancel the method returns an empty string.
            if (DialogResult.OK == dr)
            {
                CfeWrapper.NewGammaData(m_CfeIntPtr, newDlg.GammaFileName);
                gammaName = newDlg.GammaFileName;
            }

            newDlg.Close();
            newDlg.Dispose();
            return gammaName;
        }

        /// <summary>
        /// Copy a gamma data
        /// </summary>
        /// <param name="name"></param>
        public void Copy(string name)
        {
            if ((name != null) && (name.Length != 0))
            {
                CfeWrapper.CopyGammaData(m_CfeIntPtr, name);
            }

        }

        /// <summary>
        /// Paste a gamma data
        /// </summary>
        public void Paste()
        {
            Hashtable curName = new Hashtable();
            // Copied names are read by index 0 to Count-1, so a missing index reads as null and is
            // handled as empty below.
            curName = CfeWrapper.GetAllCopiedCurveName_Method();
            Hashtable pasteCurName = new Hashtable();
            for (int i = 0; i < curName.Count; i++)
            {
                string sorceCurName = (string)curName[i];
                // A null or empty source name shows the error and returns before PasteGammaData,
                // so nothing from this paste is added.
                if (String.IsNullOrEmpty(sorceCurName))
                {
                    MessageBox.Show(PropertyServicerI.Service.GetMessageString("FileDoesNotExist0"),
                        PropertyServicerI.Service.GetMessageString("Warning"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    return;
                }
                string tempCurName = sorceCurName;
                // Each source name is adjusted against the current curve names. An unchanged name
                // is mapped to an empty string and a changed one to its new name.
                tempCurName = UIStudioUtility.AdjustNameInCFE(sorceCurName, NowGammaFileList());
                if (0 == string.Compare(tempCurName, sorceCurName))
                {
                    // Hashtable.Add throws ArgumentException if the same source name was copied
                    // twice.
                    pasteCurName.Add(sorceCurName, string.Empty);
                }
                else
                {
                    pasteCurName.Add(sorceCurName, tempCurName);
                }
            }
            CfeWrapper.PasteGammaData(pasteCurName, m_CfeIntPtr);
        }

        /// <summary>
        /// Delete a gamma data
        /// </summary>
        /// <param name="name"></param>
        public void Delete(String name)
        {
            if ((null != name) && (name.Length != 0))
            {
                // The MLUT display gamma cannot be deleted, and the method returns before any
                // prompt.
                if (CfeWrapper.IsGammaMLUTDisplayGamma_Method(m_CfeIntPtr, name))
                {
                    MessageBox.Show(PropertyServicerI.Service.GetMessageString("CannotDeleteDisplayGamma"), PropertyServicerI.Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                string selectedFileName = string.Empty;
                CurvesVectorStyle drawZoneStatus = CfeWrapper.GetDrawZoneStatus_Method(m_CfeIntPtr);
                // The curve being edited is only checked in the custom and parameter edit states,
                // as the toolbar's Delete does; in any other state selectedFileName stays empty and
                // no match is possible.
                if ((int)CurvesVectorStyle.VectorParamEdit == (int)drawZoneStatus
                    || (int)CurvesVectorStyle.VectorCustomEdit == (int)drawZoneStatus)
                {
                    selectedFileName = CfeWrapper.GetCurrentFocusCurveNameInCfe_Method(m_CfeIntPtr);
                }
                // The comparison is case-sensitive. An empty selectedFileName never equals the
                // non-empty name checked above, so outside the edit states this test never blocks.
                if (0 == string.Compare(name, selectedFileName))
                {
                    MessageBox.Show(PropertyServicerI.Service.GetMessageString("YouCanNotDeleteThisFileTheFileIsBeingEdited"),
                        PropertyServicerI.Service.GetMessageString("Warning"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    return;
                }
                DialogResult result = MessageBox.Show(PropertyServicerI.Service.GetMessageString("DoYouWantToDeleteThisGammaData")
                    , PropertyServicerI.Service.GetMessageString("Warning")
                    , MessageBoxButtons.YesNo
                    , MessageBoxIcon.Question);
                // Only Yes deletes. No and any other result leave the curve unchanged.
                switch (result)
                {
                    case DialogResult.Yes:
                        CfeWrapper.DeleteGammaData(m_CfeIntPtr, name);
                        break;
                    case DialogResult.No:
                    default:
                        break;
                }
            }

        }

        /// <summary>
        /// Rename a gamma data.
        /// </summary>
        /// <param name="oldName">A old gamma name</param>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        public void Rename(string oldName)
        {
            System.Diagnostics.Debug.WriteLine("GammaDataListControl Rename=\"" + oldName + "\"");

            if ((null == oldName) || (oldName.Length == 0))
            {
                return;
            }
            // The MLUT display gamma cannot be renamed.
            if (CfeWrapper.IsGammaMLUTDisplayGamma_Method(m_CfeIntPtr, oldName))
            {
                MessageBox.Show(PropertyServicerI.Service.GetMessageString("CannotRenameDisplayGamma"), PropertyServicerI.Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            RenameDlg dlg = new RenameDlg();
            dlg.IsGroup = false;
            dlg.SelectName = oldName;
            // The rename dialog works on a single item, not a group, and receives the current
            // names read from the native side.
            dlg.GammaFileNameList = NowGammaFileList();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                CfeWrapper.RenameGammaData(m_CfeIntPtr, oldName, dlg.RenamedName);
            }
            dlg.Close();
            dlg.Dispose();
        }

        /// <summary>
        /// Comment a gamma data 
        /// </summary>
        /// <param name="fileName"></param>
        public void CommentEdit(string fileName)
        {
            if ((null == fileName) || (fileName.Length == 0))
            {
                return;
            }
            // The form receives the curve's CurveBase value, read fresh through the wrapper.
            CommentForm frm = new CommentForm(fileName,
                CfeWrapper.GetCurvePropertyDataByName_Method(m_CfeIntPtr, fileName).CurveBase,
                m_CfeIntPtr
                );
            frm.ShowDialog();
            frm.Close();
            frm.Dispose();
        }

        /// <summary>
        /// Edit a gamma data
        /// </summary>
        /// <param name="fileName"></param>
        public void Edit(string fileName)
        {
            if ((null != fileName) && (fileName.Length > 0))
            {
                // Uses the same reserved-bit test as DoubleClick, with the same outcome.
                int secureCode = CfeWrapper.GetCurvePropertyDataByName_Method(m_CfeIntPtr,
                                                                            fileName).CurveSecureCode;
                int mask = 128;

                if (mask == (mask & secureCode))
                {
                    Click(fileName);
                    MessageBox.Show(PropertyServicerI.Service.GetMessageString("TheCurveIsReserved"),
                                    PropertyServicerI.Service.GetMessageString("Warning"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Warning
                                    );
                }
                else
                {
                    CfeWrapper.GDListGammaDataDoubleClick_Method(m_CfeIntPtr, fileName);
                }
            }
        }

        /// <summary>
        /// return all gamma file names, include "Inner-Company Format",
        /// not include other group  
        /// </summary>
        /// <returns></returns>
        private ArrayList NowGammaFileList()
        {
            Hashtable curveNameTable = CfeWrapper.GetAllCurveName_Method(m_CfeIntPtr);
            // The names come in Hashtable enumeration order, which follows no sort.
            ArrayList gammaFileNameList = new ArrayList(curveNameTable.Values);
            return gammaFileNameList;
        }

        #region 2007/06/29

        /// <summary>
        /// check curve export secure code
        /// </summary>
        /// <param name="selectName"></param>
        /// <returns></returns>
        private bool CheckCurveExportSecureCode(string selectName)
        {
            return true;
        }
        #endregion
        #endregion

        #endregion

        #region IDisposable メンバ

        public void Dispose()
        {
            // Releases the import manager that was assigned last, whether by the constructor or by
            // an import.
            m_ImportManager.Dispose();
        }

        #endregion
    }
}

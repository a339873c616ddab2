/*
 * Brings gamma curve data into an open CFE file through the native wrapper, either from one chosen
 * data file or from library entries picked in a dialog. ShowImportGFForm and ImportLibrary first
 * load the CFE's current curve names into m_GammaFileNameList. The helper methods read that list
 * when choosing a name that doesn't clash. The helpers only build an ImportInf holding style,
 * process, old and new names and parameters; the public methods then pass it to
 * CfeWrapper.ImportCurve_Method. In ShowImportGFForm an ImportInf with an empty oldName or with
 * isCancel set leads to no import.
 */
using System;
using Sony.CamEditor.CppWrapper;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using Sony.CamEditorX.Control.PropertyServicer;
using Sony.CamEditor.GUI.UIStudio;
using MessageBox = Sony.CamEditor.GUI.UIStudio.MessageBox;
using Service = Sony.CamEditorX.Control.PropertyServicer.Warning.Service;

namespace Sony.CamEditorX.GUI.GammaFiler
{
    /// <summary>
    /// Gamma File Import Class.
    /// </summary>
    public class CEDataImportManager : IDisposable
    {
        /// <summary>
        /// Go to the notification of Import File completion.
        /// </summary>
        /// <param name="name">file name path.</param>
        public delegate void ImportGMNotifyEventHandler(string name);

        /// <summary>
        /// file name path.
        /// </summary>
        private string[] m_FilesPath;

        /// <summary>
        /// selected file number.
        /// </summary>
        private int m_FilesNum;

        /// <summary>
        /// the curve name list of the CFE file.
        /// </summary>
        private ArrayList m_GammaFileNameList = new ArrayList();

        /// <summary>
        /// the select curve name.
        /// </summary>
        private string _activeCurve = string.Empty;



        /// <summary>
        /// Constructor
        /// </summary>
        public CEDataImportManager()
        {
            m_FilesNum = 0;
        }

        /// <summary>
        /// release resource
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// release resource
        /// </summary>
        /// <param name="disposing">true to release resource,false to do nothing</param>
        private void Dispose(bool disposing)
        {
            lock (this)
            {
            }
        }

        /// <summary>
        /// show import gamma file dialog.
        /// </summary>
        /// <param name="ptr">CFE file pointer.</param>
        [System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        public void ShowImportGFForm(IntPtr ptr)
        {
            // This instance is what the final import check reads if the dialog is cancelled or no
            // file reaches AddGFToCFEFile.
            ImportInf importInf = new ImportInf();
            importInf.param = new Hashtable();

            // get current focus curve name.
            _activeCurve = CfeWrapper.GetCurrentFocusCurveNameInCfe_Method(ptr);

            // get curve name list from cfe file.
            Hashtable curveNameList = CfeWrapper.GetAllCurveName_Method(ptr);
            // The hashtable's values (the curve names) become the clash list that AddGFToCFEFile
            // hands to AdjustNameInCFE.
            m_GammaFileNameList = new ArrayList(curveNameList.Values);

            try
            {
                Stream fileStream;

                string types;
                // Admin mode adds .gam and .gm2 to the offered types; the extension check below
                // accepts all five types in both modes.
                if (UIStudioUtility.AdminMode)
                {
                    types = "gamma data files (*.gdd;*.gam;*.gm2;*.csv; *.lut)|*.gdd;*.gam;*.gm2;*.csv;*.lut|gdd files (*.gdd)|*.gdd|gam files (*.gam)|*.gam|gm2 files(*.gm2)|*.gm2|csv files (*.csv)|*.csv|lut files(*.lut)|*.lut";
                }
                else
                {
                    types = "gamma data files (*.csv;*.gdd;*.lut)|*.csv;*.gdd;*.lut|csv files (*.csv)|*.csv|gdd files (*.gdd)|*.gdd|lut files(*.lut)|*.lut";
                }               

                OpenFileDialog openFileDialog = new OpenFileDialog();
                // With single selection, FileNames holds just the chosen path, so the loop below
                // runs once.
                openFileDialog.Multiselect = false;

                // get workPath
                string workPath = CfeWrapper.GetWorkPath_Method(CommonControlWrapper.CommonControl, "ImportPath");
                openFileDialog.InitialDirectory = workPath;

                openFileDialog.Filter = types;
                openFileDialog.FilterIndex = 0;

                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string curPath = openFileDialog.FileName;
                    // Saves the chosen file's full path under the same ImportPath key read above,
                    // so the next dialog opens from it.
                    CfeWrapper.SetWorkPath_Method(CommonControlWrapper.CommonControl, "ImportPath", curPath);

                    string filePath = openFileDialog.FileName;
                    // If the folder of the chosen path no longer exists, the user is warned and
                    // nothing is imported.
                    int filePathPosition = filePath.LastIndexOf(Path.DirectorySeparatorChar);
                    string filePathWithoutFileName = filePath.Substring(0, filePathPosition);
                    if (!Directory.Exists(filePathWithoutFileName))
                    {
                        MessageBox.Show(Utility.MESSAGE_DIRECTORY_NOT_EXIST, Utility.WARNING);
                        return;
                    }

                    // The stream is opened only to confirm the file can be read and is closed at
                    // once; if opening throws, the outer catch reports an import failure.
                    if ((fileStream = openFileDialog.OpenFile()) != null)
                    {
                        // These fields carry the selected paths into the loop below.
                        m_FilesNum = openFileDialog.FileNames.Length;
                        m_FilesPath = new string[m_FilesNum];
                        m_FilesPath = openFileDialog.FileNames;

                        fileStream.Close();
                    }
                    for (int i = 0; i < m_FilesNum; ++i)
                    {
                        int pfnlen = m_FilesPath[i].Length;
                        // Searching back from the end finds the last directory separator, so displayName
                        // keeps only the file name with its extension.
                        int separatorIndex = m_FilesPath[i].LastIndexOf(Path.DirectorySeparatorChar, pfnlen - 1);
                        string displayName = m_FilesPath[i].Remove(0, separatorIndex + 1);
                        // If the name has no dot, dotIndex is -1 and Substring throws; the outer catch
                        // turns that into the import-failed warning.
                        int dotIndex = displayName.LastIndexOf(".");
                        int fileNameLen = displayName.Length;
                        string fileType = displayName.Substring(dotIndex, fileNameLen - dotIndex);
                        string fileTypeTemp = fileType.ToLower();

                        // The lower-cased copy and the case-insensitive compares accept e.g.
                        // ".CSV"; any other extension shows the allowed-types warning and returns
                        // without importing.
                        if (string.Compare(fileTypeTemp, ".gdd", true) != 0 && string.Compare(fileTypeTemp, ".gam", true) != 0 &&
                             string.Compare(fileTypeTemp, ".csv", true) != 0 && string.Compare(fileTypeTemp, ".gm2", true) != 0 &&
                              string.Compare(fileTypeTemp, ".lut", true) != 0)
                        {
                            MessageBox.Show(Service.GetMessageString("PleaseImportGDDGAMCSVGM2LUTType"), Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        else if (string.Compare(fileTypeTemp, ".gdd", true) == 0 && CfeWrapper.IsInverseFile_Method(m_FilesPath[i]) == 1 )
                        {
                            MessageBox.Show(Service.GetMessageString("CanNotImportInverseGddFile"), Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break ;
                        }
                        else if ( string.Compare(fileTypeTemp, ".lut", true) == 0 && CfeWrapper.IsInverseFile_Method(m_FilesPath[i]) == 1 )
                        {
                            MessageBox.Show(Service.GetMessageString("CanNotImportInverseLutFile"), Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        }
                        else if (string.Compare(fileTypeTemp, ".csv", true) == 0 && CfeWrapper.IsInverseFile_Method(m_FilesPath[i]) == 1 )
                        {
                            MessageBox.Show(Service.GetMessageString("CanNotImportInverseCsvFile"), Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                        }
                        // A zero ptr skips curve building and leaves importInf as it was created
                        // above.
                        if (ptr != IntPtr.Zero && displayName != null)
                        {
                            // Only the last file's result is kept; with single selection that is
                            // the one chosen file.
                            importInf = this.AddGFToCFEFile(displayName, this.m_FilesPath[i], fileTypeTemp, ptr);
                        }
                    }
                }
                else
                {
                    // Cancelling the open dialog marks the result so that the final check skips
                    // the import.
                    importInf.isCancel = true;
                }               
            }
            catch
            {
                // Any exception from dialog handling, extension parsing or curve building lands
                // here and gives a generic import-failed warning and a return, with no import
                // done.
                MessageBox.Show(Service.GetMessageString("CVPWARNINGIMPORTFAILED"), Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }



            // import curve to CFE.
            if (importInf.oldName != null && importInf.oldName != string.Empty && !importInf.isCancel)
            {
                // The chosen file's curve is written with empty comment strings, whereas library
                // imports pass the user's two comments.
                CfeWrapper.ImportCurve_Method(ptr, importInf.style, importInf.process, importInf.filePath,
                            importInf.oldName, importInf.newName, importInf.param, string.Empty, string.Empty);
            }
        }

        /// <summary>
        /// show import library form.
        /// </summary>
        /// <param name="cfePtr">CFE file pointer.</param>
        public void ImportLibrary(IntPtr cfePtr)
        {
            ImportInf iínf = new ImportInf();

            // create import library dialog.
            ImportLibraryDlg ild = new ImportLibraryDlg();
            // Fresh names from the CFE feed both the dialog and m_GammaFileNameList; the clone
            // keeps the clash list used by AddLibraryToCFEFile apart from the list object the
            // dialog holds.
            Hashtable curveNameList = CfeWrapper.GetAllCurveName_Method(cfePtr);
            ArrayList gammaFileNameList = new ArrayList(curveNameList.Values);

            ild.GammaFileNameList = gammaFileNameList;

            this.m_GammaFileNameList = (ArrayList)gammaFileNameList.Clone();

            if (DialogResult.OK == ild.ShowDialog())
            {
                // Keys of ImportFileName are file paths and values are the curve names passed to
                // AddLibraryToCFEFile; SortedList iterates the entries in key order.
                SortedList filename = ild.ImportFileName;
                foreach (string fName in filename.Keys)
                {
                    iínf = AddLibraryToCFEFile(filename[fName].ToString(), fName, "lib");
                    iínf.style = ImExporterFileType.LIBRARY;
                    iínf.filePath = fName;
                    iínf.param = new Hashtable();

                    // A curve is imported only when the dialog holds a comment entry for its
                    // original name, and that entry's two comment strings go into the CFE with it.
                    if (ild.LibCommentCollection.ContainsKey(iínf.oldName))
                    {
                        LibComment comment = (LibComment)ild.LibCommentCollection[iínf.oldName];
                        CfeWrapper.ImportCurve_Method(cfePtr, iínf.style, iínf.process, iínf.filePath,
                                    iínf.oldName, iínf.newName, iínf.param, comment.CommentOne, comment.CommentTwo);
                    }
                }
            }
            // Disposed only after the dialog's results have been read.
            ild.Dispose();
            ild = null;
        }

        /// <summary>
        /// add curve to cfe.
        /// </summary>
        /// <param name="fileName">curve name.</param>
        /// <param name="filePath">curve fullpath.</param>
        /// <param name="type">curve file type.</param>
        /// <returns>import info.</returns>
        private ImportInf AddLibraryToCFEFile(string fileName, string filePath, string type)
        {
            ImportInf import = new ImportInf();
            import.param = new Hashtable();

            // create gammafile name.
            string gfName = fileName;
            // The clash list is the one ImportLibrary filled; the adjusted result becomes newName.
            gfName = UIStudioUtility.AdjustNameInCFE(gfName, this.m_GammaFileNameList);

            import.oldName = fileName;
            import.newName = gfName;
            // An exact, case-sensitive match means the name was kept, so the curve is created as
            // is; any change, even of case alone, makes it a rename, e.g. "Base" adjusted to
            // "base" gives RENAME.
            if (string.Compare(gfName, fileName) == 0)
            {
                import.process = ProcessStyleType.CREATE;
            }
            else
            {
                import.process = ProcessStyleType.RENAME;
            }

            return import;
        }
        /// <summary>
        /// Add GF to CFE.
        /// </summary>
        /// <param name="fileName"> Database display file name</param>
        /// <param name="filePath">Gamma file path</param>
        /// <param name="pType">Database file type</param>
        /// <param name="ptr">CFE open file</param>
        [System.Security.Permissions.EnvironmentPermission(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted = true)]
        private ImportInf AddGFToCFEFile(string fileName, string filePath, string pType, IntPtr ptr)
        {
            string fileType = pType.ToLower();
            ImportInf import = new ImportInf();
            import.param = new Hashtable();
            import.filePath = filePath;

            bool isRename = false;
            string curveName = "";
            string rcurvename = "";
            // The wrapper derives the curve name from the file; a null or empty name returns a
            // blank ImportInf, which ShowImportGFForm then skips. An exception here isn't caught
            // in this method and reaches the caller's catch.
            rcurvename = CfeWrapper.GetFileName_Method(ptr, filePath);
            curveName = rcurvename;

            if (rcurvename == null || rcurvename.Length == 0)
            {
                return new ImportInf();
            }
            try
            {
                // Only the style and parameter set depend on the type; naming for all types is
                // handled after this block.
                if (string.Compare(fileType, ".csv", true) == 0)
                {
                    import.style = ImExporterFileType.CSV;
                    import.param.Add(ImExportParamType.BLACKX, string.Empty);
                }
                else if (string.Compare(fileType, ".lut", true) == 0)
                {
                    // A LUT name that fails validation must be replaced. The warning says whether
                    // it is too long or invalid in another way, then RenameDlg asks for a new name
                    // against the CFE's current curves.
                    if (!UIStudioUtility.ValidateFileName(fileName))
                    {
                        string str = Path.GetFileNameWithoutExtension(fileName);
                        if (str.Length > UIStudioUtility.FileNameMaxLength)
                        {
                            MessageBox.Show(Service.GetMessageString("LutFileNameBeyond12"), Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            MessageBox.Show(Service.GetMessageString("LutFileNameError"), Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        RenameDlg rn = new RenameDlg();
                        rn.IsGroup = false;
                        rn.SelectName = string.Empty;
                        rn.SelectType = "lut";
                        // Read afresh through ptr rather than taken from m_GammaFileNameList.
                        ArrayList gammaFileNameList = new ArrayList(CfeWrapper.GetAllCurveName_Method(ptr).Values);
                        rn.GammaFileNameList = gammaFileNameList;
                        if (DialogResult.OK == rn.ShowDialog())
                        {
                            // isRename makes the later AdjustNameInCFE step skip, so the user's
                            // name is kept apart from truncation.
                            isRename = true;
                            curveName = rn.RenamedName;
                        }
                        else
                        {
                            // Cancelling the rename drops the file, because the blank result has
                            // no oldName.
                            return new ImportInf();
                        }
                    }

                    // The form chooses how LUT data maps onto the curve. Each numeric field goes
                    // through float.Parse or int.Parse and back to text, so a non-numeric entry
                    // throws and the catch below returns a blank ImportInf.
                    NewLutImportForm form = new NewLutImportForm(filePath, ptr);
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        if (form.ImportMode == LutImportMode.MapImport)
                        {
                            import.param.Add(ImExportParamType.XMAP, float.Parse(form.XMapping).ToString());
                            import.param.Add(ImExportParamType.YMAP, float.Parse(form.YMapping).ToString());
                            import.param.Add(ImExportParamType.MAXPOINT, int.Parse(form.PointCount).ToString());
                            import.style = ImExporterFileType.LUT;
                            import.param.Add(ImExportParamType.MAPIMEXPORT, string.Empty);
                        }
                        else if (LutImportMode.CodeImport == form.ImportMode)
                        {
                            import.param.Add(ImExportParamType.WHITEX, float.Parse(form.WhiteX).ToString());
                            import.param.Add(ImExportParamType.BLACKX, float.Parse(form.BlackX).ToString());
                            import.param.Add(ImExportParamType.WHITEY, float.Parse(form.WhiteY).ToString());
                            import.param.Add(ImExportParamType.BLACKY, float.Parse(form.BlackY).ToString());
                            import.param.Add(ImExportParamType.MAXPOINT, int.Parse(form.PointCount).ToString());
                            import.style = ImExporterFileType.LUT;
                            import.param.Add(ImExportParamType.CODEIMEXPORT, string.Empty);
                        }
                    }
                    else
                    {
                        import.isCancel = true;
                        // The isCancel set here is what stops ShowImportGFForm from importing.
                        return import;
                    }
                    form.Close();
                }
                else if (string.Compare(fileType, ".gdd", true) == 0)
                {
                    import.style = ImExporterFileType.GDD;
                    import.param.Add(ImExportParamType.BLACKX, string.Empty);
                }
                else
                {
                    // For .gam the wrapper reports the actual format: 2 gives GM2 style, 1 gives
                    // GAM, and any other value leaves style unset by this block.
                    if (string.Compare(fileType, ".gam", true) == 0)
                    {
                        int gammaFileType = CfeWrapper.RetrieveGammaFileVersion_Method(filePath);
                        if (gammaFileType == 2)
                        {
                            import.style = ImExporterFileType.GM2;
                        }
                        else if (gammaFileType == 1)
                        {
                            import.style = ImExporterFileType.GAM;
                        }
                    }
                    else if (string.Compare(fileType, ".gm2", true) == 0)
                    {
                        import.style = ImExporterFileType.GAM;
                    }
                }
            }
            catch (Exception err)
            {
                err.ToString();
                return new ImportInf();
            }

            // cut out file name to the max length.
            try
            {
                // Names longer than FileNameMaxLength keep only their first FileNameMaxLength
                // characters; e.g. with a limit of 12, a 15-character name loses its last 3.
                if (curveName.Length > UIStudioUtility.FileNameMaxLength)
                {
                    curveName = curveName.Substring(0, UIStudioUtility.FileNameMaxLength);
                }
            }
            catch (Exception err)
            {
                err.ToString();
                MessageBox.Show(Service.GetMessageString("CVPWARNINGIMPORTFAILED"), Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return new ImportInf();
            }

            // Names the user set in RenameDlg skip this step; all others are trimmed and adjusted
            // against m_GammaFileNameList.
            if (!isRename)
            {
                // create gammafile name.
                curveName = UIStudioUtility.AdjustNameInCFE(curveName.Trim(), this.m_GammaFileNameList);
            }

            import.oldName = rcurvename.Trim();
            import.newName = curveName;
            // The comparison uses the untrimmed rcurvename, so for a file name "A " that adjusts
            // to "A" the result is RENAME.
            if (string.Compare(curveName, rcurvename) == 0)
            {
                import.process = ProcessStyleType.CREATE;
            }
            else
            {
                import.process = ProcessStyleType.RENAME;
            }

            return import;
        }
    }
}

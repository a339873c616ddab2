/*
 * Keeps the MDI child windows of the main frame in one collection per WindowType. It opens
 * CFEFormX editors up to a per-type limit, and it can hand a new editor a temporary "Untitled"
 * file. The constructor registers delegates with the native wrapper, and their calls are moved
 * onto the frame's UI thread. From there, two private events pass gamma and MLUT notices to every
 * open editor. Each editor is subscribed when it is created and unsubscribed when it closes. The
 * frame title and user-gamma menu follow whichever child is active; the connection button and each
 * editor's network buttons follow the connection status reported by the FTP wrapper.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Security.Permissions;
using Sony.CamEditorX.Command;
using Sony.CamEditorX.GUI.CFEFormX;
using PropertyServicer = Sony.CamEditorX.Control.PropertyServicer;
using Sony.CamEditor.GUI.UIStudio;
using Sony.CamEditor.CppWrapper;

namespace Sony.CamEditor.GUI.CamEditorX
{
	/// <summary>
	/// Summary description for WindowManager.
	/// </summary>
	internal class WindowManager
	{
        #region Fields

        /// <summary>
        /// Multicast events that pass native gamma notices on to each open editor's Manager.
        /// CreateWindow and CreateDefaultWindow add handlers here, and form_Closed removes them.
        /// </summary>
        private event CppWrapper.RefreshGammaInfoEventHandler GetGammaInfoMsgEvent;
        private event CppWrapper.RefreshMLUTSendInfoEventHandler GetMLUTSendInfoMsgEvent;

        private readonly MainForm _container;
		/// <summary>
		/// Indexed by (int)WindowType, with one WindowCollection per enum value, so the array
		/// length is the count of WindowType values.
		/// </summary>
		private WindowCollection[] _windows;
        /// <summary>
        /// These delegates are passed to native code. They are kept in fields so they stay
        /// reachable, and are not collected, for as long as the native side may call them.
        /// </summary>
        private CppWrapper.ConnectionSatusChangeEventHandler m_ConnectionChangedCallBack;
        private CppWrapper.RefreshGammaInfoEventHandler m_GetGammaInfoMsgCallBack;
        private CppWrapper.RefreshMLUTSendInfoEventHandler m_GetMLUTSendInfoMsgCallBack;
        private CppWrapper.ShowDialogEventHandler m_ShowDialogCallBack;
        /// <summary>
        /// Set while the "beyond the limit" warning is on screen, so that a second failed check
        /// does not stack another warning box. It is cleared on both the normal and the exception
        /// path.
        /// </summary>
        private bool m_CFECntExceedFlag = false;

        private CFEFormX m_ActiveCFEFormX;
        /// <summary>
        /// Holds the last CFEFormX seen by form_Activated, and form_OnSaveAs reads it to rebuild
        /// the title.
        /// </summary>
        public CFEFormX ActiveCFEFormX
        {
            get { return m_ActiveCFEFormX; }
            set { m_ActiveCFEFormX = value; }
        }
		#endregion

		#region Constructors
		public WindowManager(MainForm container)
		{
			_container = container;
			// Mono raises no Activated on a child that Activate() brings to the front (the Window
			// menu): focusing its controls has already made it the frame's ActiveControl, which
			// Mono takes for "already active". The frame's MdiChildActivate comes on every switch.
			_container.MdiChildActivate += new EventHandler(container_MdiChildActivate);
			// Creates one empty collection per WindowType value, so later code can index _windows
			// by any WindowType without a null check.
			_windows = new WindowCollection[Enum.GetValues(typeof(WindowType)).Length];
			for (int i = 0; i < Enum.GetValues(typeof(WindowType)).Length; i++)
			{
				_windows[i] = new WindowCollection();
			}

            // Registers the connection-status callback with the FTP service of the shared common
            // control. The native side then calls SendChangeNetworkBtnMsg when the connection
            // changes.
            m_ConnectionChangedCallBack = new CppWrapper.ConnectionSatusChangeEventHandler(this.SendChangeNetworkBtnMsg);
            CppWrapper.FTPServiceWrapper.FTPCSCCallBack_Method(CppWrapper.CommonControlWrapper.CommonControl, m_ConnectionChangedCallBack);
            m_GetGammaInfoMsgCallBack = new CppWrapper.RefreshGammaInfoEventHandler(this.SendGetGammaInfoMsg);
            // Both gamma notifications go through the network service of the same common control.
            // Each handler only raises the matching private event.
            CppWrapper.NetworkServiceWrapper.SetGammaFileNotify_Method(CppWrapper.CommonControlWrapper.CommonControl, m_GetGammaInfoMsgCallBack);

            m_GetMLUTSendInfoMsgCallBack = new CppWrapper.RefreshMLUTSendInfoEventHandler(this.SendGetMLUTSendInfoMsg);
            CppWrapper.NetworkServiceWrapper.SetGammaInfoFileNotify_Method(CppWrapper.CommonControlWrapper.CommonControl, m_GetMLUTSendInfoMsgCallBack);

            // register the dialog callback
            m_ShowDialogCallBack = new CppWrapper.ShowDialogEventHandler(this.ShowDialog);
            // Native code calls ShowDialog through this callback and receives the chosen
            // DialogResult back as an int.
            CppWrapper.CommonControlWrapper.RegisterDialogCallback_Method(m_ShowDialogCallBack);
		}
	
		#endregion

		#region Public Methods

        /// <summary>
        /// Gets HotKeys.
        /// </summary>
        /// <returns>HotKeyCollection.</returns>
        internal HotKeyCollection GetHotKeys()
        {
            return CFEFormX.HotKeys();
        }

        /// <summary>
        /// Dispatches a command.
        /// </summary>
        /// <param name="hotKey">The HotKey.</param>
        internal void Dispatch(HotKeyType hotKey)
        {
            // Hot keys go only to the active child, and only when that child is a CFEFormX;
            // otherwise the key is dropped.
            if (_container.ActiveMdiChild != null)
            {
                CFEFormX form = _container.ActiveMdiChild as CFEFormX;
                if (form != null)
                {
                    form.Dispatch(hotKey);
                }
            }
        }

        /// <summary>
        /// Checks Window can be created.
        /// </summary>
        /// <param name="windowType">The WindowType.</param>
        /// <returns>The result.</returns>
        private bool CanCreateWindow(WindowType windowType)
        {
            int maxiCount = GetMaximumWindowCount(windowType);
            int currCount = GetWindows(windowType).Count;
            bool canCreate = false;
            // A new window is allowed only while the open count is below the maximum. For example,
            // with 7 CFEFormX open, 8 > 7 allows it; with 8 open, it is refused.
            if (maxiCount > currCount)
            {
                canCreate = true;
            }

            // A refused request shows a warning only if no warning is already open. The flag
            // blocks re-entry while the modal box is shown.
            if (!canCreate && !m_CFECntExceedFlag)
            {
                m_CFECntExceedFlag = true;
                try
                {
                    string msg = PropertyServicer.Warning.Service.GetMessageString("TheWindowCanNotBeOpenedOwingToBeyondTheLimit");
                    string tit = PropertyServicer.Warning.Service.GetMessageString("Warning");
                    UIStudio.MessageBox.Show(null, msg, tit, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_CFECntExceedFlag = false;
                }
                catch
                {
                    m_CFECntExceedFlag = false;
                }
            }

            return canCreate;
        }

        /// <summary>
        /// Shows dialog.
        /// </summary>
        private int ShowDialog()
        {
            // Reads the dialog parameters that native code prepared before it invoked this
            // callback.
            CppWrapper.CfeWrapper.CfeDialogParam dlg = CppWrapper.CfeWrapper.GetDialogPameter_Method();

            string msg = dlg.ShowMSG;
            if (!string.IsNullOrEmpty(msg))
            {
                char[] sep = { '|' };
                // The native message is a resource key that may be followed by '|'-separated
                // arguments. For example, "Key|a|b" looks up "Key" and formats the result with
                // {"a","b"} as {0} and {1}. A message without '|' is only looked up.
                string[] ary = msg.Split(sep);
                if (ary != null)
                {
                    msg = PropertyServicer.Warning.Service.GetMessageString(ary[0]);
                    if (ary.Length > 1)
                    {
                        string[] pms = new string[ary.Length - 1];
                        for (int i = 0; i < ary.Length - 1; i++)
                        {
                            pms[i] = ary[i + 1];
                        }
                        msg = string.Format(msg, pms);
                    }
                }
            }

            string title = dlg.TitleMSG;
            // The title is also a resource key, and it is looked up only when it is not empty.
            if (!string.IsNullOrEmpty(title))
            {
                title = PropertyServicer.Warning.Service.GetMessageString(title);
            }

            MessageBoxIcon icon = dlg.ICON;
            MessageBoxButtons btn = dlg.Buttons;

            DialogResult res;
            // A message that contains a directory separator, such as one with a file path in it,
            // is shown with MessageBoxB; any other message uses UIStudio.MessageBox.
            if (-1 != msg.IndexOf(System.IO.Path.DirectorySeparatorChar))
            {
                res = MessageBoxB.Show(msg, title, btn, icon);
            }
            else
            {
                res = UIStudio.MessageBox.Show(msg, title, btn, icon);
            }

            // The DialogResult goes back to native code as its integer value.
            return (int)res;
        }

        /// <summary>
        /// Only CFEFormX has a limit (8). Every other type gets 0, so CanCreateWindow always
        /// refuses it.
        /// </summary>
        private int GetMaximumWindowCount(WindowType windowType)
		{
			int count = 0;
			switch (windowType)
			{
				case WindowType.CFEFormX:
					count = 8;
					break;
			}
			return count;
		}

		/// <summary>
		/// Creates the collection for a type if it is missing, so callers never receive null.
		/// </summary>
		public WindowCollection GetWindows(WindowType windowType)
		{
			if (_windows[(int)windowType] == null)
			{
				_windows[(int)windowType] = new WindowCollection();
			}

			return _windows[(int)windowType];
		}

		public void CreateWindow(WindowType windowType, string fileName)
		{

            // Check opened cfe.
            if (windowType == WindowType.CFEFormX)
            {
                // If the file is already open in an editor, that editor is reused and no new
                // window is created.
                CFEFormX form = this.FindCFEForm(fileName);
                if (form != null)
                {
                    // A modified editor asks the user first. Yes clears SaveFlag, closes the form
                    // and has the frame open the file again. No leaves everything as it is.
                    if (form.IsModified)
                    {
                        DialogResult result = UIStudio.MessageBox.Show(PropertyServicer.Warning.Service.GetMessageString("TheFileHasBeenOpened"), PropertyServicer.Warning.Service.GetMessageString("Warning"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (DialogResult.Yes == result)
                        {
                            form.SaveFlag = false;
                            form.Close();
                            this._container.OpenCFEFile(fileName);
                        }
                    }
                    else
                    {
                        form.Activate();
                    }

                    // The request ends in every duplicate case, whether the editor was reopened,
                    // activated or left unchanged.
                    return;
                }

                // If the active page is empty, use it directly.
                if (_container.ActiveMdiChild != null)
                {
                    CFEFormX aCFE = _container.ActiveMdiChild as CFEFormX;
                    // An active editor whose IsEmpty is true is activated and the method returns.
                    // No new window is created in this case.
                    if (aCFE != null && aCFE.IsEmpty == true)
                    {
                        aCFE.Activate();
                        return;
                    }
                }
            }

            // The limit check comes after the duplicate and empty checks, so bringing up an
            // existing editor is never refused or warned about.
            if (!CanCreateWindow(windowType))
            {
                return;
            }

			Type type = GetWindowType(windowType);
			Form instance = null;
			try
			{
				if (fileName == null)
				{
					instance = (Form)Activator.CreateInstance(type);
				}
				else
				{
					// The file name is passed as the single constructor argument. Any failure in
					// construction ends the call quietly, and no window is added.
					instance = (Form)Activator.CreateInstance(type, new[] { fileName });
				}
			}
			catch
			{
				return;
            }
			
			instance.MdiParent = _container;
			// window_Closed uses the Tag set below to find the right collection, so the Tag has to
			// be in place before the form can close.
			instance.Closed += new EventHandler(window_Closed);
			if (windowType == WindowType.CFEFormX)
			{
				CFEFormX aForm = instance as CFEFormX;
				if (aForm != null)
				{
                    //create new using untitled
                    if (aForm.OldCFEFlag)
                    {
                        string dic = Path.GetTempPath();
                        if (!System.IO.Directory.Exists(dic))
                        {
                            System.IO.Directory.CreateDirectory(dic);
                        }

                        ArrayList existNameList = new ArrayList();
                        string formFilePath = string.Empty;
                        foreach (CFEFormX form in this.GetWindows(WindowType.CFEFormX) as WindowCollection)
                        {
                            formFilePath = form.FilePath;
                            int indx = formFilePath.LastIndexOf(Path.DirectorySeparatorChar);
                            if (-1 != indx)
                            {
                                formFilePath = formFilePath.Substring(indx + 1);
                                if (!string.IsNullOrEmpty(formFilePath))
                                {
                                    // Drops the last four characters, the extension, from each
                                    // open editor's file name. For example, "dir\Untitled1.abc"
                                    // becomes "Untitled1.abc" and then "Untitled1". Paths with no
                                    // separator are skipped.
                                    formFilePath = formFilePath.Substring(0, formFilePath.Length - 4);
                                    existNameList.Add(formFilePath);
                                }
                            }
                        }
                        string fileShortName = UIStudioUtility.AdjustNameInCFE("Untitled", existNameList);
                        if (!string.IsNullOrEmpty(fileShortName))
                        {
                            // The full temp path is built as the temp folder, then the adjusted
                            // name, then the UIStudioUtility.CE2TYPE extension.
                            string nameAdded = dic + fileShortName + UIStudioUtility.CE2TYPE;
                            aForm.Manager.ResetFilePath(nameAdded);
                        }
                    }
										
					aForm.Activated += new EventHandler(form_Activated);
					aForm.SwithUGMLEditModeEvent += new SwithUGMLEditModeEventHandler(_container.SwitchUserGammaMenu); 

					// Subscribes this editor's panels to the gamma notices. form_Closed removes
					// exactly these handlers when the form closes.
					GetGammaInfoMsgEvent += aForm.Manager.SetSelectPanelGammaInfo;
                    GetMLUTSendInfoMsgEvent += aForm.Manager.SetCameraMLUTSelectPanelGammaInfo;
					aForm.Closed += new EventHandler(form_Closed);
                    aForm.Manager.OnSaveAs += new FormManagerX.SaveAsEventHandler(this.form_OnSaveAs);
				}
			}
			instance.Tag = windowType;
			// The form is recorded only after it has been built and wired, so a failed
			// CreateInstance leaves the collection unchanged.
			_windows[(int)windowType].Add(instance);

			if (_container.ActiveMdiChild != null)
			{
				// A new child takes on the window state of the current active child, and starts
				// maximized when there is none.
				instance.WindowState = _container.ActiveMdiChild.WindowState;
			}
			else
			{
				instance.WindowState = FormWindowState.Maximized;
			}

			instance.Show();
			instance.Activate();
            
			// Once at least one window exists, the window list and the Save button are enabled.
			// window_Closed disables them again when the count drops to zero.
			_container.CanListWindow = true;
			_container.EnableSaveButton(true);
		}
		/// <summary>
		/// Works like CreateWindow, but without the duplicate-file, empty-editor and old-format
		/// handling. It also marks the editor as NewCreated, which makes the title show only
		/// "CvpFileEditor". NewCFEOperation calls it for new blank files.
		/// </summary>
		public void CreateDefaultWindow(WindowType windowType, string fileName)
		{
            if (!CanCreateWindow(windowType))
            {
                return;
            }

			Type type = GetWindowType(windowType);
			Form instance = null;
			try
			{
				if (fileName == null)
				{
					instance = (Form)Activator.CreateInstance(type);
				}
				else
				{
					instance = (Form)Activator.CreateInstance(type, new[] { fileName });
				}
			}
			catch
			{
				return;
			}            

			instance.MdiParent = _container;
			instance.Closed += new EventHandler(window_Closed);
			if (windowType == WindowType.CFEFormX)
			{
				CFEFormX aForm = instance as CFEFormX;
				if (aForm != null)
				{
					aForm.NewCreated = true;
					aForm.Activated += new EventHandler(form_Activated);
					aForm.SwithUGMLEditModeEvent += new SwithUGMLEditModeEventHandler(_container.SwitchUserGammaMenu); 

					GetGammaInfoMsgEvent += new CppWrapper.RefreshGammaInfoEventHandler(aForm.Manager.SetSelectPanelGammaInfo);
                    GetMLUTSendInfoMsgEvent += new CppWrapper.RefreshMLUTSendInfoEventHandler(aForm.Manager.SetCameraMLUTSelectPanelGammaInfo);

					aForm.Closed += new EventHandler(form_Closed);
                    aForm.Manager.OnSaveAs += new FormManagerX.SaveAsEventHandler(this.form_OnSaveAs);
				}
			}
			instance.Tag = windowType;
			_windows[(int)windowType].Add(instance);

			if (_container.ActiveMdiChild != null)
			{
				instance.WindowState = _container.ActiveMdiChild.WindowState;
			}
			else
			{
				instance.WindowState = FormWindowState.Maximized;
			}

			instance.Show();
			instance.Activate();
			_container.CanListWindow = true;
            _container.EnableSaveButton(true);
		}
		#endregion
        /// <summary>
        /// The engine fires its network callbacks on its search thread: the window work is queued on
        /// the frame's UI thread. BeginInvoke does not wait, so a stop of the search on the UI thread,
        /// which waits for a running callback, cannot deadlock; a frame without a window drops it.
        /// </summary>
        /// <returns>true when the call was handed over (or dropped) instead of run here.</returns>
        private bool HandToFrame(MethodInvoker callBack)
        {
            // Runs the work here only when on the UI thread of a frame whose handle exists. The
            // queued call re-enters the same method on the UI thread, where this returns false and
            // the work goes ahead.
            if (!_container.InvokeRequired && _container.IsHandleCreated)
            {
                return false;
            }
            // Without a handle there is nothing to marshal to, so the call is dropped, yet true is
            // still returned so the caller does nothing.
            if (_container.IsHandleCreated)
            {
                _container.BeginInvoke(callBack);
            }
            return true;
        }

        private void SendChangeNetworkBtnMsg()
        {
            if (HandToFrame(this.SendChangeNetworkBtnMsg))
            {
                return;
            }
            // The status is read from the wrapper once per notice and applied to every open editor
            // and to the frame's connection button.
            bool connected = CppWrapper.FTPServiceWrapper.GetConnectionStatus_Method();

            WindowCollection formColl = _windows[(int)WindowType.CFEFormX];
            for (int i = 0; i < formColl.Count; i++)
            {
                CFEFormX curForm = (CFEFormX)formColl[i];
                curForm.Manager.SetNetWorkButton(connected);

                // only set the button enable or unable when the MLEditPanel is Loaded.
                if (curForm.MLEditPanelLoadFinished)
                {
                    curForm.MLEditorPanel.MLNetworkPanel.SetMonitorLUTOnOffBtnState(connected);
                }
            }

            if (connected)
            {
                _container.ConnBtn.Status = FTPConnection.Connected;
            }
            else
            {
                _container.ConnBtn.Status = FTPConnection.DisConnected;
            }
        }

        /// <summary>
        /// Send Get Gamma Info Message.
        /// </summary>
        private void SendGetGammaInfoMsg()
        {
            if (HandToFrame(this.SendGetGammaInfoMsg))
            {
                return;
            }
            // The null check covers the case where no editor is open and the event has no
            // subscribers.
            if (this.GetGammaInfoMsgEvent != null)
            {
                this.GetGammaInfoMsgEvent();
            }
        }

        /// <summary>
        /// Send Get MLUTSend Info Message.
        /// </summary>
        private void SendGetMLUTSendInfoMsg()
        {
            if (HandToFrame(this.SendGetMLUTSendInfoMsg))
            {
                return;
            }
            if (this.GetMLUTSendInfoMsgEvent != null)
            {
                this.GetMLUTSendInfoMsgEvent();
            }
        }

		private Type GetWindowType(WindowType windowType)
		{
			switch (windowType)
			{
				case WindowType.CFEFormX:
					return typeof(CFEFormX);
				default:
					// Any type other than CFEFormX maps to null. GetMaximumWindowCount already
					// refuses those types before this is reached.
					return null;
			}
		}

		private void window_Closed(object sender, EventArgs e)
		{
            Form form = sender as Form;

            // The form's Tag holds its WindowType, so the form is removed from the collection it
            // was added to.
            _windows[(int)form.Tag].Remove(form);

            int totalCount = 0;
            foreach (WindowCollection forms in _windows)
            {
                totalCount += forms.Count;
            }
            // The total across all types decides the frame state. When the last window closes,
            // listing and saving are disabled and the user-gamma menu is switched with true.
            if (totalCount == 0)
            {
                _container.CanListWindow = false;
                _container.EnableSaveButton(false);
                _container.SwitchUserGammaMenu(true);
            }

            // Reset the frame title bar when a file is closed.
            CFEFormX childForm = sender as CFEFormX;
            if (childForm != null)
            {
                _container.Text = "CvpFileEditor";
            }
		}

        /// <summary>
        /// Returns the first editor in the first window collection whose FilePath matches fileName,
        /// ignoring case. It returns null if none matches.
        /// </summary>
        public CFEFormX FindCFEForm(string fileName)
        {
            CFEFormX targetForm = null;
            foreach (CFEFormX form in this._windows[0] as WindowCollection)
            {
                if (string.Compare(fileName, form.FilePath, true) == 0)
                {
                    targetForm = form;
                    break;
                }
            }
            return targetForm;
        }

        /// <summary>
        /// Besides each editor's own Activated event, container_MdiChildActivate also routes here
        /// with the frame's active child. A null or non-CFEFormX sender is ignored.
        /// </summary>
        private void form_Activated(object sender, EventArgs e)
        {
            CFEFormX aForm = sender as CFEFormX;
            if (aForm != null)
            {
                m_ActiveCFEFormX = aForm;

                //change the Title of CamEditorX
                if (m_ActiveCFEFormX != null && m_ActiveCFEFormX.Manager != null)
                {
                    UIStudio.ReadOnlyFlag readOnlyFlag = m_ActiveCFEFormX.Manager.IsReadonly;
                    // The title depends on two things. A new file shows only "CvpFileEditor". A
                    // file opened read-only shows its path plus the frame's ReadOnlyCFEStr, and
                    // any other file shows its path plus " - CvpFileEditor".
                    if (UIStudio.ReadOnlyFlag.OPENBYREADONLY == readOnlyFlag)
                    {
                        if (aForm.NewCreated)
                        {
                            _container.Text = "CvpFileEditor";
                        }
                        else
                        {
                            _container.Text = aForm.FilePath + _container.ReadOnlyCFEStr;
                        }
                    }
                    else
                    {
                        if (aForm.NewCreated)
                        {
                            _container.Text = "CvpFileEditor";
                        }
                        else
                        {
                            _container.Text = aForm.FilePath + " - CvpFileEditor";
                        }
                    }

                    // The frame's user-gamma menu is put in line with the edit mode of the newly
                    // active editor.
                    _container.SwitchUserGammaMenu(m_ActiveCFEFormX.UserGammaEditMode);
                }
            }
        }

        /// <summary>
        /// The frame follows the child that is in front, however it got there.
        /// </summary>
        private void container_MdiChildActivate(object sender, EventArgs e)
        {
            form_Activated(_container.ActiveMdiChild, e);
        }

        private void form_Closed(object sender, EventArgs e)
        {
            CFEFormX aForm = sender as CFEFormX;
            if (aForm != null)
            {
                // Each removal builds a new delegate, which still matches the one added earlier
                // because delegates compare equal when their target and method are the same.
                aForm.Activated -= new EventHandler(form_Activated);
                aForm.SwithUGMLEditModeEvent -= new SwithUGMLEditModeEventHandler(_container.SwitchUserGammaMenu);

                // Removing these handlers stops later native gamma notices from reaching a closed
                // editor's Manager.
                GetGammaInfoMsgEvent -= aForm.Manager.SetSelectPanelGammaInfo;
                GetMLUTSendInfoMsgEvent -= aForm.Manager.SetCameraMLUTSelectPanelGammaInfo;

                aForm.Closed -= new EventHandler(form_Closed);
                aForm.Manager.OnSaveAs -= new FormManagerX.SaveAsEventHandler(this.form_OnSaveAs);
            }
        }

        internal bool NewCFE()
        {
            bool isOk = false;
            NewCFEOperation op = new NewCFEOperation(this);
            isOk = op.NewCFEFile();
            return isOk;
        }

        /// <summary>
        /// Callers of this method must themselves hold unrestricted EnvironmentPermission, since it
        /// is checked at link time.
        /// </summary>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        public void WhenLoseFocus()
        {
            if (_container.ActiveMdiChild != null)
            {
                CFEFormX aForm = _container.ActiveMdiChild as CFEFormX;
                if (aForm != null)
                {
                    // The lost-focus handling goes only to an active CFEFormX that is not empty.
                    if (!aForm.IsEmpty)
                    {
                        aForm.Manager.WhenLostFocus();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the active editor's IsPrintClick. It returns false when there is no active
        /// child, the child is not a CFEFormX, or the editor is empty.
        /// </summary>
        public bool IsPrintClick()
        {
            if (_container.ActiveMdiChild != null)
            {
                CFEFormX aForm = _container.ActiveMdiChild as CFEFormX;
                if (aForm != null)
                {
                    if (!aForm.IsEmpty)
                    {
                        return aForm.IsPrintClick;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Updates the title after the active file has been saved as another file.
        /// </summary>
        /// <param name="filePath">The new file path.</param>
        private void form_OnSaveAs(string filePath)
        {
            // Uses the same title rules as form_Activated, but with the new path from the save-as.
            // The rules are applied to the editor last recorded as active.
            if (m_ActiveCFEFormX != null && m_ActiveCFEFormX.Manager != null)
            {
                UIStudio.ReadOnlyFlag readOnlyFlag = m_ActiveCFEFormX.Manager.IsReadonly;
                if (UIStudio.ReadOnlyFlag.OPENBYREADONLY == readOnlyFlag)
                {
                    if (!m_ActiveCFEFormX.NewCreated)
                    {
                        _container.Text = filePath + _container.ReadOnlyCFEStr;
                    }
                    else
                    {
                        _container.Text = "CvpFileEditor";
                    }
                }
                else
                {
                    if (!m_ActiveCFEFormX.NewCreated)
                    {
                        _container.Text = filePath + " - CvpFileEditor";
                    }
                    else
                    {
                        _container.Text = "CvpFileEditor";
                    }
                }
            }
        }

        internal void ZoomManagerStatusChange()
        {
            // Asks each open editor's Manager to reset its zoom status.
            WindowCollection formColl = this.GetWindows(WindowType.CFEFormX);
            foreach (CFEFormX form in formColl)
            {
                form.Manager.ResetZoomManagerStatus();
            }
        }

        #region NewCFEOperation internal class
        /// <summary>
        /// Creates a new blank editor. It makes a temporary file under an "Untitled" name, opens it
        /// as a window and then deletes the file from disk.
        /// </summary>
        private class NewCFEOperation
        {
            private WindowManager _manager;

            public NewCFEOperation(WindowManager manager)
            {
                _manager = manager;
            }

            /// <summary>
            /// Checks, ignoring case, whether any open editor already uses fileName.
            /// </summary>
            private bool IsOpened(string fileName)
            {
                bool isOK = false;
                WindowCollection windows = _manager.GetWindows(WindowType.CFEFormX);
                foreach (CFEFormX cFEWindow in windows)
                {
                    if (string.Compare(fileName, cFEWindow.FilePath, true) == 0)
                    {
                        isOK = true;
                        break;
                    }
                }
                return isOK;
            }

            public bool NewCFEFile()
            {
                bool isOK1 = false;
                // if the form's max count is equal to current real count, return; Otherwise continue
                if (!_manager.CanCreateWindow(WindowType.CFEFormX))
                {
                    return isOK1;
                }

                string dic = Path.GetTempPath();
                if (!System.IO.Directory.Exists(dic))
                {
                    System.IO.Directory.CreateDirectory(dic);
                }

                ArrayList existNameList = new ArrayList();
                string formFilePath = string.Empty;
                foreach (CFEFormX form in _manager.GetWindows(WindowType.CFEFormX) as WindowCollection)
                {
                    formFilePath = form.FilePath;
                    int indx = formFilePath.LastIndexOf(Path.DirectorySeparatorChar);
                    if (-1 != indx)
                    {
                        formFilePath = formFilePath.Substring(indx + 1);
                        if (!string.IsNullOrEmpty(formFilePath))
                        {
                            // Removes the four-character extension in the same way as
                            // CreateWindow, so both paths pass the same existing names to
                            // AdjustNameInCFE.
                            formFilePath = formFilePath.Substring(0, formFilePath.Length - 4);
                            existNameList.Add(formFilePath);
                        }
                    }
                }
                string fileShortName = UIStudioUtility.AdjustNameInCFE("Untitled", existNameList);
                if (!string.IsNullOrEmpty(fileShortName))
                {
                    string nameNoExist = dic + fileShortName + UIStudioUtility.CE2TYPE;

                    try
                    {
                        // A leftover file at the chosen temp path is deleted first, so the native
                        // wrapper creates the file afresh.
                        if (System.IO.File.Exists(nameNoExist))
                        {
                            System.IO.File.Delete(nameNoExist);
                        }

                        CppWrapper.CfeWrapper.NewCfe(nameNoExist);

                        // Asks the common control for the pointer to the file just created, by its
                        // full path, and unlocks it when the pointer is not zero.
                        IntPtr cfepointer = CppWrapper.CommonControlWrapper.GetCfePointerByFullPath_Method(nameNoExist);
                        if (IntPtr.Zero != cfepointer)
                        {
                            CppWrapper.CfeWrapper.UnlockCfeFile_Method(cfepointer);
                        }

                        // The editor is opened from the temp file, and the file is deleted only
                        // after that.
                        _manager.CreateDefaultWindow(WindowType.CFEFormX, nameNoExist);

                        isOK1 = true;

                        _manager.FindCFEForm(nameNoExist);

                        System.IO.File.Delete(nameNoExist);
                    }
                    catch
                    {
                        // Any exception in the create, open or delete steps shows the
                        // "CreateCFEFailed" warning. The exception itself is not passed on.
                        UIStudio.MessageBox.Show(PropertyServicer.Warning.Service.GetMessageString("CreateCFEFailed"), PropertyServicer.Warning.Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                }

                return isOK1;
            }
        }
        #endregion
    }

    /// <summary>
    /// A Form-typed wrapper over CollectionBase's list. The indexer casts each stored item back to
    /// Form.
    /// </summary>
    public class WindowCollection : CollectionBase
    {
        #region Methods
        public Form this[int index]
        {
            get { return (Form)List[index]; }
        }

        public int Add(Form value)
        {
            return List.Add(value);
        }

        public void Remove(Form value)
        {
            List.Remove(value);
        }

        public void Insert(int index, Form value)
        {
            List.Insert(index, value);
        }

        public void CopyTo(Form[] array, int index)
        {
            List.CopyTo(array, index);
        }

        public int IndexOf(Form value)
        {
            return List.IndexOf(value);
        }

        public bool Contains(Form value)
        {
            return List.Contains(value);
        }
        #endregion
    }
}

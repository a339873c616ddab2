using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Sony.CamEditorX.GUI.GuiLib;
using Sony.CamEditor.GUI.UIStudio;
using Sony.CamEditor.CppWrapper;

namespace Sony.CamEditorX.GUI.GammaFiler
{
	/// <summary>
	/// Summary description for GammaRenameDialog.
	/// </summary>
	public partial class GammaRenameDialog : Sony.CamEditorX.GUI.GuiLib.CESubForm
	{
        #region Private Member

        private IntPtr m_Cfe = IntPtr.Zero;
        private string m_curFilename;
        
        private bool m_nameFlag;
        private Hashtable m_InvalidList = new Hashtable();

        #endregion

		#region Universal Property

        public IntPtr Cfe
        {
            get { return m_Cfe; }
            set { m_Cfe = value; }
        }

        #endregion

        private void OpenCheckFileName(string fileName)
        {
            #region 输入合法性检查？
            string dataName = CfeWrapper.CutFileNameByChar_Method(fileName);
            if (string.Empty != dataName)
            {
                CurvePropertyDataCollection data = CfeWrapper.GetCurvePropertyDataByName_Method(m_Cfe, dataName);
                if (0 != data.CurveName.Length)
                {
                    this.m_GammaRenameLabel.Text = Utility.ACTION_OK
                        + " " + Utility.INVALID_FILE_DUPLICATE;
                    m_nameFlag = false;

                    ArrayList blankList = new ArrayList();
                    if (null == m_InvalidList)
                    {
                        m_InvalidList = new Hashtable();
                    }
                    m_InvalidList[dataName] = blankList;

                    m_GammaRenameBtnOk.Enabled = false;

                    m_validCheck = false;
                    return;
                }
                else
                {
                    m_GammaRenameBtnOk.Enabled = true;
                    this.m_validCheck = true;
                }
            }
            else
            {
                this.m_GammaRenameBtnOk.Enabled = false;
                this.m_GammaRenameLabel.Text = Utility.ACTION_OK
                    + " " + Utility.INVALID_FILE_NULL;

                this.m_validCheck = false;
                return;
            }
            #endregion

            this.m_nameFlag = true;

            ArrayList invalidList = Utility.FindInValidCharacter(dataName);
            if (0 < invalidList.Count)
            {
                this.m_GammaRenameBtnOk.Enabled = false;

                this.m_GammaRenameLabel.Text = Utility.ACTION_OK
                + " " + Utility.INVALID_FILE_CHARACTERS;

                if (null == this.m_InvalidList)
                {
                    this.m_InvalidList = new Hashtable();
                }
                this.m_InvalidList[dataName] = invalidList;

                this.m_validCheck = false;
            }
            else
            {
                this.m_GammaRenameLabel.Text = Utility.ACTION_OK;
                m_GammaRenameBtnOk.Enabled = true;

                this.m_validCheck = true;
            }
        }
   
		public GammaRenameDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            this.Icon = Utility.icon;
		}

		#region ResourceChanged
		
        private Boolean m_validCheck = false;

		protected override void OnResourcesChanged( UpdatedResources resource )
		{
			base.OnResourcesChanged (resource);

            //Support Saving object now display different language string
            Hashtable table = this.InvalidListContents;
            if (null != table)
            {
                foreach (string name in table.Keys)
                {
                    if (false == m_nameFlag)
                    {
                        OpenCheckFileName(name);
                    }
                    else
                    {

                        this.m_GammaRenameBtnOk.Enabled = false;

                        this.m_GammaRenameLabel.Text = Utility.ACTION_OK;
                        string invalidCharContent = this.m_GammaRenameLabel.Text;
   
                        ArrayList tempList = table[name] as ArrayList;
                        foreach (string title in tempList)
                        {
                            this.m_GammaRenameLabel.Text = invalidCharContent
                                + " "+ Utility.INVALID_FILE_CHARACTERS;
                            invalidCharContent = this.m_GammaRenameLabel.Text;
                        }

                        UpdateResource(m_GammaRenameLabel);
                    }
                    break;
                }
            }
            else
            {
                if (m_validCheck == false)
                {
                    OpenCheckFileName(this.m_GammaRenameTextBox.Text);
                }
            }
		}
		
#endregion

		public string FileName
		{
			get	
			{
				return this.m_curFilename;
			}
			set
			{
				this.m_curFilename = value;
                this.m_GammaRenameTextBox.Text = value;
			}
		}

        private void InitialRenameTextbox()
        {
            if (null != this.m_curFilename)
            {
                this.m_GammaRenameTextBox.Text = this.m_curFilename;

                if ((UIStudioUtility.UME0330Enable) 
                    || (UIStudioUtility.UME0331Enable) 
                    || (UIStudioUtility.UME0332Enable))
                {
                    string cmdLoad = m_parentForm.CommandLineGammaName;
                    if (0 < cmdLoad.Length)
                    {
                        GammaPath pathObj = GammaPath.CreateInstance(UIStudioUtility.LIBRARY_DIR
                        , UIStudioUtility.CameraModelName);
                        string cmdLoadPath = pathObj.UsbSaveXmlFilePath + cmdLoad;

                        if (System.IO.File.Exists(cmdLoadPath))
                        {
                            this.m_GammaRenameTextBox.Text = cmdLoad;
                        }
                    }
                }

                this.m_GammaRenameTextBox.Focus();
				
				this.m_GammaRenameTextBox.SelectionStart = 0;
				this.m_GammaRenameTextBox.SelectionLength = Math.Max(0, this.m_GammaRenameTextBox.Text.Length - 4);
			}
		}

        public Hashtable InvalidListContents
        {
            get
            {
                return this.m_InvalidList;
            }
            set
            {
                this.m_InvalidList = value;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (null != components)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }


		#region Events Function

		private void ft_GammaRenameBtnOk_Click(object sender, System.EventArgs e)
		{
            m_curFilename = this.m_GammaRenameTextBox.Text;

			this.DialogResult = DialogResult.OK;
		}

		private void m_GammaRenameTextBox_TextChanged(object sender, System.EventArgs e)
		{
			m_curFilename = this.m_GammaRenameTextBox.Text;
			if (null != m_InvalidList)
			{
				m_InvalidList = null;
			}
            m_nameFlag = false;
            m_validCheck = false;

			OpenCheckFileName(m_curFilename);
        }

        #endregion

        #region Initialize
        private void GammaRenameDialog_Activated(object sender, System.EventArgs e)
        {
            this.InitialRenameTextbox();

#if UIS2_CHANGED
            Screen screen = Screen.FromControl(this);
            this.Size = new Size((int)(screen.Bounds.Right * 0.14125),
                (int)((screen.Bounds.Bottom - this.Top) * 0.20667));
            Point point = GammaMainForm.GetCenterLocation(this);
            this.Location = new Point(point.X - (int)((screen.Bounds.Right * 0.14125) / 2),
                point.Y - (int)(((screen.Bounds.Bottom - this.Top) * 0.20667) / 2));
#else
            this.Size = new Size(694, 271);
            Point point = GammaMainForm.GetCenterLocation(this);
            this.Location = new Point(point.X - (int)(694 / 2),
                point.Y - (int)(271 / 2));
#endif
        }

        #endregion
    }
}

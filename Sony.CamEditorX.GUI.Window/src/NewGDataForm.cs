/*
 * Defines a Windows Forms dialog that asks for a name and closes with OK or Cancel, along with an
 * exception type that carries a file name, a curve enum and two delegate types. The constructor
 * stores the caller's name, and that value decides whether the dialog checks the typed text.
 * Forbidden characters are stripped from the text box as the user types. The OK button and the
 * Enter key take the same path: they check and trim the name, then set DialogResult and dispose
 * the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Sony.CamEditor.GUI.UIStudio;
using Sony.CamEditorX.Control.PropertyServicer;

namespace Sony.CamEditorX.GUI.Window
{
	/// <summary>
	/// New a CFE Control.
	/// </summary>
	public class NewGDataForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label m_labelName;
		private System.Windows.Forms.TextBox m_txtBoxName;
		private System.Windows.Forms.Button m_btnOK;
		private System.Windows.Forms.Button m_btnCancel;
		private System.ComponentModel.Container components;
		/// <summary>
		/// Holds the constructor argument. When it is non-empty, the dialog rejects an empty name
		/// and trims long ones. CFEName returns this value, not the text box contents.
		/// </summary>
		private string m_CfeName = string.Empty;
		private string m_GammaFileName = string.Empty;
		public string CFEName 
		{
			get { return m_CfeName;}
		}
		private System.Drawing.PointF[] Points = new System.Drawing.PointF[3]{new System.Drawing.PointF(0f,0f),new System.Drawing.PointF(18f,20f),new System.Drawing.PointF(1000f,109f)}; 

		private char[] m_LimitSign;
		public string GammaFileName 
		{
			get { return m_GammaFileName;}
		}
		public NewGDataForm(string cFEName)
		{
			InitializeComponent();
			m_LimitSign = new char[] {'?','{','}','[',']','\'',' ','"',':',';','~','`','>','<','|','\\','/',')','(','*','&','^','$','#','%','?','@',',','!'};	
			m_CfeName = cFEName;
		}
		/// <summary>
		/// Release resource.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null ) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
			System.GC.Collect();
		}
		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// InitializeComponent() method
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewGDataForm));
            this.m_labelName = new System.Windows.Forms.Label();
            this.m_txtBoxName = new System.Windows.Forms.TextBox();
            this.m_btnOK = new System.Windows.Forms.Button();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_labelName
            // 
            resources.ApplyResources(this.m_labelName, "m_labelName");
            this.m_labelName.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_labelName.Name = "m_labelName";
            // 
            // m_txtBoxName
            // 
            resources.ApplyResources(this.m_txtBoxName, "m_txtBoxName");
            this.m_txtBoxName.Name = "m_txtBoxName";
            this.m_txtBoxName.TextChanged += new System.EventHandler(this.m_txtBoxName_TextChanged);
            this.m_txtBoxName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtBoxName_KeyDown);
            // 
            // m_btnOK
            // 
            resources.ApplyResources(this.m_btnOK, "m_btnOK");
            this.m_btnOK.Name = "m_btnOK";
            this.m_btnOK.Click += new System.EventHandler(this.m_btnOK_Click);
            // 
            // m_btnCancel
            // 
            resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            // 
            // NewGDataForm
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(65)), ((System.Byte)(67)), ((System.Byte)(69)));
            this.Controls.Add(this.m_btnCancel);
            this.Controls.Add(this.m_btnOK);
            this.Controls.Add(this.m_txtBoxName);
            this.Controls.Add(this.m_labelName);
            this.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewGDataForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		/// <summary>
		/// 确认创建CFE文件名称。
		/// </summary>
		private void ConfirmNewFileName()
		{
			// Does nothing when the constructor name was empty. An empty box shows a warning. A
			// name longer than 12 characters keeps its first 12, so "ABCDEFGHIJKLMNO" becomes
			// "ABCDEFGHIJKL".
			if(m_CfeName.Length != 0)
			{
				if(m_txtBoxName.Text.Length <= 0)
				{
					Sony.CamEditor.GUI.UIStudio.MessageBox.Show( 
						Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("PleaseInputTheName"),
						Sony.CamEditorX.Control.PropertyServicer.Warning.Service.GetMessageString("Warning"),
						System.Windows.Forms.MessageBoxButtons.OK,
						System.Windows.Forms.MessageBoxIcon.Exclamation
						);
				}
				else
				{
					if(m_txtBoxName.Text.Length > 12)
					{
						m_txtBoxName.Text = m_txtBoxName.Text.Substring(0, 12);
					}
				}
			}
		}

		/// <summary>
		/// OK button method.
		/// </summary>
		private void m_btnOK_Click(object sender, System.EventArgs e)
		{
			ConfirmNewFileName(); 
			// ConfirmNewFileName returns nothing, so the empty-name condition is tested again here
			// to stop the dialog from closing after the warning.
			if(m_CfeName.Length != 0 && m_txtBoxName.Text.Length <= 0)
			{
				return;
			}
			this.DialogResult = DialogResult.OK;
			this.Dispose(true);
		}

		/// <summary>
		/// Cancel button method.
		/// </summary>
		private void m_btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Dispose(true);
		}

		/// <summary>
		/// Responds to the name change event.
		/// </summary>
		private void m_txtBoxName_TextChanged(object sender, System.EventArgs e)
		{
			// Each call removes only the first forbidden character it finds. Assigning Text raises
			// TextChanged again, so a paste of "a b:c" is cleaned over several calls: "ab:c"
			// first, then "abc". The caret is then moved to the end because replacing Text resets
			// it.
			int FindIndex = m_txtBoxName.Text.IndexOfAny(m_LimitSign);
			if(FindIndex != -1)
			{
				m_txtBoxName.Text = m_txtBoxName.Text.Remove(FindIndex, 1);
				m_txtBoxName.SelectionStart = m_txtBoxName.Text.Length;
			}
		}

		private void m_txtBoxName_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Passes the key to the form's own OnKeyDown so that form-level KeyDown handlers also
			// see keys typed in the text box.
			this.OnKeyDown(e);
			// Enter repeats the OK button's path: check the name, stop if it is empty, otherwise
			// close with OK.
			if(e.KeyCode == Keys.Return)
			{
				ConfirmNewFileName();
				if(m_CfeName.Length != 0 && m_txtBoxName.Text.Length <= 0)
				{
					return;
				}
				this.DialogResult = DialogResult.OK;
				this.Dispose(true);
			}
		}
	}

	/// <summary>
	/// CFE file formation exception class
	/// </summary>
	[Serializable]
	public class CFEFileFormatException : Exception, System.Runtime.Serialization.ISerializable
	{
		private string _fileName = string.Empty;
        /// <summary>
        /// Empty constructor for CFE file format exception class
        /// </summary>
		[System.Security.Permissions.FileIOPermission(System.Security.Permissions.SecurityAction.Demand, Unrestricted = true)]
		public CFEFileFormatException()
		{
		}
        /// <summary>
        /// Constructor for CFE file format exception class
        /// </summary>
		[System.Security.Permissions.FileIOPermission(System.Security.Permissions.SecurityAction.Demand, Unrestricted = true)]
		protected CFEFileFormatException(System.Runtime.Serialization.SerializationInfo sz, System.Runtime.Serialization.StreamingContext sc):base(sz, sc)
		{
		}
        /// <summary>
        /// Constructor with file name for CFE file format exception class
        /// </summary>
		[System.Security.Permissions.FileIOPermission(System.Security.Permissions.SecurityAction.Demand, Unrestricted = true)]
            public CFEFileFormatException(string fileName):this()
		{
			_fileName = fileName;
		}
        /// <summary>
        /// Constructor with file name for CFE file format exception class
        /// </summary>
		[System.Security.Permissions.FileIOPermission(System.Security.Permissions.SecurityAction.Demand, Unrestricted = true)]
		public CFEFileFormatException(string fileName, Exception e)
		{
			// The exception argument must be non-null, but only the file name is kept.
			if(e == null)
			{
				throw new ArgumentNullException("input");
			}
			_fileName = fileName;
		}

		/// <summary>
		/// Gets the name of the CFE file.
		/// </summary>
		public string FileName
		{
			get{return _fileName;}
		}
		/// <summary>
		/// Declared without override, so this text is returned only through a
		/// CFEFileFormatException reference. Through an Exception reference, the base Message
		/// applies.
		/// </summary>
		public string Message 
		{
			get { return string.Format("Can't open file {0}", _fileName); }
		}
	}


    /// <summary>
    /// Power and Log follow HyperGamma, so the values are None 0, HyperGamma 3, Power 4, Log 5,
    /// Linear 6.
    /// </summary>
    public enum BaseCurve { None, HyperGamma = 3, Power, Log, Linear = 6};

    public delegate void RegisterHandleShift_TabInBaseCurveComboBox();
    public delegate void RestrictDRangeFlickerEventHandler(bool needRefresh);

}

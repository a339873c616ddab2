/*
 * A dialog form that reads an X value and a distance as floats, checks them against a
 * caller-supplied CoordinateTransfer and track points, and closes with OK only when both parse and
 * pass that check. The caller sets CT and TrackPoints before showing it and reads XValue and
 * Distance after an OK result. Both text-changed handlers keep the OK button and the Enter-key
 * target in step with whether both boxes hold text. The OK handler parses the boxes, then calls
 * IsValueValid, which hands the points to CT and shows CT's message on rejection.
 */
namespace Sony.CamEditor.GUI.UIStudio
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	using Warning = Sony.CamEditorX.Control.PropertyServicer.Warning;

	/// <summary>
	/// Wraps the User32 GetActiveWindow call behind a static property; the private constructor
	/// keeps other code from creating instances.
	/// </summary>
	public class NativeMethods
	{
		[DllImport("User32.dll")]
		static extern IntPtr GetActiveWindow();

		NativeMethods(){}
		
		
		public static IntPtr ActiveWindow
		{
			get
			{
				return GetActiveWindow();
			}
		}
	}

	/// <summary>
	/// Summary description for AutoAddPointsBox.
	/// </summary>
	public class AutoAddPointsBox : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox m_XValueBox;
		private System.Windows.Forms.TextBox m_DistanceBox;
		private System.Windows.Forms.Button m_OKButton;
		private System.Windows.Forms.Button m_CancelButton;

		#region Properties
		/// <summary>
		/// Optional; while it or the track points are null, IsValueValid accepts any pair of
		/// numbers that parse.
		/// </summary>
		private		CoordinateTransfer				m_CT;
		public CoordinateTransfer CT
		{
			get
			{
				return m_CT;
			}
			set
			{
				m_CT = value;
			}
		}

		/// <summary>
		/// Both accessors clone, so the caller and the dialog never share one array; read it only
		/// after a value has been assigned.
		/// </summary>
		private		PointF[]							m_TrackPoints;
		public PointF[] TrackPoints
		{
			get
			{
				return (PointF[])m_TrackPoints.Clone();
			}
			set
			{
				if (value == null)
					throw new ArgumentNullException("value");
				else
					m_TrackPoints = (PointF[])value.Clone();
			}
		}	

		/// <summary>
		/// XValue and Distance are written only by the OK handler, so they are meaningful after the
		/// dialog returns OK.
		/// </summary>
		private		float							m_XValue;
		public float XValue
		{
			get
			{
				return m_XValue;
			}
		}

		private		float							m_Distance;
		public float Distance
		{
			get
			{
				return m_Distance;
			}
		}
		#endregion

		#region Fields
		private		PointF							m_StartPoint	= new PointF(0, 0);
		private		PointF							m_MaxPoint		= new PointF(1000, 300);
		#endregion

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public AutoAddPointsBox()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.ImeMode = ImeMode.Disable;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );

			System.GC.Collect();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoAddPointsBox));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.m_XValueBox = new System.Windows.Forms.TextBox();
			this.m_DistanceBox = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.m_OKButton = new System.Windows.Forms.Button();
			this.m_CancelButton = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.m_XValueBox);
			this.groupBox1.Controls.Add(this.m_DistanceBox);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.ForeColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// m_XValueBox
			// 
			resources.ApplyResources(this.m_XValueBox, "m_XValueBox");
			this.m_XValueBox.Name = "m_XValueBox";
			this.m_XValueBox.TextChanged += new System.EventHandler(this.m_XValueBox_TextChanged);
			this.m_XValueBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_XValueBox_KeyDown);
			// 
			// m_DistanceBox
			// 
			resources.ApplyResources(this.m_DistanceBox, "m_DistanceBox");
			this.m_DistanceBox.Name = "m_DistanceBox";
			this.m_DistanceBox.TextChanged += new System.EventHandler(this.m_DistanceBox_TextChanged);
			this.m_DistanceBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_DistanceBox_KeyDown);
			// 
			// label2
			// 
			this.label2.ForeColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label1
			// 
			this.label1.ForeColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// m_OKButton
			// 
			resources.ApplyResources(this.m_OKButton, "m_OKButton");
			this.m_OKButton.ForeColor = System.Drawing.SystemColors.Control;
			this.m_OKButton.Name = "m_OKButton";
			this.m_OKButton.Click += new System.EventHandler(this.m_OKButton_Click);
			// 
			// m_CancelButton
			// 
			this.m_CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.m_CancelButton, "m_CancelButton");
			this.m_CancelButton.ForeColor = System.Drawing.SystemColors.Control;
			this.m_CancelButton.Name = "m_CancelButton";
			this.m_CancelButton.Click += new System.EventHandler(this.m_CancelButton_Click);
			// 
			// AutoAddPointsBox
			// 
			this.AcceptButton = this.m_CancelButton;
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(65)), ((System.Byte)(67)), ((System.Byte)(69)));
			this.CancelButton = this.m_CancelButton;
			this.Controls.Add(this.m_OKButton);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.m_CancelButton);
			this.ForeColor = System.Drawing.SystemColors.Control;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AutoAddPointsBox";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.AutoAddPointsBox_Load);
			this.ImeModeChanged += new System.EventHandler(this.AutoAddPointsBox_ImeModeChanged);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The X box is parsed first, then the distance box; a failure in either clears both boxes,
		/// refocuses the X box and leaves the dialog open. For example, "12.5" and "3" give XValue
		/// 12.5 and Distance 3 and go on to IsValueValid.
		/// </summary>
		private void m_OKButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				m_XValue = float.Parse(m_XValueBox.Text);
			}
			catch
			{
				MessageBox.Show(Warning.Service.GetMessageString("PleaseInputNumber"), Warning.Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				m_XValueBox.Text	= string.Empty;
				m_DistanceBox.Text	= string.Empty;
				m_XValueBox.Focus();
				return;
			}

			try
			{
				m_Distance = float.Parse(m_DistanceBox.Text);
			}
			catch
			{
				MessageBox.Show(Warning.Service.GetMessageString("PleaseInputNumber"), Warning.Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				m_XValueBox.Text	= string.Empty;
				m_DistanceBox.Text	= string.Empty;
				m_XValueBox.Focus();
				return;
			}

			if (IsValueValid(m_XValue, m_Distance))
			{
				DialogResult = DialogResult.OK;
			}
			else
			{
				// A rejected pair clears both boxes and disables OK, so both values must be typed
				// again before retrying.
				m_XValueBox.Text	= string.Empty;
				m_DistanceBox.Text	= string.Empty;
				m_XValueBox.Focus();

				m_OKButton.Enabled	= false;
				this.AcceptButton	= this.m_CancelButton;
			}
		}

		private void m_CancelButton_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Copies the track points into CT before calling DistinguishLegality, so the check runs
		/// against this dialog's points; without CT or points it returns true unchecked.
		/// </summary>
		private bool IsValueValid(float xValue, float dis)
		{
			bool	judge = true;
			string	message = string.Empty;

			if (m_CT != null && m_TrackPoints != null)
			{
				m_CT.TrackPoints = m_TrackPoints;
				judge = m_CT.DistinguishLegality(xValue, dis);
			}

			if (!judge)
			{
				// judge can only be false after the CT branch ran, so m_CT is set here.
				message = m_CT.AddPointMessage;
				MessageBox.Show(message, Warning.Service.GetMessageString("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				m_XValueBox.Focus();
			}

			return judge;
		}

		private void m_XValueBox_KeyDown(object sender, KeyEventArgs e)
		{
			base.OnKeyDown(e);
			UIStudioUtility.handleNumberTextBox_KeyDown(m_XValueBox, e);
		}

		private void m_DistanceBox_KeyDown(object sender, KeyEventArgs e)
		{
			// Suppresses both minus keys, main and keypad, so a minus sign cannot be typed into
			// the distance box; the X box has no such filter.
			if (e.KeyData == Keys.OemMinus || e.KeyData == Keys.Subtract)
			{
				e.SuppressKeyPress = true;
			}
			
			base.OnKeyDown(e);
			UIStudioUtility.handleNumberTextBox_KeyDown(m_DistanceBox, e);
		}

		/// <summary>
		/// Forces the IME back off whenever it changes, keeping the constructor's setting in place
		/// for numeric entry.
		/// </summary>
		private void AutoAddPointsBox_ImeModeChanged(object sender, System.EventArgs e)
		{
			this.ImeMode = ImeMode.Disable;	
		}

		private void AutoAddPointsBox_Load(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// OK is enabled and becomes the Enter target only while both boxes hold text; otherwise
		/// Enter maps to Cancel, as the designer set initially.
		/// </summary>
		private void m_XValueBox_TextChanged(object sender, System.EventArgs e)
		{
			if (m_XValueBox.Text==null || m_XValueBox.Text.Length==0 ||
				m_DistanceBox.Text==null || m_DistanceBox.Text.Length==0)
			{
				m_OKButton.Enabled	= false;
				this.AcceptButton	= this.m_CancelButton;
			}
			else
			{
				m_OKButton.Enabled	= true;
				this.AcceptButton	= this.m_OKButton;
			}

			UIStudioUtility.handleTextBox_TextChanged(m_XValueBox, 6, true, true);
		}

		/// <summary>
		/// Same rule as the X box handler, so editing either box re-evaluates both.
		/// </summary>
		private void m_DistanceBox_TextChanged(object sender, System.EventArgs e)
		{
			if (m_XValueBox.Text==null || m_XValueBox.Text.Length==0 ||
				m_DistanceBox.Text==null || m_DistanceBox.Text.Length==0)
			{
				m_OKButton.Enabled	= false;
				this.AcceptButton	= this.m_CancelButton;
			}
			else
			{
				m_OKButton.Enabled	= true;
				this.AcceptButton	= this.m_OKButton;
			}

			UIStudioUtility.handleTextBox_TextChanged(m_DistanceBox, 6, true, true);
		}
		

	}
}

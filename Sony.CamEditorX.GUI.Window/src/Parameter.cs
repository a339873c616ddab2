/*
 * Provides a WinForms panel that shows and edits the numeric settings of one parameter curve held
 * by a native engine, reached through CfeWrapper and the handle in DllCfePtr. Values come in
 * through SetParemeterPanelUI, RestoreCoefficient and SetScaleState. These read the curve's
 * properties, cache them in float fields, and write formatted text and combo indices. Edits go out
 * when a text box gets Return or loses focus, or when a combo selection changes, and
 * AdjustCurveThroughPanel_Method sends them only when they differ from the cached or engine value.
 * After a send, UpdateParemterUI re-reads the engine's draw-zone state and either reloads the
 * panel or disables it, while SetParamEditImage and SetCoefficentBPanelUI set which fields are
 * editable from the base-curve combo text. The handle and the current curve name must be set
 * before any of these calls.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Sony.CamEditor.GUI.UIStudio;
using Sony.CamEditor.CppWrapper;
namespace Sony.CamEditorX.GUI.Window
{
	using dnDouble = System.Double;

	/// <summary>
	/// This class defines the parameter GUI functions.
	/// </summary>
	public class Parameter : UserControl
	{
		#region private & const variables

		/// <summary>
		/// Invocation list behind RestrictDRangeFlickerEvent. It is raised with false just before a
		/// D-range value is sent to the engine and with true once that call returns.
		/// </summary>
		RestrictDRangeFlickerEventHandler RestrictDRangeFlickerEventHandler = null;
		/// <summary>
		/// Invocation list behind Shift_TabInBaseCurveComboBox. ProcessCmdKey invokes it when
		/// Shift+Tab is pressed while the base-curve combo has focus.
		/// </summary>
		RegisterHandleShift_TabInBaseCurveComboBox RegisterHandleShiftTabInBaseCurveComboBoxHandle = null;
		/// <summary>
		/// Invocation list behind TabFromGTInfoCameraTypeComboBox. SetFocusInSampleCurveComboBox
		/// invokes it instead of focusing the base-curve combo when that combo is disabled.
		/// </summary>
		RegisterHandleShift_TabInBaseCurveComboBox RegisterHandleShiftTabInBaseCurveComboBoxHandle_FromGTInfoCameraTypeComboBox = null;
		bool m_AddOperationHistory = true;

		//camera device name is decided at creation of each special case form
		//this variable is referenced at the creation of cfe file
		GammaFileDeviceType m_CameraDeviceName = GammaFileDeviceType.SDTI; 
		/// <summary>
		/// Native engine instance passed as the first argument of every CfeWrapper call. It starts
		/// as IntPtr.Zero and must be assigned through DllCfePtr before the panel loads or sends
		/// any value.
		/// </summary>
		IntPtr				m_DllCfePtr = IntPtr.Zero;

		//restrict the string length of parameter UI to match PropertyGrid format
		int m_TextLengthLimit = 6;
		//decimal digits limit in used
		int m_DecDigitsLimit = 4;
		/// <summary>
		/// Name of the curve the panel shows. It is the key for every engine read and write, and
		/// SetParemeterPanelUI stores it. While it is empty, RestoreCoefficient does nothing.
		/// </summary>
		string m_CurrentParameterCurveName = string.Empty;
		string m_CfeName = string.Empty;
		/// <summary>
		/// Unit mode for the D-range box, set by SetScaleState. Only Status.Log changes anything:
		/// the box then shows the base-2 logarithm of D_Range divided by
		/// UIStudioUtility.Denominator instead of the engine value itself.
		/// </summary>
		Status m_ScaleStatus;

		string m_BaseCurve = string.Empty;
		const float DefaultD_Rang = 800;
		const float DefaultWhiteLimit = 109;
		const float DefaultGray = 20;
		const float DefaulBlack = 0;
		const float DefaulInitialGain = 5;
		const float MAXLIMITGRAY = 100;
		const float DefHyperB = 0.1f;
		const float ParameterCompareBase = 0.0001f;
		/// <summary>
		/// Engine values cached by the last load. The edit handlers compare typed text against
		/// these to decide whether anything must be sent, so each engine change is followed by a
		/// reload that refreshes them.
		/// </summary>
		float m_D_Range;
		float m_WhiteLimit = DefaultWhiteLimit;
		float m_PercentGray;
		float m_Black;
		float m_InitalGain = 1;
		/// <summary>
		/// Cached B value. It is filled only for Power (from the coefficient-B call) and Hyper
		/// Gamma (from the B-value call), so after a Log curve is loaded it still holds the
		/// previous curve's value.
		/// </summary>
		float m_B;
		bool m_BlackClipOff = false;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label m_labelBC;
		private System.Windows.Forms.Label m_labelWL;
		private System.Windows.Forms.Label m_labelDR;
		private System.Windows.Forms.Label m_labelGray;
		private Sony.CamEditorX.GUI.GuiLib.ParameterComboBox m_cBoxBaseCurve;
		private System.Windows.Forms.TextBox m_txtDRange;
		private System.Windows.Forms.TextBox m_txtWhiteLim;
		private System.Windows.Forms.TextBox m_txtGray;
		private System.Windows.Forms.Panel m_PanelPreview;
		private System.Windows.Forms.Panel m_ParameterPanel;
		private System.Windows.Forms.ImageList ParameterImageList;
		private System.Windows.Forms.PictureBox m_DrangePicBox;
		private System.Windows.Forms.PictureBox m_WhiteLimitPicBox;
		private System.Windows.Forms.PictureBox m_GrayPicBox;
		private System.Windows.Forms.PictureBox m_InitialGainPicBox;
		private System.ComponentModel.ComponentResourceManager m_MyResources;
		private System.Windows.Forms.Panel m_DRangePanel;
		private System.Windows.Forms.Panel m_18GrayPanel;
		private System.Windows.Forms.Panel m_WhiteLimitPanel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Panel m_BPanel;
		private System.Windows.Forms.Label m_LabelSmooth;
		private System.Windows.Forms.Panel m_BlackPanel;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox m_txtBlack;
		private System.Windows.Forms.Label m_labelBlack;
		private System.Windows.Forms.Label m_LabelInilGain;
		private System.Windows.Forms.Label m_LabelGain;
		private System.Windows.Forms.Panel m_InitialGainPanel;
		private System.Windows.Forms.TextBox m_txtIniGain;
		private Sony.CamEditorX.GUI.GuiLib.ParameterComboBox m_comboBoxSoomth;
		private System.Windows.Forms.TextBox m_txtB;
		private System.Windows.Forms.Panel m_SmoothPanel;
		private System.Windows.Forms.Panel m_GainPanel;
		private Sony.CamEditorX.GUI.GuiLib.ParameterComboBox m_comBoxGain;
		private System.Windows.Forms.PictureBox m_BlackPicBox;

		#endregion

		#region event
		/// <summary>
		/// Add and remove forward to the private delegate field, so handlers are combined with +=
		/// and -=, and the field stays null until the first subscriber.
		/// </summary>
		public event RestrictDRangeFlickerEventHandler RestrictDRangeFlickerEvent
		{
			add
			{
				RestrictDRangeFlickerEventHandler += value;
			}
			remove
			{
				RestrictDRangeFlickerEventHandler -= value;
			}
		}
		public event RegisterHandleShift_TabInBaseCurveComboBox Shift_TabInBaseCurveComboBox
		{
			add
			{
				RegisterHandleShiftTabInBaseCurveComboBoxHandle += value;
			}
			remove
			{
				RegisterHandleShiftTabInBaseCurveComboBoxHandle -= value;
			}
		}

		public event RegisterHandleShift_TabInBaseCurveComboBox TabFromGTInfoCameraTypeComboBox
		{
			add
			{
				RegisterHandleShiftTabInBaseCurveComboBoxHandle_FromGTInfoCameraTypeComboBox += value;
			}
			remove
			{
				RegisterHandleShiftTabInBaseCurveComboBoxHandle_FromGTInfoCameraTypeComboBox -= value;
			}
		}

		#endregion

		#region get & set
		/// <summary>
		/// Setting this only changes which curve later reads and writes target. Nothing on screen
		/// reloads until RestoreCoefficient or SetParemeterPanelUI runs.
		/// </summary>
		public string CurrentParameterCurveName 
		{
			get 
			{return m_CurrentParameterCurveName;}
			set 
			{m_CurrentParameterCurveName = value;}
		}

		public string CFEName 
		{
			get 
			{return m_CfeName;}
			set 
			{m_CfeName = value;}
		}

		public bool AddOperationHistory
		{
            get 
			{return m_AddOperationHistory;}
			set 
			{m_AddOperationHistory = value;}
		}
		/// <summary>
		/// iff true, our cfe has black point clip off. Default is false
		/// </summary>
		public bool BlackClipOff
		{
			get {return m_BlackClipOff;}
			set {m_BlackClipOff = value;}
		}
		/// <summary>
		/// the mode of CFE as CameraDevice parameter 
		/// </summary>
		public GammaFileDeviceType CameraDeviceName 
		{
			get {return m_CameraDeviceName;}
			set 
			{
			}
		}

		/// <summary>
		/// Provide c-app cfe instance handle for c-api
		/// </summary>
		public IntPtr DllCfePtr
		{
			// The engine handle every CfeWrapper call in this class uses; it must be set before
			// the panel is loaded or edited.
			get {return m_DllCfePtr;}
			set {m_DllCfePtr = value;}
		}

		/// <summary>
		/// This function is called by Matrix form.
		/// </summary>
		public float D_Range
		{
			// Returns the D-range cached by the last load, always in engine units, even while the
			// box shows the log unit.
			get
			{
				return m_D_Range;
			}
		}
		#endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        public Parameter()
		{
			// The designer controls are built first, because every line below configures them.
			InitializeComponent();

			//create image list
			components = new System.ComponentModel.Container();
			// The image list holds six 11x11 markers. Indices 0 to 4 are the per-field markers for
			// D-range, white limit, gray, black and initial gain, which EnableParameterPanel and
			// SetParemeterPanelUI show when editing. Index 5 is the marker every field shows while
			// the panel is disabled.
			m_MyResources = new System.ComponentModel.ComponentResourceManager(typeof(Parameter));
			ParameterImageList = new System.Windows.Forms.ImageList(this.components);
			ParameterImageList.TransparentColor = System.Drawing.Color.Transparent;
			ParameterImageList.ImageSize = new System.Drawing.Size(11, 11);
			ParameterImageList.Images.Add(((System.Drawing.Image)(m_MyResources.GetObject("mark d_range"))));
			ParameterImageList.Images.Add(((System.Drawing.Image)(m_MyResources.GetObject("mark white limit"))));
			ParameterImageList.Images.Add(((System.Drawing.Image)(m_MyResources.GetObject("mark 18gain"))));
			ParameterImageList.Images.Add(((System.Drawing.Image)(m_MyResources.GetObject("mark black"))));
			ParameterImageList.Images.Add(((System.Drawing.Image)(m_MyResources.GetObject("mark intial gain"))));
			ParameterImageList.Images.Add(((System.Drawing.Image)(m_MyResources.GetObject("mark_disable"))));
			ParameterImageList.Images.SetKeyName(0, "mark d_range.png");
            ParameterImageList.Images.SetKeyName(1, "mark white limit.png");
            ParameterImageList.Images.SetKeyName(2, "mark 18% gain.png");
			ParameterImageList.Images.SetKeyName(3, "mark black.png");
			ParameterImageList.Images.SetKeyName(4, "mark intial gain.png");
			ParameterImageList.Images.SetKeyName(5, "mark_disable.png");

			m_txtB.Visible = false;
			// Item order is a contract. Index 0 Power, 1 Hyper Gamma and 2 Log is what the loaders
			// and the base-curve rollback assign, and the text switches elsewhere test these exact
			// strings.
			m_cBoxBaseCurve.Items.AddRange(new object[] {"Power","Hyper Gamma","Log"});

			// Every marker starts as the disabled image until a curve is loaded.
			this.m_DrangePicBox.Image = ParameterImageList.Images[5];
			this.m_WhiteLimitPicBox.Image = ParameterImageList.Images[5];
			this.m_GrayPicBox.Image = ParameterImageList.Images[5];
			this.m_BlackPicBox.Image = ParameterImageList.Images[5];
			this.m_InitialGainPicBox.Image = ParameterImageList.Images[5];
			m_comBoxGain.EnableIndexChange = true;
			m_comboBoxSoomth.EnableIndexChange = true;
			m_cBoxBaseCurve.EnableIndexChange = true;
		}

		/// <summary>
		/// Same setup as the parameterless constructor. In addition, it forces the base-curve and
		/// smoothing combos into drop-down-list style, so only listed items can be chosen.
		/// </summary>
		public Parameter(string currentCfeName)
		{
			InitializeComponent();

			//create image list
			m_MyResources = new System.ComponentModel.ComponentResourceManager(typeof(Parameter));
			ParameterImageList = new System.Windows.Forms.ImageList(this.components);
			ParameterImageList.TransparentColor = System.Drawing.Color.Transparent;
			ParameterImageList.ImageSize = new System.Drawing.Size(11, 11);
			ParameterImageList.Images.Add(((System.Drawing.Image)(m_MyResources.GetObject("mark d_range"))));
			ParameterImageList.Images.Add(((System.Drawing.Image)(m_MyResources.GetObject("mark white limit"))));
			ParameterImageList.Images.Add(((System.Drawing.Image)(m_MyResources.GetObject("mark 18gain"))));
			ParameterImageList.Images.Add(((System.Drawing.Image)(m_MyResources.GetObject("mark black"))));
			ParameterImageList.Images.Add(((System.Drawing.Image)(m_MyResources.GetObject("mark intial gain"))));
			ParameterImageList.Images.Add(((System.Drawing.Image)(m_MyResources.GetObject("mark_disable"))));
			ParameterImageList.Images.SetKeyName(0, "mark d_range.png");
			ParameterImageList.Images.SetKeyName(1, "mark white limit.png");
			ParameterImageList.Images.SetKeyName(2, "mark 18% gain.png");
			ParameterImageList.Images.SetKeyName(3, "mark black.png");
			ParameterImageList.Images.SetKeyName(4, "mark intial gain.png");
			ParameterImageList.Images.SetKeyName(5, "mark_disable.png");

			// DropDownList style makes the combo's Text always one of its items or empty, which
			// the text switches rely on.
			this.m_cBoxBaseCurve.DropDownStyle = ComboBoxStyle.DropDownList;
			this.m_comboBoxSoomth.DropDownStyle = ComboBoxStyle.DropDownList;

			m_txtB.Visible = false;
			m_cBoxBaseCurve.Items.AddRange(new object[] {"Power","Hyper Gamma","Log"});

			this.m_DrangePicBox.Image = ParameterImageList.Images[5];
			this.m_WhiteLimitPicBox.Image = ParameterImageList.Images[5];
			this.m_GrayPicBox.Image = ParameterImageList.Images[5];
			this.m_BlackPicBox.Image = ParameterImageList.Images[5];
			this.m_InitialGainPicBox.Image = ParameterImageList.Images[5];
			m_comBoxGain.EnableIndexChange = true;
			m_comboBoxSoomth.EnableIndexChange = true;
			m_cBoxBaseCurve.EnableIndexChange = true;
		}

		#region Enable ParameterPanel
		/// <summary>
		/// 各コンポーネントのEnabledを制御する
		/// </summary>
		/// <param name="enablePanel">fasle:Disabled</param>
		public void EnableParameterPanel(bool enablePanel)
		{
			// Setting Enabled on the whole control turns all child controls on or off together.
			// The branches below add the cleared values, read-only states, colours and markers.
			this.Enabled = enablePanel;
			if ( !enablePanel )
			{
				// Index -1 clears each selection. SelectedIndexChanged is wired to the commit
				// handlers, so they run here as well, and their SelectedIndex >= 0 guard keeps
				// them from sending a value to the engine.
				m_cBoxBaseCurve.SelectedIndex = -1;
				m_comBoxGain.SelectedIndex = -1;
				m_comboBoxSoomth.SelectedIndex = -1;
				// Text is cleared so that no values of a curve that is no longer being edited stay
				// on screen.
				m_txtDRange.Clear();
				m_txtWhiteLim.Clear();
				m_txtGray.Clear();
				m_txtBlack.Clear();
				m_txtIniGain.Clear();
				m_txtB.Clear();

				m_cBoxBaseCurve.Enabled = false;
		
				m_comBoxGain.Enabled = false;
				
				m_PanelPreview.Enabled = false;
				m_txtDRange.Enabled = false;
				m_txtWhiteLim.Enabled = false;
				// Gray and initial gain are made read-only rather than disabled. The focus
				// handlers and ProcessCmdKey test that ReadOnly flag.
				m_txtGray.ReadOnly = true;
				m_txtB.Enabled = false;

				m_txtBlack.Enabled = false;
				m_txtIniGain.ReadOnly =true;
				m_comBoxGain.Enabled = false;
				m_comboBoxSoomth.Enabled = false;

				// The 192,192,192 grey is the same background the designer gives these fields at
				// start, and the one used here wherever a field is not editable.
				m_txtDRange.BackColor = Color.FromArgb((((System.Byte)(192)))
					, (((System.Byte)(192)))
					, (((System.Byte)(192))));
				m_txtWhiteLim.BackColor = Color.FromArgb((((System.Byte)(192)))
					, (((System.Byte)(192)))
					, (((System.Byte)(192))));
				m_txtGray.BackColor = Color.FromArgb((((System.Byte)(192)))
					, (((System.Byte)(192)))
					, (((System.Byte)(192))));
				m_txtBlack.BackColor = Color.FromArgb((((System.Byte)(192)))
					, (((System.Byte)(192)))
					, (((System.Byte)(192))));
				m_txtB.BackColor = Color.FromArgb((((System.Byte)(192)))
					, (((System.Byte)(192)))
					, (((System.Byte)(192))));
				m_txtIniGain.BackColor = Color.FromArgb((((System.Byte)(192)))
					, (((System.Byte)(192)))
					, (((System.Byte)(192))));
				m_cBoxBaseCurve.BackColor = Color.FromArgb((((System.Byte)(192)))
					, (((System.Byte)(192)))
					, (((System.Byte)(192))));
				m_comBoxGain.BackColor = Color.FromArgb((((System.Byte)(192)))
					, (((System.Byte)(192)))
					, (((System.Byte)(192))));
				m_comboBoxSoomth.BackColor = Color.FromArgb((((System.Byte)(192)))
					, (((System.Byte)(192)))
					, (((System.Byte)(192))));
				// Index 5 is the disabled marker, shown on all five fields.
				m_DrangePicBox.Image = ParameterImageList.Images[5];
				m_WhiteLimitPicBox.Image = ParameterImageList.Images[5];
				m_GrayPicBox.Image = ParameterImageList.Images[5];
				m_BlackPicBox.Image = ParameterImageList.Images[5];
				m_InitialGainPicBox.Image = ParameterImageList.Images[5];
			}
			else
			{
				// Enabling restores each field's own marker, then SetParamEditImage decides which
				// fields are editable for the current base-curve text.
				m_DrangePicBox.Image = ParameterImageList.Images[0];
				m_WhiteLimitPicBox.Image = ParameterImageList.Images[1];
				m_GrayPicBox.Image = ParameterImageList.Images[2];
				m_BlackPicBox.Image = ParameterImageList.Images[3];
				m_InitialGainPicBox.Image = ParameterImageList.Images[4];
				SetParamEditImage();
			}
		}
		#endregion
        
		#region public method
		/// <summary>
		/// restore coefficient UI data contained in parameter panel
		/// </summary>
		public void RestoreCoefficient()
		{
			// With no current curve there is nothing to re-read, so the displayed text is left
			// unchanged.
			if (string.Empty!=m_CurrentParameterCurveName)
			{
				// Reads the curve's properties again from the engine. The edit handlers call this
				// to put the engine's values back into the boxes after an unchanged entry, an
				// unparsable entry or a failed engine call.
				ParameterCurvePropertyCollection ParameterData = CfeWrapper.GetParameterCurvePropertyByName_Method(m_DllCfePtr, m_CurrentParameterCurveName);
				m_D_Range	= (float)ParameterData.ParameterDRange;	
			
				m_WhiteLimit= (float)ParameterData.ParameterWhiteLimit;
				m_Black		= (float)ParameterData.ParameterBlack;
				m_PercentGray = (float)ParameterData.ParameterGray18;
				m_InitalGain = (float)ParameterData.ParameterIntialGain;
		
				float drange_showon = m_D_Range;

				//Stop & nit
				if (Status.Log == m_ScaleStatus)
				{
					// Log display example: if m_D_Range is eight times
					// UIStudioUtility.Denominator, log2(8) gives 3, so the box shows 3.
					drange_showon = (float)Math.Log(m_D_Range/UIStudioUtility.Denominator, 2);
				}
				// Values are formatted with the 6-character and 4-decimal limits held in
				// m_TextLengthLimit and m_DecDigitsLimit.
				m_txtDRange.Text = UIStudioUtility.FloatValueToUIString(drange_showon,m_TextLengthLimit,m_DecDigitsLimit);
				m_txtWhiteLim.Text	= UIStudioUtility.FloatValueToUIString(m_WhiteLimit,m_TextLengthLimit,m_DecDigitsLimit);
				m_txtBlack.Text  = UIStudioUtility.FloatValueToUIString(m_Black,m_TextLengthLimit,m_DecDigitsLimit);
				m_txtGray.Text	= UIStudioUtility.FloatValueToUIString(m_PercentGray,m_TextLengthLimit,m_DecDigitsLimit);
				m_txtIniGain.Text			= UIStudioUtility.FloatValueToUIString(m_InitalGain,m_TextLengthLimit,m_DecDigitsLimit);

				int baseSelectIndex = -1;
				// Maps the base-curve type to combo indices 0 to 2, in the order the constructor
				// added the items. B is read through a different engine call for Power and for
				// Hyper Gamma, and Log reads none. A type not listed leaves -1, which clears the
				// selection.
				switch (ParameterData.ParameterBaseCurve)
				{
					case ParameterBaseCurveType.PowerCurve:
						m_B = (float)CfeWrapper.GetParamCurveCoffBValue_Method(m_DllCfePtr, m_CurrentParameterCurveName);
						baseSelectIndex = 0; 
						break;
					case ParameterBaseCurveType.HyperGammaCurve:
						m_B = (float)CfeWrapper.GetParamCurveBValue_Method(m_DllCfePtr, m_CurrentParameterCurveName);
						baseSelectIndex = 1; 
						break;
					case ParameterBaseCurveType.LogCurve:
						baseSelectIndex = 2; 
						break;
				}
				// Assigning SelectedIndex raises SelectedIndexChanged and runs the commit handler.
				// The index now matches the engine's type, so that handler sends nothing.
				m_cBoxBaseCurve.SelectedIndex = baseSelectIndex;
				int smoothSelectIndex = -1;
				// Smoothing indices 0 to 3 are Wide, Narrow, Midium and Off, the same order the
				// smoothing handler maps back when sending.
				switch (ParameterData.ParameterSmoothing)
				{
					case ParameterSmoothAmendRateType.Wide:
						smoothSelectIndex = 0;
						break;
					case ParameterSmoothAmendRateType.Narrow:
						smoothSelectIndex = 1;
						break;
					case ParameterSmoothAmendRateType.Midium:
						smoothSelectIndex = 2;
						break;
					case ParameterSmoothAmendRateType.Off:
						smoothSelectIndex = 3;
						break;
				}
				m_comboBoxSoomth.SelectedIndex = smoothSelectIndex;
				int gainSelectIndex = -1;
				// CVPF_PARAM_INTIAL_GAIN_6_85 has no combo item, so it keeps index -1 and the gain
				// combo shows no selection.
				switch (ParameterData.ParameterGain)
				{
					case ParameterGainType.CVPF_PARAM_INTIAL_GAIN_0_25:
						gainSelectIndex = 0;
						break;
					case ParameterGainType.CVPF_PARAM_INTIAL_GAIN_0_5:
						gainSelectIndex = 1;
						break;
					case ParameterGainType.DB_0:
						gainSelectIndex = 2;
						break;
					case ParameterGainType.DB_6:
						gainSelectIndex = 3;
						break;
					case ParameterGainType.CVPF_PARAM_INTIAL_GAIN_6_85:
						break;
				}
				m_comBoxGain.SelectedIndex = gainSelectIndex;

                // Runs last because it switches on the base-curve text that the index assignment
                // above has just set.
                SetCoefficentBPanelUI();
			}
		}
		#endregion // public method

		#region event handlers
		/// <summary>
		/// Return commits the typed D-range, and other keys apart from Alt go to the shared number
		/// filter. The commit parses the text and compares it with the cache in the unit the box
		/// displays. Only on a difference does it send the value to the engine and reload the
		/// panel. An equal value, a parse failure or an engine exception instead runs
		/// RestoreCoefficient, which puts the engine value back.
		/// </summary>
		private void m_txtDRange_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.Return)
			{
				try
				{
					float drange_showon = float.Parse(m_txtDRange.Text);
					float drangeDifference = m_D_Range;

					//stop & nit
					if (Status.Log == m_ScaleStatus)
					{
						// The cached value is converted to the log unit so the comparison uses the
						// same unit the user typed in.
						drangeDifference = (float)Math.Log((float)(m_D_Range/UIStudioUtility.Denominator), 2);
					}
					// A nonzero result from CompareUIAndModelData counts as a change. Zero leads
					// to RestoreCoefficient and no engine call.
					if (0 != UIStudioUtility.CompareUIAndModelData(drange_showon,drangeDifference,UIStudioUtility.UIDataStringLength))
					{
						// Subscribers get false before the engine update and true after it,
						// bracketing the change. The true notification is reached only when the
						// engine call returns normally.
						if (null!=RestrictDRangeFlickerEventHandler)
						{
							RestrictDRangeFlickerEventHandler(false);
						}

						//draw D-Range
						if (Status.Log == m_ScaleStatus)
						{
							// In log mode, three exact texts are mapped straight to named
							// UIStudioUtility limits rather than through the power of two, so
							// typing one of them sends that limit unchanged. Any other text is
							// converted back as 2^x times Denominator; for example, 3 becomes 8
							// times Denominator.
							if (0==string.Compare(m_txtDRange.Text,"2.4739"))
							{
								drange_showon = UIStudioUtility.DRANGE_MIN; 
							}
							else if (0==string.Compare(m_txtDRange.Text,"5.0589"))
							{
								drange_showon = UIStudioUtility.MAX_X_LIMITV2;
							}
							else if (0==string.Compare(m_txtDRange.Text,"5.7959"))
							{
								drange_showon = UIStudioUtility.MAX_X_LIMIT; 
							}
							else 
							{
								drange_showon = (float)(Math.Pow(2, drange_showon) * UIStudioUtility.Denominator);
							}
						}
						// cfe has not any undo/redo function
						CfeWrapper.AdjustCurveThroughPanel_Method(m_DllCfePtr, m_CurrentParameterCurveName,ChangedItem.GammaDataItem_D_Range, (double)drange_showon);
                        if (null != RestrictDRangeFlickerEventHandler)
						{
							RestrictDRangeFlickerEventHandler(true);
						}
						// Reloads from the engine so the text and the caches show what the engine
						// accepted. If edit mode has ended, it disables the panel instead.
						UpdateParemterUI();
					}
					else
					{
                        RestoreCoefficient();
                    }
                    // Selecting all the text lets the next entry replace it at once.
                    m_txtDRange.SelectAll();
                }
                catch
				{
                    RestoreCoefficient();
                }
            }
            else if (e.KeyCode == Keys.Alt)
            {
                // Alt is neither committed nor passed to the number filter.
                return;
            }
			else
			{
				// Every other key goes through the shared numeric-key filter for this box.
				UIStudioUtility.handleNumberTextBox_KeyDown(m_txtDRange,e);
			}
		}

		/// <summary>
		/// Same commit flow as the D-range box, without unit conversion. Return parses the white
		/// limit and sends it only if it differs from m_WhiteLimit, then reloads. An equal value or
		/// any exception restores the engine's values.
		/// </summary>
		private void m_txtWhiteLim_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.Return)
			{
				try
				{
					float white = float.Parse(m_txtWhiteLim.Text);
					if (0 != UIStudioUtility.CompareUIAndModelData(white,m_WhiteLimit,UIStudioUtility.UIDataStringLength))
					{
						//draw WhiteLimit curve
						// cfe has not any undo/redo function
						CfeWrapper.AdjustCurveThroughPanel_Method(m_DllCfePtr, m_CurrentParameterCurveName,ChangedItem.GammaDataItem_WhiteLimit, (double)white);
						UpdateParemterUI();
					}
					else
					{
                        RestoreCoefficient();
                    }
                    m_txtWhiteLim.SelectAll();
                }
                catch
				{
                    RestoreCoefficient();
                }
			}
			else
			{
				UIStudioUtility.handleNumberTextBox_KeyDown(m_txtWhiteLim,e);
			}	
		}

		/// <summary>
		/// Same commit flow for the gray value against m_PercentGray, sent as the Percent18Gray
		/// item. There is no ReadOnly test here, so Return in a read-only box runs the same parse
		/// and compare.
		/// </summary>
		private void m_txtGray_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.Return)
			{
				try
				{
					float grayvalue = float.Parse(m_txtGray.Text);
					if (0 != UIStudioUtility.CompareUIAndModelData(grayvalue,m_PercentGray,UIStudioUtility.UIDataStringLength))
					{
						// cfe has not any undo/redo function
						CfeWrapper.AdjustCurveThroughPanel_Method(m_DllCfePtr, m_CurrentParameterCurveName, ChangedItem.GammaDataItem_Percent18Gray, (double)grayvalue);
						UpdateParemterUI();
					}
					else
					{
                        RestoreCoefficient();
                    }
                    m_txtGray.SelectAll();
                }
                catch
				{
                    RestoreCoefficient();
                }
            }
            else
			{
				UIStudioUtility.handleNumberTextBox_KeyDown(m_txtGray,e);
			}
		}

		/// <summary>
		/// Same commit flow for the black value against m_Black, sent as the Black item and
		/// followed by a full reload.
		/// </summary>
		private void m_txtBlack_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.Return)
			{
				try
				{
					float black = float.Parse(m_txtBlack.Text);
					if (0 != UIStudioUtility.CompareUIAndModelData(black,m_Black,UIStudioUtility.UIDataStringLength))
					{
						//Black値の更新
						// cfe has not any undo/redo function
						CfeWrapper.AdjustCurveThroughPanel_Method(m_DllCfePtr, m_CurrentParameterCurveName, ChangedItem.GammaDataItem_Black, (double)black);
						UpdateParemterUI();
					}
					else
					{
                        RestoreCoefficient();
                    }
                    m_txtBlack.SelectAll();
                }
                catch
				{
                    RestoreCoefficient();
                }
            }
            else
			{
				UIStudioUtility.handleNumberTextBox_KeyDown(m_txtBlack,e);
			}
		}

		/// <summary>
		/// Same commit flow for the initial gain against m_InitalGain, sent as the InitialGain item
		/// and followed by a full reload.
		/// </summary>
		private void m_txtIniGain_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.Return)
			{
				try
				{
					float initial = float.Parse(m_txtIniGain.Text);
					if (0 != UIStudioUtility.CompareUIAndModelData(initial,m_InitalGain,UIStudioUtility.UIDataStringLength))
					{
						//draw initial
						// cfe has not any undo/redo function
						CfeWrapper.AdjustCurveThroughPanel_Method(m_DllCfePtr, m_CurrentParameterCurveName, ChangedItem.GammaDataItem_InitialGain, (double)initial);
						UpdateParemterUI();
					}
					else
					{
                        RestoreCoefficient();
                    }
                    m_txtIniGain.SelectAll();
                }
                catch
				{
                    RestoreCoefficient();
                }
            }
            else
			{
				UIStudioUtility.handleNumberTextBox_KeyDown(m_txtIniGain,e);
			}	
		}

		/// <summary>
		/// Commit flow for the B coefficient. The comparison uses a length of 4 instead of
		/// UIDataStringLength, matching the 4-character format of this box. Every outcome calls
		/// SetCoefficentBPanelUI, which re-reads B from the engine, rather than reloading the whole
		/// panel.
		/// </summary>
		private void m_txtB_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.Return) // when key is returned, our apit change the UI parameter
			{
				try
				{
					float b = float.Parse(m_txtB.Text);
					if (0 != UIStudioUtility.CompareUIAndModelData(b, m_B,4))
					{
						// cfe has not any undo/redo function
						CfeWrapper.AdjustCurveThroughPanel_Method(m_DllCfePtr, m_CurrentParameterCurveName,ChangedItem.GammaDataItem_B, Convert.ToDouble(b));
						SetCoefficentBPanelUI();
					}
					else
					{
                        SetCoefficentBPanelUI();
                    }
                    m_txtB.SelectAll();
                }
                catch
				{
                    SetCoefficentBPanelUI();
                }
            }
            else  // other key, we only check for valid input
			{
				UIStudioUtility.handleNumberTextBox_KeyDown(m_txtB,e);
			}		
		}
		#endregion // event handlers

		#region private method

        /// <summary>
        /// make paraemter panel b area to be right, whick will be called whenever
        /// we change gamma shape and enable/disable curves
        /// </summary>
        public void SetCoefficentBPanelUI()
        {
            // Switches on the displayed combo text, so the strings must match the items added in
            // the constructor. With no selection the text matches no case and the B box is left
            // untouched. Power reads coefficient B and makes the box editable, Hyper Gamma reads
            // the B value through a different call but greys it out, and Log clears it.
            switch (m_cBoxBaseCurve.Text)
            {
                case "Power":
                    m_B = (float)CfeWrapper.GetParamCurveCoffBValue_Method(m_DllCfePtr, m_CurrentParameterCurveName);
                    // B is formatted with a 4-character limit, unlike the 6 used for the other
                    // boxes.
                    m_txtB.Text = UIStudioUtility.FloatValueToUIString(m_B, 4, m_DecDigitsLimit);

                    m_txtB.Enabled = true;
                    m_txtB.BackColor = Color.White;
                    m_txtB.ReadOnly = false;
                    // Refresh repaints at once, so the new text and colour show before the handler
                    // returns.
                    m_txtB.Refresh();
                    break;
                case "Hyper Gamma":
                    m_B = (float)CfeWrapper.GetParamCurveBValue_Method(m_DllCfePtr, m_CurrentParameterCurveName);
                    m_txtB.Text = UIStudioUtility.FloatValueToUIString(m_B, 4, m_DecDigitsLimit);

                    m_txtB.Enabled = false;
                    m_txtB.BackColor = Color.FromArgb((((System.Byte)(192)))
                        , (((System.Byte)(192)))
                        , (((System.Byte)(192))));
                    break;
                case "Log":
                    m_txtB.Clear();
                    m_txtB.Enabled = false;
                    m_txtB.BackColor = Color.FromArgb((((System.Byte)(192)))
                        , (((System.Byte)(192)))
                        , (((System.Byte)(192))));
                    break;
            }
        }
        /// <summary>
		/// This function is called when internal status is changed.(showon & disshowon)
		/// And When tab or arrow key is pressed, each component is validated. 
		/// </summary>
		public void UpdateParemterUI()
		{
			// Only the parameter-edit draw-zone style enables the panel. Any other style disables
			// and clears it through EnableParameterPanel(false).
			CurvesVectorStyle vectorSytle = CfeWrapper.GetDrawZoneStatus_Method(m_DllCfePtr);
			// When one curve is selected on deviceViewForm
			bool select_one = false;
			if (vectorSytle == CurvesVectorStyle.VectorParamEdit)
			{
				select_one = true;
				Hashtable onGraphHashtable = new Hashtable(5);
				// The engine's table of curves on the graph is read, and its values are used as
				// curve names. A curve is loaded into the panel only when exactly one is present.
				// With two or more, the panel is still enabled but keeps its previous values.
				onGraphHashtable = CfeWrapper.GetCurveNameOnGraph_Method(m_DllCfePtr);
				ArrayList curvePropList = new ArrayList(onGraphHashtable.Values);
				if (1==curvePropList.Count)
				{

					SetParemeterPanelUI((string)curvePropList[0]);
				}
			}

			//当show-onカーブが1本だけの時のみ， /カレントパネルの更新, 各パラメータパネルのUI操作可能の条件が満たされる
			EnableParameterPanel(select_one);
		}

		/// <summary>
		/// When parameter curve is right, update parameter UI
		/// </summary>
		/// <param name="curveName"> create curve name</param>
		public void SetParemeterPanelUI(string curveName)
		{
			// An empty name is rejected with ArgumentNullException before any state changes.
			if (string.Empty == curveName)
			{
				throw new ArgumentNullException("SetParemeterPanelUI:curveName");
			}

            ParameterCurvePropertyCollection ParameterData;
			try
			{
				// The name is stored before the engine read, so later handlers target this curve
				// even if the reads below throw.
				m_CurrentParameterCurveName = curveName;
                ParameterData = CfeWrapper.GetParameterCurvePropertyByName_Method(m_DllCfePtr, m_CurrentParameterCurveName);
				
				m_Black		= (float)ParameterData.ParameterBlack;
				m_D_Range	= (float)ParameterData.ParameterDRange;	
				m_PercentGray = (float)ParameterData.ParameterGray18;
				m_WhiteLimit= (float)ParameterData.ParameterWhiteLimit;

				m_InitalGain = (float)ParameterData.ParameterIntialGain;
				int baseSelectIndex = -1;
				switch (ParameterData.ParameterBaseCurve)
				{
					case ParameterBaseCurveType.PowerCurve:
						m_B = (float)CfeWrapper.GetParamCurveCoffBValue_Method(m_DllCfePtr, m_CurrentParameterCurveName);
						baseSelectIndex = 0; 
						break;
					case ParameterBaseCurveType.HyperGammaCurve:
						m_B = (float)CfeWrapper.GetParamCurveBValue_Method(m_DllCfePtr, m_CurrentParameterCurveName);
						baseSelectIndex = 1; 
						break;
					case ParameterBaseCurveType.LogCurve:
						baseSelectIndex = 2; 
						break;
				}
				m_cBoxBaseCurve.SelectedIndex = baseSelectIndex;
				int smoothSelectIndex = -1;
				switch (ParameterData.ParameterSmoothing)
				{
					case ParameterSmoothAmendRateType.Wide:
						smoothSelectIndex = 0;
						break;
					case ParameterSmoothAmendRateType.Narrow:
						smoothSelectIndex = 1;
						break;
					case ParameterSmoothAmendRateType.Midium:
						smoothSelectIndex = 2;
						break;
					case ParameterSmoothAmendRateType.Off:
						smoothSelectIndex = 3;
						break;
				}
				m_comboBoxSoomth.SelectedIndex = smoothSelectIndex;
				int gainSelectIndex = -1;
				switch (ParameterData.ParameterGain)
				{
					case ParameterGainType.CVPF_PARAM_INTIAL_GAIN_0_25:
						gainSelectIndex = 0;
						break;
					case ParameterGainType.CVPF_PARAM_INTIAL_GAIN_0_5:
						gainSelectIndex = 1;
						break;
					case ParameterGainType.DB_0:
						gainSelectIndex = 2;
						break;
					case ParameterGainType.DB_6:
						gainSelectIndex = 3;
						break;
					case ParameterGainType.CVPF_PARAM_INTIAL_GAIN_6_85:
						break;
				}
				m_comBoxGain.SelectedIndex= gainSelectIndex;
			}
			catch(Exception ex)
			{
				// Engine failures are swallowed here. The code after the try then shows whatever
				// values the cache fields already held.
				ex.ToString();
			}
			// Markers and editability are set after the combos are loaded, so SetParamEditImage
			// sees the newly selected base-curve text.
			this.m_DrangePicBox.Image = ParameterImageList.Images[0];
			this.m_WhiteLimitPicBox.Image = ParameterImageList.Images[1];
			this.m_GrayPicBox.Image = ParameterImageList.Images[2];
			this.m_BlackPicBox.Image = ParameterImageList.Images[3];
			this.m_InitialGainPicBox.Image = ParameterImageList.Images[4];

			SetParamEditImage();
			float drange_showon = m_D_Range;

			if (Status.Log == m_ScaleStatus)
			{
				// Same log conversion as in RestoreCoefficient: the box shows log2 of D-range over
				// Denominator.
				drange_showon = (float)Math.Log(m_D_Range/UIStudioUtility.Denominator, 2);
			}
            m_txtDRange.Text = UIStudioUtility.FloatValueToUIString(drange_showon, m_TextLengthLimit, m_DecDigitsLimit);
			m_txtWhiteLim.Text = UIStudioUtility.FloatValueToUIString(m_WhiteLimit, m_TextLengthLimit, m_DecDigitsLimit);
			m_txtBlack.Text	= UIStudioUtility.FloatValueToUIString(m_Black, m_TextLengthLimit, m_DecDigitsLimit);
			m_txtGray.Text = UIStudioUtility.FloatValueToUIString(m_PercentGray, m_TextLengthLimit, m_DecDigitsLimit);
			m_txtIniGain.Text = UIStudioUtility.FloatValueToUIString(m_InitalGain, m_TextLengthLimit, m_DecDigitsLimit);
			//B value can not be cleared!
			m_txtB.Text = UIStudioUtility.FloatValueToUIString(m_B, 4, m_DecDigitsLimit);

            // Runs after the B text is written, so for Log it clears the box again, and for Power
            // or Hyper Gamma it re-reads B and sets whether the box can be edited.
            SetCoefficentBPanelUI();

			// Each box is repainted at once so all new values appear together.
			m_txtDRange.Refresh();
			m_txtWhiteLim.Refresh();
			m_txtBlack.Refresh();
			m_txtGray.Refresh();
			m_txtIniGain.Refresh();
			m_txtB.Refresh();
		}

		/// <summary>
		/// 各コンポーネントのEnabledの制御
		/// 各コンポーネントのBackColorの制御
		/// </summary>
		public void SetParamEditImage()
		{
			// Turns on the controls that every base curve shares, then branches on the combo text.
			// Log and Power make gray, initial gain and smoothing editable, with B hidden for Log
			// and shown for Power. Hyper Gamma keeps B hidden and makes gray read-only. With no
			// matching text, only the black field is enabled beyond the shared ones.
			this.Enabled = true;

			//Base curve Type
			m_cBoxBaseCurve.BackColor = Color.White;
			m_labelBC.Enabled = true;
			m_cBoxBaseCurve.Enabled = true;
			m_PanelPreview.Enabled = true;
			//dRange
			m_DRangePanel.Enabled = true;
			m_txtDRange.BackColor = Color.White;
			m_txtDRange.Enabled = true;
			m_labelDR.Enabled = true;

			//WhiteLimit
			m_labelWL.Enabled = true;
			m_txtWhiteLim.BackColor = Color.White;
			m_txtWhiteLim.Enabled = true;
			m_WhiteLimitPanel.Enabled = true;

			//Gain
			m_comBoxGain.BackColor = Color.White;
			m_comBoxGain.Enabled = true;
			if (m_cBoxBaseCurve.Text == "Log")
			{
				//B
				m_txtB.Visible = false;
				
				//Black
				m_labelBlack.Enabled = true;
				m_txtBlack.BackColor = Color.White;
				m_txtBlack.Enabled = true;
				m_BlackPanel.Enabled = true;
				//Gray
				m_labelGray.Enabled = true;
				m_txtGray.BackColor = Color.White;
				m_txtGray.ReadOnly =false;
				m_18GrayPanel.Enabled = true;
				//Initial Gain
				m_LabelInilGain.Enabled = true;
				m_txtIniGain.BackColor = Color.White;
				m_txtIniGain.ReadOnly =false;
				//Smooth
				m_LabelSmooth.Enabled = true;
				m_comboBoxSoomth.Enabled = true;
			
				m_LabelSmooth.Enabled = true;
				m_comboBoxSoomth.BackColor = Color.White;
				m_comboBoxSoomth.Enabled = true;
			}
			else if (m_cBoxBaseCurve.Text == "Power")
			{
				//B
				m_txtB.Visible = true;

				//Black
				m_labelBlack.Enabled = true;
				m_txtBlack.BackColor = Color.White;
				m_txtBlack.Enabled = true;
				m_BlackPanel.Enabled = true;
				//Gray
				m_labelGray.Enabled = true;
				m_txtGray.BackColor = Color.White;
				m_txtGray.ReadOnly =false;
				m_18GrayPanel.Enabled = true;
				//Initial Gain
				m_LabelInilGain.Enabled = true;
				m_txtIniGain.BackColor = Color.White;
				m_txtIniGain.ReadOnly =false;
				//Smooth
				m_LabelSmooth.Enabled = true;
				m_comboBoxSoomth.BackColor = Color.White;
				m_comboBoxSoomth.Enabled = true;
			}
			else if (m_cBoxBaseCurve.Text == "Hyper Gamma")
			{
				//B
				m_txtB.Visible = false;

				//Black
				m_labelBlack.Enabled = true;
				m_txtBlack.BackColor = Color.White;
				m_txtBlack.Enabled = true;
				m_BlackPanel.Enabled = true;

				//Gray
				m_labelGray.Enabled = true; 
				// Gray becomes read-only with the grey background rather than disabled.
				// ProcessCmdKey tests this flag to route Tab past it, and the focus handlers test
				// it to hide the caret.
				m_txtGray.BackColor = Color.FromArgb((((System.Byte)(192))), (((System.Byte)(192))), (((System.Byte)(192))));
				m_txtGray.ReadOnly =true;
				m_18GrayPanel.Enabled = true;
				//Initial Gain
				m_LabelInilGain.Enabled = true;
				m_txtIniGain.BackColor = Color.White;
				m_txtIniGain.ReadOnly =false;
				//Smooth
				m_LabelSmooth.Enabled = true;
				m_comboBoxSoomth.BackColor = Color.White;
				m_comboBoxSoomth.Enabled = true;
			}	
			else
			{
				m_labelBlack.Enabled = true;
				m_txtBlack.BackColor = Color.White;
				m_txtBlack.Enabled = true;
				m_BlackPanel.Enabled = true;
			}
		}
		#endregion

		/// <summary>
        /// This function maintains the position of picturebox.
		/// </summary>
		private void Parameter_SizeChanged(object sender, System.EventArgs e)
		{
			// Keeps the inner panel the full height of the control.
			this.m_ParameterPanel.Height = this.Height;

			int y;
			// Each marker is centred on its row and moved down 2 pixels. For example, a label at Y
			// 40 with height 14 and an 11-pixel marker gives 40 + 7 - 5 + 2 = 44, using integer
			// division. The gray marker centres on its panel rather than a label, and every marker
			// uses the D-range marker's X and height.
			y = m_labelDR.Location.Y + (m_labelDR.Size.Height/2) - (this.m_DrangePicBox.Size.Height/2) + 2;
			this.m_DrangePicBox.Location = new System.Drawing.Point(this.m_DrangePicBox.Location.X, y);
			y = m_labelWL.Location.Y + (m_labelWL.Size.Height/2) - (this.m_DrangePicBox.Size.Height/2) + 2;
			this.m_WhiteLimitPicBox.Location = new System.Drawing.Point(this.m_DrangePicBox.Location.X, y);
			y = m_18GrayPanel.Location.Y + (m_18GrayPanel.Size.Height/2) - (this.m_DrangePicBox.Size.Height/2)+2;
			this.m_GrayPicBox.Location = new System.Drawing.Point(this.m_DrangePicBox.Location.X, y);
			y = m_labelBlack.Location.Y + (m_labelBlack.Size.Height/2) - (this.m_DrangePicBox.Size.Height/2)+2;
			this.m_BlackPicBox.Location = new System.Drawing.Point(this.m_DrangePicBox.Location.X, y);
			y = m_LabelInilGain.Location.Y + (m_LabelInilGain.Size.Height/2) - (this.m_DrangePicBox.Size.Height/2)+2;
			this.m_InitialGainPicBox.Location = new System.Drawing.Point(this.m_DrangePicBox.Location.X, y);
		}

		// Leave = KeyDown > TextChanged

		/// <summary>
		/// Handle色のつく文字を入力中もつけない
		/// 数値は6 decimal digits limit
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_txtDRange_TextChanged(object sender, System.EventArgs e)
		{
			// Each numeric box passes its text to the shared handler with a 6-character limit.
			// Only the B box uses 4.
			UIStudioUtility.handleTextBox_TextChanged(m_txtDRange,6,true,true);
		}

		private void m_txtWhiteLim_TextChanged(object sender, System.EventArgs e)
		{
			UIStudioUtility.handleTextBox_TextChanged(m_txtWhiteLim,6,true,true);
		}

		private void m_txtGray_TextChanged(object sender, System.EventArgs e)
		{
			UIStudioUtility.handleTextBox_TextChanged(m_txtGray,6,true,true);
		}

		private void m_txtBlack_TextChanged(object sender, System.EventArgs e)
		{
			UIStudioUtility.handleTextBox_TextChanged(m_txtBlack,6,true,true);
		}

		private void m_txtIniGain_TextChanged(object sender, System.EventArgs e)
		{
			UIStudioUtility.handleTextBox_TextChanged(m_txtIniGain,6,true,true);
		}

		private void m_txtB_TextChanged(object sender, System.EventArgs e)
		{
			UIStudioUtility.handleTextBox_TextChanged(m_txtB,4,true,true);
		}

		/// <summary>
		/// This function is called when m_cBoxBaseCurve is changed.(Enable)
		/// So, Each references internal status and applies the changed parameter for drawing by C-API.
		/// </summary>
		private void m_cBoxBaseCurve_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
            // Read before the try so the catch can restore the selection from the engine's value.
            // An exception from this read is not caught here.
            ParameterCurvePropertyCollection ParameterData = CfeWrapper.GetParameterCurvePropertyByName_Method(m_DllCfePtr, m_CurrentParameterCurveName);
            try
			{
				// This is the default when the combo text matches none of the three item names.
				// With no selection nothing is sent.
				ParameterBaseCurveType newBaseCurve = ParameterBaseCurveType.HyperGammaCurve;
				switch(m_cBoxBaseCurve.Text)
				{
					case "Power":
						newBaseCurve = ParameterBaseCurveType.PowerCurve;
						break;
					case "Hyper Gamma":
						newBaseCurve = ParameterBaseCurveType.HyperGammaCurve;
						break;
					case "Log":
						newBaseCurve = ParameterBaseCurveType.LogCurve;
						break;
				}
				// Nothing is sent when the selection is cleared or already equals the engine's
				// type. This also covers SelectedIndexChanged raised when code assigns the index,
				// because that event is wired to this same method.
				if (m_cBoxBaseCurve.SelectedIndex >= 0 && ParameterData.ParameterBaseCurve != newBaseCurve)
				{
					//each gross is apllied b-value and draw range calculatoin
					CfeWrapper.AdjustCurveThroughPanel_Method(m_DllCfePtr, m_CurrentParameterCurveName, ChangedItem.GammaDataItem_BaseCurveType, (int)newBaseCurve);
				}
			}
			catch(Exception ex)
			{
				// On failure the combo is set back to the engine's type. An unknown type falls
				// back to index 1, Hyper Gamma.
				switch (ParameterData.ParameterBaseCurve)
				{
					case ParameterBaseCurveType.PowerCurve:
						m_cBoxBaseCurve.SelectedIndex = 0; 
				  		break;
					case ParameterBaseCurveType.HyperGammaCurve:
						m_cBoxBaseCurve.SelectedIndex = 1; 
						break;
					case ParameterBaseCurveType.LogCurve:
						m_cBoxBaseCurve.SelectedIndex = 2; 
						break;
					default:
						m_cBoxBaseCurve.SelectedIndex = 1;
						break;
				}
				ex.ToString();
			}
			// Runs on both paths so the editable fields follow the combo text now shown.
			SetParamEditImage();
		}

		/// <summary>
		/// Initial Gain is selectable in combo box. Our application set the value automatically when combo box item is chamged.
		/// 1. gain combo box item is changed(Enable)
		/// 2. check new item with o_PpSetntl, and if new item is not equal to existent one in o_PpSetntl, calls c-api AdjustCurveThroughPanel
		/// </summary>
		private void m_comBoxGain_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
		     // Read before the try so the catch can restore the selection from the engine's value.
		     ParameterCurvePropertyCollection ParameterData = CfeWrapper.GetParameterCurvePropertyByName_Method(m_DllCfePtr , m_CurrentParameterCurveName); 
            try
			{
				ParameterGainType newGain = ParameterGainType.CVPF_PARAM_INTIAL_GAIN_0_25;
				// Indices 0 to 3 map in the same order the loaders use. Index -1 sends nothing
				// because of the guard below.
				switch (m_comBoxGain.SelectedIndex)
				{
					case 0:
						newGain = ParameterGainType.CVPF_PARAM_INTIAL_GAIN_0_25; 
						break;
					case 1:
						newGain = ParameterGainType.CVPF_PARAM_INTIAL_GAIN_0_5; 
						break;
					case 2:
						newGain = ParameterGainType.DB_0; 
						break;
					case 3:
						newGain = ParameterGainType.DB_6; 
						break;
				}
				// Nothing is sent when the chosen gain already equals the engine's, which is the
				// case when the loaders assign the index.
				if (m_comBoxGain.SelectedIndex >= 0 && ParameterData.ParameterGain != newGain)
				{
					CfeWrapper.AdjustCurveThroughPanel_Method(m_DllCfePtr, m_CurrentParameterCurveName,ChangedItem.GammaDataItem_Gain, (int)newGain);
				}
			}
			catch(Exception ex)
			{
			    // Rollback to the engine's gain. A type with no combo item falls back to item 0.
			    switch(ParameterData.ParameterGain)
 				{
					case ParameterGainType.CVPF_PARAM_INTIAL_GAIN_0_25:
						m_comBoxGain.SelectedIndex = 0;
						break;
					case ParameterGainType.CVPF_PARAM_INTIAL_GAIN_0_5:
						m_comBoxGain.SelectedIndex = 1;
						break;
					case ParameterGainType.DB_0:
						m_comBoxGain.SelectedIndex = 2;
						break;
					case ParameterGainType.DB_6:
						m_comBoxGain.SelectedIndex = 3;
						break;
					default:
						m_comBoxGain.SelectedIndex = 0;//To select
						break;
				}
				ex.ToString();
			}
		}

		/// <summary>
		/// 1. m_comboBoxSoomth のアイテムが変更された時(Enable)
		/// 2. 現在のアイテム(at start time:Normal) と o_PpSetntl->Gamma_prm->Smooth と同じかどうかチェックし, 
		/// 違うならAPIのAdjustCurveThroughPanelを呼ぶ。
		/// </summary>
		private void m_comboBoxSoomth_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// Read before the try so the catch can restore the selection from the engine's value.
			ParameterCurvePropertyCollection ParameterData = CfeWrapper.GetParameterCurvePropertyByName_Method(m_DllCfePtr , m_CurrentParameterCurveName); 
            try
			{
				//Smoothin
				ParameterSmoothAmendRateType newSmooth = ParameterSmoothAmendRateType.Midium;
				// Indices 0 to 3 map to Wide, Narrow, Midium and Off, matching the loaders. Index
				// -1 sends nothing because of the guard below.
				switch (m_comboBoxSoomth.SelectedIndex)
				{
					case 0:
						newSmooth = ParameterSmoothAmendRateType.Wide; 
						break;
					case 1:
						newSmooth = ParameterSmoothAmendRateType.Narrow; 
						break;
					case 2:
						newSmooth = ParameterSmoothAmendRateType.Midium; 
						break;
					case 3:
						newSmooth = ParameterSmoothAmendRateType.Off; 
						break;
				}
				if (m_comboBoxSoomth.SelectedIndex >= 0 && ParameterData.ParameterSmoothing != newSmooth)
				{
					CfeWrapper.AdjustCurveThroughPanel_Method(m_DllCfePtr, m_CurrentParameterCurveName,ChangedItem.GammaDataItem_Smoothing, (int)newSmooth);
				}
			}
			catch(Exception ex)
			{
			    // Rollback to the engine's smoothing. An unknown value falls back to item 2,
			    // Midium.
			    switch (ParameterData.ParameterSmoothing)
 				{
					case ParameterSmoothAmendRateType.Wide:
						m_comboBoxSoomth.SelectedIndex = 0;
						break;
					case ParameterSmoothAmendRateType.Narrow:
						m_comboBoxSoomth.SelectedIndex = 1;
						break;
					case ParameterSmoothAmendRateType.Midium:
						m_comboBoxSoomth.SelectedIndex = 2;
						break;
					case ParameterSmoothAmendRateType.Off:
						m_comboBoxSoomth.SelectedIndex = 3;
						break;
					default:
						m_comboBoxSoomth.SelectedIndex = 2;//デフォルトselect
						break;
				}

				ex.ToString();
			}
		}

		#region Leave events

		/// <summary>
		/// Same parse, compare and send sequence as Return in the KeyDown handler, run when focus
		/// leaves, so an edit is committed even without Return. After a Return commit, the reloaded
		/// cache matches the text, so a later Leave only restores.
		/// </summary>
		private void m_txtDRange_Leave(object sender, System.EventArgs e)
		{
			base.OnLeave(e);
			try
			{
				float drange_showon = float.Parse(m_txtDRange.Text);
				float drangeDifference = m_D_Range;

				//stop & nit
				if (Status.Log == m_ScaleStatus)
				{
					drangeDifference = (float)Math.Log((float)(m_D_Range/UIStudioUtility.Denominator), 2);
				}
				if (0 != UIStudioUtility.CompareUIAndModelData(drange_showon,drangeDifference,UIStudioUtility.UIDataStringLength))
				{
					if (null!=RestrictDRangeFlickerEventHandler)
					{
						RestrictDRangeFlickerEventHandler(false);
					}

					//draw D-Range
					if (Status.Log == m_ScaleStatus)
					{
						if (0==string.Compare(m_txtDRange.Text,"2.4739"))
						{
							drange_showon = UIStudioUtility.DRANGE_MIN; 
						}
						else if (0==string.Compare(m_txtDRange.Text,"5.0589"))
						{
							drange_showon = UIStudioUtility.MAX_X_LIMITV2;
						}
						else if (0==string.Compare(m_txtDRange.Text,"5.7959"))
						{
							drange_showon = UIStudioUtility.MAX_X_LIMIT; 
						}
						else 
						{
							drange_showon = (float)(Math.Pow(2, drange_showon) * UIStudioUtility.Denominator);
						}
					}
					// cfe has not any undo/redo function
					CfeWrapper.AdjustCurveThroughPanel_Method(m_DllCfePtr, m_CurrentParameterCurveName, ChangedItem.GammaDataItem_D_Range, (double)drange_showon);
                    if (null != RestrictDRangeFlickerEventHandler)
					{
						RestrictDRangeFlickerEventHandler(true);
					}
					UpdateParemterUI();
				}
				else
				{
                    RestoreCoefficient();
                }
            }
            catch
			{
                RestoreCoefficient();
            }
        }

		/// <summary>
		/// Same leave-time commit for the white limit against m_WhiteLimit, with RestoreCoefficient
		/// on no change or on any exception.
		/// </summary>
		private void m_txtWhiteLim_Leave(object sender, System.EventArgs e)
		{
			base.OnLeave(e);
			try
			{
				float white = float.Parse(m_txtWhiteLim.Text);
				if (0 != UIStudioUtility.CompareUIAndModelData(white,m_WhiteLimit,UIStudioUtility.UIDataStringLength))
				{
					//draw WhiteLimit curve
					// cfe has not any undo/redo function
					CfeWrapper.AdjustCurveThroughPanel_Method(m_DllCfePtr, m_CurrentParameterCurveName, ChangedItem.GammaDataItem_WhiteLimit, (double)white);
					UpdateParemterUI();
				}
				else
				{
                    RestoreCoefficient();
                }
            }
            catch
			{
                RestoreCoefficient();
            }
        }

		private void m_txtGray_Leave(object sender, System.EventArgs e)
		{
			base.OnLeave(e);
			// A read-only gray box is never parsed or sent when focus leaves; its caret is only
			// hidden.
			if (m_txtGray.ReadOnly != true)
			{
				ShowCaret(m_txtGray.Handle);
				try
				{
					float grayvalue = float.Parse(m_txtGray.Text);
					if (0 != UIStudioUtility.CompareUIAndModelData(grayvalue,m_PercentGray,UIStudioUtility.UIDataStringLength))
					{
						// cfe has not any undo/redo function
						CfeWrapper.AdjustCurveThroughPanel_Method(m_DllCfePtr, m_CurrentParameterCurveName, ChangedItem.GammaDataItem_Percent18Gray, (double)grayvalue);
						UpdateParemterUI();
					}
					else
					{
                        RestoreCoefficient();
                    }
                }
                catch
				{
                    RestoreCoefficient();
                }
            }
            else
			{
				HideCaret(m_txtGray.Handle);
			}
		}

		/// <summary>
		/// Hides the Win32 caret when the box is read-only so no insertion point blinks in a field
		/// that cannot be typed in, and shows it otherwise.
		/// </summary>
		private void m_txtGray_GotFocus(object sender, System.EventArgs e)
		{
			base.OnGotFocus(e);
			if (m_txtGray.ReadOnly != true)
			{
				ShowCaret(m_txtGray.Handle);
			}
			else
			{
				HideCaret(m_txtGray.Handle);
			}
		}

		/// <summary>
		/// Same leave-time commit for black against m_Black, with RestoreCoefficient on no change
		/// or on any exception.
		/// </summary>
		private void m_txtBlack_Leave(object sender, System.EventArgs e)
		{
			base.OnLeave(e);
			try
			{
				float black = float.Parse(m_txtBlack.Text);
				if (0 != UIStudioUtility.CompareUIAndModelData(black,m_Black,UIStudioUtility.UIDataStringLength))
				{
					//Black値の更新
					// cfe has not any undo/redo function
					CfeWrapper.AdjustCurveThroughPanel_Method(m_DllCfePtr, m_CurrentParameterCurveName, ChangedItem.GammaDataItem_Black, (double)black);
					UpdateParemterUI();
				}
				else
				{
                    RestoreCoefficient();
                }
            }
            catch
			{
                RestoreCoefficient();
            }
        }

		private void m_txtIniGain_Leave(object sender, System.EventArgs e)
		{
			base.OnLeave(e);
			// As with gray, a read-only initial-gain box is not committed on leave; its caret is
			// only hidden.
			if (m_txtIniGain.ReadOnly != true)
			{
				ShowCaret(m_txtIniGain.Handle);
				try
				{
					float initial = float.Parse(m_txtIniGain.Text);
					if (0 != UIStudioUtility.CompareUIAndModelData(initial,m_InitalGain,UIStudioUtility.UIDataStringLength))
					{
						//draw initial
						// cfe has not any undo/redo function
						CfeWrapper.AdjustCurveThroughPanel_Method(m_DllCfePtr, m_CurrentParameterCurveName, ChangedItem.GammaDataItem_InitialGain, (double)initial);
						UpdateParemterUI();
					}
					else
					{
                        RestoreCoefficient();
                    }
                }
                catch
				{
                    RestoreCoefficient();
                }
            }
            else
			{
				HideCaret(m_txtIniGain.Handle);
			}
		}

		/// <summary>
		/// Same caret rule as the gray box, keyed on the initial-gain box's ReadOnly flag.
		/// </summary>
		private void m_txtIniGain_GotFocus(object sender, System.EventArgs e)
		{
			base.OnGotFocus(e);
			if (m_txtIniGain.ReadOnly != true)
			{
				ShowCaret(m_txtIniGain.Handle);
			}
			else
			{
				HideCaret(m_txtIniGain.Handle);
			}
		}

		/// <summary>
		/// B is committed only while the base-curve text is Power, the one case in which
		/// SetCoefficentBPanelUI makes the box editable. For any other curve, leaving the box does
		/// nothing.
		/// </summary>
		private void m_txtB_Leave(object sender, System.EventArgs e)
		{
			base.OnLeave(e);
			try
			{
				// m_txtB is visible only when Base Curve is "Power" 
				if(0==string.Compare(m_cBoxBaseCurve.Text,"Power"))
				{
					float b = float.Parse(m_txtB.Text);
					if (0 != UIStudioUtility.CompareUIAndModelData(b, m_B,4))
					{
						// cfe has not any undo/redo function
						CfeWrapper.AdjustCurveThroughPanel_Method(m_DllCfePtr, m_CurrentParameterCurveName,ChangedItem.GammaDataItem_B, Convert.ToDouble(b));
						SetCoefficentBPanelUI();
					}
					else
					{
                        SetCoefficentBPanelUI();
                    }
                }
            }
            catch
			{
                SetCoefficentBPanelUI();
            }
        }
		#endregion

		/// <summary>
		/// This function operates cpp window when ctrltab is pressed.
		/// </summary>
		public void SetFocusInSampleCurveComboBox()
		{
			// Focuses the base-curve combo when it is enabled. Otherwise it hands over to the
			// TabFromGTInfoCameraTypeComboBox subscriber, and with no subscriber nothing happens.
			if(m_cBoxBaseCurve.Enabled)
			{
				m_cBoxBaseCurve.Focus();
			}
			else if (null != RegisterHandleShiftTabInBaseCurveComboBoxHandle_FromGTInfoCameraTypeComboBox)
			{
				RegisterHandleShiftTabInBaseCurveComboBoxHandle_FromGTInfoCameraTypeComboBox();
			}
		}

		public void SetScaleState(Status scaleState)
		{
			//Change the size of textbox to display decimal points. 
			if (Status.Log == scaleState)
			{
				// Log mode narrows the box to 67 pixels and widens the unit label to show FStop.
				// Linear mode uses a 90-pixel box and a narrow label showing %. A ja-JP UI
				// language gets a different font, at 9 point in log mode and 9.75 otherwise.
				m_txtDRange.Size = new System.Drawing.Size(67, 20);
				this.label1.Size = new System.Drawing.Size(38, 20);
				if (string.Compare(UIStudioUtility.LanguageName,"ja-JP")==0)
				{
					this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));					
				}
				else
				{
					this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));					
				}
				this.label1.Text = "FStop";
			}
			else
			{
				m_txtDRange.Size = new System.Drawing.Size(90, 20);
				this.label1.Size = new System.Drawing.Size(15, 20);
				if (string.Compare(UIStudioUtility.LanguageName,"ja-JP")==0)
				{
					this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));					
				}
				else
				{
					this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));					
				}
				this.label1.Text = "%";
			}
            // Stored before the reload below, because the reload reads it to choose the unit.
            m_ScaleStatus = scaleState;
			// The D-range text is re-read from the engine only when the draw zone is in
			// parameter-edit mode. For any other status, only the unit label and box size change.
			if (CurvesVectorStyle.VectorParamEdit == CfeWrapper.GetDrawZoneStatus_Method(m_DllCfePtr))
			{
				ParameterCurvePropertyCollection ParameterData;
				// Only the D-range cache and text are refreshed; the other fields keep their
				// values.
				ParameterData = CfeWrapper.GetParameterCurvePropertyByName_Method(m_DllCfePtr,m_CurrentParameterCurveName);
				m_D_Range	= (float)ParameterData.ParameterDRange;	
				float drange_showon = m_D_Range;
				if (Status.Log == m_ScaleStatus)
				{
					drange_showon = (float)Math.Log(m_D_Range/UIStudioUtility.Denominator, 2);
				}
				m_txtDRange.Text = UIStudioUtility.FloatValueToUIString(drange_showon,m_TextLengthLimit,m_DecDigitsLimit);
			}	
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// True tells WinForms the key has been handled. It is set only where this method moved
			// focus or invoked a subscriber.
			bool isCalledBase = false;
			// Our application uses shift + tab key to move cursor to base curve combo box
			// when current textbox is in a state of readonly
			if (keyData == (Keys.Tab | Keys.Shift))
			{
				//Base Curveが選択された状態でさらにshift + tabした時 
				//該当する前ウィンドウの最後のパラメータにフォーカスを移す
				if (m_cBoxBaseCurve.Focused)
				{
					// Shift+Tab from the base-curve combo is handed to the subscriber, which takes
					// focus elsewhere. With no subscriber, false is returned.
					if (null!=RegisterHandleShiftTabInBaseCurveComboBoxHandle)
					{
						RegisterHandleShiftTabInBaseCurveComboBoxHandle();
						isCalledBase = true;
					}
				}
				else if (m_txtBlack.Focused && m_txtGray.ReadOnly)
				{
					// When gray is read-only, Shift+Tab from black skips it and lands on white
					// limit.
					m_txtWhiteLim.Focus();
					isCalledBase = true;
				}
			}
			else if (Keys.Tab == keyData)
			{
				//Check if the current textbox is white limit or gamma 
				//White limit or Black must be read-only status
                if (m_txtWhiteLim.Focused && m_txtGray.ReadOnly)
                {
                    // Forward counterpart: Tab from white limit skips the read-only gray box and
                    // goes to black.
                    m_txtBlack.Focus();
                    isCalledBase = true;
                }
			}
			else
			{
				// Keys other than Tab and Shift+Tab get normal command-key processing. Unmatched
				// Tab cases return false without calling the base method.
				isCalledBase = base.ProcessCmdKey (ref msg, keyData);
			}
			return isCalledBase;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed disposal releases the components container, which owns the image list
			// created in the constructors.
			if( disposing )
			{
				if(components != null)
				{
						components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Parameter));
			this.m_labelBC = new System.Windows.Forms.Label();
			this.m_labelWL = new System.Windows.Forms.Label();
			this.m_labelDR = new System.Windows.Forms.Label();
			this.m_labelGray = new System.Windows.Forms.Label();
			this.m_txtDRange = new System.Windows.Forms.TextBox();
			this.m_txtWhiteLim = new System.Windows.Forms.TextBox();
			this.m_txtGray = new System.Windows.Forms.TextBox();
			this.m_PanelPreview = new System.Windows.Forms.Panel();
			this.m_ParameterPanel = new System.Windows.Forms.Panel();
			this.m_SmoothPanel = new System.Windows.Forms.Panel();
			this.m_LabelSmooth = new System.Windows.Forms.Label();
			this.m_GainPanel = new System.Windows.Forms.Panel();
			this.m_LabelGain = new System.Windows.Forms.Label();
			this.m_InitialGainPanel = new System.Windows.Forms.Panel();
			this.m_txtIniGain = new System.Windows.Forms.TextBox();
			this.m_LabelInilGain = new System.Windows.Forms.Label();
			this.m_BlackPanel = new System.Windows.Forms.Panel();
			this.label4 = new System.Windows.Forms.Label();
			this.m_txtBlack = new System.Windows.Forms.TextBox();
			this.m_labelBlack = new System.Windows.Forms.Label();
			this.m_BPanel = new System.Windows.Forms.Panel();
			this.label5 = new System.Windows.Forms.Label();
			this.m_18GrayPanel = new System.Windows.Forms.Panel();
			this.m_txtB = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.m_WhiteLimitPanel = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.m_DRangePanel = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.m_BlackPicBox = new System.Windows.Forms.PictureBox();
			this.m_InitialGainPicBox = new System.Windows.Forms.PictureBox();
			this.m_GrayPicBox = new System.Windows.Forms.PictureBox();
			this.m_WhiteLimitPicBox = new System.Windows.Forms.PictureBox();
			this.m_DrangePicBox = new System.Windows.Forms.PictureBox();
			this.m_comboBoxSoomth = new Sony.CamEditorX.GUI.GuiLib.ParameterComboBox();
			this.m_cBoxBaseCurve = new Sony.CamEditorX.GUI.GuiLib.ParameterComboBox();
			this.m_comBoxGain = new Sony.CamEditorX.GUI.GuiLib.ParameterComboBox();
			this.m_PanelPreview.SuspendLayout();
			this.m_ParameterPanel.SuspendLayout();
			this.m_SmoothPanel.SuspendLayout();
			this.m_GainPanel.SuspendLayout();
			this.m_InitialGainPanel.SuspendLayout();
			this.m_BlackPanel.SuspendLayout();
			this.m_BPanel.SuspendLayout();
			this.m_18GrayPanel.SuspendLayout();
			this.m_WhiteLimitPanel.SuspendLayout();
			this.m_DRangePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_BlackPicBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_InitialGainPicBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_GrayPicBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_WhiteLimitPicBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_DrangePicBox)).BeginInit();
			this.SuspendLayout();
			// 
			// m_labelBC
			// 
			resources.ApplyResources(this.m_labelBC, "m_labelBC");
			this.m_labelBC.ForeColor = System.Drawing.Color.White;
			this.m_labelBC.Name = "m_labelBC";
			// 
			// m_labelWL
			// 
			resources.ApplyResources(this.m_labelWL, "m_labelWL");
			this.m_labelWL.ForeColor = System.Drawing.Color.White;
			this.m_labelWL.Name = "m_labelWL";
			// 
			// m_labelDR
			// 
			resources.ApplyResources(this.m_labelDR, "m_labelDR");
			this.m_labelDR.ForeColor = System.Drawing.Color.White;
			this.m_labelDR.Name = "m_labelDR";
			// 
			// m_labelGray
			// 
			resources.ApplyResources(this.m_labelGray, "m_labelGray");
			this.m_labelGray.ForeColor = System.Drawing.Color.White;
			this.m_labelGray.Name = "m_labelGray";
			// 
			// m_txtDRange
			// 
			this.m_txtDRange.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(192)));
			resources.ApplyResources(this.m_txtDRange, "m_txtDRange");
			this.m_txtDRange.Name = "m_txtDRange";
			this.m_txtDRange.Leave += new System.EventHandler(this.m_txtDRange_Leave);
			this.m_txtDRange.TextChanged += new System.EventHandler(this.m_txtDRange_TextChanged);
			this.m_txtDRange.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtDRange_KeyDown);
			// 
			// m_txtWhiteLim
			// 
			this.m_txtWhiteLim.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(192)));
			resources.ApplyResources(this.m_txtWhiteLim, "m_txtWhiteLim");
			this.m_txtWhiteLim.Name = "m_txtWhiteLim";
			this.m_txtWhiteLim.Leave += new System.EventHandler(this.m_txtWhiteLim_Leave);
			this.m_txtWhiteLim.TextChanged += new System.EventHandler(this.m_txtWhiteLim_TextChanged);
			this.m_txtWhiteLim.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtWhiteLim_KeyDown);
			// 
			// m_txtGray
			// 
			this.m_txtGray.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(192)));
			resources.ApplyResources(this.m_txtGray, "m_txtGray");
			this.m_txtGray.Name = "m_txtGray";
			this.m_txtGray.ReadOnly = true;
			this.m_txtGray.GotFocus += new System.EventHandler(this.m_txtGray_GotFocus);
			this.m_txtGray.Leave += new System.EventHandler(this.m_txtGray_Leave);
			this.m_txtGray.TextChanged += new System.EventHandler(this.m_txtGray_TextChanged);
			this.m_txtGray.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtGray_KeyDown);
			// 
			// m_PanelPreview
			// 
			this.m_PanelPreview.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(98)), ((System.Byte)(101)), ((System.Byte)(104)));
			this.m_PanelPreview.Controls.Add(this.m_cBoxBaseCurve);
			resources.ApplyResources(this.m_PanelPreview, "m_PanelPreview");
			this.m_PanelPreview.Name = "m_PanelPreview";
			this.m_PanelPreview.TabStop = true;
			// 
			// m_ParameterPanel
			// 
			this.m_ParameterPanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(83)), ((System.Byte)(86)), ((System.Byte)(90)));
			this.m_ParameterPanel.Controls.Add(this.m_SmoothPanel);
			this.m_ParameterPanel.Controls.Add(this.m_LabelSmooth);
			this.m_ParameterPanel.Controls.Add(this.m_GainPanel);
			this.m_ParameterPanel.Controls.Add(this.m_LabelGain);
			this.m_ParameterPanel.Controls.Add(this.m_InitialGainPanel);
			this.m_ParameterPanel.Controls.Add(this.m_LabelInilGain);			
			this.m_ParameterPanel.Controls.Add(this.m_BlackPanel);
			this.m_ParameterPanel.Controls.Add(this.m_labelBlack);
			this.m_ParameterPanel.Controls.Add(this.m_BPanel);
			this.m_ParameterPanel.Controls.Add(this.m_18GrayPanel);
			this.m_ParameterPanel.Controls.Add(this.m_WhiteLimitPanel);
			this.m_ParameterPanel.Controls.Add(this.m_labelWL);
			this.m_ParameterPanel.Controls.Add(this.m_DRangePanel);
			this.m_ParameterPanel.Controls.Add(this.m_labelDR);
			this.m_ParameterPanel.Controls.Add(this.m_PanelPreview);
			this.m_ParameterPanel.Controls.Add(this.m_labelBC);
			resources.ApplyResources(this.m_ParameterPanel, "m_ParameterPanel");
			this.m_ParameterPanel.Name = "m_ParameterPanel";			
			// 
			// m_SmoothPanel
			// 
			this.m_SmoothPanel.Controls.Add(this.m_comboBoxSoomth);
			resources.ApplyResources(this.m_SmoothPanel, "m_SmoothPanel");
			this.m_SmoothPanel.Name = "m_SmoothPanel";
			// 
			// m_LabelSmooth
			// 
			resources.ApplyResources(this.m_LabelSmooth, "m_LabelSmooth");
			this.m_LabelSmooth.ForeColor = System.Drawing.Color.White;
			this.m_LabelSmooth.Name = "m_LabelSmooth";
			// 
			// m_GainPanel
			// 
			this.m_GainPanel.Controls.Add(this.m_comBoxGain);
			resources.ApplyResources(this.m_GainPanel, "m_GainPanel");
			this.m_GainPanel.Name = "m_GainPanel";
			// 
			// m_LabelGain
			// 
			resources.ApplyResources(this.m_LabelGain, "m_LabelGain");
			this.m_LabelGain.ForeColor = System.Drawing.Color.White;
			this.m_LabelGain.Name = "m_LabelGain";
			// 
			// m_InitialGainPanel
			// 
			this.m_InitialGainPanel.Controls.Add(this.m_txtIniGain);
			resources.ApplyResources(this.m_InitialGainPanel, "m_InitialGainPanel");
			this.m_InitialGainPanel.Name = "m_InitialGainPanel";
			// 
			// m_txtIniGain
			// 
			this.m_txtIniGain.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(192)));
			resources.ApplyResources(this.m_txtIniGain, "m_txtIniGain");
			this.m_txtIniGain.Name = "m_txtIniGain";
			this.m_txtIniGain.ReadOnly = true;
			this.m_txtIniGain.GotFocus += new System.EventHandler(this.m_txtIniGain_GotFocus);
			this.m_txtIniGain.Leave += new System.EventHandler(this.m_txtIniGain_Leave);
			this.m_txtIniGain.TextChanged += new System.EventHandler(this.m_txtIniGain_TextChanged);
			this.m_txtIniGain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtIniGain_KeyDown);
			// 
			// m_LabelInilGain
			// 
			resources.ApplyResources(this.m_LabelInilGain, "m_LabelInilGain");
			this.m_LabelInilGain.ForeColor = System.Drawing.Color.White;
			this.m_LabelInilGain.Name = "m_LabelInilGain";
			// 
			// m_BlackPanel
			// 
			this.m_BlackPanel.Controls.Add(this.label4);
			this.m_BlackPanel.Controls.Add(this.m_txtBlack);
			resources.ApplyResources(this.m_BlackPanel, "m_BlackPanel");
			this.m_BlackPanel.Name = "m_BlackPanel";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// m_txtBlack
			// 
			this.m_txtBlack.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(192)));
			resources.ApplyResources(this.m_txtBlack, "m_txtBlack");
			this.m_txtBlack.Name = "m_txtBlack";
			this.m_txtBlack.Leave += new System.EventHandler(this.m_txtBlack_Leave);
			this.m_txtBlack.TextChanged += new System.EventHandler(this.m_txtBlack_TextChanged);
			this.m_txtBlack.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtBlack_KeyDown);
			// 
			// m_labelBlack
			// 
			resources.ApplyResources(this.m_labelBlack, "m_labelBlack");
			this.m_labelBlack.ForeColor = System.Drawing.Color.White;
			this.m_labelBlack.Name = "m_labelBlack";
			// 
			// m_BPanel
			// 
			this.m_BPanel.Controls.Add(this.m_txtGray);
			this.m_BPanel.Controls.Add(this.label5);
			resources.ApplyResources(this.m_BPanel, "m_BPanel");
			this.m_BPanel.Name = "m_BPanel";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// m_18GrayPanel
			// 
			this.m_18GrayPanel.Controls.Add(this.m_txtB);
			this.m_18GrayPanel.Controls.Add(this.m_labelGray);
			this.m_18GrayPanel.Controls.Add(this.label3);
			resources.ApplyResources(this.m_18GrayPanel, "m_18GrayPanel");
			this.m_18GrayPanel.Name = "m_18GrayPanel";
			// 
			// m_txtB
			// 
			this.m_txtB.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(192)));
			resources.ApplyResources(this.m_txtB, "m_txtB");
			this.m_txtB.Name = "m_txtB";
			this.m_txtB.Leave += new System.EventHandler(this.m_txtB_Leave);
			this.m_txtB.TextChanged += new System.EventHandler(this.m_txtB_TextChanged);
			this.m_txtB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtB_KeyDown);
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// m_WhiteLimitPanel
			// 
			this.m_WhiteLimitPanel.Controls.Add(this.label2);
			this.m_WhiteLimitPanel.Controls.Add(this.m_txtWhiteLim);
			resources.ApplyResources(this.m_WhiteLimitPanel, "m_WhiteLimitPanel");
			this.m_WhiteLimitPanel.Name = "m_WhiteLimitPanel";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// m_DRangePanel
			// 
			this.m_DRangePanel.Controls.Add(this.label1);
			this.m_DRangePanel.Controls.Add(this.m_txtDRange);
			resources.ApplyResources(this.m_DRangePanel, "m_DRangePanel");
			this.m_DRangePanel.Name = "m_DRangePanel";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// m_BlackPicBox
			// 
			resources.ApplyResources(this.m_BlackPicBox, "m_BlackPicBox");
			this.m_BlackPicBox.Name = "m_BlackPicBox";
			this.m_BlackPicBox.TabStop = false;
			// 
			// m_InitialGainPicBox
			// 
			resources.ApplyResources(this.m_InitialGainPicBox, "m_InitialGainPicBox");
			this.m_InitialGainPicBox.Name = "m_InitialGainPicBox";
			this.m_InitialGainPicBox.TabStop = false;
			// 
			// m_GrayPicBox
			// 
			resources.ApplyResources(this.m_GrayPicBox, "m_GrayPicBox");
			this.m_GrayPicBox.Name = "m_GrayPicBox";
			this.m_GrayPicBox.TabStop = false;
			// 
			// m_WhiteLimitPicBox
			// 
			this.m_WhiteLimitPicBox.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(83)), ((System.Byte)(86)), ((System.Byte)(90)));
			resources.ApplyResources(this.m_WhiteLimitPicBox, "m_WhiteLimitPicBox");
			this.m_WhiteLimitPicBox.Name = "m_WhiteLimitPicBox";
			this.m_WhiteLimitPicBox.TabStop = false;
			// 
			// m_DrangePicBox
			// 
			this.m_DrangePicBox.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(83)), ((System.Byte)(86)), ((System.Byte)(90)));
			resources.ApplyResources(this.m_DrangePicBox, "m_DrangePicBox");
			this.m_DrangePicBox.Name = "m_DrangePicBox";
			this.m_DrangePicBox.TabStop = false;
			// 
			// m_comboBoxSoomth
			// 
			this.m_comboBoxSoomth.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(192)));
			resources.ApplyResources(this.m_comboBoxSoomth, "m_comboBoxSoomth");
			this.m_comboBoxSoomth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxSoomth.EnableIndexChange = false;
			this.m_comboBoxSoomth.FormattingEnabled = true;
			this.m_comboBoxSoomth.Items.AddRange(new object[] {
                resources.GetString("m_comboBoxSoomth.Items"),
                resources.GetString("m_comboBoxSoomth.Items1"),
                resources.GetString("m_comboBoxSoomth.Items2"),
                resources.GetString("m_comboBoxSoomth.Items3")});
			this.m_comboBoxSoomth.Name = "m_comboBoxSoomth";
			this.m_comboBoxSoomth.SelectionChangeCommitted += new System.EventHandler(this.m_comboBoxSoomth_SelectionChangeCommitted);
			this.m_comboBoxSoomth.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSoomth_SelectionChangeCommitted);
			// 
			// m_cBoxBaseCurve
			// 
			this.m_cBoxBaseCurve.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(192)));
			resources.ApplyResources(this.m_cBoxBaseCurve, "m_cBoxBaseCurve");
			this.m_cBoxBaseCurve.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cBoxBaseCurve.EnableIndexChange = false;
			this.m_cBoxBaseCurve.FormattingEnabled = true;
			this.m_cBoxBaseCurve.Name = "m_cBoxBaseCurve";
			this.m_cBoxBaseCurve.SelectionChangeCommitted += new System.EventHandler(this.m_cBoxBaseCurve_SelectionChangeCommitted);
			this.m_cBoxBaseCurve.SelectedIndexChanged += new System.EventHandler(this.m_cBoxBaseCurve_SelectionChangeCommitted);
			// 
			// m_comBoxGain
			// 
			this.m_comBoxGain.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(192)));
			resources.ApplyResources(this.m_comBoxGain, "m_comBoxGain");
			this.m_comBoxGain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comBoxGain.EnableIndexChange = false;
			this.m_comBoxGain.FormattingEnabled = true;
			this.m_comBoxGain.Items.AddRange(new object[] {
                resources.GetString("m_comBoxGain.Items"),
                resources.GetString("m_comBoxGain.Items1"),
                resources.GetString("m_comBoxGain.Items2"),
                resources.GetString("m_comBoxGain.Items3")});
			this.m_comBoxGain.Name = "m_comBoxGain";
			this.m_comBoxGain.SelectionChangeCommitted += new System.EventHandler(this.m_comBoxGain_SelectionChangeCommitted);
			this.m_comBoxGain.SelectedIndexChanged += new System.EventHandler(this.m_comBoxGain_SelectionChangeCommitted);
            // 
            // Parameter
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(83)), ((System.Byte)(86)), ((System.Byte)(90)));
			this.Controls.Add(this.m_BlackPicBox);
			this.Controls.Add(this.m_InitialGainPicBox);
			this.Controls.Add(this.m_GrayPicBox);
			this.Controls.Add(this.m_WhiteLimitPicBox);
			this.Controls.Add(this.m_DrangePicBox);
			this.Controls.Add(this.m_ParameterPanel);
			this.ForeColor = System.Drawing.Color.White;
			this.Name = "Parameter";
			this.SizeChanged += new System.EventHandler(this.Parameter_SizeChanged);
			this.m_PanelPreview.ResumeLayout(false);
			this.m_ParameterPanel.ResumeLayout(false);
			this.m_ParameterPanel.PerformLayout();
			this.m_SmoothPanel.ResumeLayout(false);
			this.m_GainPanel.ResumeLayout(false);
			this.m_InitialGainPanel.ResumeLayout(false);
			this.m_InitialGainPanel.PerformLayout();
			this.m_BlackPanel.ResumeLayout(false);
			this.m_BlackPanel.PerformLayout();
			this.m_BPanel.ResumeLayout(false);
			this.m_BPanel.PerformLayout();
			this.m_18GrayPanel.ResumeLayout(false);
			this.m_18GrayPanel.PerformLayout();
			this.m_WhiteLimitPanel.ResumeLayout(false);
			this.m_WhiteLimitPanel.PerformLayout();
			this.m_DRangePanel.ResumeLayout(false);
			this.m_DRangePanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_BlackPicBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_InitialGainPicBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_GrayPicBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_WhiteLimitPicBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_DrangePicBox)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion Component Designer generated code
		/// <summary>
		/// Win32 caret calls on a control's window handle, used by the gray and initial-gain focus
		/// handlers.
		/// </summary>
		[DllImport("user32")]
		internal static extern bool HideCaret(IntPtr hWnd);
		[DllImport("user32")]
		internal static extern bool ShowCaret(IntPtr hWnd);
	}
}

/*
 * Shows a saturation slider under a three-part picture bar (left cap, stretched center, right cap)
 * and reports slider changes as a float equal to the slider's integer value divided by 1000. Each
 * drag change raises SaturationSliderScrollEvent with ScollMouseMove. The finish event then raises
 * one ScollMouseUp with the last value, but only if a move was seen; m_IsScolled carries that
 * between the two handlers. The wheel handler reports changes with state None and sets
 * m_mouseWheeled, so the next change notification is not reported again as a drag. Resizing
 * re-lays the pieces around a fixed side gap.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Sony.CamEditorX.GUI.GuiLib;
using System.Drawing;
using Sony.CamEditor.GUI.UIStudio;

namespace Sony.CamEditorX.GUI.MLUTEditor
{
    public class SaturationSliderPanel : UserControl
    {
        #region Event
        public event SaturationSliderScrollEventHandler SaturationSliderScrollEvent;
        #endregion

        #region Private Filed
        /// <summary>
        /// State last sent to listeners: ScollMouseMove on each drag change, ScollMouseUp on
        /// finish.
        /// </summary>
        private SaturationScollState m_ScollState = SaturationScollState.None;

        private bool m_IsScolled;
        private bool m_mouseWheeled;

        /// <summary>
        /// Last reported value, slider value / 1000; for example 1000 (the initial value) gives
        /// 1.0, and 1500 gives 1.5.
        /// </summary>
        private float m_ScolledValue;

        /// <summary>
        /// Fixed size of each cap image, used by the resize layout to work out the center width.
        /// </summary>
        private Size m_SatSidePicBoxSize = new Size(24, 50);

        /// <summary>
        /// Inset on each side of the bar; the slider width Width-36 equals twice this gap.
        /// </summary>
        private int m_Gap =18;

        private IContainer components;
        private PictureBox m_SaturationPicBox;
        private CvpTrackBar m_SaturationSlider;
        private PictureBox m_SatLeftPicBox;
        private PictureBox m_SatRightPicBox;
        #endregion

        public SaturationSliderPanel()
        {
            InitializeComponent();

            this.DoubleBuffered = true;
        }


        #region Event handler
        /// <summary>
        /// When the wheel flag is set, this call only clears it and raises nothing, because the
        /// wheel handler has already reported the value.
        /// </summary>
        private void m_SaturationSlider_ValueChanging(int barValue)
        {
            if (!m_mouseWheeled)
            {
                m_ScollState = SaturationScollState.ScollMouseMove;

                IsScolled = true;
                ScolledValue = m_SaturationSlider.Value / 1000.0f;
                if (SaturationSliderScrollEvent != null)
                {
                    SaturationSliderScrollEvent(ScolledValue, m_ScollState);
                }

                return;
            }
            m_mouseWheeled = false;
        }

        private void m_SaturationSlider_ValueChangFinished()
        {
            // The state becomes ScollMouseUp even when nothing is raised.
            m_ScollState = SaturationScollState.ScollMouseUp;
            if (IsScolled)
            {
                if (SaturationSliderScrollEvent != null)
                {
                    SaturationSliderScrollEvent(ScolledValue, m_ScollState);
                }
            }
            // Reset so that a later finish with no moves in between does not send the value again.
            m_IsScolled = false;
        }


        #endregion
        
        #region Properity

        // saturation has be changed or not
        private bool IsScolled
        {
            get { return m_IsScolled; }
            set { m_IsScolled = value; }
        }
        private float ScolledValue
        {
            get { return m_ScolledValue; }
            set { m_ScolledValue = value; }
        }
        public CvpTrackBar SaturationPanel
        {
            get { return m_SaturationSlider; }
            set { value = m_SaturationSlider; }
        }
        public bool Sliding
        {
            get { return m_SaturationSlider.Sliding; }
        } 
        #endregion

        #region Slide Bar 
        // keep offset when side change
        private void SaturationSliderPanel_SizeChanged(object sender, EventArgs e)
        {
            // The left cap is placed first because the center uses its Right. At width 371: left
            // at 18, center 371-48-36=287 wide starting at 42, right cap at 329.
            m_SatLeftPicBox.Location = new Point(m_Gap, 0);

            m_SaturationPicBox.Size = new Size(Width - 2 * m_SatSidePicBoxSize.Width - 2 * m_Gap, 50);
            m_SaturationPicBox.Location = new Point(m_SatLeftPicBox.Right, 0);
            m_SatRightPicBox.Location = new Point(Width - m_Gap - m_SatSidePicBoxSize.Width, 0);
            
            m_SaturationSlider.Location = new Point(m_Gap, 50);
            m_SaturationSlider.Size = new Size(Width-36, 46);
        }
        #endregion

        #region Mouse wheeeled
        /// <summary>
        /// A nonzero CompareFloat result is taken to mean the value changed; only then is the value
        /// stored and raised with state None.
        /// </summary>
        private void m_SaturationSlider_MouseWheel(object sender, MouseEventArgs e)
        {
            m_mouseWheeled = true;

            float value = m_SaturationSlider.Value / 1000.0f;

            int IsEqual = UIStudioUtility.CompareFloat(ScolledValue, value);
            if (IsEqual != 0)
            {
                ScolledValue = value;

                if (SaturationSliderScrollEvent != null)
                {
                    SaturationSliderScrollEvent(ScolledValue, SaturationScollState.None);
                }
            }
        }
        #endregion

        /// <summary>
        /// All three picture boxes share this handler, so clicking anywhere on the bar moves focus
        /// to the panel.
        /// </summary>
        private void m_SatRightPicBox_MouseDown(object sender, MouseEventArgs e)
        {
            this.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_SaturationSlider = new CvpTrackBar();
            this.m_SatRightPicBox = new PictureBox();
            this.m_SatLeftPicBox = new PictureBox();
            this.m_SaturationPicBox = new PictureBox();
            ((ISupportInitialize)(this.m_SatRightPicBox)).BeginInit();
            ((ISupportInitialize)(this.m_SatLeftPicBox)).BeginInit();
            ((ISupportInitialize)(this.m_SaturationPicBox)).BeginInit();
            this.SuspendLayout();
            // 
            // m_SaturationSlider
            // 
            this.m_SaturationSlider.Location = new Point(0, 50);
            this.m_SaturationSlider.MaxBarValue = 2000;
            this.m_SaturationSlider.Name = "m_SaturationSlider";
            this.m_SaturationSlider.Size = new Size(371, 46);
            this.m_SaturationSlider.TabIndex = 5;
            this.m_SaturationSlider.Value = 1000;
            this.m_SaturationSlider.FinishChangeValueEvent += new CvpTrackBar.FinishChangeValueEventHandler(this.m_SaturationSlider_ValueChangFinished);
            this.m_SaturationSlider.UpdateTrackValueEvent += new CvpTrackBar.UpdateTrackValueEventHandler(this.m_SaturationSlider_ValueChanging);
            // 
            // m_SatRightPicBox
            // 
            this.m_SatRightPicBox.BackgroundImage = Properties.Resources.SaturationBar_right;
            this.m_SatRightPicBox.Location = new Point(346, 0);
            this.m_SatRightPicBox.Name = "m_SatRightPicBox";
            this.m_SatRightPicBox.Size = new Size(24, 50);
            this.m_SatRightPicBox.TabIndex = 6;
            this.m_SatRightPicBox.TabStop = false;
            this.m_SatRightPicBox.MouseDown += new MouseEventHandler(this.m_SatRightPicBox_MouseDown);
            // 
            // m_SatLeftPicBox
            // 
            this.m_SatLeftPicBox.BackgroundImage = Properties.Resources.SaturationBar_left;
            this.m_SatLeftPicBox.Location = new Point(0, 0);
            this.m_SatLeftPicBox.Name = "m_SatLeftPicBox";
            this.m_SatLeftPicBox.Size = new Size(24, 50);
            this.m_SatLeftPicBox.TabIndex = 6;
            this.m_SatLeftPicBox.TabStop = false;
            this.m_SatLeftPicBox.MouseDown += new MouseEventHandler(this.m_SatRightPicBox_MouseDown);
            // 
            // m_SaturationPicBox
            // 
            this.m_SaturationPicBox.BackgroundImage = Properties.Resources.SaturationBar_center;
            this.m_SaturationPicBox.BackgroundImageLayout = ImageLayout.Stretch;
            this.m_SaturationPicBox.Location = new Point(24, 0);
            this.m_SaturationPicBox.Name = "m_SaturationPicBox";
            this.m_SaturationPicBox.Size = new Size(322, 50);
            this.m_SaturationPicBox.SizeMode = PictureBoxSizeMode.StretchImage;
            this.m_SaturationPicBox.TabIndex = 4;
            this.m_SaturationPicBox.TabStop = false;
            this.m_SaturationPicBox.MouseDown += new MouseEventHandler(this.m_SatRightPicBox_MouseDown);
            // 
            // SaturationSliderPanel
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.m_SatRightPicBox);
            this.Controls.Add(this.m_SatLeftPicBox);
            this.Controls.Add(this.m_SaturationPicBox);
            this.Controls.Add(this.m_SaturationSlider);
            this.Name = "SaturationSliderPanel";
            this.Size = new Size(371, 100);
            this.SizeChanged += new EventHandler(this.SaturationSliderPanel_SizeChanged);
            ((ISupportInitialize)(this.m_SatRightPicBox)).EndInit();
            ((ISupportInitialize)(this.m_SatLeftPicBox)).EndInit();
            ((ISupportInitialize)(this.m_SaturationPicBox)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

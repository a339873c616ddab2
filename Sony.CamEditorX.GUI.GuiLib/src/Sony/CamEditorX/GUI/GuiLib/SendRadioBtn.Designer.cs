using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Text;


namespace Sony.CamEditorX.GUI.GuiLib
{
    public class SendRadioBtn : CamEditorButton
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Button images
        /// </summary>
        private System.Windows.Forms.ImageList m_SendRadioBtnImageList;

        #region Public Property

        /// <summary>
        /// Set the button state
        /// </summary>
        public bool BtnEnabled
        {
            get
            {
                return m_Enabled;
            }
            set
            {
                m_Enabled = value;

                if (this != null)
                {
                    this.SetBtnEnableStatus(value);
                }
            }
        }

        /// <summary>
        /// Set or get whether the radio
        /// </summary>
        public CheckStyle Checked
        {
            get
            {
                return m_Checked;
            }
            set
            {
                if (this != null && m_SendRadioBtnImageList != null)
                {
                    if (this.ButtonEnable == true)
                    {
                        if (value == CheckStyle.True && ChangeAble == true)
                        {
                            if (m_Checked == CheckStyle.False)
                            {
                                this.BackgroundImage = m_SendRadioBtnImageList.Images[3];
                            }

                        }
                        else if (m_Checked == CheckStyle.True && ChangeAble == true)
                        {
                            this.BackgroundImage = m_SendRadioBtnImageList.Images[0];
                        }
                    }
                    else
                    {
                        this.BackgroundImage = m_SendRadioBtnImageList.Images[6];
                    }
                }

                m_Checked = value;
            }
        }
        #endregion

        #region Private Property

        /// <summary>
        /// Enabled or Disabled
        /// </summary>
        private bool m_Enabled = true;
        /// <summary>
        /// Checked style
        /// </summary>
        private CheckStyle m_Checked;
        /// <summary>
        /// Client path
        /// </summary>
        private GraphicsPath ClientPath;
        /// <summary>
        /// Control rectangle
        /// </summary>
        private Rectangle BoundRect;
        private bool ChangeAble = true;

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public SendRadioBtn()
        {

            BoundRect = new Rectangle(5, 5, 16, 16);

            this.Size = new System.Drawing.Size(26, 26);

            InitializeComponent();
            BtnEnabled = true;
            Checked = CheckStyle.False;

        }

        /// <summary>
        /// painted event
        /// </summary>
        /// <param name="pevent"></param>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            try
            {
                DrawBound();
                base.OnPaint(pevent);
            }
            catch
            {
                //nothing to do just avoid exception
            }
        }

        /// <summary>
        /// Draw bound 
        /// </summary>
        private void DrawBound()
        {

            this.Size = new System.Drawing.Size(26, 26);
            if (ClientPath != null)
            {
                ClientPath.Dispose();
                ClientPath = null;
            }

            ClientPath = new GraphicsPath();
            ClientPath.AddEllipse(BoundRect);

            this.Region = new Region(ClientPath);
            ClientPath.Dispose();
            ClientPath = null;

        }

        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            ChangeAble = false;
            if (this.ButtonEnable == true)
            {
                if (Checked == CheckStyle.True)
                {
                    this.BackgroundImage = m_SendRadioBtnImageList.Images[4];
                }
                else
                {
                    this.BackgroundImage = m_SendRadioBtnImageList.Images[1];
                }
            }
            else
            {
                this.BackgroundImage = m_SendRadioBtnImageList.Images[6];
            }

        }

        private void OnMouseHover(object sender, EventArgs e)
        {
            ChangeAble = false;
            if (this.ButtonEnable == true)
            {
                if (Checked == CheckStyle.True)
                {
                    this.BackgroundImage = m_SendRadioBtnImageList.Images[5];
                }
                else
                {
                    this.BackgroundImage = m_SendRadioBtnImageList.Images[2];
                }
            }
            else
            {
                this.BackgroundImage = m_SendRadioBtnImageList.Images[6];
            }
        }

        private void OnMouseLeave(object sender, EventArgs e)
        {
            ChangeAble = true;
            if (this.ButtonEnable == true)
            {
                if (Checked == CheckStyle.True)
                {
                    this.BackgroundImage = m_SendRadioBtnImageList.Images[3];
                }
                else
                {
                    this.BackgroundImage = m_SendRadioBtnImageList.Images[0];
                }
            }
            else
            {
                this.BackgroundImage = m_SendRadioBtnImageList.Images[6];
            }
        }

        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            ChangeAble = true;
            if (this.ButtonEnable == true)
            {
                if (Checked == CheckStyle.True)
                {
                    this.BackgroundImage = m_SendRadioBtnImageList.Images[3];
                }
                else
                {
                    this.BackgroundImage = m_SendRadioBtnImageList.Images[0];
                }
            }
            else
            {
                this.BackgroundImage = m_SendRadioBtnImageList.Images[6];
            }

        }


        /// <summary>
        /// Set Button's Enable Status
        /// </summary>
        /// <param name="flag"></param>
        public void SetBtnEnableStatus(bool flag)
        {
            if (flag)
            {
                if (!base.ButtonEnable)
                {
                    this.BackgroundImage = m_SendRadioBtnImageList.Images[m_Checked == CheckStyle.True ? 3 : 0];
                }
            }
            else
            {
                this.BackgroundImage = m_SendRadioBtnImageList.Images[6];
            }
            base.ButtonEnable = flag;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                this.MouseLeave -= new System.EventHandler(this.OnMouseLeave);
                this.MouseDown -= new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
                this.MouseHover -= new System.EventHandler(this.OnMouseHover);
                this.MouseUp -= new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);


                components.Dispose();
                if (m_SendRadioBtnImageList != null)
                {
                    m_SendRadioBtnImageList.Dispose();
                    m_SendRadioBtnImageList = null;
                }
                if (this.BackgroundImage != null)
                {
                    this.BackgroundImage.Dispose();
                    this.BackgroundImage = null;
                }
            }
            base.Dispose(disposing);
            GC.Collect();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager lm_ResManager = new ComponentResourceManager(typeof(SendRadioBtn));
            this.m_SendRadioBtnImageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // m_SendRadioBtnImageList
            // 
            this.m_SendRadioBtnImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(lm_ResManager.GetObject("m_SendRadioBtnImageList.ImageStream")));
            this.m_SendRadioBtnImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.m_SendRadioBtnImageList.Images.SetKeyName(0, "send lamp off.png");
            this.m_SendRadioBtnImageList.Images.SetKeyName(1, "send lamp off push.png");
            this.m_SendRadioBtnImageList.Images.SetKeyName(2, "send lamp off mouseOver.png");
            this.m_SendRadioBtnImageList.Images.SetKeyName(3, "send lamp on.png");
            this.m_SendRadioBtnImageList.Images.SetKeyName(4, "send lamp on push.png");
            this.m_SendRadioBtnImageList.Images.SetKeyName(5, "send lamp on mouseOver.png");
            this.m_SendRadioBtnImageList.Images.SetKeyName(6, "send lamp off push_dis.png");
            // 
            // this
            // 
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.FlatAppearance.BorderSize = 0;
            this.ImageList = this.m_SendRadioBtnImageList;
            // 
            // attach the events to the methods
            //
            this.MouseLeave += new System.EventHandler(this.OnMouseLeave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            this.MouseHover += new System.EventHandler(this.OnMouseHover);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
            this.ResumeLayout(false);

        }
        #endregion

    }
}

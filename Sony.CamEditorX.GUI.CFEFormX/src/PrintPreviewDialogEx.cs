using System.Windows.Forms;

namespace Sony.CamEditorX.GUI.CFEFormX
{
    internal class PrintPreviewDialogEx : PrintPreviewDialog
    {
        // the print button on the printpreviewdialog
        private ToolStripButton myPrintButton;

        private FormManagerX m_ManagerX;

        public PrintPreviewDialogEx(FormManagerX mgr)
        {
            m_ManagerX = mgr;
            System.Type typePPForm = typeof(PrintPreviewDialog);

            // find the toolstrip.
            System.Reflection.FieldInfo toolstripField = typePPForm.GetField("toolStrip1", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            // Reads the private toolStrip1 field of PrintPreviewDialog; Mono's has no such field,
            // and there its own print button stays.
            if (toolstripField == null)
            {
                return;
            }
            ToolStrip tool = (ToolStrip)toolstripField.GetValue(this);

            // hide the print button that's exist on the print preview, soI can control it manually.
            ToolStripButton button = (ToolStripButton)tool.Items[0];
            button.Visible = false;

            #region designer doesnt do this.
            // the new printbutton.
            myPrintButton = new ToolStripButton();
            myPrintButton.ToolTipText = button.ToolTipText;
            myPrintButton.ImageIndex = 0;

            // save all the old items off, because we must recreate the ones we want to keep after we clear them.
            ToolStripItem[] items = new ToolStripItem[tool.Items.Count - 1];
            for (int i = 0; i < items.Length; i++)
            {
                items[i] = tool.Items[i + 1];
            }

            // Recreate the toolset.
            tool.Items.Clear();

            // Add each button to the tool.
            tool.Items.Add(myPrintButton);

            for (int i = 0; i < items.Length; i++)
            {
                tool.Items.Add(items[i]);
            } 
            #endregion

            // associate the click event of the new button to our routines.
            ((ToolStripButton)tool.Items[0]).Click += new System.EventHandler(PrintPreviewDialogEx_Click);
        }

        /// <summary>
        /// Event handler of click event of preview,
        /// print to the printer that's been setuped.
        /// </summary>
        void PrintPreviewDialogEx_Click(object sender, System.EventArgs e)
        {
            try
            {
                m_ManagerX.PrintOnPreview();
            }
            catch { }
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintPreviewDialogEx));
            this.SuspendLayout();
            // 
            // PrintPreviewDialogEx
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Font = null;
            this.Icon = null;
            this.Name = "PrintPreviewDialogEx";
            this.ResumeLayout(false);

        }
    }
}

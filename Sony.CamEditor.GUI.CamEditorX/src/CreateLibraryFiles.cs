using System;
using System.IO;
using System.Windows.Forms;
using Sony.CamEditor.GUI.UIStudio;

namespace CamEditorX
{
    /// <summary>
    /// The library-file tool: copies the gamma files a developer picks into the Library folder
    /// beside the program, from which the gamma data list imports library gammas.
    /// </summary>
    public class CreateLibraryFiles : Form
    {
        #region Fields

        private ListBox m_FileList;
        private Button m_AddButton;
        private Button m_CreateButton;

        #endregion

        #region Constructor

        /// <summary>
        /// Lays out the file list and its buttons.
        /// </summary>
        public CreateLibraryFiles()
        {
            this.m_FileList = new ListBox();
            this.m_FileList.SetBounds(8, 8, 376, 160);
            this.m_AddButton = new Button();
            this.m_AddButton.Text = "Add...";
            this.m_AddButton.SetBounds(228, 176, 75, 24);
            this.m_AddButton.Click += new EventHandler(this.m_AddButton_Click);
            this.m_CreateButton = new Button();
            this.m_CreateButton.Text = "Create";
            this.m_CreateButton.SetBounds(309, 176, 75, 24);
            this.m_CreateButton.Click += new EventHandler(this.m_CreateButton_Click);
            this.Text = "Create Library Files";
            this.ClientSize = new System.Drawing.Size(392, 208);
            this.Controls.Add(this.m_FileList);
            this.Controls.Add(this.m_AddButton);
            this.Controls.Add(this.m_CreateButton);
        }

        #endregion

        #region Event handlers

        private void m_AddButton_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Multiselect = true;
                if (DialogResult.OK == dialog.ShowDialog(this))
                {
                    this.m_FileList.Items.AddRange(dialog.FileNames);
                }
            }
        }

        /// <summary>
        /// Copies every listed file into the Library folder, replacing one of the same name.
        /// </summary>
        private void m_CreateButton_Click(object sender, EventArgs e)
        {
            string library = Path.Combine(UIStudioUtility.ApplicationStartupPath, UIStudioUtility.LIBRARY_DIR.Trim('\\'));
            Directory.CreateDirectory(library);
            foreach (string file in this.m_FileList.Items)
            {
                File.Copy(file, Path.Combine(library, Path.GetFileName(file)), true);
            }
            this.m_FileList.Items.Clear();
        }

        #endregion
    }
}

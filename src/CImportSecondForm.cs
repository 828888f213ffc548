/*
 * Collects input for the vCard to CSV, MSG or NSF paths and passes it on through shared state on
 * Program. Each kind of pick replaces only its own list, so a folder pick and a file pick can
 * exist together. Next needs at least one file in either list; it then hides this form and opens
 * the report form named by Program.FileFormat, which ContactExportForm set. Back shows
 * Program.objContactExportForm again, and Cancel goes through ContactExportForm.AskAndExit.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Install
{
    /// <summary>
    /// The vCard selection step of vCard to CSV, MSG and NSF. Files found through a folder go to
    /// Program.arrSelectedFilesVCards, files picked one by one to arrSelectedFilesVCardsExtra.
    /// </summary>
    public class CImportSecondForm : Form
    {
        private Button btnSelectFolder;
        private Button btnSelectFiles;
        private ListBox lstFiles;
        private FolderBrowserDialog folderBrowserDialog1;
        private OpenFileDialog openFileDialog1;
        private Button btnBack;
        private Button btnNext;
        private Button btnCancel;

        public CImportSecondForm()
        {
            InitializeComponent();
        }

        private void CImportSecondForm_Load(object sender, EventArgs e)
        {
            this.Text = Program.FormText;
        }

        private void btnSelectFolder_Click(object sender, EventArgs e)
        {
            // Any result other than Cancel counts as a pick; dismissing the dialog leaves the
            // current lists unchanged.
            if (folderBrowserDialog1.ShowDialog() != DialogResult.Cancel)
                SelectFolder(folderBrowserDialog1.SelectedPath);
        }

        private void btnSelectFiles_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() != DialogResult.Cancel)
                SelectFiles(openFileDialog1.FileNames);
        }

        /// <summary>
        /// Every .vcf below the folder, sub-folders included; the folder becomes Program.TopFolder.
        /// </summary>
        private void SelectFolder(string folder)
        {
            Program.TopFolder = folder;
            // Clearing first makes a new folder replace the earlier one; the Extra list is not
            // touched, so files picked one by one stay selected.
            Program.arrSelectedFilesVCards.Clear();
            // With *.vcf and AllDirectories, matching files at any depth below the folder are
            // taken; a folder with none leaves this list empty.
            Program.arrSelectedFilesVCards.AddRange(Directory.GetFiles(folder, "*.vcf", SearchOption.AllDirectories));
            ListSelected();
        }

        private void SelectFiles(string[] files)
        {
            Program.arrSelectedFilesVCardsExtra.Clear();
            Program.arrSelectedFilesVCardsExtra.AddRange(files);
            ListSelected();
        }

        private void ListSelected()
        {
            lstFiles.Items.Clear();
            // Folder files are listed before the one-by-one picks, and a file selected both ways
            // appears twice.
            foreach (string file in Program.arrSelectedFilesVCards)
                lstFiles.Items.Add(file);
            foreach (string file in Program.arrSelectedFilesVCardsExtra)
                lstFiles.Items.Add(file);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (Program.arrSelectedFilesVCards.Count == 0 && Program.arrSelectedFilesVCardsExtra.Count == 0)
            {
                MessageBox.Show("Please select vCard files to continue");
                return;
            }
            this.Hide();
            if (Program.FileFormat == "csv")
                new CImportCSVReportForm().Show();
            else if (Program.FileFormat == "msg")
                new CImportMSGReportForm().Show();
            else if (Program.FileFormat == "nsf")
                new CImportNSFReportForm().Show();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Hide();
            Program.objContactExportForm.Show();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            ContactExportForm.AskAndExit();
        }

        private void InitializeComponent()
        {
            this.btnSelectFolder = new Button();
            this.btnSelectFiles = new Button();
            this.lstFiles = new ListBox();
            this.folderBrowserDialog1 = new FolderBrowserDialog();
            this.openFileDialog1 = new OpenFileDialog();
            this.btnBack = new Button();
            this.btnNext = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.btnSelectFolder.Location = new Point(12, 12);
            this.btnSelectFolder.Name = "btnSelectFolder";
            this.btnSelectFolder.Size = new Size(123, 27);
            this.btnSelectFolder.Text = "Select Folder";
            this.btnSelectFolder.Click += new EventHandler(this.btnSelectFolder_Click);
            this.btnSelectFiles.Location = new Point(141, 12);
            this.btnSelectFiles.Name = "btnSelectFiles";
            this.btnSelectFiles.Size = new Size(123, 27);
            this.btnSelectFiles.Text = "Select Files";
            this.btnSelectFiles.Click += new EventHandler(this.btnSelectFiles_Click);
            this.lstFiles.HorizontalScrollbar = true;
            this.lstFiles.Location = new Point(12, 48);
            this.lstFiles.Name = "lstFiles";
            this.lstFiles.Size = new Size(596, 350);
            this.openFileDialog1.Filter = "vCard Files (*.vcf)|*.vcf";
            this.openFileDialog1.Multiselect = true;
            this.btnBack.Location = new Point(297, 410);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new Size(100, 27);
            this.btnBack.Text = "Back";
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
            this.btnNext.Location = new Point(397, 410);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(100, 27);
            this.btnNext.Text = "Next";
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            this.btnCancel.Location = new Point(497, 410);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(100, 27);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.ClientSize = new Size(620, 450);
            this.Controls.Add(this.btnSelectFolder);
            this.Controls.Add(this.btnSelectFiles);
            this.Controls.Add(this.lstFiles);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "CImportSecondForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.CImportSecondForm_Load);
            this.ResumeLayout(false);
        }
    }
}

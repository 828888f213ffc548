/*
 * Starts the wizard and chooses its path from the checked radio button. CSV and Excel set
 * Program.InputFileExt and Program.sheetType, then open a new CsvFirstForm. NSF to vCard needs a
 * database opened through the Domino classes and at least one checked view, stored in
 * Program.arrVCardsPSTFolder for NSFReportForm. The three vCard options put csv, msg or nsf in
 * Program.FileFormat for the shared CImportSecondForm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Install
{
    /// <summary>
    /// The wizard's first step: one radio button per conversion. Next hides this form and opens
    /// the first step of the chosen conversion.
    /// </summary>
    public class ContactExportForm : Form
    {
        private RadioButton rdCsv;
        private RadioButton rdExcel;
        private RadioButton rdVcfCsv;
        private RadioButton rdVcfMsg;
        private RadioButton rdVcfNsf;
        private RadioButton rdNsfVcf;
        private Panel pnlNsf;
        private Label txtNsf;
        private Button btnBrowseNsf;
        private CheckedListBox chkFolders;
        private OpenFileDialog openFileDialog1;
        private Button btnNext;
        private Button btnCancel;
        /// <summary>
        /// Stays empty until a database has opened; Next treats empty as no file chosen.
        /// </summary>
        private string nsfFile = string.Empty;

        public ContactExportForm()
        {
            InitializeComponent();
        }

        private void ContactExportForm_Load(object sender, EventArgs e)
        {
            this.Text = Program.FormText;
        }

        private void rdNsfVcf_CheckedChanged(object sender, EventArgs e)
        {
            // The NSF panel is enabled only while its radio button is checked, so the browse
            // button and the folder list cannot be used for the other conversions.
            pnlNsf.Enabled = rdNsfVcf.Checked;
        }

        private void btnBrowseNsf_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() != DialogResult.Cancel)
                LoadNsf(openFileDialog1.FileName);
        }

        /// <summary>
        /// Lists the folders of the chosen database, none checked.
        /// </summary>
        private void LoadNsf(string file)
        {
            chkFolders.Items.Clear();
            // Clearing this first drops the previous file, so a failed open does not leave the old
            // file in force.
            nsfFile = string.Empty;
            txtNsf.Text = file;
            try
            {
                Domino.NotesDatabase db = new Domino.NotesSession().GetDatabase("", file, false);
                foreach (Domino.NotesView view in db.Views)
                    chkFolders.Items.Add(view.Name);
                // Set last, so an exception while opening the database or listing its views skips
                // this line and nsfFile stays empty, which Next rejects.
                nsfFile = file;
            }
            catch (Exception excp)
            {
                MessageBox.Show("The NSF file could not be opened: " + excp.Message);
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (rdCsv.Checked || rdExcel.Checked)
            {
                Program.InputFileExt = rdCsv.Checked ? "csv" : "xlsx";
                Program.sheetType = Program.InputFileExt;
                new CsvFirstForm().Show();
            }
            else if (rdNsfVcf.Checked)
            {
                if (nsfFile == string.Empty || chkFolders.CheckedItems.Count == 0)
                {
                    MessageBox.Show("Please select an NSF file and at least one of its folders to continue");
                    return;
                }
                Program.arrVCardsPSTFolder.Clear();
                foreach (string folder in chkFolders.CheckedItems)
                    Program.arrVCardsPSTFolder.Add(new PST_NSF_Class { fileName = nsfFile, selectedDir = folder });
                new NSFReportForm().Show();
            }
            else
            {
                // By this point neither table input nor NSF input is chosen, so one of the three
                // vCard options is checked; nsf is used when neither of the first two is checked.
                Program.FileFormat = rdVcfCsv.Checked ? "csv" : rdVcfMsg.Checked ? "msg" : "nsf";
                Program.objCImportSecondForm.Show();
            }
            // Reached only after a next form was shown; a failed NSF check returns before this
            // line and leaves this form visible.
            this.Hide();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            AskAndExit();
        }

        /// <summary>
        /// The Cancel of the wizard's steps: asks, then ends the whole process on Yes.
        /// </summary>
        internal static void AskAndExit()
        {
            // Yes ends the process at once with exit code 0; No returns, and the calling step
            // stays open.
            if (MessageBox.Show("Do you want to stop Process and close the project?", "Conditional", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                Environment.Exit(0);
        }

        private void InitializeComponent()
        {
            this.rdCsv = new RadioButton();
            this.rdExcel = new RadioButton();
            this.rdVcfCsv = new RadioButton();
            this.rdVcfMsg = new RadioButton();
            this.rdVcfNsf = new RadioButton();
            this.rdNsfVcf = new RadioButton();
            this.pnlNsf = new Panel();
            this.txtNsf = new Label();
            this.btnBrowseNsf = new Button();
            this.chkFolders = new CheckedListBox();
            this.openFileDialog1 = new OpenFileDialog();
            this.btnNext = new Button();
            this.btnCancel = new Button();
            this.pnlNsf.SuspendLayout();
            this.SuspendLayout();
            RadioButton[] options = { rdCsv, rdExcel, rdVcfCsv, rdVcfMsg, rdVcfNsf, rdNsfVcf };
            string[] texts = { "CSV to vCard", "Excel to vCard", "vCard to CSV", "vCard to MSG", "vCard to NSF", "NSF to vCard" };
            string[] names = { "rdCsv", "rdExcel", "rdVcfCsv", "rdVcfMsg", "rdVcfNsf", "rdNsfVcf" };
            for (int i = 0; i < options.Length; i++)
            {
                options[i].AutoSize = true;
                options[i].Font = new Font("Verdana", 8.25F, FontStyle.Bold);
                options[i].Location = new Point(20, 20 + i * 28);
                options[i].Name = names[i];
                options[i].Text = texts[i];
                this.Controls.Add(options[i]);
            }
            this.rdCsv.Checked = true;
            this.rdNsfVcf.CheckedChanged += new EventHandler(this.rdNsfVcf_CheckedChanged);
            // 
            // pnlNsf
            // 
            this.pnlNsf.Controls.Add(this.txtNsf);
            this.pnlNsf.Controls.Add(this.btnBrowseNsf);
            this.pnlNsf.Controls.Add(this.chkFolders);
            this.pnlNsf.Enabled = false;
            this.pnlNsf.Location = new Point(40, 192);
            this.pnlNsf.Name = "pnlNsf";
            this.pnlNsf.Size = new Size(560, 200);
            this.txtNsf.Location = new Point(0, 8);
            this.txtNsf.Name = "txtNsf";
            this.txtNsf.Size = new Size(420, 20);
            this.txtNsf.Text = "Select an NSF file";
            this.btnBrowseNsf.Location = new Point(430, 3);
            this.btnBrowseNsf.Name = "btnBrowseNsf";
            this.btnBrowseNsf.Size = new Size(123, 27);
            this.btnBrowseNsf.Text = "Browse";
            this.btnBrowseNsf.Click += new EventHandler(this.btnBrowseNsf_Click);
            this.chkFolders.CheckOnClick = true;
            this.chkFolders.Location = new Point(0, 36);
            this.chkFolders.Name = "chkFolders";
            this.chkFolders.Size = new Size(553, 154);
            this.openFileDialog1.Filter = "Lotus Notes Files (*.nsf)|*.nsf";
            // 
            // btnNext, btnCancel
            // 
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
            // 
            // ContactExportForm
            // 
            this.ClientSize = new Size(620, 450);
            this.Controls.Add(this.pnlNsf);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "ContactExportForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.ContactExportForm_Load);
            this.pnlNsf.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

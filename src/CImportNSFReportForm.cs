/*
 * Converts the selected vCard files into a new Notes database: the user picks an output folder,
 * then Convert copies names.nsf from the application folder into a new .nsf there and writes one
 * Person document per card through the Notes (Domino) COM API, with Aspose.Email reading each .vcf
 * into a MapiContact. The browse handler sets Program.OutputPath and Program.logFile, and Convert
 * needs both. Convert starts a thread that starts CreateNSF on another thread, so all Notes work
 * runs off the UI thread. Progress returns through showMESS, which moves to the UI thread and
 * treats "-1" and "-2" as start and end signals. During a run, CreateNSF, MultiCard, AddCard and
 * putContactInNSFFolder share the fields count, incrDemo and dbContact.
 */
using Aspose.Email;
using Aspose.Email.Mapi;
using Domino;
using System;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace Install
{
    /// <summary>
    /// Report and conversion screen. It reads its input lists, output path, log path and demo flag
    /// from static members of Program, and it writes the output path and log path back to Program.
    /// </summary>
    public class CImportNSFReportForm : Form
    {
        #region Global Variables
        /// <summary>
        /// Delegate type that showMESS uses to call itself again through Control.Invoke when a
        /// worker thread reports progress.
        /// </summary>
        private delegate void _showMESS(String MESS);
        /// <summary>
        /// Copy of the chosen output folder, used only to build the log file path in the browse
        /// handler.
        /// </summary>
        String OutputLocationLogs = string.Empty;
        string mediumMessage = string.Empty, mediumMessage1 = string.Empty;
        /// <summary>
        /// Thread started by Convert. It runs START, which only starts CreateNSF on a second thread
        /// and then returns.
        /// </summary>
        Thread TH = null;

        string firstFolder = string.Empty, secondFolder = string.Empty;
        /// <summary>
        /// Running total of cards written in the current run. CreateNSF resets it to 0, and both
        /// CreateNSF and AddCard increment it, so split cards and single-card files are counted
        /// together.
        /// </summary>
        int count = 0;

        /// <summary>
        /// Notes session opened by CreateNSF for the run and set to null once the run succeeds.
        /// </summary>
        NotesSession m_session = null;
        /// <summary>
        /// Cards counted toward the demo limit of 25 across both input lists and inside split
        /// files. It counts only while Program.isDemo is true.
        /// </summary>
        int incrDemo = 0;
        #endregion

        #region Constructor
        /// <summary>
        /// Database created by CreateNSF as a copy of names.nsf. putContactInNSFFolder adds every
        /// contact document to it, so it must be set before any card is written.
        /// </summary>
        NotesDatabase dbContact = null;
        /// <summary>
        /// Application base folder, where CreateNSF expects the names.nsf used as the template.
        /// </summary>
        string DFolder = string.Empty;



        /// <summary>
        /// InitializeComponent builds the layout only. ReportForm_Load fills the list when the form
        /// loads.
        /// </summary>
        public CImportNSFReportForm()
        {
            InitializeComponent();
        }

        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ListBox lst;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnConvert;
        private System.Windows.Forms.TextBox lblMess;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Label lblBrowse;
        private System.Windows.Forms.LinkLabel lnkLogs;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Button btnBrowseOutput;
        private System.Windows.Forms.Panel pnlErrorLogs;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Panel pnlBrowse;
        private System.Windows.Forms.Label txtOutput;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblLogs;
        private System.Windows.Forms.SaveFileDialog saveFileDialog2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnBuy;
        private System.Windows.Forms.LinkLabel lnkOpen;

        /// <summary>
        /// Standard designer dispose: it releases the component container when disposing is true,
        /// then defers to Form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Convert starts disabled and is enabled only after an output folder is
        /// chosen. Both links, the Buy button and the error-log panel start hidden. The handlers
        /// for the buttons, the two links and Load are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CImportNSFReportForm));
            this.lst = new System.Windows.Forms.ListBox();
            this.lblMess = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lnkOpen = new System.Windows.Forms.LinkLabel();
            this.lnkLogs = new System.Windows.Forms.LinkLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnBuy = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.pnlErrorLogs = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.lblLogs = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pnlBrowse = new System.Windows.Forms.Panel();
            this.txtOutput = new System.Windows.Forms.Label();
            this.btnBrowseOutput = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblBrowse = new System.Windows.Forms.Label();
            this.btnConvert = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.saveFileDialog2 = new System.Windows.Forms.SaveFileDialog();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlErrorLogs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.pnlBrowse.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lst
            // 
            this.lst.Font = new System.Drawing.Font("Verdana", 10F);
            this.lst.FormattingEnabled = true;
            this.lst.ItemHeight = 16;
            this.lst.Location = new System.Drawing.Point(8, 3);
            this.lst.Name = "lst";
            this.lst.Size = new System.Drawing.Size(670, 372);
            this.lst.TabIndex = 0;
            // 
            // lblMess
            // 
            this.lblMess.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.lblMess.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMess.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMess.ForeColor = System.Drawing.Color.Navy;
            this.lblMess.Location = new System.Drawing.Point(2, 8);
            this.lblMess.Name = "lblMess";
            this.lblMess.ReadOnly = true;
            this.lblMess.Size = new System.Drawing.Size(667, 22);
            this.lblMess.TabIndex = 10001;
            this.lblMess.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lnkOpen);
            this.panel2.Controls.Add(this.lnkLogs);
            this.panel2.Controls.Add(this.lst);
            this.panel2.Location = new System.Drawing.Point(0, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(683, 377);
            this.panel2.TabIndex = 2;
            // 
            // lnkOpen
            // 
            this.lnkOpen.AutoSize = true;
            this.lnkOpen.Font = new System.Drawing.Font("Verdana", 10.25F);
            this.lnkOpen.LinkColor = System.Drawing.Color.Olive;
            this.lnkOpen.Location = new System.Drawing.Point(17, 345);
            this.lnkOpen.Name = "lnkOpen";
            this.lnkOpen.Size = new System.Drawing.Size(395, 17);
            this.lnkOpen.TabIndex = 10021;
            this.lnkOpen.TabStop = true;
            this.lnkOpen.Text = "Click here to open output location to view file exported";
            this.lnkOpen.Visible = false;
            this.lnkOpen.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkOpen_LinkClicked);
            // 
            // lnkLogs
            // 
            this.lnkLogs.AutoSize = true;
            this.lnkLogs.Font = new System.Drawing.Font("Verdana", 10.25F);
            this.lnkLogs.LinkColor = System.Drawing.Color.Olive;
            this.lnkLogs.Location = new System.Drawing.Point(421, 345);
            this.lnkLogs.Name = "lnkLogs";
            this.lnkLogs.Size = new System.Drawing.Size(241, 17);
            this.lnkLogs.TabIndex = 10015;
            this.lnkLogs.TabStop = true;
            this.lnkLogs.Text = "Click here to save Exported Logs";
            this.lnkLogs.Visible = false;
            this.lnkLogs.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.btnBuy);
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Controls.Add(this.lblMess);
            this.panel3.Controls.Add(this.pnlErrorLogs);
            this.panel3.Controls.Add(this.pnlBrowse);
            this.panel3.Controls.Add(this.btnConvert);
            this.panel3.Location = new System.Drawing.Point(9, 389);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(674, 219);
            this.panel3.TabIndex = 3;
            // 
            // btnBuy
            // 
            this.btnBuy.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBuy.BackgroundImage")));
            this.btnBuy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBuy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBuy.Image = ((System.Drawing.Image)(resources.GetObject("btnBuy.Image")));
            this.btnBuy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBuy.Location = new System.Drawing.Point(520, 137);
            this.btnBuy.Name = "btnBuy";
            this.btnBuy.Size = new System.Drawing.Size(135, 30);
            this.btnBuy.TabIndex = 10022;
            this.btnBuy.Text = "Buy Now";
            this.btnBuy.UseVisualStyleBackColor = true;
            this.btnBuy.Visible = false;
            this.btnBuy.Click += new System.EventHandler(this.btnBuy_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.MidnightBlue;
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.Controls.Add(this.btnHelp);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnBack);
            this.panel1.Location = new System.Drawing.Point(11, 173);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(644, 38);
            this.panel1.TabIndex = 10020;
            // 
            // btnHelp
            // 
            this.btnHelp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnHelp.BackgroundImage")));
            this.btnHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnHelp.Image")));
            this.btnHelp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnHelp.Location = new System.Drawing.Point(538, 6);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(100, 27);
            this.btnHelp.TabIndex = 10010;
            this.btnHelp.Text = "Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(434, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 27);
            this.btnCancel.TabIndex = 10009;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnBack
            // 
            this.btnBack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBack.BackgroundImage")));
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBack.Location = new System.Drawing.Point(329, 6);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(100, 27);
            this.btnBack.TabIndex = 10011;
            this.btnBack.Text = "Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // pnlErrorLogs
            // 
            this.pnlErrorLogs.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.pnlErrorLogs.Controls.Add(this.label1);
            this.pnlErrorLogs.Controls.Add(this.lblLogs);
            this.pnlErrorLogs.Controls.Add(this.pictureBox2);
            this.pnlErrorLogs.Location = new System.Drawing.Point(19, 89);
            this.pnlErrorLogs.Name = "pnlErrorLogs";
            this.pnlErrorLogs.Size = new System.Drawing.Size(636, 41);
            this.pnlErrorLogs.TabIndex = 10018;
            this.pnlErrorLogs.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(58, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(155, 14);
            this.label1.TabIndex = 152;
            this.label1.Text = "Error logs will be saved at";
            // 
            // lblLogs
            // 
            this.lblLogs.AutoSize = true;
            this.lblLogs.BackColor = System.Drawing.Color.Transparent;
            this.lblLogs.Font = new System.Drawing.Font("Georgia", 8F);
            this.lblLogs.Location = new System.Drawing.Point(63, 24);
            this.lblLogs.Name = "lblLogs";
            this.lblLogs.Size = new System.Drawing.Size(0, 14);
            this.lblLogs.TabIndex = 151;
            // 
            // pictureBox2
            // 
            this.pictureBox2.ErrorImage = null;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.InitialImage = null;
            this.pictureBox2.Location = new System.Drawing.Point(6, 5);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(36, 33);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 2;
            this.pictureBox2.TabStop = false;
            // 
            // pnlBrowse
            // 
            this.pnlBrowse.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.pnlBrowse.Controls.Add(this.txtOutput);
            this.pnlBrowse.Controls.Add(this.btnBrowseOutput);
            this.pnlBrowse.Controls.Add(this.pictureBox1);
            this.pnlBrowse.Controls.Add(this.lblBrowse);
            this.pnlBrowse.Location = new System.Drawing.Point(19, 36);
            this.pnlBrowse.Name = "pnlBrowse";
            this.pnlBrowse.Size = new System.Drawing.Size(636, 46);
            this.pnlBrowse.TabIndex = 10017;
            // 
            // txtOutput
            // 
            this.txtOutput.AutoSize = true;
            this.txtOutput.BackColor = System.Drawing.Color.Transparent;
            this.txtOutput.Font = new System.Drawing.Font("Georgia", 8F);
            this.txtOutput.Location = new System.Drawing.Point(58, 23);
            this.txtOutput.Name = "txtOutput";
            this.txtOutput.Size = new System.Drawing.Size(0, 14);
            this.txtOutput.TabIndex = 150;
            // 
            // btnBrowseOutput
            // 
            this.btnBrowseOutput.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBrowseOutput.BackgroundImage")));
            this.btnBrowseOutput.Image = ((System.Drawing.Image)(resources.GetObject("btnBrowseOutput.Image")));
            this.btnBrowseOutput.Location = new System.Drawing.Point(506, 10);
            this.btnBrowseOutput.Name = "btnBrowseOutput";
            this.btnBrowseOutput.Size = new System.Drawing.Size(100, 27);
            this.btnBrowseOutput.TabIndex = 149;
            this.btnBrowseOutput.Text = "Browse";
            this.btnBrowseOutput.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBrowseOutput.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBrowseOutput.UseVisualStyleBackColor = true;
            this.btnBrowseOutput.Click += new System.EventHandler(this.btnBrowseOutput_Click_1);
            // 
            // pictureBox1
            // 
            this.pictureBox1.ErrorImage = null;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(6, 11);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 26);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // lblBrowse
            // 
            this.lblBrowse.AutoSize = true;
            this.lblBrowse.BackColor = System.Drawing.Color.Transparent;
            this.lblBrowse.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBrowse.Location = new System.Drawing.Point(58, 9);
            this.lblBrowse.Name = "lblBrowse";
            this.lblBrowse.Size = new System.Drawing.Size(176, 14);
            this.lblBrowse.TabIndex = 60;
            this.lblBrowse.Text = "Export of files will be saved at";
            // 
            // btnConvert
            // 
            this.btnConvert.BackColor = System.Drawing.Color.Transparent;
            this.btnConvert.Enabled = false;
            this.btnConvert.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnConvert.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConvert.Image = ((System.Drawing.Image)(resources.GetObject("btnConvert.Image")));
            this.btnConvert.Location = new System.Drawing.Point(245, 139);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Size = new System.Drawing.Size(188, 27);
            this.btnConvert.TabIndex = 10008;
            this.btnConvert.Text = "Convert Now";
            this.btnConvert.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnConvert.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnConvert.UseVisualStyleBackColor = false;
            this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "Text File (*.txt)|*.txt";
            // 
            // saveFileDialog2
            // 
            this.saveFileDialog2.Filter = "Text File (*.txt)|*.txt";
            // 
            // CImportNSFReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.ClientSize = new System.Drawing.Size(690, 613);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "CImportNSFReportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CyviNex Software";
            this.Load += new System.EventHandler(this.ReportForm_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.pnlErrorLogs.ResumeLayout(false);
            this.pnlErrorLogs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.pnlBrowse.ResumeLayout(false);
            this.pnlBrowse.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion


        #region Main Function
        #region Form Loader
        /// <summary>
        /// Resets the screen each time the form loads. It hides the result links and log panel and
        /// clears the list. It also sets Program.reportLoad, whose use lies in Program. Any
        /// exception is swallowed, so a failure here leaves a partly filled list.
        /// </summary>
        public void ReportForm_Load(Object sender, EventArgs e)
        {
            try
            {
                pnlErrorLogs.Visible = false;
                lnkOpen.Visible = false;
                lnkLogs.Visible = false;
                pnlBrowse.Visible = true;

                lst.Items.Clear();

                // The count comes from arrSelectedFilesVCards only. CreateNSF also processes
                // arrSelectedFilesVCardsExtra.
                String t = "Total number of Files selected:- " + Program.arrSelectedFilesVCards.Count.ToString();
                lst.Items.Add(t);

                lst.Items.Add(string.Empty);
                lblMess.Text = string.Empty;
                txtOutput.Text = string.Empty;

                Program.reportLoad = true;

                mediumMessage = @"Click on Browse Button to select the output location";
                lst.Items.Add(mediumMessage);
                // Added only when non-empty. Nothing in this form assigns mediumMessage1.
                if (mediumMessage1 != string.Empty)
                lst.Items.Add(mediumMessage1);


                lst.Items.Add(string.Empty);


                // The window title comes from Program.FormText, replacing the designer text.
                this.Text = Program.FormText;
            }
            catch { }
        }

        #endregion

        #region Start

        /// <summary>
        /// Starts a run only when an output folder is set. Otherwise it shows a message box and
        /// does nothing else.
        /// </summary>
        private void btnConvert_Click(object sender, EventArgs e)
        {
            if (Program.OutputPath == string.Empty)
                System.Windows.Forms.MessageBox.Show("Please select output location");
            else
            {
                // Program.logFile is passed through Program.CollapseBackslashes before the first
                // write.
                Program.logFile = Program.CollapseBackslashes(Program.logFile);
                // WriteAllText replaces any earlier content, so each run starts a fresh log. If
                // that write fails, the exception text is appended to the same path as a best
                // effort.
                try { File.WriteAllText(Program.logFile, @"START LOGS..."); }
                catch (Exception ee) { try { System.IO.File.AppendAllText(Program.logFile, System.Environment.NewLine + ee.ToString()); } catch { } }



                lnkOpen.Visible = false;
                lnkLogs.Visible = false;

                lnkOpen.Visible = false;
                lnkLogs.Visible = false;

                // Work runs off the UI thread so the form keeps repainting during a long
                // conversion. Convert is disabled before the thread starts, so a quick second
                // click cannot start a second run; "-2" enables it again.
                btnConvert.Enabled = false;
                // TH runs START, which hands the work to CreateNSF on its own thread.
                TH = new Thread(START);
                TH.Start();
            }
        }


        /// <summary>
        /// Returns true only when the file held more than one card and they were added here. A card
        /// that fails is logged and the next one is added. A read failure is swallowed and returns
        /// false, which makes the caller try the file as a single card.
        /// </summary>
        private bool MultiCard(String fileName)
        {
            // Any failure in reading, splitting or writing the temp files ends here and returns
            // false, or true when the cards were already handled.
            try
            {
                string t = File.ReadAllText(fileName);
                string s = "BEGIN:VCARD";
                string[] delimit = { s };
                string[] strs = t.Split(delimit, StringSplitOptions.RemoveEmptyEntries);
                if (strs.Length > 1)
                {
                    // more than 1 card
                    string tmp = System.IO.Path.GetTempPath();
                    int incr = 1;
                    foreach (string fileIn in strs)
                    {
                        // Checked before each card, so a demo run that reached 25 in an earlier
                        // file adds none from this one.
                        if (Program.isDemo && incrDemo >= 25)
                            break;

                        // Temp names restart at 1 for every file. Each one is deleted after it is
                        // read, so the next split file can reuse the same names.
                        String tmpFile = tmp + @"\" + incr + ".vcf";
                        System.IO.File.WriteAllText(tmpFile, s + fileIn);
                        // A bad card is logged and skipped, so the rest of the file is still
                        // processed.
                        try { AddCard(tmpFile); }
                        catch (Exception ex) { try { System.IO.File.AppendAllText(Program.logFile, System.Environment.NewLine + ex.ToString()); } catch { } }
                        incr++;
                        if (Program.isDemo)
                        {
                            incrDemo++;
                            // When the limit of 25 is reached here, the loop ends before the temp
                            // file is deleted, and true is still returned.
                            if (incrDemo >= 25)
                                break;
                        }

                        try { File.Delete(tmpFile); } catch { }
                    }

                    // True means the cards were handled here. The caller then skips reading the
                    // whole file as one card.
                    return true;
                }

                return false;
            }
            catch { }


            return false;
        }


        /// <summary>
        /// Reads one temp .vcf and writes it to the new database. It shares count with CreateNSF,
        /// so the progress text shows the run total and not a total for this file.
        /// </summary>
        private void AddCard(String file)
        {
            MapiContact mapiContact = Aspose.Email.Mapi.MapiContact.FromVCard(file);
            putContactInNSFFolder(mapiContact);

            count++;
            showMESS("Processed " + count.ToString() + " v-cards");
        }

        /// <summary>
        /// Runs on TH and only starts CreateNSF on a new thread. The local TH hides the field, so
        /// the field still refers to the thread running this method.
        /// </summary>
        private void START()
        {
            try
            {
                Thread TH = new Thread(CreateNSF);
                TH.Start();
            }
            catch { }
        }

        /// <summary>
        /// Runs the whole conversion on a worker thread. It creates the database, processes both
        /// file lists, then signals the end with "-2" and shows the result. Any failure before the
        /// lists are processed is logged, and Convert is enabled again.
        /// </summary>
        private void CreateNSF()
        {
            try
            {
                #region Create NSF File

                // The output name takes the first 3 characters of a new GUID, for example
                // vcard_3fa.nsf. The name is random, so repeated runs write to new files and do
                // not overwrite a known one.
                String newFileName = Program.OutputPath + @"\vcard_" + Guid.NewGuid().ToString().Substring(0, 3) + ".nsf";
                m_session = new NotesSession();
                // The session must be initialized before GetDatabase is called. The empty argument
                // passes no password.
                m_session.Initialize("");
                DFolder = AppDomain.CurrentDomain.BaseDirectory;
                // The server name is empty, so names.nsf is opened as a local file from the
                // application folder. CreateCopy then creates an empty copy with the same design
                // at newFileName.
                NotesDatabase database = m_session.GetDatabase("", DFolder + @"\names.nsf", true);
                dbContact = database.CreateCopy("", newFileName, 0);

                count = 0;

                // Disables the buttons on the UI thread for the length of the run.
                showMESS("-1");

                incrDemo = 0;

                // An exception from a single card is caught and logged per file, as in the extra
                // list below, so the run goes on with the next file.
                foreach (object o in Program.arrSelectedFilesVCards)
                {
                    String file = (String)o;
                    try
                    {
                    // Files with more than one card are written by MultiCard. Only single-card
                    // files continue past this point.
                    if (MultiCard(file) == true)
                        continue;

                    // Also stops a demo run right after a split file reached the limit inside
                    // MultiCard.
                    if (Program.isDemo && incrDemo >= 25)
                        break;

                    MapiContact mapiContact = Aspose.Email.Mapi.MapiContact.FromVCard(file);
                    putContactInNSFFolder(mapiContact);

                    count++;
                    if (Program.isDemo)
                    {
                        incrDemo++;
                        // In demo mode the loop ends at the 25th card, before that card's progress
                        // line is shown.
                        if (incrDemo >= 25)
                            break;
                    }
                    showMESS("Processed " + count.ToString() + " v-cards");
                    }
                    catch (Exception ex) { try { System.IO.File.AppendAllText(Program.logFile, System.Environment.NewLine + ex.ToString()); } catch { } }
                }



                // Second input list, handled the same way. incrDemo and count carry over, so the
                // demo limit of 25 applies to both lists together.
                foreach (Object o in Program.arrSelectedFilesVCardsExtra)
                {
                    String file = (String)o;
                    try
                    {
                        if (MultiCard(file) == true)
                            continue;

                        if (Program.isDemo)
                        {
                            if (incrDemo >= 25)
                                break;
                        }
                        MapiContact mapiContact = Aspose.Email.Mapi.MapiContact.FromVCard(file);
                        putContactInNSFFolder(mapiContact);

                        count++;
                        if (Program.isDemo)
                        {
                            incrDemo++;
                            if (incrDemo >= 25)
                                break;
                        }
                        showMESS("Processed " + count.ToString() + " v-cards");
                    }
                    catch (Exception ex) { try { System.IO.File.AppendAllText(Program.logFile, System.Environment.NewLine + ex.ToString()); } catch { } }
                }



                // Shows the finished state, enables the buttons again and reveals the log and
                // output links.
                showMESS("-2");
                try { System.IO.File.AppendAllText(Program.logFile, System.Environment.NewLine + @"...END LOGS"); }
                catch { }


                // These message boxes are shown from the worker thread and block it until the user
                // closes them. The final showMESS line is added only after that.
                if (Program.isDemo)
                    System.Windows.Forms.MessageBox.Show(Program.demoMSG);
                else
                    System.Windows.Forms.MessageBox.Show("NSF File Successfully created at desired location.");

                showMESS("NSF Successfully created at desired location.");

                m_session = null;

                #endregion
            }
            catch (Exception ex)
            {
                try { System.IO.File.AppendAllText(Program.logFile, System.Environment.NewLine + ex.ToString()); } catch { }
                // Convert was disabled on click; a run that fails before "-2" enables it again.
                try { this.Invoke(new MethodInvoker(() => btnConvert.Enabled = true)); } catch { }
            }
        }



        /// <summary>
        /// Builds one Person document in dbContact from a MapiContact and files it in the "VCF
        /// Contacts" folder. Each field is set in its own try, so a missing part such as an absent
        /// work address only leaves that field empty. An exception from CreateDocument, Save or
        /// anything else outside those guards is logged, and the card is dropped.
        /// </summary>
        private void putContactInNSFFolder(MapiContact contact)
        {
            try
            {
                NotesDocument docContact = dbContact.CreateDocument();

                // Setting Form to "Person" makes Notes show the document with the contact form
                // from the copied names.nsf design.
                docContact.ReplaceItemValue("Form", "Person");

                #region Name Info
                try
                {
                    docContact.ReplaceItemValue("FullName", contact.NameInfo.DisplayName);

                    // Name fallback, for example: DisplayName "Ann Lee" with empty given name and
                    // surname gives FirstName "Ann" and LastName "Lee"; the last word is the last
                    // name, so "Ann B Lee" gives "Lee" too. A single-word name leaves LastName empty.
                    String DisplayName = (contact.NameInfo.DisplayName ?? string.Empty).Trim();
                    // Split on single spaces, so a display name that is empty after trimming
                    // yields one empty entry, and neither fallback below changes a name.
                    String[] splitNames = DisplayName.Split(' ');

                    String FirstName = contact.NameInfo.GivenName ?? string.Empty;
                    if (FirstName.Trim() == string.Empty && DisplayName != string.Empty)
                        FirstName = splitNames[0];

                    docContact.ReplaceItemValue("FirstName", FirstName);
                    docContact.ReplaceItemValue("MiddleInitial", contact.NameInfo.MiddleName);

                    String LastName = contact.NameInfo.Surname ?? string.Empty;
                    if (LastName.Trim() == string.Empty && splitNames.Length > 1)
                        LastName = splitNames[splitNames.Length - 1].Trim();

                    docContact.ReplaceItemValue("LastName", LastName);
                }
                catch
                { }
                #endregion

                #region Phone Nos

                // MobileTelephoneNumber goes to CellPhoneNumber. The office and home numbers
                // follow below, each in its own field.
                try { docContact.ReplaceItemValue("CellPhoneNumber", contact.Telephones.MobileTelephoneNumber); }
                catch { }

                #endregion

                // Work address parts go to the Office* fields and home address parts go to the
                // plain City, State, Zip and StreetAddress fields.
                try { docContact.ReplaceItemValue("OfficeCity", contact.PhysicalAddresses.WorkAddress.City); }
                catch { }
                try { docContact.ReplaceItemValue("MailAddress", contact.ElectronicAddresses.Email1.EmailAddress); }
                catch { }
                try { docContact.ReplaceItemValue("Title", contact.ProfessionalInfo.Title); }
                catch { }
                try { docContact.ReplaceItemValue("CompanyName", contact.ProfessionalInfo.CompanyName); }
                catch { }
                try { docContact.ReplaceItemValue("OfficeCountry", contact.PhysicalAddresses.WorkAddress.Country); }
                catch { }
                try { docContact.ReplaceItemValue("OfficeZip", contact.PhysicalAddresses.WorkAddress.PostalCode); }
                catch { }
                try { docContact.ReplaceItemValue("OfficeState", contact.PhysicalAddresses.WorkAddress.StateOrProvince); }
                catch { }
                try { docContact.ReplaceItemValue("OfficeStreetAddress", contact.PhysicalAddresses.WorkAddress.Street); }
                catch { }
                try { docContact.ReplaceItemValue("OfficeFaxPhoneNumber", contact.ElectronicAddresses.BusinessFax.FaxNumber); }
                catch { }

                try { docContact.ReplaceItemValue("OfficePhoneNumber", contact.Telephones.BusinessTelephoneNumber); }
                catch { }
                try { docContact.ReplaceItemValue("Department", contact.ProfessionalInfo.DepartmentName); }
                catch { }
                try { docContact.ReplaceItemValue("City", contact.PhysicalAddresses.HomeAddress.City); }
                catch { }
                try { docContact.ReplaceItemValue("Country", contact.PhysicalAddresses.HomeAddress.Country); }
                catch { }
                try { docContact.ReplaceItemValue("Zip", contact.PhysicalAddresses.HomeAddress.PostalCode); }
                catch { }
                try { docContact.ReplaceItemValue("State", contact.PhysicalAddresses.HomeAddress.StateOrProvince); }
                catch { }
                try { docContact.ReplaceItemValue("StreetAddress", contact.PhysicalAddresses.HomeAddress.Street); }
                catch { }

                try { docContact.ReplaceItemValue("HomeFAXPhoneNumber", contact.ElectronicAddresses.HomeFax.FaxNumber); }
                catch { }


                try { docContact.ReplaceItemValue("PhoneNumber", contact.Telephones.HomeTelephoneNumber); }
                catch { }
                try { docContact.ReplaceItemValue("WebSite", contact.PersonalInfo.BusinessHomePage); }
                catch { }


                

                #region Hide Contact from the ViewS
                // ReplaceItemValue overwrites the item, so after both calls ExcludeFromView holds
                // "S".
                try { docContact.ReplaceItemValue("ExcludeFromView", "D"); }
                catch { }
                try { docContact.ReplaceItemValue("ExcludeFromView", "S"); }
                catch { }
                #endregion

                // The document is saved before it is filed, so PutInFolder works on a stored note.
                docContact.Save(true, true, false);

                // The first call lets Notes create the folder if it does not exist. If it throws,
                // the call is retried without that option, and a second failure leaves the
                // document saved but outside the folder.
                try { docContact.PutInFolder("VCF Contacts", true); }
                catch
                {
                    try { docContact.PutInFolder("VCF Contacts", false); }
                    catch { }
                }
            }
            catch (Exception ex)
            {
                try { System.IO.File.AppendAllText(Program.logFile, System.Environment.NewLine + ex.ToString()); }
                catch { }
            }
        }

        /// <summary>
        /// Turns a message subject into a file name prefix. Invalid characters are cleaned out
        /// first. An empty result returns empty. Otherwise "_" is appended, the name is cut to 100
        /// characters and cleaned once more.
        /// </summary>
        private string getValidFileName(MailMessage messageMail)
        {
            String fileName = messageMail.Subject;
            Boolean isvaliFile = IsValidFilename(fileName);
            if (isvaliFile == false)
                fileName = GetSafeFilename(fileName);

            isvaliFile = IsValidFilename(fileName);


            if (fileName.Trim() == string.Empty)
                return string.Empty;
            else
            {
                // After cleaning, the check is run again. A name that is still invalid becomes
                // empty, but the non-empty branch is still taken.
                if (isvaliFile == false)
                    fileName = string.Empty;
                else
                    fileName = fileName + "_";

                if (fileName.Length > 100)
                    fileName = fileName.Substring(0, 100);

                fileName = GetSafeFilename(fileName);

                return fileName;
            }
        }


        /// <summary>
        /// Builds a character class from every character that Path.GetInvalidFileNameChars reports,
        /// escaped for the pattern. A single match marks the name as invalid.
        /// </summary>
        public static bool IsValidFilename(string testName)
        {
            Regex containsABadCharacter = new Regex("[" + Regex.Escape(new string(Path.GetInvalidFileNameChars())) + "]");
            if (containsABadCharacter.IsMatch(testName)) { return false; };
            return true;
        }

        /// <summary>
        /// Each invalid file name character becomes "_". The regex then removes every character
        /// outside the listed letters, digits and punctuation, so accented letters are dropped too.
        /// </summary>
        public string GetSafeFilename(string filename)
        {
            string s = string.Join("_", filename.Split(System.IO.Path.GetInvalidFileNameChars()));
            s = System.Text.RegularExpressions.Regex.Replace(s, "[^0-9a-zA-Z-_ ]+", String.Empty);
            return s;
        }

        #endregion
        /// <summary>
        /// After a Yes answer, Environment.Exit ends the whole process, including a conversion
        /// thread that is still running, without closing dbContact or the session first.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // The answer is stored in the form's own DialogResult property and then compared.
                DialogResult = System.Windows.Forms.MessageBox.Show("Do you want to stop Process and close the project?", "Conditional", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (DialogResult == DialogResult.Yes)
                {
                    try { Environment.Exit(0); }
                    catch { }
                }
            }
            catch { }
        }

        /// <summary>
        /// Opens the help page with the shell's default handler for the URL.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(@"https://www.CyviNex.com/how/");
        }

        /// <summary>
        /// Saves the list contents, one item per line, to the .txt file chosen in saveFileDialog1.
        /// This is the on-screen log, not the error log file.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                #region Save Logs

                DialogResult result = saveFileDialog1.ShowDialog();
                // Any result except Cancel is treated as a save.
                if (result != DialogResult.Cancel)
                {
                    System.Text.StringBuilder builder = new System.Text.StringBuilder();
                    foreach (var line in lst.Items)
                    {
                        builder.AppendLine(line.ToString());
                    }

                    System.IO.File.WriteAllText(saveFileDialog1.FileName, builder.ToString());

                    System.Windows.Forms.MessageBox.Show("Successfully saved");
                }
                #endregion
            }
            catch (System.Exception excep)
            {
                // The error is appended to the log file without a leading newline, unlike the
                // other log writes.
                try { System.IO.File.AppendAllText(Program.logFile, excep.ToString()); }
                catch { }
            }
        }

        /// <summary>
        /// Opens the error log with the program associated with .txt files.
        /// </summary>
        private void linkLog_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(Program.logFile);
        }

        /// <summary>
        /// Opens the order page with the shell's default handler.
        /// </summary>
        private void btnBuy_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(@"https://www.CyviNex.com/order/");
        }

        /// <summary>
        /// Sets the output folder and the error log path for the next run, then enables Convert.
        /// </summary>
        private void btnBrowseOutput_Click_1(object sender, EventArgs e)
        {
            try
            {
                DialogResult result = folderBrowserDialog1.ShowDialog();
                if (result != DialogResult.Cancel)
                {
                    txtOutput.Text = folderBrowserDialog1.SelectedPath;
                    Program.OutputPath = folderBrowserDialog1.SelectedPath;

                    OutputLocationLogs = Program.OutputPath;

                    lst.Items.Add("You have selected output location as :- " + Program.OutputPath);
                    lst.Items.Add(string.Empty);
                    lst.Items.Add("Error logs will be saved at");
                    // The log name takes 2 characters of a new GUID, for example logFile_7c.txt in
                    // the chosen folder. btnConvert_Click later overwrites that file with its
                    // start marker.
                    Program.logFile = OutputLocationLogs + @"\logFile_" + Guid.NewGuid().ToString().Substring(0, 2) + ".txt";
                    lst.Items.Add(Program.logFile);
                    lblLogs.Text = "Error logs will be saved here:- " + Program.logFile;
                    lst.Items.Add("Now, click on Convert Now button to start processing.");
                    lst.Items.Add(string.Empty);

                    // Convert is enabled before the resource image is loaded. If the resource is
                    // missing, FromStream throws, the catch below swallows it, Convert stays
                    // enabled and pnlErrorLogs stays hidden.
                    btnConvert.Enabled = true;


                    //get the assembly
                    var assembly = GetType().Assembly;
                    // get the stream to the resource
                    var stream = assembly.GetManifestResourceStream("CyviNexMigration.bg.png");
                    // load the button's background image from the stream
                    System.Drawing.Image img = System.Drawing.Image.FromStream(stream);
                    btnConvert.BackgroundImage = img;

                    pnlErrorLogs.Visible = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns to the form that Program.objCImportSecondForm holds. This form is only hidden,
        /// so its list and chosen paths remain when it is shown again.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            Program.objCImportSecondForm.Show();
            this.Hide();
        }



        #endregion


        #region Common Functions
        /// <summary>
        /// Reports progress from any thread. A worker-thread call is sent through Invoke, which
        /// blocks until the UI thread has updated the controls. "-1" and "-2" are control signals,
        /// and any other text is shown in lblMess and added to the list.
        /// </summary>
        private void showMESS(String MESS)
        {
            if (lblMess.InvokeRequired)
            {
                _showMESS d = new _showMESS(showMESS);
                this.Invoke(d, new object[] { MESS });
            }
            else
            {
                if (MESS == "-1")
                {
                    lblMess.Text = "Processing...please wait...";
                    lst.Items.Add("Processing...please wait....");
                    btnConvert.Enabled = false;
                    btnBuy.Enabled = false;
                    btnBack.Enabled = false;
                    btnHelp.Enabled = false;
                }
                else if (MESS == "-2")
                {
                    btnConvert.Enabled = true;
                    btnBuy.Enabled = true;
                    btnBack.Enabled = true;
                    btnHelp.Enabled = true;

                    lblMess.Text = "All Files Processed";
                    lst.Items.Add("All Files Processed");
                    // The list is shortened by 52 pixels so the two links placed below it become
                    // visible.
                    lst.Size = new System.Drawing.Size(670, 320);

                    lnkLogs.Visible = true;

                    lnkOpen.Visible = true;
                }
                else
                {
                    lblMess.Text = MESS;
                    lst.Items.Add(MESS);
                }
                int visibleItems;
                try
                {
                    // Scrolls so that the newest items stay in view. Example: a client height of
                    // 368 with items 16 pixels high shows 23 rows, so with 40 items TopIndex
                    // becomes max(40 - 23 + 1, 0) + 5 = 23.
                    visibleItems = lst.ClientSize.Height / lst.ItemHeight;
                    lst.TopIndex = Math.Max(lst.Items.Count - visibleItems + 1, 0) + 5;
                }
                catch
                {
                    try
                    {
                        // If setting TopIndex with the extra 5 throws, it is set again without
                        // that offset.
                        visibleItems = lst.ClientSize.Height / lst.ItemHeight;
                        lst.TopIndex = Math.Max(lst.Items.Count - visibleItems + 1, 0);
                    }
                    catch
                    { }
                }
            }
        }
        #endregion

        /// <summary>
        /// Opens the output folder in the shell so the new .nsf file can be seen.
        /// </summary>
        private void lnkOpen_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(Program.OutputPath);
            }
            catch { }
        }

        /// <summary>
        /// Opens the output folder, like lnkOpen_LinkClicked.
        /// </summary>
        private void lnkOpen_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(Program.OutputPath);
            }
            catch { }
        }
    }
}

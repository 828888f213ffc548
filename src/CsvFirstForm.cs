/*
 * Lets the user pick a CSV or Excel file, loads it into a DataTable kept in Program.MyDataTable,
 * and shows it in a read-only grid before Next opens CsvSecondForm. The header names also go into
 * Program.arrCsvColumns. Browse starts a worker thread that shows a loading picture, then hands
 * loadData back to the UI thread through Invoke. Load and a one-shot timer enable Browse and Next
 * only when checkLic passes. Every close attempt is routed through the Cancel prompt, which ends
 * the whole process.
 */
namespace Install
{
    using System;
    using System.Data;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Diagnostics;
    using System.Windows.Forms;
    using System.IO;
    using System.Threading;
   
    

    public class CsvFirstForm : Form
    {
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.LinkLabel linkLabel3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private Panel pnlAll;
        private RadioButton rdFile;
        private Button btnBrowse;
        private Label lblMess;
        
        private GroupBox grpThunderbird;
        private RadioButton rdManually;
        private RadioButton rdDefault;
        private Panel panel2;
        private Label lblMessage;
        private Panel panel3;
        private PictureBox pictureBox3;
        private PictureBox picLoading;
        /// <summary>
        /// Worker started by each Browse click; it stays null until the first click, and the Cancel
        /// handler swallows the exception Abort then raises.
        /// </summary>
        private Thread TH=null;
        private DataGridView dataGridView2;
        private LinkLabel linkLabel4;
        private string inputFile=string.Empty;

  
        public CsvFirstForm()
        {
            InitializeComponent();
        }
     
        // This routine is called when this form is loaded.
        public void SelectFile_Load(object sender, EventArgs e)
        {
            // In demo mode the license activation menu item is hidden and the buttons stay
            // enabled.
            if (Program.isDemo)
            {
                activateNewFeatureToolStripMenuItem.Visible = false;
            }
            else
            {
                // In single-license mode Browse and Next start disabled and are enabled only if a
                // purchased license matches; in any other mode they stay as the designer set them.
                if (Program.isSingleLicense)
                {
                    btnBrowse.Enabled = false;
                    btnNext.Enabled = false;
                    if (checkLic())
                    {
                        btnBrowse.Enabled = true;
                        btnNext.Enabled = true;
                    }
                }
              
            }
            

            // Any value other than "xlsx" or "csv" keeps the designer defaults, so the dialog
            // filter stays the PST filter set in InitializeComponent.
            if (Program.InputFileExt == "xlsx")
            {
                rdFile.Text = "Select Excel File (*.xls,*.xslx) File";
                openFileDialog1.Filter = "Microsoft Excel Files (*.xls, *.xlsx)|*.xls;*.xlsx";
            }
            else if (Program.InputFileExt == "csv")
            {
                rdFile.Text = "Select Comma Separated File (*.csv) File";
                openFileDialog1.Filter = "Comma Separated File (*.csv)|*.csv";
            }

            lblMess.Text = "Please Select  "+ Program.InputFileExt+" file";

            this.Text = Program.FormText;
        }

        // This routine is called when the user hits the Next button
        private void btnNext_Click(object sender, EventArgs e)
        {
            // The grid has AllowUserToAddRows off, so no placeholder row is counted. A file with
            // only a header line, or no file at all, also gives zero rows and is refused here.
            if (dataGridView2.Rows.Count<1)
            {
                MessageBox.Show("Please select csv file to continue");
                return;
            }
            // A new second form is built on every Next. This form is hidden rather than closed
            // because its FormClosing handler would cancel the close and show the exit prompt.
            Program.objCsvSecondForm = new CsvSecondForm();
            Program.objCsvSecondForm.Show();
            this.Hide();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {

            this.Hide();

            // Program.objContactExportForm must already exist, since it is shown and not created
            // here.
            Program.objContactExportForm.Show();
        }
  
        // This routine is called when the user clicks the Exit button
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // The answer is stored in this form's own DialogResult property and then compared.
                // The outer catch swallows any failure, leaving the form open.
                DialogResult = MessageBox.Show("Do you want to stop Process and close the project?", "Conditional", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (DialogResult == DialogResult.Yes)
                {
                    try
                    {
                        TH.Abort();
                    }
                    catch { }
                    // Ends the process with exit code 0 whether or not the worker thread actually
                    // stopped.
                    Environment.Exit(0);
                }
            }
            catch { }

        }
        // This routine is called when the User clicks the Help button.  Directs to various sources.
        private void btnHelp_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.vendor-site.example/docs/address-book-wizard/how-it-works.php");
        }


  
        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("https://www.vendor-site.example/docs/address-book-wizard/how-it-works.php");
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("mailto:support@vendor-site.example");
        }

        // If the user tries to close this form, we send it back to btnCancel_Click to see what they really want.
        private void SecondForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The close is cancelled first, so answering No leaves the form open, and Yes exits
            // through Environment.Exit instead of a normal close.
            e.Cancel = true;
            btnCancel_Click(null, null);
        }

        // This routine is called if the user clicks the Buy button.
        private void btnBuyNow_Click(object sender, EventArgs e)
        {
           
        }

        // This routine is called if the user clicks the Support button.
        private void btnSupport_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.vendor-site.example/contact-us/");
        }




  
        // This routine is called if the user clicks the Exit button.
        private void btnExit_Click(object sender, EventArgs e)
        {
            btnCancel_Click(null, null);
        }

        private delegate void _picVisible(int type);
        /// <summary>
        /// Type 1 shows the loading picture and disables Back, Next, Browse and the radio button;
        /// any other value hides it and enables them. Both branches clear the grid's DataSource.
        /// When called from the worker thread it re-invokes itself on the UI thread with the same
        /// argument.
        /// </summary>
        private void picVisible(int type)
        {
            try
            {
                if (picLoading.InvokeRequired)
                {
                    _picVisible del = new _picVisible(picVisible);
                    object[] arg = { type };
                    this.Invoke(del, arg);
                }
                else
                {
                    bool isEnable = false;
                    if (type == 1)
                    {
                        picLoading.Visible = true;
                        isEnable = false;
                    }
                    else
                    {
                        picLoading.Visible = false;
                        isEnable = true;
                    }

                    dataGridView2.DataSource = null;

                    btnBack.Enabled = isEnable;
                    btnNext.Enabled = isEnable;
                    btnBrowse.Enabled = isEnable;
                    rdFile.Enabled = isEnable;
                }
            }
            catch { }
        }
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // The worker is started whether or not the dialog was cancelled. The dialog allows
            // multiple selection, and only FileName, the first selected file, is loaded.
            DialogResult r = openFileDialog1.ShowDialog();
            if (r == DialogResult.Cancel)
            {

            }
            else
            {
                try
                {
                    inputFile = openFileDialog1.FileName;
                }
                catch { }
            }

            TH = new Thread(FillTV);
            TH.Start();
        }

        /// <summary>
        /// Runs on the worker thread. It shows the loading picture, waits one second, and then
        /// calls loadData, which marshals the actual parsing onto the UI thread.
        /// </summary>
        void FillTV()
        {
            picVisible(1);
            System.Threading.Thread.Sleep(1000);
            loadData();
        }

        /// <summary>
        /// The first record becomes the column names; every later record becomes a row of strings.
        /// An empty file makes ReadFields return null, and the resulting exception is caught, so an
        /// empty table comes back. A duplicate header name makes Columns.Add throw, which returns a
        /// table with the columns so far and no rows.
        /// </summary>
        private static DataTable GetDataTableFromCSVFile(string path)
        {

            DataTable csvData = new DataTable();

            try
            {

                using (Microsoft.VisualBasic.FileIO.TextFieldParser csvReader = new Microsoft.VisualBasic.FileIO.TextFieldParser(path))
                {

                    csvReader.SetDelimiters(new string[] { "," });

                    // Quotes are treated as enclosures, so a quoted value may contain a comma.
                    csvReader.HasFieldsEnclosedInQuotes = true;

                    //Read columns from CSV file

                    string[] colFields = csvReader.ReadFields();

                    foreach (string column in colFields)
                    {

                        DataColumn datacolumn = new DataColumn(column);

                        datacolumn.AllowDBNull = true;

                        csvData.Columns.Add(datacolumn);

                        Program.arrCsvColumns.Add(column);

                    }

                    while (!csvReader.EndOfData)
                    {

                        try
                        {


                            // A line the parser cannot read throws here and is skipped by the
                            // inner catch, and reading goes on with the next line.
                            string[] fieldData = csvReader.ReadFields();

                            DataRow dr = csvData.NewRow();
                            // With three headers, a record of five fields fills cells 0 to 2; the
                            // writes to 3 and 4 throw and are dropped one by one. A record of two
                            // fields leaves cell 2 as DBNull.
                            for (int i = 0; i < fieldData.Length; i++)
                            {
                                try
                                {
                                    if (fieldData[i] == null)

                                        fieldData[i] = string.Empty;
                                    dr[i] = fieldData[i];
                                }
                                catch
                                { }
                            }

                            csvData.Rows.Add(dr);

                        }
                        catch
                        { }
                    }

                }

            }
            catch
            { }
            return csvData;

        }
        /// <summary>
        /// Reads the first worksheet: its first row gives the column names, as the CSV header
        /// does, and every other row a DataRow. Failures yield the table read so far.
        /// </summary>
        private static DataTable GetDataTableFromExcelFile(string path)
        {
            DataTable excelData = new DataTable();
            try
            {
                using (FileStream stream = File.Open(path, FileMode.Open, FileAccess.Read))
                using (ExcelDataReader.IExcelDataReader reader = ExcelDataReader.ExcelReaderFactory.CreateReader(stream))
                {
                    // A workbook with no rows on its first sheet gives an empty table with no
                    // columns.
                    if (!reader.Read())
                        return excelData;
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        // An empty header cell gives an empty column name, because
                        // Convert.ToString of null is an empty string.
                        string column = Convert.ToString(reader.GetValue(i));
                        excelData.Columns.Add(new DataColumn(column) { AllowDBNull = true });
                        Program.arrCsvColumns.Add(column);
                    }
                    while (reader.Read())
                    {
                        DataRow dr = excelData.NewRow();
                        // The bound on Columns.Count drops cells beyond the header width. Unlike
                        // the CSV path, empty cells are stored as empty strings rather than
                        // DBNull.
                        for (int i = 0; i < reader.FieldCount && i < excelData.Columns.Count; i++)
                            dr[i] = Convert.ToString(reader.GetValue(i));
                        excelData.Rows.Add(dr);
                    }
                }
            }
            catch
            { }
            return excelData;
        }

        private delegate void _loadData();
        /// <summary>
        /// Re-invokes itself on the UI thread when needed, so the file is read there. Clearing
        /// arrCsvColumns first keeps header names from an earlier file out of the list. Any
        /// extension other than "xlsx" is parsed as CSV. The final steps mirror picVisible's
        /// re-enable branch.
        /// </summary>
        private void loadData()
        {
            try
            {
                if (dataGridView2.InvokeRequired)
                {
                    _loadData del = new _loadData(loadData);
                    this.Invoke(del);
                }
                else
                {
                    Program.arrCsvColumns.Clear();
                    if (Program.InputFileExt == "xlsx")
                        Program.MyDataTable = GetDataTableFromExcelFile(openFileDialog1.FileName);
                    else
                        Program.MyDataTable = GetDataTableFromCSVFile(openFileDialog1.FileName);
                   
                    dataGridView2.DataSource = Program.MyDataTable;

                    picLoading.Visible = false;

                    btnBack.Enabled = true;
                    btnNext.Enabled = true;
                    btnBrowse.Enabled = true;
                    rdFile.Enabled = true;
                }
            }
            catch { }
        }

        private void linkLabel4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The sample format window is modal, so this form waits until it closes.
            Install.contacts.sampleFile s = new Install.contacts.sampleFile();
            s.ShowDialog();
        }

        /// <summary>
        /// Fires once: the timer disables itself on its first tick. The designer enables it with
        /// the default interval.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            if (Program.arrPurchasedLicense.Count==0 && !Program.isDemo)
            {
                // The purchase dialog appears only when no license has been purchased and the
                // program is not a demo.
                BuyFeatures frm = new BuyFeatures();
                frm.ShowDialog();

                // These two calls reload the license lists after the dialog closes, so checkLic
                // below sees any license entered in it.
                Program.activate_lic_arrayList();
                Program.set_suffix_arrayList();

                if (checkLic())
                {
                    btnBrowse.Enabled = true;
                    btnNext.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Outside single-license mode it always passes. In single-license mode it passes when
        /// SeparateSetupCode begins with any purchased license string; for example, licenses {"AB"}
        /// and code "AB12" pass, while code "XAB1" does not.
        /// </summary>
        bool checkLic()
        {
            if (Program.isSingleLicense)
            {
              foreach (string lic in Program.arrPurchasedLicense)
              {
                  if (Program.SeparateSetupCode.StartsWith(lic))
                      return true;
              }
            }
            else
          return true;

            return false;
        }
        /// <summary>
        /// Same sequence as the timer, but available on demand from the menu and without the
        /// purchased-license count check.
        /// </summary>
        private void activateNewFeatureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BuyFeatures frm = new BuyFeatures();
            frm.ShowDialog();

            Program.activate_lic_arrayList();
            Program.set_suffix_arrayList();
            if (checkLic())
            {
                btnBrowse.Enabled = true;
                btnNext.Enabled = true;
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.vendor-site.example/docs/address-book-wizard/how-it-works.php");
        }

        /// <summary>
        /// The item's text is "Pricing", and it opens the purchase page, not an exit.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.vendor-site.example/buy/address-book-wizard.php");
        }

        /// <summary>
        /// The item's text is "Tech Support", and it opens the support page.
        /// </summary>
        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.vendor-site.example/support/");
        }

        private void aboutUsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            About frm = new About();
            frm.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the image list, tooltip and timer created with it in
            // InitializeComponent.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The Thunderbird group, the three contact links and the "Mail us"
        /// label are created invisible. The PST filter and the header text set here are replaced in
        /// Load for the "xlsx" and "csv" extensions.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CsvFirstForm));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.imageList1 = new ImageList(this.components);
            this.folderBrowserDialog1 = new FolderBrowserDialog();
            this.btnHelp = new Button();
            this.btnCancel = new Button();
            this.btnNext = new Button();
            this.panel1 = new Panel();
            this.lblMess = new Label();
            this.pictureBox1 = new PictureBox();
            this.toolTip1 = new ToolTip(this.components);
            this.linkLabel3 = new LinkLabel();
            this.label3 = new Label();
            this.linkLabel2 = new LinkLabel();
            this.linkLabel1 = new LinkLabel();
            this.btnBack = new Button();
            this.openFileDialog1 = new OpenFileDialog();
            this.pnlAll = new Panel();
            this.linkLabel4 = new LinkLabel();
            this.rdFile = new RadioButton();
            this.btnBrowse = new Button();
            this.grpThunderbird = new GroupBox();
            this.rdManually = new RadioButton();
            this.rdDefault = new RadioButton();
            this.panel2 = new Panel();
            this.lblMessage = new Label();
            this.panel3 = new Panel();
            this.pictureBox3 = new PictureBox();
            this.picLoading = new PictureBox();
            this.dataGridView2 = new DataGridView();
            this.menuStrip1 = new MenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.aboutToolStripMenuItem = new ToolStripMenuItem();
            this.exitToolStripMenuItem = new ToolStripMenuItem();
            this.exportToolStripMenuItem = new ToolStripMenuItem();
            this.activateNewFeatureToolStripMenuItem = new ToolStripMenuItem();
            this.aboutUsToolStripMenuItem = new ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlAll.SuspendLayout();
            this.grpThunderbird.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((ISupportInitialize)(this.picLoading)).BeginInit();
            ((ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "folder.png");
            this.imageList1.Images.SetKeyName(1, "eml.png");
            this.imageList1.Images.SetKeyName(2, "desktop.png");
            this.imageList1.Images.SetKeyName(3, "drives.png");
            this.imageList1.Images.SetKeyName(4, "mycomputer.png");
            this.imageList1.Images.SetKeyName(5, "msg.png");
            // 
            // btnHelp
            // 
            this.btnHelp.BackgroundImage = ((Image)(resources.GetObject("btnHelp.BackgroundImage")));
            this.btnHelp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnHelp.Image = ((Image)(resources.GetObject("btnHelp.Image")));
            this.btnHelp.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnHelp.Location = new Point(597, 4);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new Size(100, 27);
            this.btnHelp.TabIndex = 10;
            this.btnHelp.Text = "Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = ((Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Image = ((Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new Point(497, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(100, 27);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnNext
            // 
            this.btnNext.BackgroundImage = ((Image)(resources.GetObject("btnNext.BackgroundImage")));
            this.btnNext.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnNext.Image = ((Image)(resources.GetObject("btnNext.Image")));
            this.btnNext.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnNext.Location = new Point(397, 4);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(100, 27);
            this.btnNext.TabIndex = 8;
            this.btnNext.Text = "Next";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = SystemColors.ControlLightLight;
            this.panel1.BackgroundImage = ((Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel1.Controls.Add(this.lblMess);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.ForeColor = Color.White;
            this.panel1.Location = new Point(4, 25);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(706, 46);
            this.panel1.TabIndex = 14;
            // 
            // lblMess
            // 
            this.lblMess.BackColor = Color.Transparent;
            this.lblMess.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblMess.Location = new Point(53, 10);
            this.lblMess.Name = "lblMess";
            this.lblMess.Size = new Size(608, 21);
            this.lblMess.TabIndex = 2;
            this.lblMess.Text = "Please select comma separated file (csv file)";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.Image = ((Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new Point(12, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(33, 34);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // linkLabel3
            // 
            this.linkLabel3.BackColor = Color.Transparent;
            this.linkLabel3.Location = new Point(823, 381);
            this.linkLabel3.Name = "linkLabel3";
            this.linkLabel3.Size = new Size(37, 23);
            this.linkLabel3.TabIndex = 23;
            this.linkLabel3.TabStop = true;
            this.linkLabel3.Text = "About";
            this.linkLabel3.Visible = false;
            // 
            // label3
            // 
            this.label3.BackColor = Color.Transparent;
            this.label3.Location = new Point(729, 403);
            this.label3.Name = "label3";
            this.label3.Size = new Size(61, 23);
            this.label3.TabIndex = 22;
            this.label3.Text = "Mail us at :- ";
            this.label3.Visible = false;
            // 
            // linkLabel2
            // 
            this.linkLabel2.BackColor = Color.Transparent;
            this.linkLabel2.Location = new Point(863, 381);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new Size(59, 23);
            this.linkLabel2.TabIndex = 21;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "Live Chat";
            this.linkLabel2.Visible = false;
            this.linkLabel2.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // linkLabel1
            // 
            this.linkLabel1.BackColor = Color.Transparent;
            this.linkLabel1.Location = new Point(793, 403);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new Size(138, 23);
            this.linkLabel1.TabIndex = 20;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "support@vendor-site.example";
            this.linkLabel1.Visible = false;
            this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // btnBack
            // 
            this.btnBack.BackgroundImage = ((Image)(resources.GetObject("btnBack.BackgroundImage")));
            this.btnBack.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.Image = ((Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnBack.Location = new Point(297, 4);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new Size(100, 27);
            this.btnBack.TabIndex = 24;
            this.btnBack.Text = "Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "PST Files (*.pst)|*.pst";
            this.openFileDialog1.Multiselect = true;
            // 
            // pnlAll
            // 
            this.pnlAll.Controls.Add(this.linkLabel4);
            this.pnlAll.Controls.Add(this.rdFile);
            this.pnlAll.Controls.Add(this.btnBrowse);
            this.pnlAll.Location = new Point(4, 92);
            this.pnlAll.Name = "pnlAll";
            this.pnlAll.Size = new Size(695, 34);
            this.pnlAll.TabIndex = 146;
            // 
            // linkLabel4
            // 
            this.linkLabel4.AutoSize = true;
            this.linkLabel4.Font = new Font("Verdana", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel4.Location = new Point(6, 9);
            this.linkLabel4.Name = "linkLabel4";
            this.linkLabel4.Size = new Size(207, 16);
            this.linkLabel4.TabIndex = 134;
            this.linkLabel4.TabStop = true;
            this.linkLabel4.Text = "click to view sample format";
            this.linkLabel4.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel4_LinkClicked);
            // 
            // rdFile
            // 
            this.rdFile.AutoSize = true;
            this.rdFile.BackColor = Color.Transparent;
            this.rdFile.Checked = true;
            this.rdFile.Font = new Font("Verdana", 8.25F, FontStyle.Bold);
            this.rdFile.ForeColor = SystemColors.ActiveCaptionText;
            this.rdFile.Location = new Point(268, 9);
            this.rdFile.Name = "rdFile";
            this.rdFile.Size = new Size(294, 17);
            this.rdFile.TabIndex = 133;
            this.rdFile.TabStop = true;
            this.rdFile.Text = "Select Comma Separated File (*.csv) File";
            this.rdFile.UseVisualStyleBackColor = false;
            // 
            // btnBrowse
            // 
            this.btnBrowse.BackgroundImage = ((Image)(resources.GetObject("btnBrowse.BackgroundImage")));
            this.btnBrowse.Font = new Font("Verdana", 8.25F, FontStyle.Bold);
            this.btnBrowse.ForeColor = Color.Black;
            this.btnBrowse.Image = ((Image)(resources.GetObject("btnBrowse.Image")));
            this.btnBrowse.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnBrowse.Location = new Point(569, 4);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(123, 27);
            this.btnBrowse.TabIndex = 132;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            // 
            // grpThunderbird
            // 
            this.grpThunderbird.Controls.Add(this.rdManually);
            this.grpThunderbird.Controls.Add(this.rdDefault);
            this.grpThunderbird.Location = new Point(13, 605);
            this.grpThunderbird.Name = "grpThunderbird";
            this.grpThunderbird.Size = new Size(672, 51);
            this.grpThunderbird.TabIndex = 147;
            this.grpThunderbird.TabStop = false;
            this.grpThunderbird.Text = "Thunderbird Options";
            this.grpThunderbird.Visible = false;
            // 
            // rdManually
            // 
            this.rdManually.AutoSize = true;
            this.rdManually.Location = new Point(381, 21);
            this.rdManually.Name = "rdManually";
            this.rdManually.Size = new Size(198, 17);
            this.rdManually.TabIndex = 8;
            this.rdManually.Text = "Load Thunderbird Location Manually";
            this.rdManually.UseVisualStyleBackColor = true;
            // 
            // rdDefault
            // 
            this.rdDefault.AutoSize = true;
            this.rdDefault.Location = new Point(129, 21);
            this.rdDefault.Name = "rdDefault";
            this.rdDefault.Size = new Size(190, 17);
            this.rdDefault.TabIndex = 7;
            this.rdDefault.Text = "Load Thunderbird Default Location";
            this.rdDefault.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.MidnightBlue;
            this.panel2.BackgroundImage = ((Image)(resources.GetObject("panel2.BackgroundImage")));
            this.panel2.Controls.Add(this.btnHelp);
            this.panel2.Controls.Add(this.btnNext);
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.btnBack);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point(0, 552);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(710, 34);
            this.panel2.TabIndex = 151;
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.ForeColor = SystemColors.WindowText;
            this.lblMessage.Location = new Point(46, 13);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(641, 45);
            this.lblMessage.TabIndex = 34;
            this.lblMessage.Text = resources.GetString("lblMessage.Text");
            // 
            // panel3
            // 
            this.panel3.BackColor = Color.LightGoldenrodYellow;
            this.panel3.Controls.Add(this.pictureBox3);
            this.panel3.Controls.Add(this.lblMessage);
            this.panel3.Location = new Point(4, 469);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(695, 73);
            this.panel3.TabIndex = 152;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new Point(7, 20);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(29, 21);
            this.pictureBox3.TabIndex = 35;
            this.pictureBox3.TabStop = false;
            // 
            // picLoading
            // 
            this.picLoading.Image = ((Image)(resources.GetObject("picLoading.Image")));
            this.picLoading.Location = new Point(257, 204);
            this.picLoading.Name = "picLoading";
            this.picLoading.Size = new Size(202, 193);
            this.picLoading.TabIndex = 153;
            this.picLoading.TabStop = false;
            this.picLoading.Visible = false;
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AllowUserToResizeRows = false;
            this.dataGridView2.BackgroundColor = Color.White;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(228, 237, 254);
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGridView2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Location = new Point(4, 138);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.Size = new Size(695, 321);
            this.dataGridView2.TabIndex = 154;
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = SystemColors.GradientActiveCaption;
            this.menuStrip1.BackgroundImage = ((Image)(resources.GetObject("menuStrip1.BackgroundImage")));
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.fileToolStripMenuItem});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(710, 24);
            this.menuStrip1.TabIndex = 155;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.exitToolStripMenuItem,
            this.exportToolStripMenuItem,
            this.activateNewFeatureToolStripMenuItem,
            this.aboutUsToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.BackgroundImageLayout = ImageLayout.Center;
            this.aboutToolStripMenuItem.Image = ((Image)(resources.GetObject("aboutToolStripMenuItem.Image")));
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new Size(159, 22);
            this.aboutToolStripMenuItem.Text = "How it Works";
            this.aboutToolStripMenuItem.Click += new EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Image = ((Image)(resources.GetObject("exitToolStripMenuItem.Image")));
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new Size(159, 22);
            this.exitToolStripMenuItem.Text = "Pricing";
            this.exitToolStripMenuItem.Click += new EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.Image = ((Image)(resources.GetObject("exportToolStripMenuItem.Image")));
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Size = new Size(159, 22);
            this.exportToolStripMenuItem.Text = "Tech Support";
            this.exportToolStripMenuItem.Click += new EventHandler(this.exportToolStripMenuItem_Click);
            // 
            // activateNewFeatureToolStripMenuItem
            // 
            this.activateNewFeatureToolStripMenuItem.Image = ((Image)(resources.GetObject("activateNewFeatureToolStripMenuItem.Image")));
            this.activateNewFeatureToolStripMenuItem.Name = "activateNewFeatureToolStripMenuItem";
            this.activateNewFeatureToolStripMenuItem.Size = new Size(159, 22);
            this.activateNewFeatureToolStripMenuItem.Text = "Activate License";
            this.activateNewFeatureToolStripMenuItem.Click += new EventHandler(this.activateNewFeatureToolStripMenuItem_Click);
            // 
            // aboutUsToolStripMenuItem
            // 
            this.aboutUsToolStripMenuItem.Image = ((Image)(resources.GetObject("aboutUsToolStripMenuItem.Image")));
            this.aboutUsToolStripMenuItem.Name = "aboutUsToolStripMenuItem";
            this.aboutUsToolStripMenuItem.Size = new Size(159, 22);
            this.aboutUsToolStripMenuItem.Text = "About Us";
            this.aboutUsToolStripMenuItem.Click += new EventHandler(this.aboutUsToolStripMenuItem_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // CsvFirstForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.InactiveBorder;
            this.ClientSize = new Size(710, 586);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.picLoading);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.grpThunderbird);
            this.Controls.Add(this.linkLabel3);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.linkLabel2);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlAll);
            this.Controls.Add(this.dataGridView2);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "CsvFirstForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "CyviNex Software";
            this.FormClosing += new FormClosingEventHandler(this.SecondForm_FormClosing);
            this.Load += new EventHandler(this.SelectFile_Load);
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlAll.ResumeLayout(false);
            this.pnlAll.PerformLayout();
            this.grpThunderbird.ResumeLayout(false);
            this.grpThunderbird.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((ISupportInitialize)(this.pictureBox3)).EndInit();
            ((ISupportInitialize)(this.picLoading)).EndInit();
            ((ISupportInitialize)(this.dataGridView2)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem exportToolStripMenuItem;
        private ToolStripMenuItem activateNewFeatureToolStripMenuItem;
        private ToolStripMenuItem aboutUsToolStripMenuItem;
        /// <summary>
        /// One-shot license check timer; see timer1_Tick.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private IContainer components;

     
    }
}

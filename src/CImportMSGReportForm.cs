/*
 * Runs the last step of a vCard-to-MSG conversion. The user picks an output folder, then starts a
 * background run that turns each selected vCard file into MAPI .msg contact files through
 * Aspose.Email. The Browse handler sets the shared Program.OutputPath and Program.logFile, and
 * Convert refuses to start until OutputPath is set. The worker thread first walks
 * Program.arrSelectedFilesVCards, mirroring each file's folder under the output root, and then
 * Program.arrSelectedFilesVCardsExtra, saving straight into the root; a file holding several cards
 * is split and each card is saved separately. Progress reaches the list box through showMESS,
 * which hops onto the UI thread and treats "-1" and "-2" as start and finish signals, while
 * failures are appended to the log file instead of being shown.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.IO;
using System.Text.RegularExpressions;

using System.Windows.Forms;
using System.ComponentModel;

using System.Runtime.InteropServices;


namespace Install
{
    /// <summary>
    /// Form that reads its input lists and writes its output and log paths through static members
    /// of Program, so those lists must be filled before it loads.
    /// </summary>
    public class CImportMSGReportForm : System.Windows.Forms.Form
    {
       
        private System.Windows.Forms.ListBox lst;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnConvert;
        private TextBox lblMess;
        private FolderBrowserDialog folderBrowserDialog1;
        private Label lblBrowse;
        private LinkLabel lnkLogs;
        /// <summary>
        /// Copy of the chosen output folder, used as the directory for the log file name built when
        /// a folder is picked.
        /// </summary>
        private string OutputLocationLogs = string.Empty;
        private SaveFileDialog saveFileDialog1;
        private Button btnBrowseOutput;
        private Panel pnlErrorLogs;
        private PictureBox pictureBox2;
        private Panel pnlBrowse;
        private Label txtOutput;
        private PictureBox pictureBox1;
        private Label lblLogs;
        private string mediumMessage = string.Empty;
        private SaveFileDialog saveFileDialog2;
        private Label label1;
        private string mediumMessage1 = string.Empty;
        /// <summary>
        /// Set by btnConvert_Click to the thread running START; btnCancel_Click aborts it before
        /// ending the process.
        /// </summary>
        private Thread TH = null;
         private string firstFolder = string.Empty;
        private string secondFolder = string.Empty;
        private Panel panel1;
        /// <summary>
        /// Counts .msg files saved in demo mode. Every loop and save checks it against 24, so a
        /// demo run stops once 25 contacts are saved; CreateMSG resets it at the start of each run.
        /// </summary>
        private int incrDemo = 0;
         private Button btnBuy;
        private LinkLabel lnkOpen;
         /// <summary>
         /// Running total of saved contacts across all files in one run. The worker thread writes
         /// it, each progress line shows it, and CreateMSG resets it to 0.
         /// </summary>
         private int count=0;
        private System.ComponentModel.IContainer components = null;
        public CImportMSGReportForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This method loads Report form
        /// </summary>
        /// <param name="sender">sender form</param>
        /// <param name="e">Event</param>
        public void ReportForm_Load(object sender, System.EventArgs e)
        {
            // Puts the form back in its pre-browse state: log panel and result links hidden, list
            // refilled with the file count and the browse prompt.
            try
            {
                
                pnlErrorLogs.Visible = false;
                lnkOpen.Visible = false;
                lnkLogs.Visible = false;
                pnlBrowse.Visible = true;
                lst.Items.Clear();
                string sTotal = "Total number of Files selected:- " + Program.arrSelectedFilesVCards.Count.ToString();
                lst.Items.Add(sTotal);
                lst.Items.Add(string.Empty);
                lblMess.Text = string.Empty;
                txtOutput.Text = string.Empty;
                Program.reportLoad = true;
                mediumMessage = "Click on Browse Button to select the output location";
                lst.Items.Add(mediumMessage);
                // The second prompt is listed only when it holds text.
                if (mediumMessage1 != string.Empty)
                    lst.Items.Add(mediumMessage1);
                lst.Items.Add(string.Empty);
                this.Text = Program.FormText;
            }
            catch
            {
            }
        }

        private void btnConvert_Click(object sender, EventArgs e)
        {
            // The output path is set only by the Browse handler, so this blocks a run until a
            // folder has been chosen.
            if(Program.OutputPath ==string.Empty)
            {
                MessageBox.Show("Please select output location");
            }
            else
            {
                 // Normalised before the first write, because the log path was built by joining
                 // the folder and a file name with a backslash.
                 Program.logFile = Program.CollapseBackslashes(Program.logFile);
                try
                {
                    // WriteAllText starts a fresh log and replaces any earlier file of that name.
                    // If it fails, the append below tries to record why, and a failure there is
                    // ignored so conversion still starts.
                    File.WriteAllText(Program.logFile, "START LOGS...");
                }
                catch (Exception ex)
                {
                    try
                    {
                        File.AppendAllText(Program.logFile, Environment.NewLine + ex.ToString());
                    }
                    catch
                    {

                    }
                }
                lnkOpen.Visible = false;
                lnkLogs.Visible = false;
                lnkOpen.Visible = false;
                lnkLogs.Visible = false;


                // Conversion runs on a background thread so the form stays responsive. Convert is
                // disabled here, before the thread starts, so a quick second click cannot start a
                // second run; "-2" enables it again.
                btnConvert.Enabled = false;
                // START only launches CreateMSG on a further thread, so this thread ends almost at
                // once.
                TH = new Thread(START);
                TH.Start();
                
            }
        }

        /// <summary>
        /// Splits a file on every "BEGIN:VCARD" marker and converts each piece as its own contact.
        /// A piece that fails is logged and the next one is converted. Returns true only when the
        /// file held more than one piece and they were processed here; false (one piece, or a read
        /// or split failure, which is logged) tells the caller to convert the whole file as a
        /// single card.
        /// </summary>
        private bool MultiCard(string fileName, string outDir)
        {
            // Read, split and temp-file failures outside the per-card try are caught here, logged
            // and reported as false, so processedFile converts the file as one card.
            try
            {
                string strFile = System.IO.File.ReadAllText(fileName);
                string[] sep = new string[] { "BEGIN:VCARD" };
                // Split drops the marker itself, and RemoveEmptyEntries drops the empty piece
                // before the first marker. A file with one card starting at its very first
                // character gives one piece; two cards give two.
                string[] arr = strFile.Split(sep, StringSplitOptions.RemoveEmptyEntries);
                if (arr.Length > 1)
                {
                    // Pieces go to the system temp folder as 1.vcf, 2.vcf and so on, so FromVCard
                    // can read each one from a file; each is deleted once it has been converted.
                    string tempFolder = System.IO.Path.GetTempPath();
                    int index = 1;
                    foreach (string strCard in arr)
                    {
                        // The demo limit is checked before each card, so a multi-card file stops
                        // part-way once 25 contacts are saved.
                        if (Program.isDemo)
                        {
                            if (incrDemo > 24)
                                break;
                        }

                        string text = "BEGIN:VCARD";
                        //each card ..beginning should have BEGIN:VCARD
                        string newFile = tempFolder + "\\" + index.ToString() + ".vcf";
                        System.IO.File.WriteAllText(newFile, text + strCard);
                        //process the card
                        try
                        {
                            // A bad card loses only that card: its error is logged and the loop
                            // moves on to the next index.
                            AddCard(newFile, outDir);
                        }
                        catch (Exception ex)
                        {
                            try { System.IO.File.AppendAllText(Program.logFile, Environment.NewLine + ex.ToString()); }
                            catch { }
                        }
                        index++;
                        try
                        {
                            System.IO.File.Delete(newFile); // delete this temp file[child card] - created above
                        }
                        catch
                        { }
                    }
                    return true;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                try { System.IO.File.AppendAllText(Program.logFile, Environment.NewLine + ex.ToString()); }
                catch { }
                return false;
            }

        }
        /// <summary>
        /// process a card to msg
        /// </summary>
        /// <param name="file"></param>
        private void AddCard(string file, string outDir)
        {
            // Builds the file name from the given name and the surname, each followed by an
            // underscore, sanitises it, then adds the first five hex characters of a new GUID so
            // that same-named contacts are unlikely to clash. Example: José Smith gives Jos_Smith_
            // plus, say, 3f9a1, saved as Jos_Smith_3f9a1.msg in outDir.
            Aspose.Email.Mapi.MapiContact contact = Aspose.Email.Mapi.MapiContact.FromVCard(file);
            //creat file name with first and last name
            string firstName = string.Empty;
            string lastName = string.Empty;
            string fileNameExtra = string.Empty;
            // Either name part may be null; with neither, the file name is just the five GUID
            // characters.
            if (contact.NameInfo.GivenName != null)
            {
                firstName = contact.NameInfo.GivenName.ToString();
                fileNameExtra = contact.NameInfo.GivenName.ToString() + "_";
            }
            if (contact.NameInfo.Surname != null)
            {
                lastName = contact.NameInfo.Surname.ToString();
                fileNameExtra = fileNameExtra + contact.NameInfo.Surname.ToString() + "_";
            }
            fileNameExtra = GetSafeFilename(fileNameExtra);
            fileNameExtra += System.Guid.NewGuid().ToString().Substring(0, 5);
            //now, save it as .msg
            contact.Save(outDir + "\\" + fileNameExtra + ".msg");
            // Counted only after Save returns, so a card that throws in FromVCard or Save is not
            // counted.
            count++;
            if (Program.isDemo)
            {
                incrDemo++;
                if (incrDemo > 24)
                    return;
            }
            showMESS("Processed " + count.ToString() + " v-cards [" + fileNameExtra +"]");
        }

        /// <summary>
        /// Runs on the thread started by btnConvert_Click and only starts another thread for
        /// CreateMSG; a failure to start it is ignored.
        /// </summary>
        private void START()
        {
            try
            {
                
                Thread TH = new Thread(CreateMSG);
                TH.Start();
            }
            catch
            {
            }
        }
        /// <summary>
        /// This method imports the v-card files on the selected folder paths into msg files on the selected output location
        /// </summary>

        private void CreateMSG()
        {
            try
            {
                // Counters reset per run, so pressing Convert again after a finished run counts
                // from zero.
                count = 0;
                // Start signal: the UI thread disables Convert, Buy, Back and Help until "-2"
                // arrives.
                showMESS("-1");
                incrDemo = 0;
                
                //process files 
                foreach (object o in Program.arrSelectedFilesVCards)
                {
                    string file = (string)o;
                    // Once the demo limit is reached, the method returns at once and skips
                    // everything after the loops.
                    if (Program.isDemo)
                    {
                        if (incrDemo > 24)
                            return;
                    }
                    // false means output goes to a subfolder that mirrors the file's place under
                    // Program.TopFolder.
                    processedFile(file,false);
                }
                //process extra files - in main folder; others after first move them in folders - which are processed above..
                foreach (object o in Program.arrSelectedFilesVCardsExtra)
                {
                    string file = (string)o;
                    if (Program.isDemo)
                    {
                        if (incrDemo > 24)
                            return;
                    }
                    // true means these files are saved directly in the output root, with no
                    // subfolder.
                    processedFile(file,true);
                }
                // Invoke waits for the UI thread, so the buttons and result links are restored
                // before the message box below appears.
                showMESS("-2");
                    try
                    {
                        File.AppendAllText(Program.logFile, Environment.NewLine + "...END LOGS");
                    }
                    catch
                    {

                    }
                    // Shown from the worker thread; the call blocks until it is dismissed, and
                    // only then is the success line added to the list.
                    if (Program.isDemo)
                        System.Windows.Forms.MessageBox.Show(Program.demoMSG);
                    else
                        System.Windows.Forms.MessageBox.Show("MSG Files Successfully created at desired location.");
                    showMESS("MSG Files Successfully created at desired location.");
                
            }
            catch
            {

            }

        }

        /// <summary>
        /// Works out the output folder for one input file and creates it if needed. Example:
        /// TopFolder C:\in and file C:\in\sub\a.vcf give directory C:\in\sub, name \sub, and Folder
        /// = OutputPath + "\" + "\sub" before CollapseBackslashes.
        /// </summary>
        private void processedFile(string file, bool isExtra)
        {
            try
            {
                string name = string.Empty;
                string fileName = System.IO.Path.GetDirectoryName(file);
                string Folder = string.Empty;
                if (!isExtra)
                {
                    // With no TopFolder the name stays empty and the files land in the output
                    // root.
                    if (Program.TopFolder != null && Program.TopFolder != string.Empty)
                        name = fileName.Replace(Program.TopFolder, string.Empty);
                    Folder = Program.OutputPath + "\\" + name;
                }
                else
                    Folder = Program.OutputPath;
                Folder = Program.CollapseBackslashes(Folder);
                if (!Directory.Exists(Folder))
                    Directory.CreateDirectory(Folder);
                // MultiCard returns true only after it has handled the pieces itself; on false the
                // whole file is converted here, named the same way as in AddCard.
                if (!MultiCard(file, Folder)) //if it's multi-card; sub-records created from 1st processing
                {
                    Aspose.Email.Mapi.MapiContact contact = Aspose.Email.Mapi.MapiContact.FromVCard(file);
                    //creat file name with first and last name
                    string firstName = string.Empty;
                    string lastName = string.Empty;
                    string fileNameExtra = string.Empty;
                    if (contact.NameInfo.GivenName != null)
                    {
                        firstName = contact.NameInfo.GivenName.ToString();
                        fileNameExtra = contact.NameInfo.GivenName.ToString() + "_";
                    }
                    if (contact.NameInfo.Surname != null)
                    {
                        lastName = contact.NameInfo.Surname.ToString();
                        fileNameExtra = fileNameExtra + contact.NameInfo.Surname.ToString() + "_";
                    }
                    fileNameExtra = GetSafeFilename(fileNameExtra);
                    fileNameExtra += System.Guid.NewGuid().ToString().Substring(0, 5).Trim();
                    //now, save it as .msg
                    contact.Save(Folder + "\\" + fileNameExtra + ".msg");
                    count++;
                    if (Program.isDemo)
                    {
                        incrDemo++;
                        if (incrDemo > 24)
                            return;
                    }
                    showMESS("Processed " + count.ToString() + " v-cards [" + fileNameExtra + "]");
                }//end if
            }
            catch (Exception ex)
            {
                // Any failure for this file, including in FromVCard or Save, is logged and the run
                // goes on to the next file.
                try
                {
                    File.AppendAllText(Program.logFile, Environment.NewLine + ex.ToString());
                }
                catch
                {

                }
            }
        }
        /// <summary>
        /// Builds a name prefix from a mail subject: sanitised if it holds invalid characters,
        /// given a trailing underscore, cut to 100 characters and sanitised again. A blank subject,
        /// or one still invalid after cleaning, gives an empty string.
        /// </summary>
        private string getValidFileName(Aspose.Email.MailMessage messageMail)
        {
            string fileName = messageMail.Subject;
            bool bIsValid = IsValidFilename(fileName);
            if (!bIsValid)
                fileName = GetSafeFilename(fileName);
            bIsValid = IsValidFilename(fileName);
            if (fileName.Trim() == string.Empty)
                return string.Empty;
            else
            {
                if (!bIsValid)
                    fileName = string.Empty;
                else
                    fileName = fileName + "_";
                // The cut comes after the underscore is added, so a 150-character subject becomes
                // 151 characters and is cut to 100, losing the underscore.
                if (fileName.Length > 100)
                    fileName = fileName.Substring(0, 100);
                fileName = GetSafeFilename(fileName);
                return fileName;
            }
        }
        //"The filename/directory name is invalid."
        public static bool IsValidFilename(string testName)
         {
             // Builds one character class from every character that Path.GetInvalidFileNameChars
             // reports, escaped so none of them acts as a regex operator; a single match makes the
             // name invalid.
             Regex containsABadCharacter =
                  new Regex("[" + Regex.Escape(new string(Path.GetInvalidFileNameChars())) + "]");
             if (containsABadCharacter.IsMatch(testName))
             { 
                  return false; 
             }
             return true;
         }
        //ref at: stackoverflow dot com /questions/613508/string-safefilename/33028018#33028018
        public string GetSafeFilename(string filename)
        {
            // Each invalid character becomes an underscore through the split and join, then the
            // regex strips every character outside the listed ASCII class. Example: "Q3: plan"
            // becomes "Q3_ plan", and accented letters are simply removed.
            string joined = string.Join("_", filename.Split(Path.GetInvalidFileNameChars()));
            joined = System.Text.RegularExpressions.Regex.Replace(joined, "[^0-9a-zA-Z-_ ]+", "");
            return joined;
        }
        /// <summary>
        /// This method will cancel all the ongoing process at background and close the project
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // The answer is stored in the form's own DialogResult property, which is then
                // compared.
                DialogResult = MessageBox.Show("Do you want to stop Process and close the project?", "Conditional", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (DialogResult == DialogResult.Yes)
                {
                    try
                    {

                        // TH is still null if Convert was never pressed; the exception is
                        // swallowed and the process still exits.
                        TH.Abort();
                    }
                    catch
                    {
                    }

                    // Environment.Exit ends the whole process with code 0, including any
                    // conversion thread still running.
                    Environment.Exit(0);
                }
            }
            catch
            {
            }
        }
        
        private void btnHelp_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.CyviNex.example/how/");
        }

        /// <summary>
        /// Writes every line now in the list box, one per line, to the file chosen in the dialog; a
        /// failure is appended to the log file without any message.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                DialogResult res = saveFileDialog1.ShowDialog();
                if (res != DialogResult.Cancel)
                {
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    foreach (var line in lst.Items)
                    {
                        sb.AppendLine(line.ToString());
                    }
                    System.IO.File.WriteAllText(saveFileDialog1.FileName, sb.ToString());
                    System.Windows.Forms.MessageBox.Show("Successfully saved");
                }
            }
            catch(Exception Exc)
            {
                try
                {
                    File.AppendAllText(Program.logFile, Exc.ToString());
                }
                catch
                {

                }
            }

        }

        private void linkLog_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(Program.logFile);
        }

        private void btnBuy_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.CyviNex.example/order/");
        }

        /// <summary>
        /// Only a confirmed folder choice changes anything; Cancel leaves the output path, log path
        /// and Convert as they were.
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
                // The log name gets the first three characters of a new GUID, for example
                // logFile_a1b.txt in the chosen folder, so each browse picks a new log name.
                Program.logFile = OutputLocationLogs + "\\logFile_" + System.Guid.NewGuid().ToString().Substring(0, 3) + ".txt";
                lst.Items.Add(Program.logFile);
                lblLogs.Text = "Error logs will be saved here:- " + Program.logFile;
                lst.Items.Add("Now, click on Convert Now button to start processing.");
                lst.Items.Add(string.Empty);
                // Convert is enabled before the button image loads, so a missing embedded
                // resource, caught below, still leaves it usable.
                btnConvert.Enabled = true;
                System.Reflection.Assembly assem = this.GetType().Assembly;
                System.IO.Stream myStream = assem.GetManifestResourceStream("CyviNexMigration.bg.png");
                System.Drawing.Image img = System.Drawing.Image.FromStream(myStream);
                btnConvert.BackgroundImage = img;
                pnlErrorLogs.Visible = true;
            }
            }
            catch
            {
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // This form is only hidden, and Load does not run again when it is shown later, so its
            // list keeps its lines.
            Program.objCImportSecondForm.Show();
            this.Hide();
        }

        /// <summary>
        /// Delegate type used to call showMESS again on the UI thread.
        /// </summary>
        private delegate void _showMESS(string MESS);
        private void showMESS(string MESS)
        {
            // Called from the worker thread; Invoke runs the same method on the UI thread and
            // waits for it, so progress lines appear in order.
            if (lblMess.InvokeRequired)
            {

                _showMESS MESS1 = new _showMESS(showMESS);
                this.Invoke(MESS1, new object[] { MESS });

            }
            else
            {
                // "-1" marks the start of a run and disables the navigation buttons along with
                // Convert.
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
                    // "-2" restores the buttons and shrinks the list from 372 to 320 pixels high,
                    // so it ends at y 323 and no longer covers the two result links at y 345 in
                    // the same panel.
                    btnConvert.Enabled = true;
                    btnBuy.Enabled = true;
                    btnBack.Enabled = true;
                    btnHelp.Enabled = true;
                    
                    lblMess.Text = "All Files Processed";
                    lst.Items.Add("All Files Processed");
                    lst.Size = new System.Drawing.Size(670, 320);
                    lnkLogs.Visible = true;
                    lnkOpen.Visible = true;
                    
                }
                else
                {
                    // Any other text becomes both the status line and a new list entry.
                    lblMess.Text = MESS;
                    lst.Items.Add(MESS);
                }
                int visibleItems;
                try
                {

                    // Keeps the newest lines in view. Example: a 368-pixel client area at 16
                    // pixels per item shows 23 items; with 40 items the top index is 40 - 23 + 1 =
                    // 18, plus 5 gives 23. If that assignment throws, the fallback repeats it
                    // without the 5.
                    visibleItems = lst.ClientSize.Height / lst.ItemHeight;
                    lst.TopIndex = Math.Max(lst.Items.Count - visibleItems + 1, 0) + 5;
                }
                catch
                {
                    try
                    {
                        visibleItems = lst.ClientSize.Height / lst.ItemHeight;
                        lst.TopIndex = Math.Max(lst.Items.Count - visibleItems + 1, 0);
                    }
                    catch
                    {

                    }
                }
            }
        }

        /// <summary>
        /// Opens the output folder through the shell; errors such as an unset path are ignored.
        /// </summary>
        private void lnkOpen_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(Program.OutputPath);

            }
            catch
            {
            }
        }

        private void lnkOpen_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(Program.OutputPath);

            }
            catch
            {
            }
        }

       

       
        
       /// <summary>
       /// Diispose of the components
       /// </summary>
       /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container, when there is one, only on an explicit
            // dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the list and result links sit in the top panel; the status text, browse
        /// and log panels, Convert and the navigation buttons sit in the lower one. Convert, Buy,
        /// the log panel and both links start disabled or hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CImportMSGReportForm));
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
            // CImportMSGReportForm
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
            this.Name = "CImportMSGReportForm";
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

    }
}

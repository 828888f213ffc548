/*
 * Reads contact documents from chosen views of Notes databases through a Domino session and writes
 * each person as a vCard, either one file per contact or one combined file per database. Load and
 * Browse set Program.OutputPath and Program.logFile. Convert copies the radio-button choices into
 * Program.isSingleVCF and Program.vcfVersion, then runs START on a worker thread. START groups
 * Program.arrVCardsPSTFolder by database file and calls Read_NSF_File once per database; both
 * share sbSingle and count_total. Progress reaches the UI through showMESS and showListMESS, which
 * move onto the UI thread with Invoke and treat "0" and "-1" as start and end codes.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using Aspose.Email.Mapi;

namespace Install
{
    public partial class NSFReportForm : Form
    {
        /// <summary>
        /// The folder picked in Browse; the log file name is built under it.
        /// </summary>
        string OutputLocationLogs = string.Empty;
        /// <summary>
        /// mediumMessage is the Browse hint that Load writes into the list. mediumMessage1 is added
        /// after it only when it is not empty.
        /// </summary>
        String mediumMessage = string.Empty, mediumMessage1 = string.Empty;
        /// <summary>
        /// The worker thread that runs START, kept so Cancel can abort it. It stays null until
        /// Convert is clicked.
        /// </summary>
        Thread TH = null;
        /// <summary>
        /// The user's temp path. GetTempPath ends with a separator, so appending "tempfiles" names
        /// a subfolder, which holds the intermediate vCard files saved before their text is read
        /// back.
        /// </summary>
        string SpecialFolder = System.IO.Path.GetTempPath();
        public NSFReportForm()
        {
            InitializeComponent();            
        }
        /// <summary>
        /// Puts the form back in its pre-run state: the links and error panel are hidden, the
        /// browse panel is shown, and the list is refilled with the folder count and the Browse
        /// hint. Any exception is swallowed, which can leave the form only partly reset.
        /// </summary>
        public void ReportForm_Load(object sender, System.EventArgs e)
        {
            try
            {                                
                // The list is 260 tall while the two links below it are hidden. The "-1" branch of
                // showMESS shrinks it to 228 when the links appear.
                listBox1.Size = new Size(659, 260);
                pnlErrorLogs.Visible = false;
                lnkOpen.Visible = false;
                lnkLogs.Visible = false;
                pnlBrowse.Visible = true;
                listBox1.Items.Clear();
                // The figure counts entries in Program.arrVCardsPSTFolder. That includes any entry
                // whose selectedDir equals its fileName, which Read_NSF_File skips, so it can be
                // larger than the number of views actually read.
                string counts = "Total number of folders selected:- " + Program.arrVCardsPSTFolder.Count.ToString();
                listBox1.Items.Add(counts);
                listBox1.Items.Add(string.Empty);
                lblMess.Text = string.Empty;
                txtOutput.Text = string.Empty;
                // Marks that the report form has been loaded.
                Program.reportLoad = true;
                mediumMessage = "Click on Browse Button to select the output location";
                listBox1.Items.Add(mediumMessage);
                if (mediumMessage1 != string.Empty) listBox1.Items.Add(mediumMessage1);
                listBox1.Items.Add(string.Empty);
                // The window title is taken from Program.FormText, which replaces the designer's
                // title.
                this.Text = Program.FormText;                
            }
            catch
            {
            }
        }
        /// <summary>
        /// Handles both Convert Now and Upload Now. It starts a fresh log, copies the two option
        /// groups into Program's shared flags, and hands the work to START on another thread.
        /// Program.logFile is expected to have been set by Browse, which is also the only place
        /// that enables Convert.
        /// </summary>
        private void btnConvert_Click(object sender, EventArgs e)
        {
            listBox1.Size = new Size(659, 260);
            // The log path goes through Program.CollapseBackslashes before it is used. Browse
            // builds it by plain string concatenation.
            Program.logFile = Program.CollapseBackslashes(Program.logFile);
                try
                {
                    // WriteAllText replaces any earlier content at this path, so each run's log
                    // begins with the start marker. If Convert is run twice with the same output
                    // folder, the first run's log is overwritten.
                    System.IO.File.WriteAllText(Program.logFile, "START LOGS...");
                }
                catch (Exception ex)
                {
                    // If the start marker cannot be written, the exception text is appended to the
                    // same path. A second failure is swallowed and the run goes on, possibly
                    // without a log.
                    try
                    {
                        System.IO.File.AppendAllText(Program.logFile, Environment.NewLine + ex.ToString());
                    }
                    catch { }
                }
            // Reset before the check so a previous run's single-file choice does not carry over.
            Program.isSingleVCF = false;
            if (rdSingle.Checked) Program.isSingleVCF = true;

            lnkOpen.Visible = false;
            lnkLogs.Visible = false;
            // "2.1" is the default and only rdVersion3 changes it. Read_NSF_File compares against
            // the literal "3.0", so these exact strings matter.
            Program.vcfVersion = "2.1";
            if (rdVersion3.Checked) Program.vcfVersion = "3.0";

            // Conversion runs on a separate thread so the form stays responsive. TH is kept so
            // Cancel can abort it. Convert stays disabled until "-1" marks the end of the run.
            btnConvert.Enabled = false;
            // A new Thread is a foreground thread by default, so the process stays alive until
            // START returns, unless Cancel calls Environment.Exit.
            TH = new Thread(START);
            TH.Start(); 
        }
        /// <summary>
        /// Runs on the worker thread. It reports start with "0", visits each distinct database file
        /// once, and writes its combined vCard in single mode. It then reports end with "-1" and
        /// shows a summary box. Every UI update goes through the Invoke-based helpers.
        /// </summary>
        private void START()
        {
            showMESS("0");
            // arrList keeps file names in first-seen order without duplicates, so a database with
            // several selected views is opened once. For example, entries (a.nsf, Contacts),
            // (a.nsf, Groups) and (b.nsf, People) give [a.nsf, b.nsf], and Read_NSF_File then
            // walks both views of a.nsf in one call.
            System.Collections.ArrayList arrList = new System.Collections.ArrayList();
            foreach (PST_NSF_Class s in Program.arrVCardsPSTFolder)
            {
                PST_NSF_Class ss = s as PST_NSF_Class;
                if (!arrList.Contains(ss.fileName))
                    arrList.Add(ss.fileName);
            }

            // count_total is reset once per run, not per database, so numbering continues across
            // files. If a.nsf yields 3 contacts, the first contact of b.nsf is saved with suffix
            // "_3" and reported as "Processed 4".
            count_total = 0;
                foreach (String fileName in arrList)
                {
                    try
                    {
                        showMESS("Start Processing..." + fileName);                        
                        // Cleared per database, so each combined file holds only that database's
                        // contacts.
                        if (Program.isSingleVCF) sbSingle.Clear();
                        Read_NSF_File(fileName);
                        // A database that yields no person documents leaves sbSingle empty or
                        // blank, and no combined file is written for it.
                        if (Program.isSingleVCF && sbSingle.Length > 0 && sbSingle.ToString().Trim() != string.Empty)
                        {
                            // The name is "single_" plus the database name without extension, "_",
                            // the first four characters of a new GUID, and ".vcf". For example,
                            // output C:\Out and database D:\mail\names.nsf give
                            // C:\Out\single_names_ followed by those four characters and ".vcf".
                            string tFile = Program.OutputPath + "\\single_" + System.IO.Path.GetFileNameWithoutExtension(fileName) + "_" + System.Guid.NewGuid().ToString().Substring(0,4) + ".vcf";
                            System.IO.File.WriteAllText(tFile, sbSingle.ToString());
                        }

                    }
                    catch (Exception ex)
                    {
                        try
                        {
                            System.IO.File.AppendAllText(Program.logFile, Environment.NewLine + ex.ToString());
                        }
                        catch { }
                    }

                }

            // Re-enables Convert, shrinks the list and shows the open-folder and save-log links.
            // This happens before the message box below, so the UI is usable while the box is
            // open.
            showMESS("-1");
            // The message box is shown from the worker thread with no owner window. In demo mode
            // its text is Program.demoVCF.
            if (Program.isDemo)
            {
                System.Windows.Forms.MessageBox.Show(Program.demoVCF);
            }
            else
            {
                // The text depends only on the mode chosen. It does not reflect how many contacts
                // were written or whether any database failed and was logged.
                if (Program.isSingleVCF)
                System.Windows.Forms.MessageBox.Show("Single V-Card(s) successfully generated at desired location.");
                else
                System.Windows.Forms.MessageBox.Show("Multiple V-Cards successfully generated at desired location.");
            }
            try
            {
                // The end marker is appended even if some databases failed earlier. If this append
                // throws, appending the exception text is tried once more and then dropped.
                System.IO.File.AppendAllText(Program.logFile, Environment.NewLine + "...END Logs");
            }
            catch (Exception ex)
            {
                try
                {
                    System.IO.File.AppendAllText(Program.logFile, Environment.NewLine + ex.ToString());
                }
                catch { }
            }

        }

        /// <summary>
        /// Hides this form rather than closing it and shows the shared
        /// Program.objContactExportForm, so this instance and its list contents stay alive.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Hide();
            Program.objContactExportForm.Show();
        }

        /// <summary>
        /// Passing a folder path to Process.Start opens it in the shell's file browser. Any
        /// failure, such as OutputPath never having been set, is swallowed.
        /// </summary>
        private void lnkOpen_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start(Program.OutputPath);
            }
            catch { }
        }

        /// <summary>
        /// Asks for confirmation, then reports the stop, aborts the worker and ends the whole
        /// process with exit code 0. Each step has its own empty catch so one failure does not
        /// block the next. If Convert was never clicked, TH is null and the abort fails silently
        /// before the exit.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // The answer is stored in the form's own DialogResult property and then compared
                // on the next line.
                DialogResult = MessageBox.Show("Do you want to stop Process and close the project?", "Conditional", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

                if (DialogResult == DialogResult.Yes)
                {
                    try { showMESS("Process stopped"); }
                    catch { }
                    // Thread.Abort raises ThreadAbortException inside START wherever it is
                    // running, so a vCard or log write may be cut off partway.
                    try { TH.Abort(); }
                    catch { }
                    try { Environment.Exit(0); }
                    catch { }
                }
            }
            catch { }
        }

        /// <summary>
        /// Opens the help page in the default browser. There is no try/catch here, unlike the link
        /// handlers.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.vendor-site.example/docs/address-book-wizard/how-it-works.php");
        }
        /// <summary>
        /// Wired to the "save Exported Logs" link. It writes every list line, one per line, to the
        /// text file chosen in saveFileDialog1. Any dialog result other than Cancel proceeds. All
        /// items added in this form are strings, so the string loop variable holds.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                DialogResult DR = saveFileDialog1.ShowDialog();
                if (DR != DialogResult.Cancel)
                {
                    StringBuilder sb = new StringBuilder();
                    foreach (string s in listBox1.Items)
                    {
                        sb.AppendLine(s);
                    }
                    File.WriteAllText(saveFileDialog1.FileName, sb.ToString());
                    MessageBox.Show("Successfully saved");
                }
            }
            catch { }
        }

        /// <summary>
        /// Opens Program.logFile with whatever application the shell associates with it. There is
        /// no try/catch, so a missing file throws to the caller.
        /// </summary>
        private void linkLog_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
                Process.Start(Program.logFile);
           
        }

        /// <summary>
        /// Opens the order page in the default browser.
        /// </summary>
        private void btnBuy_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.vendor-site.example/order/");
        }

       
        /// <summary>
        /// Stores the chosen folder as Program.OutputPath and derives a log file path from it. It
        /// lists both paths, enables Convert and shows the error-log panel. A cancelled dialog
        /// leaves everything unchanged, including a path chosen earlier.
        /// </summary>
        private void btnBrowseOutput_Click_1(object sender, EventArgs e)
        {
            try
            {
                DialogResult DR = folderBrowserDialog1.ShowDialog();
                if (DR != DialogResult.Cancel)
                {
                    txtOutput.Text = folderBrowserDialog1.SelectedPath;
                    Program.OutputPath = folderBrowserDialog1.SelectedPath;
                    OutputLocationLogs = Program.OutputPath;
                    // output location
                    listBox1.Items.Add("You have selected output location as :- " + Program.OutputPath);
                    listBox1.Items.Add(string.Empty);
                    listBox1.Items.Add("Error logs will be saved at");
                    // The name is the folder, "\logFile_", the first two characters of a new GUID,
                    // and ".txt". For C:\Out that gives C:\Out\logFile_ followed by two hex
                    // characters and ".txt". With only two characters, repeated browses can
                    // produce a name used before.
                    Program.logFile = OutputLocationLogs + "\\logFile_" + Guid.NewGuid().ToString().Substring(0, 2) + ".txt";
                    listBox1.Items.Add(Program.logFile);
                    // lblLogs.Text both shows the log path and is the path lblLogs_LinkClicked
                    // opens, so the two must stay in step.
                    lblLogs.Text = Program.logFile;
                    listBox1.Items.Add("Now, click on Convert Now button to start processing.");
                    listBox1.Items.Add(string.Empty);

                    // Convert becomes usable only here, after an output folder and log path exist.
                    btnConvert.Enabled = true;
                    System.Reflection.Assembly assem = this.GetType().Assembly;
                    // GetManifestResourceStream returns null when no resource has that name, and
                    // Image.FromStream then throws. The outer catch takes it, so Convert is
                    // already enabled but pnlErrorLogs stays hidden.
                    Stream stream = assem.GetManifestResourceStream("CyviNexMigration.bg.png");
                    Image img = Image.FromStream(stream);
                    btnConvert.BackgroundImage = img;
                    pnlErrorLogs.Visible = true;
                }
            }
            catch 
            {
            }
        }
        private delegate void ExportVCard(string VCard, int Count);
        /// <summary>
        /// Adds a "Processed N v-cards" line, updates the status label, and scrolls to the end.
        /// Called from another thread, it re-invokes itself on the UI thread through Invoke, which
        /// blocks the caller until the update is done.
        /// </summary>
        private void ExportCard(string VCard, int Count)
        {
            if (listBox1.InvokeRequired)
            {
                ExportVCard mi = new ExportVCard(ExportCard);
                this.Invoke(mi, new object[] { VCard, Count });
            }
            else
            {
                 listBox1.Items.Add("Processed " + Count + " v-cards [" +  VCard + "]");
                 VCardStatus(Count);
                    try
                    {
                        // This keeps the newest line in view. With 20 items and 15 whole rows
                        // visible, TopIndex = 20 - 15 + 1 = 6, so items 6 to 19 show. Math.Max
                        // keeps the index at 0 when the list is shorter than the box.
                        int visibleItems = listBox1.ClientSize.Height / listBox1.ItemHeight;
                        listBox1.TopIndex = Math.Max(listBox1.Items.Count - visibleItems + 1, 0);
                    }
                    catch
                    {
                    }
            }
        }
        private delegate void _VCardStatus(int Total);
        /// <summary>
        /// Sets the status label from a count, switching to the UI thread first when needed. Zero
        /// shows a waiting text; any other value shows "Processed :- N v-cards".
        /// </summary>
        private void VCardStatus(int Total)
        {
            if (lblMess.InvokeRequired)
            {
                _VCardStatus mi = new _VCardStatus(VCardStatus);
                this.Invoke(mi, new object[] { Total });
            }
            else
            {   if (Total == 0) lblMess.Text = "Wait processing";
                else    lblMess.Text = "Processed :- " + Total.ToString() + " v-cards";
            }
        }

        #region replaceInFile
        /// <summary>
        /// Reads a saved vCard and returns its text with every line starting with "version", in any
        /// case, replaced by "VERSION:3.0". The check is a prefix match on the whole line, so any
        /// line beginning with those letters is replaced, not only the VERSION property. Lines are
        /// rejoined with AppendLine, so the result always ends in a newline.
        /// </summary>
        private string replaceInFile(string tFile)
        {
            string[] arrLines = File.ReadAllLines(tFile);
            StringBuilder sb = new StringBuilder();
            foreach (string ss in arrLines)
            {
                if (ss.ToLower().StartsWith("version")) sb.AppendLine("VERSION:3.0");
                else sb.AppendLine(ss);
            }

            return sb.ToString();
        }
        #endregion

        #region read_NSF File
        /// <summary>
        /// Opens one database and walks every selected view that belongs to it. Each document whose
        /// Form item is "person" becomes a MapiContact, which is saved as a vCard file or appended
        /// to sbSingle. It advances the shared count_total and reports each contact. Failures are
        /// logged at three levels (entry, view, whole database) so one bad item does not stop the
        /// rest.
        /// </summary>
        void Read_NSF_File(string GNSF)
        {
            try
            {
                showMESS("Reading " + GNSF + " Nsf File");
                showListMESS("Reading " + GNSF + " Nsf File");
                // Open Database Instance
                Domino.NotesSession s = null;
                // ConvertMime is set to false both before and after Initialize, and a failure of
                // either attempt is ignored.
                s = new Domino.NotesSession();
                try { s.ConvertMime = false; }
                catch { }

                s.Initialize("");
                try { s.ConvertMime = false; }
                catch { }

                Domino.NotesDatabase NotesDB = s.GetDatabase("", GNSF, false);
                // Counts contacts saved from this database in demo mode. It is declared per call
                // but outside the view loop, so the 25-contact limit covers all views of one
                // database together, and each new database starts again at 0.
                int DemoIndex = 0;
                foreach (PST_NSF_Class tClass in Program.arrVCardsPSTFolder)
                {
                    // An entry whose selectedDir equals its fileName stands for the database
                    // itself rather than a view, and it is not read.
                    if (tClass.selectedDir == tClass.fileName) continue;
                    // Only entries for this database are handled here; START calls this method
                    // separately for each other file.
                    if (tClass.fileName == GNSF)
                    {
                        try
                        {
                            string FolderNameNC = tClass.selectedDir;
                            showMESS("Processing " + FolderNameNC);
                            showListMESS("Processing " + FolderNameNC);
                            // One trailing backslash is dropped, so "Contacts\" becomes "Contacts"
                            // before the view lookup and before the name is used as an output
                            // subfolder.
                            if (FolderNameNC.EndsWith("\\")) FolderNameNC = FolderNameNC.Substring(0, FolderNameNC.Length - 1);
                            /** used to prevent reading of empty folders */
                            if (FolderNameNC.Trim() == string.Empty)
                            {
                                continue;
                            }

                            Domino.NotesView wwwView;
                            wwwView = NotesDB.GetView(FolderNameNC);
                            Domino.NotesViewNavigator nav = wwwView.CreateViewNav(0);
                            Domino.NotesViewEntry wViewEntry = nav.GetFirstDocument();
                            string vcFolder = wwwView.Name;
                            try
                            {
                                if (vcFolder.Contains("\\"))
                                {
                                    string[] tArr = vcFolder.Split('\\');
                                    int tI = tArr.Length - 1;
                                    vcFolder = tArr[tI].Trim();
                                }

                            }
                            catch { vcFolder = wwwView.Name; }
                            // Set for each document; only documents whose Form item reads "person"
                            // after lower-casing and trimming are converted.
                            bool found = false;
                            while ((wViewEntry != null))
                            {
                                try
                                {
                                    // This check runs before each entry as well as after each
                                    // save, so once a previous view of the same database reached
                                    // 25, later views stop at their first entry.
                                    if (Program.isDemo)
                                    {
                                        if (DemoIndex >= 25)
                                        {
                                            break;
                                        }
                                    }
                                    Domino.NotesDocument doc = wViewEntry.Document;
                                    Domino.NotesItem TF = doc.GetFirstItem("Form");
                                    /*** New Contact Object */
                                    MapiContact newUserAdd = new MapiContact();
                                    // A document with no Form item, or one whose form is not
                                    // "person" (a group, say), is skipped, and the walk goes on
                                    // with the next document in the view.
                                    found = TF != null && TF.Text.ToLower().Trim() == "person";
                                    if (found)
                                    {
                                        // Records whether FullName supplied a display name. If
                                        // not, the name assembled from the parts below is used.
                                        bool displayname_found = false;
                                        try
                                        {
                                            //Headers details
                                            Domino.NotesItem TT = doc.GetFirstItem("FullName");
                                            if (TT != null && TT.Text != string.Empty)
                                            {
                                                newUserAdd.NameInfo.DisplayName = TT.Text;
                                                displayname_found = true;
                                            }
                                        }
                                        catch
                                        {
                                            //no action was required
                                        }
                                        // Collects given name, middle initial and surname, each
                                        // trimmed and separated by single spaces, as the fallback
                                        // display name. For example, "Ann", "B." and "Cole" give
                                        // "Ann B. Cole". With only "Cole" present, the trimmed
                                        // result is "Cole".
                                        string firstName = string.Empty;
                                        try
                                        {
                                            //first Name details
                                            Domino.NotesItem TT = doc.GetFirstItem("FirstName");
                                            if (TT != null && TT.Text != string.Empty)
                                            {
                                                newUserAdd.NameInfo.GivenName = TT.Text;
                                                firstName += TT.Text.Trim() + " ";
                                            }
                                        }
                                        catch
                                        {
                                            //no action was required
                                        }
                                        try
                                        {
                                            //first Category get.
                                            Domino.NotesItem TT = doc.GetFirstItem("Categories");
                                            // This tests ValueLength rather than Text. The item's
                                            // whole text becomes a single category entry, however
                                            // many values the item holds.
                                            if (TT != null && TT.ValueLength > 0)
                                            {
                                                string[] ccArr = { TT.Text };
                                                newUserAdd.Categories = ccArr;
                                            }
                                        }
                                        catch
                                        {
                                            //no action was required
                                        }
                                        try
                                        {
                                            //middle Name
                                            Domino.NotesItem TT = doc.GetFirstItem("MiddleInitial");
                                            if (TT != null && TT.Text != string.Empty)
                                            {
                                                newUserAdd.NameInfo.MiddleName = TT.Text;
                                                firstName += TT.Text.Trim() + " ";
                                            }
                                        }
                                        catch
                                        {
                                            //no action was required
                                        }
                                        try
                                        {
                                            //last Name
                                            Domino.NotesItem TT = doc.GetFirstItem("LastName");
                                            if (TT != null && TT.Text != string.Empty)
                                            {
                                                newUserAdd.NameInfo.Surname = TT.Text;
                                                firstName += TT.Text.Trim();
                                            }
                                        }
                                        catch
                                        {
                                            //no action was required
                                        }
                                        try
                                        {
                                            // Runs only when FullName was missing or empty. It can
                                            // set an empty display name when no name parts exist,
                                            // which sends file naming to the GUID-only branch.
                                            if (!displayname_found)// display name other wise
                                                newUserAdd.NameInfo.DisplayName = firstName.Trim();
                                        }
                                        catch
                                        {
                                            //no action was required
                                        }
                                        try
                                        {
                                            //Job Title
                                            Domino.NotesItem TT = doc.GetFirstItem("JobTitle");
                                            // JobTitle sets the contact's title, but Title is read
                                            // later into the same property and replaces it when
                                            // both items are present.
                                            if (TT != null && TT.Text != string.Empty) newUserAdd.ProfessionalInfo.Title = TT.Text.Trim();
                                        }
                                        catch
                                        {
                                            //no action was required
                                        }
                                        try
                                        {
                                            //Cell Phone Number
                                            Domino.NotesItem TT = doc.GetFirstItem("CellPhoneNumber");
                                            if (TT != null && TT.Text != string.Empty) newUserAdd.Telephones.MobileTelephoneNumber = TT.Text;
                                        }
                                        catch
                                        {
                                            //no action was required
                                        }
                                        try
                                        {
                                            //Office City
                                            Domino.NotesItem TT = doc.GetFirstItem("OfficeCity");
                                            // Items prefixed "Office" fill the work address and
                                            // work numbers. The unprefixed City, Country, Zip,
                                            // State, StreetAddress and PhoneNumber items fill the
                                            // home address and home phone.
                                            if (TT != null && TT.Text != string.Empty) newUserAdd.PhysicalAddresses.WorkAddress.City = TT.Text;

                                        }
                                        catch
                                        {
                                            //no action was required
                                        }
                                        try
                                        {
                                            //Email Address
                                            Domino.NotesItem TT = doc.GetFirstItem("MailAddress");
                                            if (TT != null && TT.Text != string.Empty) newUserAdd.ElectronicAddresses.Email1 = TT.Text;

                                        }
                                        catch
                                        {
                                            //no action was required
                                        }
                                        try
                                        {
                                            //title
                                            Domino.NotesItem TT = doc.GetFirstItem("Title");
                                            // Taken without trimming, unlike most fields here, and
                                            // it overwrites any JobTitle value set above.
                                            if (TT != null && TT.Text != string.Empty) newUserAdd.ProfessionalInfo.Title = TT.Text;
                                        }
                                        catch
                                        {
                                            //no action was required
                                        }
                                        try
                                        {
                                            //Company name
                                            Domino.NotesItem TT = doc.GetFirstItem("CompanyName");
                                            if (TT != null && TT.Text != string.Empty) newUserAdd.ProfessionalInfo.CompanyName = TT.Text;
                                        }
                                        catch
                                        {
                                            //no action was required
                                        }
                                        try
                                        {
                                            //Office Country
                                            Domino.NotesItem TT = doc.GetFirstItem("OfficeCountry");
                                            if (TT != null && TT.Text != string.Empty) newUserAdd.PhysicalAddresses.WorkAddress.Country = TT.Text;
                                        }
                                        catch
                                        {
                                            //no action was required
                                        }
                                        try
                                        {
                                            //office zipcode
                                            Domino.NotesItem TT = doc.GetFirstItem("OfficeZip");
                                            if (TT != null && TT.Text != string.Empty) newUserAdd.PhysicalAddresses.WorkAddress.PostalCode = TT.Text.Trim();
                                        }
                                        catch
                                        {
                                            //no action was required
                                        }
                                        try
                                        {
                                            //OfficeState
                                            Domino.NotesItem TT = doc.GetFirstItem("OfficeState");
                                            if (TT != null && TT.Text != string.Empty) newUserAdd.PhysicalAddresses.WorkAddress.StateOrProvince = TT.Text.Trim();
                                        }
                                        catch
                                        {
                                            //no action was required
                                        }
                                        try
                                        {
                                            //OfficeStreetAddress
                                            Domino.NotesItem TT = doc.GetFirstItem("OfficeStreetAddress");
                                            if (TT != null && TT.Text != string.Empty) newUserAdd.PhysicalAddresses.WorkAddress.Street = TT.Text.Trim();
                                        }
                                        catch
                                        {
                                            //no action was required
                                        }
                                        try
                                        {
                                            //OfficeFaxPhoneNumber
                                            Domino.NotesItem TT = doc.GetFirstItem("OfficeFaxPhoneNumber");
                                            if (TT != null && TT.Text != string.Empty) newUserAdd.ElectronicAddresses.BusinessFax.FaxNumber = TT.Text.Trim();
                                        }
                                        catch
                                        {
                                            //no action was required
                                        }
                                        try
                                        {
                                            //OfficePhoneNumber
                                            Domino.NotesItem TT = doc.GetFirstItem("OfficePhoneNumber");
                                            if (TT != null && TT.Text != string.Empty) newUserAdd.Telephones.BusinessTelephoneNumber = TT.Text.Trim();
                                        }
                                        catch
                                        {
                                            //no action was required
                                        }
                                        try
                                        {
                                            //Department
                                            Domino.NotesItem TT = doc.GetFirstItem("Department");
                                            if (TT != null && TT.Text != string.Empty) newUserAdd.ProfessionalInfo.DepartmentName = TT.Text.Trim();
                                        }
                                        catch
                                        {
                                            //no action was required
                                        }
                                        try
                                        {
                                            //City
                                            Domino.NotesItem TT = doc.GetFirstItem("City");
                                            if (TT != null && TT.Text != string.Empty) newUserAdd.PhysicalAddresses.HomeAddress.City = TT.Text.Trim();
                                        }
                                        catch
                                        {
                                            //no action was required
                                        }
                                        try
                                        {
                                            //Country
                                            Domino.NotesItem TT = doc.GetFirstItem("Country");
                                            if (TT != null && TT.Text != string.Empty) newUserAdd.PhysicalAddresses.HomeAddress.Country = TT.Text.Trim();
                                        }
                                        catch
                                        {
                                            //no action was required
                                        }
                                        try
                                        {
                                            //Zipcode
                                            Domino.NotesItem TT = doc.GetFirstItem("Zip");
                                            if (TT != null && TT.Text != string.Empty) newUserAdd.PhysicalAddresses.HomeAddress.PostalCode = TT.Text.Trim();
                                        }
                                        catch
                                        {
                                            //no action was required
                                        }
                                        try
                                        {
                                            //State
                                            Domino.NotesItem TT = doc.GetFirstItem("State");
                                            if (TT != null && TT.Text != string.Empty) newUserAdd.PhysicalAddresses.HomeAddress.StateOrProvince = TT.Text.Trim();
                                        }
                                        catch
                                        {
                                            //no action was required
                                        }
                                        try
                                        {
                                            //StreetAdd
                                            Domino.NotesItem TT = doc.GetFirstItem("StreetAddress");
                                            if (TT != null && TT.Text != string.Empty) newUserAdd.PhysicalAddresses.HomeAddress.Street = TT.Text.Trim();
                                        }
                                        catch
                                        {
                                            //no action was required
                                        }
                                        try
                                        {
                                            //HomeFaxPhoneNumber
                                            Domino.NotesItem TT = doc.GetFirstItem("HomeFAXPhoneNumber");
                                            if (TT != null && TT.Text != string.Empty) newUserAdd.ElectronicAddresses.HomeFax.FaxNumber = TT.Text.Trim();
                                        }
                                        catch
                                        {
                                            //no action was required
                                        }
                                        try
                                        {
                                            //PhoneNumber
                                            Domino.NotesItem TT = doc.GetFirstItem("PhoneNumber");
                                            if (TT != null && TT.Text != string.Empty) newUserAdd.Telephones.HomeTelephoneNumber = TT.Text.Trim();
                                        }
                                        catch
                                        {
                                            //no action was required
                                        }
                                        try
                                        {
                                            //WebSite
                                            Domino.NotesItem TT = doc.GetFirstItem("WebSite");
                                            if (TT != null && TT.Text != string.Empty) newUserAdd.PersonalInfo.BusinessHomePage = TT.Text.Trim();
                                        }
                                        catch
                                        {
                                            //no action was required
                                        }
                                        // file is the target path in multi-file mode, tempstr the
                                        // bare file name, and fileNameOnly the name shown in the
                                        // progress list, empty when the contact has no usable
                                        // name.
                                        string file = string.Empty;
                                        string tempstr = string.Empty;
                                        string fileNameOnly = string.Empty;
                                        try
                                        {
                                            string ttt = newUserAdd.NameInfo.DisplayName;
                                            string sss = newUserAdd.NameInfo.GivenName;
                                            // The name source is the display name if non-blank,
                                            // else the given name, else none. Either name goes
                                            // through Program.GetSafeFilename and is followed by
                                            // three GUID characters and count_total. For
                                            // count_total 7 that gives the safe name, "_", three
                                            // characters, "_7.vcf".
                                            if (newUserAdd.NameInfo.DisplayName != null && newUserAdd.NameInfo.DisplayName.Trim() != string.Empty)
                                            {
                                                ttt = Program.GetSafeFilename(ttt);
                                                tempstr = ttt + "_" + Guid.NewGuid().ToString().Substring(0, 3) + "_" + count_total.ToString() + ".vcf";
                                                fileNameOnly = ttt;
                                            }
                                            else if (newUserAdd.NameInfo.GivenName != null && newUserAdd.NameInfo.GivenName.Trim() != string.Empty) // first namew
                                            {
                                                sss = Program.GetSafeFilename(sss);
                                                tempstr = sss + "_" + Guid.NewGuid().ToString().Substring(0, 3) + "_" + count_total.ToString() + ".vcf";
                                                fileNameOnly = sss;
                                            }
                                            else
                                            {
                                                tempstr = Guid.NewGuid().ToString().Substring(0, 3) + "_" + count_total.ToString() + ".vcf";
                                                fileNameOnly = string.Empty;
                                            }
                                        }
                                        catch
                                        {
                                            // If name handling throws, a GUID-and-count name is
                                            // used and fileNameOnly stays as it was set.
                                            tempstr = Guid.NewGuid().ToString().Substring(0, 3) + "_" + count_total.ToString() + ".vcf";
                                        }

                                        // Only multi-file mode needs a per-contact path. Single
                                        // mode collects text in sbSingle and leaves file empty.
                                        if (!Program.isSingleVCF)
                                        {
                                            /***** folder creation with NSF file name and folder name */
                                            string foldeCreate = string.Empty;
                                            try
                                            {
                                                string tFolderName = Path.GetFileNameWithoutExtension(tClass.fileName);
                                                tFolderName = Program.GetSafeFilename(tFolderName);

                                                // Output is grouped by database and view. OutputPath
                                                // C:\Out, database D:\mail\names.nsf and view
                                                // "Contacts" give C:\Out\<safe form of
                                                // "names">\Contacts. A view name containing
                                                // backslashes produces nested folders.
                                                foldeCreate = Program.OutputPath + "\\" + tFolderName + "\\" + FolderNameNC;
                                                foldeCreate = Program.CollapseBackslashes(foldeCreate);
                                                if (!Directory.Exists(foldeCreate)) Directory.CreateDirectory(foldeCreate);

                                            }
                                            catch
                                            {
                                                // If building or creating that folder throws, the
                                                // path falls back to the database-name folder
                                                // without the view. That folder is not created here;
                                                // the directory check below creates whatever folder
                                                // the final path needs.
                                                try
                                                {
                                                    foldeCreate = Program.OutputPath + "\\" + Path.GetFileNameWithoutExtension(tClass.fileName);
                                                }
                                                catch
                                                {
                                                    try
                                                    {
                                                        foldeCreate = Program.OutputPath + "\\" + Path.GetFileNameWithoutExtension(tClass.fileName);
                                                    }
                                                    catch
                                                    {
                                                    }
                                                }
                                            }


                                            file = foldeCreate + "\\" + tempstr;
                                            // Forward slashes in view names become backslashes, so
                                            // those names nest as folders too.
                                            file = file.Replace("/", "\\");
                                            file = Program.CollapseBackslashes(file);
                                            string foldNS = Path.GetDirectoryName(file);
                                            if (!Directory.Exists(foldNS)) Directory.CreateDirectory(foldNS);
                                        }

                                        // For 3.0 the contact is first saved to a temp file so its
                                        // text can be read back with VERSION lines rewritten. The
                                        // rewritten text then goes to sbSingle or to the contact's
                                        // own file.
                                        if (Program.vcfVersion == "3.0")
                                        {
                                            // Each contact gets its own GUID-named temp file under
                                            // the temp folder, so names do not clash between
                                            // contacts.
                                            string tPath = SpecialFolder + "tempfiles";
                                            string tFileName = System.Guid.NewGuid().ToString();
                                            string tFile = tPath + "\\" + tFileName + ".vcf";

                                            if (!Directory.Exists(tPath)) Directory.CreateDirectory(tPath);
                                            /** To convert a MapiContact object into a vCard (contact) file. */
                                            newUserAdd.Save(tFile, Aspose.Email.Mapi.ContactSaveFormat.VCard);
                                            // save file and read as different approch with version 

                                            string textFile = replaceInFile(tFile);

                                            // Each contact is followed by a blank line in the
                                            // combined text. START writes the result after the
                                            // whole database has been read.
                                            if (Program.isSingleVCF)
                                            {
                                                sbSingle.AppendLine(textFile);
                                                sbSingle.AppendLine();
                                            }
                                            else
                                                File.WriteAllText(file, textFile);

                                            try
                                            {
                                                // The temp file is deleted once its text is used. A
                                                // failed delete is ignored and leaves the file in
                                                // the temp folder.
                                                System.IO.File.Delete(tFile);
                                            }
                                            catch
                                            { }
                                        }
                                        else
                                        {
                                            // For 2.1 the library's vCard output is used as it is,
                                            // with no VERSION rewrite. Single mode still saves
                                            // through a temp file because the text is needed for
                                            // sbSingle.
                                            if (Program.isSingleVCF)
                                            {
                                                string tPath = SpecialFolder + "tempfiles";
                                                string tFileName = System.Guid.NewGuid().ToString();
                                                string tFile = tPath + "\\" + tFileName + ".vcf";

                                                if (!Directory.Exists(tPath)) Directory.CreateDirectory(tPath);

                                                /** To convert a MapiContact object into a vCard (contact) file. */
                                                newUserAdd.Save(tFile, Aspose.Email.Mapi.ContactSaveFormat.VCard);

                                                // The text is read back unchanged, then appended
                                                // with a blank line after it, as in the 3.0 branch.
                                                string textFile = File.ReadAllText(tFile);
                                                sbSingle.AppendLine(textFile);
                                                sbSingle.AppendLine();
                                                
                                                try
                                                {
                                                    System.IO.File.Delete(tFile);
                                                }
                                                catch
                                                { }
                                            }
                                            else
                                                newUserAdd.Save(file, Aspose.Email.Mapi.ContactSaveFormat.VCard);
                                        }

                                        // Incremented only after a successful save or append. A
                                        // contact whose save throws goes to the entry catch and is
                                        // not counted, so the numbering used in file names skips
                                        // nothing.
                                        count_total++;// total count get it 
                                        // In demo mode the walk of this view stops right after the
                                        // 25th saved contact. A database of 40 contacts therefore
                                        // yields 25.
                                        if (Program.isDemo)
                                        {
                                            DemoIndex++;
                                            if (DemoIndex >= 25)
                                            {
                                                break;
                                            }

                                        }
                                        // The status label shows the running total with the
                                        // database path; the list line shows the contact's name
                                        // when one was found.
                                        showMESS("Processed " + count_total + " Messages [" + GNSF + "]");
                                        if (fileNameOnly == string.Empty)
                                            showListMESS("Processed " + count_total + " Messages");
                                        else
                                            showListMESS("Processed " + count_total + " Messages [" + fileNameOnly + "]");
                                    }
                                }
                                catch (Exception ex)
                                {
                                    try
                                    {
                                        System.IO.File.AppendAllText(Program.logFile, Environment.NewLine + ex.ToString());
                                    }
                                    catch { }

                                }
                                try
                                {
                                    // Advancing sits outside the per-entry try, so the walk moves
                                    // on after a failed entry. A failure of the navigator itself
                                    // ends the walk of this view.
                                    wViewEntry = nav.GetNextDocument(wViewEntry);
                                }
                                catch
                                {
                                    break;
                                }
                            }// while closed 


                        }
                        catch (Exception ex)
                        {
                            // A folder that cannot be read, such as one with no view of that
                            // name, is logged and the next folder is read.
                            try
                            {
                                System.IO.File.AppendAllText(Program.logFile, Environment.NewLine + ex.ToString());
                            }
                            catch { }
                        }
                    }

                }// for closed


            }
            catch (Exception ex)
            {
                // Reached when the session or database cannot be opened, and nothing from this
                // file is converted. Unlike the other log writes, the text is appended without a
                // leading newline.
                try
                {
                    System.IO.File.AppendAllText(Program.logFile, ex.ToString());
                }
                catch { }
            }
        }
        #endregion

        /// <summary>
        /// sbSingle and count_total are shared by START and Read_NSF_File. During a run only the
        /// worker thread touches them.
        /// </summary>
        StringBuilder sbSingle = new StringBuilder();
        int count_total = 0;
        // listbox updation with handler
        private delegate void _showListMESS(string MESS);
        /// <summary>
        /// Adds a line to the list on the UI thread, switching threads through Invoke when needed,
        /// and scrolls to keep the newest line in view. "0" only resets the list height and "-1"
        /// only sets the status label; neither code is added as a line.
        /// </summary>
        private void showListMESS(string MESS)
        {
            if (listBox1.InvokeRequired)
            {
                _showListMESS mi = new _showListMESS(showListMESS);
                this.Invoke(mi, new object[] { MESS });
            }
            else
            {
                if (MESS == "0") listBox1.Size = new Size(659, 260);
                else if (MESS == "-1")
                {
                    lblMess.Text = "All Files Processed";
                }
                else
                {
                    listBox1.Items.Add(MESS);
                }
                try
                {
                    int visibleItems = listBox1.ClientSize.Height / listBox1.ItemHeight;
                    listBox1.TopIndex = Math.Max(listBox1.Items.Count - visibleItems + 1, 0);
                }
                catch
                {
                }
            }
        }
        private delegate void _showMESS(string MESS);
        /// <summary>
        /// Sets the status label on the UI thread. "0" marks the start and hides both links. "-1"
        /// marks the end: it re-enables Convert, shrinks the list to 228 and shows the links. Any
        /// other text is shown as it is.
        /// </summary>
        private void showMESS(string MESS)
        {
            if (lblMess.InvokeRequired)
            {
                _showMESS mi = new _showMESS(showMESS);
                this.Invoke(mi, new object[] { MESS });
            }
            else
            {
                if (MESS == "0")
                {
                    lblMess.Text = "Processing...please wait...";
                    lnkLogs.Visible = false;
                    lnkOpen.Visible = false;
                }
                else if (MESS == "-1")
                {
                    lblMess.Text = "All Files Processed";
                    btnConvert.Enabled = true;
                    listBox1.Size = new Size(659, 228);
                    lnkLogs.Visible = true;
                    lnkOpen.Visible = true;
                }
                else
                {
                    lblMess.Text = MESS;
                }
            }
        }

        /// <summary>
        /// Opens the path held in lblLogs.Text with its associated application. Before any run has
        /// created that file, Process.Start throws and the click does nothing.
        /// </summary>
        private void lblLogs_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(lblLogs.Text);
            }
            catch { }
        }

        /// <summary>
        /// The "How it Works" menu item opens the same help page as the Help button.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.vendor-site.example/docs/address-book-wizard/how-it-works.php");
        }

        /// <summary>
        /// The menu item labelled "Pricing" opens the purchase page in the default browser.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.vendor-site.example/buy/address-book-wizard.php");
        }

        /// <summary>
        /// The menu item labelled "Tech Support" opens the support page in the default browser.
        /// </summary>
        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.vendor-site.example/support/");
        }

        private void aboutUsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks this form until the About window is closed.
            About abt = new About();
            abt.ShowDialog();

        }
    }
}

/*
 * Turns the vCard files chosen earlier into one CSV file, working on a background thread. Browse
 * sets the output folder and log file in Program and enables Convert. Convert starts the log,
 * sends "-1" to showMESS to lock the buttons, and starts START_PROCESSING on a new thread. That
 * method reads every file twice: a validate pass fills arrColumns with each field name that some
 * contact has a value for, and a second pass adds one DT row per contact for those columns.
 * CreateCSV then writes DT and sends "-2" to unlock the form. All UI updates from the worker go
 * through showMESS, which moves them onto the UI thread.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Security.AccessControl;
using Aspose.Email;
using Aspose.Email.Mapi;
using System.Reflection;

namespace Install
{
    public partial class CImportCSVReportForm : Form
    {
        #region ObjOutputCreation
        /// <summary>
        /// Copy of the chosen output folder, set by Browse and used as the folder part of the log
        /// file path.
        /// </summary>
        string OutputLocationLogs = string.Empty;
        /// <summary>
        /// Instruction text that the Load handler puts into the list; it is set there right before
        /// use.
        /// </summary>
        string mediumMessage = string.Empty;
        string mediumMessage1 = string.Empty;

        string firstFolder = string.Empty;
        string secondFolder = string.Empty;

        /// <summary>
        /// The worker thread running START_PROCESSING; a new one is made on each Convert click, and
        /// the form only keeps the latest.
        /// </summary>
        Thread TH = null;
        /// <summary>
        /// Holds one row per exported contact. Before any row is added, each run adds the columns
        /// of arrColumns that it does not have yet.
        /// </summary>
        DataTable DT = new DataTable();
        /// <summary>
        /// Column names found by the validate pass, in the order they were first seen. It decides
        /// both which DT columns exist and which fields AddToDataTable fills. Nothing in this form
        /// clears it, so names found in one run stay for the next.
        /// </summary>
        System.Collections.ArrayList arrColumns = new System.Collections.ArrayList();

        /// <summary>
        /// Running number of rows built, shown in the progress messages. START_PROCESSING does not
        /// reset it, so a second run on the same form keeps counting from where the first stopped.
        /// </summary>
        int count = 0;
        /// <summary>
        /// Rows built in the current run when Program.isDemo is set; START_PROCESSING resets it,
        /// and the dt pass compares it against 25.
        /// </summary>
        int incr_demo = 0;
        #endregion
        /// <summary>
        /// Builds the controls and wires their events; the list contents and Program state are only
        /// set when Load fires.
        /// </summary>
        public CImportCSVReportForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Runs once, when the form is first loaded. Hiding it with Back and calling Show again
        /// does not raise Load again, so this list text is not rebuilt on return. Any exception is
        /// swallowed and leaves the form partly set up.
        /// </summary>
        public void ReportForm_Load(object sender, EventArgs e)
        {
            try
            {
                pnlErrorLogs.Visible = false;
                lnkOpen.Visible = false;
                lnkLogs.Visible = false;
                pnlBrowse.Visible = true;
                lst.Items.Clear();

                // For example, three selected files give "Total number of Files selected:- 3".
                // Only arrSelectedFilesVCards is counted, not the extra list that START_PROCESSING
                // also reads.
                string xx =  "Total number of Files selected:- " + Program.arrSelectedFilesVCards.Count.ToString();
                lst.Items.Add(xx);
                lst.Items.Add(string.Empty);

                lblMess.Text = string.Empty;
                txtOutput.Text = string.Empty;
              
               
                // Shared flag in Program that other forms can read to tell that this form has been
                // loaded.
                Program.reportLoad = true;

                mediumMessage = "Click on Browse Button to select the output location";

                lst.Items.Add(mediumMessage);
                // Added only when non-empty, so an empty value adds no blank line between the
                // instruction and the spacer.
                if (mediumMessage1 != string.Empty)  lst.Items.Add(mediumMessage1);
                lst.Items.Add(string.Empty);
                // The caption comes from Program, replacing the one set by InitializeComponent.
                this.Text = Program.FormText;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Starts a conversion on a worker thread. Browse must have run first, since it sets both
        /// Program.OutputPath and Program.logFile; with an empty path the user only gets a message
        /// box and nothing starts.
        /// </summary>
        private void btnConvert_Click(object sender, EventArgs e)
        {
            // Compares with an empty string only; Browse is the place in this form that gives
            // OutputPath a value.
            if (Program.OutputPath == string.Empty)
            {
                MessageBox.Show("Please select output location");
            }
            else
            {
                //Creating log files at output path
                Program.logFile = Program.CollapseBackslashes(Program.logFile);
                try
                {
                    // WriteAllText creates the log or overwrites it, so each run starts its log
                    // fresh with the marker that the "-2" branch of showMESS later closes with
                    // "...END LOGS".
                    File.WriteAllText(Program.logFile, "START LOGS...");
                }
                catch (Exception ex)
                {
                    // If the write fails, one append of the exception text to the same path is
                    // tried; if that fails too, the run still goes ahead without a log.
                    try
                    {
                        File.AppendAllText(Program.logFile, Environment.NewLine + ex.ToString());
                    }
                    catch { }
                }

                lnkOpen.Visible = false;
                lnkLogs.Visible = false;
                lnkOpen.Visible = false;
                lnkLogs.Visible = false;
                // "-1" disables Convert before the worker starts, so a second click cannot start a
                // second run while this one is going.
                showMESS("-1");
                // Processing runs off the UI thread so the window stays responsive; the worker
                // reports back only through showMESS, which marshals to the UI thread.
                TH = new Thread(START_PROCESSING);
                TH.Start();
            }
        }

        /// <summary>
        /// Handles a file that holds several contacts. It returns true when it found more than one
        /// card and passed each of them to AddCard itself, and false when the caller should pass
        /// the whole file to AddCard. The type argument is handed through unchanged, so the same
        /// split runs in the validate pass and the dt pass.
        /// </summary>
        private bool MultiCard(string fileName, string type)
        {
            try
            {
                string vCardContent = File.ReadAllText(fileName);
                string[] separator = new string[] { "BEGIN:VCARD" };
                // Splitting on the marker removes it from every piece, and RemoveEmptyEntries
                // drops the empty piece before the first card. For example, a file with two cards
                // gives two pieces, each starting right after its "BEGIN:VCARD".
                string[] contacts = vCardContent.Split(separator, StringSplitOptions.RemoveEmptyEntries);

                // A single card gives one piece, so false is returned and the caller reads the
                // original file directly instead of making a temp copy.
                if (contacts.Length > 1)
                {
                    string tempPath = Path.GetTempPath();
                    // Local counter, separate from the count field; it only numbers the temp files
                    // and starts again at 1 for each file, giving names 1.vcf, 2.vcf and so on.
                    int count = 1;
                    string separator1 = "BEGIN:VCARD";
                    foreach (var a in contacts)
                    {
                        // The ".vcf" extension is needed because AddCard ignores any file whose
                        // extension is not ".vcf".
                        string saveIt = tempPath + "\\" + count + ".vcf";
                        // Puts back the marker that Split removed, so that each temp file is a
                        // complete card that FromVCard can parse.
                        File.WriteAllText(saveIt, separator1 + a);
                        AddCard(saveIt, type);

                        count = count + 1;
                        try
                        {
                            // Deleted right after use, so the next file's pieces can reuse the
                            // same numbered names; a failed delete is ignored.
                            File.Delete(saveIt);
                        }
                        catch { }
                    }
                    return true;
                }
                // Returned for zero or one card; the caller then runs AddCard on the file itself.
                return false;
            }
            catch (Exception ex)
            {
                try
                {
                    File.AppendAllText(Program.logFile, Environment.NewLine + ex.ToString());
                }
                catch { }
            }
            // Reached after a read or write error. The caller then runs AddCard on the whole file,
            // so cards handled before the error can be read again as part of it.
            return false;
        }
        /// <summary>
        /// Parses one vCard file with Aspose.Email. With type "validate" it only records which
        /// fields have values; with any other type it builds a DT row. Any exception, such as a
        /// parse failure, is appended to the log and the file is skipped.
        /// </summary>
        private void AddCard(string file, string type)
        {
            try
            {
                // The extension test ignores case, so ".VCF" passes; files with any other
                // extension are skipped without a log entry.
                if (System.IO.Path.GetExtension(file).ToLower() != ".vcf") return;
                Aspose.Email.Mapi.MapiContact contact1 = Aspose.Email.Mapi.MapiContact.FromVCard(file);

                // Only the exact string "validate" chooses the first pass; START_PROCESSING passes
                // "dt" for the second.
                if (type == "validate")
                {
                    validateRowsColumns(contact1);
                }
                else
                {
                    string firstPart = string.Empty;
                    string secondPart = string.Empty;
                    string outputResult = string.Empty;

                    if (contact1.NameInfo.GivenName != null)
                    {
                        firstPart = contact1.NameInfo.GivenName.ToString();
                        // Builds the label shown in the progress line, for example GivenName "Ann"
                        // and Surname "Lee" give "Ann_Lee_"; a missing part is left out together
                        // with its underscore.
                        outputResult = contact1.NameInfo.GivenName.ToString() + "_";
                    }

                    if (contact1.NameInfo.Surname != null) { secondPart = contact1.NameInfo.Surname.ToString(); outputResult = outputResult + contact1.NameInfo.Surname.ToString() + "_"; }

                    // NewRow gives a row with every column DT has at this point; AddToDataTable
                    // fills it and adds it to DT.
                    DataRow drow = DT.NewRow();
                    AddToDataTable(contact1, drow);

                    // Incremented after the row is added, so the first message reads "Processed 1
                    // v-cards".
                    count++;

                    // In demo mode the row has already been added at this point, so the return
                    // below only suppresses the progress message. Stopping further files is left
                    // to the checks in START_PROCESSING.
                    if (Program.isDemo)
                    {
                        incr_demo++;
                        if (incr_demo > 25) return;
                    }

                    // Runs on the worker thread; showMESS invokes onto the UI thread and waits
                    // there, so each progress line shows before the next card is read.
                    showMESS("Processed " + count.ToString() + " v-cards [" + outputResult + "]");
                }
            }
            catch (Exception ex)
            {
                try
                {
                    File.AppendAllText(Program.logFile, Environment.NewLine + ex.ToString());
                }
                catch { }
            }
        }

        /// <summary>
        /// Asks for confirmation and, on Yes, ends the whole process, including any running worker
        /// thread; the CSV is not written for a run that is stopped this way.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // The answer is stored in the form's own DialogResult property and then tested
                // from there.
                DialogResult = MessageBox.Show("Do you want to stop Process and close the project?", "Conditional", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (DialogResult == DialogResult.Yes)
                {
                    try
                    {

                        // Environment.Exit ends the process with code 0 without closing the other
                        // forms first.
                        Environment.Exit(0);

                    }
                    catch
                    {

                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Opens the help web page with the system's default handler for the address.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.CyviNex.com/how/");

        }
        /// <summary>
        /// Saves every line now in the list to a text file chosen in saveFileDialog1. Only Cancel
        /// is treated as no choice. Errors are appended to the log.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                System.Windows.Forms.DialogResult result1 = saveFileDialog1.ShowDialog();
                if (result1 != DialogResult.Cancel)
                {
                    StringBuilder sb = new StringBuilder();
                    // Each item is read as a string, which holds for the items this form adds.
                    foreach (string line in lst.Items)
                    {
                        sb.AppendLine(line);
                    }
                    File.WriteAllText(saveFileDialog1.FileName, sb.ToString());
                    MessageBox.Show("Successfully saved");
                }
            }
            catch (Exception ex)
            {
                try
                {
                    // Unlike the other handlers, no newline is written before the exception text
                    // here.
                    File.AppendAllText(Program.logFile, ex.ToString());
                }
                catch { }
            }
        }
        /// <summary>
        /// Opens the log file with the program the shell links to its extension.
        /// </summary>
        private void linkLog_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(Program.logFile);
        }

        /// <summary>
        /// Opens the order web page with the system's default handler.
        /// </summary>
        private void btnBuy_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.CyviNex.com/order/");
        }

        /// <summary>
        /// Lets the user pick the output folder and derives the log file path from it. Each pick
        /// adds its lines to the list again and makes a new log name, so picking twice shows both
        /// choices and the second one wins.
        /// </summary>
        private void btnBrowseOutput_Click_1(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.DialogResult result1 = folderBrowserDialog1.ShowDialog();
                if (result1 != DialogResult.Cancel)
                {
                    txtOutput.Text = folderBrowserDialog1.SelectedPath;
                    // Program.OutputPath is what btnConvert_Click tests and what CreateCSV and
                    // lnkOpen use.
                    Program.OutputPath = folderBrowserDialog1.SelectedPath;
                    OutputLocationLogs = Program.OutputPath;
                    lst.Items.Add("You have selected output location as :- " + Program.OutputPath);
                    lst.Items.Add(string.Empty);

                    lst.Items.Add("Error logs will be saved at");

                    // Two Guid characters keep the name short, for example
                    // "C:\Out\logFile_3f.txt"; with only two characters, a later pick in the same
                    // folder can produce a name that already exists.
                    Program.logFile = OutputLocationLogs + "\\logFile_" + Guid.NewGuid().ToString().Substring(0, 2) + ".txt";
                    lst.Items.Add(Program.logFile);

                    lblLogs.Text = "Error logs will be saved here:- " + Program.logFile;

                    lst.Items.Add("Now, click on Convert Now button to start processing.");
                    lst.Items.Add(string.Empty);
                    // Convert is enabled here and not in the designer, so a conversion cannot
                    // start before a folder has been picked.
                    btnConvert.Enabled = true;

                    Assembly _assembly = this.GetType().Assembly;
                    // If this resource name is missing from the assembly, the stream is null and
                    // FromStream throws. The empty catch then skips the background image and
                    // leaves pnlErrorLogs hidden, though the paths above are already set.
                    System.IO.Stream _imageStream = _assembly.GetManifestResourceStream("CyviNexMigration.bg.png");
                    Image img1 = Image.FromStream(_imageStream);

                    btnConvert.BackgroundImage = img1;
                    // The log panel is shown only after everything above succeeds.
                    pnlErrorLogs.Visible = true;
                }
            }
            catch { }
        }
        /// <summary>
        /// Shows the form kept in Program.objCImportSecondForm and hides this one without disposing
        /// it, so this form's list and settings stay as they were.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            Program.objCImportSecondForm.Show();
            this.Hide();
        }
        /// <summary>
        /// Delegate matching showMESS, used to call it again on the UI thread.
        /// </summary>
        private delegate void _showMESS(string MESS);
        /// <summary>
        /// The single entry point for UI updates from any thread. "-1" locks the form for a run,
        /// "-2" unlocks it and closes the log, and any other text is shown in lblMess and added to
        /// the list. After each call it scrolls the list to the end.
        /// </summary>
        private void showMESS(string MESS)
        {
            // When called from the worker thread, Invoke runs this same method on the UI thread
            // and blocks until it returns, so messages arrive in the order they were sent.
            if (lblMess.InvokeRequired)
            {
                _showMESS te = new _showMESS(showMESS);
                this.Invoke(te, new object[] { MESS });
            }
            else
            {
                // Disables every button except Cancel, so the run can still be stopped, and hides
                // the result links until the run ends.
                if (MESS == "-1")
                {
                    lblMess.Text = "Processing...please wait...";
                    lst.Items.Add("Processing...please wait....");
                    btnConvert.Enabled = false;
                    btnBuy.Enabled = false;
                    btnBack.Enabled = false;
                    btnHelp.Enabled = false;
                    lst.Size = new Size(670, 372);
                    lnkLogs.Visible = false;
                    lnkOpen.Visible = false;
                }
                else if (MESS == "-2")
                {
                    // Enables the buttons again and shows both links below the list.
                    btnConvert.Enabled = true;
                    btnBuy.Enabled = true;
                    btnBack.Enabled = true;
                    btnHelp.Enabled = true;

                    lblMess.Text = "All Files Processed";
                    lst.Items.Add("All Files Processed");
                    // The list is shortened from 372 to 324 pixels, which leaves room beneath it
                    // for the two links placed at y 345 in the same panel.
                    lst.Size = new Size(670, 324);
                    lnkLogs.Visible = true;
                    lnkOpen.Visible = true;

                    try
                    {
                        // Closes the log that btnConvert_Click opened; if the log cannot be
                        // written, the form still finishes updating.
                        File.AppendAllText(Program.logFile, Environment.NewLine + "...END LOGS");
                    }
                    catch { }
                }
                else
                {
                    // Plain messages go both to the one-line banner and to the list, so the list
                    // keeps the full history.
                    lblMess.Text = MESS;
                    lst.Items.Add(MESS);
                }
                int visibleItems;
                try
                {
                    // How many whole rows fit. For example, a client height of 320 with 16-pixel
                    // rows gives 20.
                    visibleItems = lst.ClientSize.Height / lst.ItemHeight;
                    // With 30 items and 20 visible rows this gives Max(30 - 20 + 1, 0) + 5 = 16.
                    // The extra 5 pushes the view towards the last item.
                    lst.TopIndex = Math.Max(lst.Items.Count - visibleItems + 1, 0) + 5;
                }
                catch
                {
                    try
                    {
                        visibleItems = lst.ClientSize.Height / lst.ItemHeight;
                        // Runs only if the first assignment throws, and retries without the extra
                        // 5, for example 11 for the case above; a second failure is ignored.
                        lst.TopIndex = Math.Max(lst.Items.Count - visibleItems + 1, 0);
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Only LinkClicked is wired to this link, so one click opens the folder once.
        /// </summary>
        private void lnkOpen_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Passing a folder path to Process.Start opens it in the shell's file browser; a
                // missing or empty path makes it throw, which is ignored.
                System.Diagnostics.Process.Start(Program.OutputPath);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Does the same as lnkOpen_LinkClicked, on the general Click event.
        /// </summary>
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
        /// Writes every row of DT to a new CSV in the output folder. Five Guid characters keep
        /// repeated runs from reusing a file name. A failed write is logged and reported, and "-2"
        /// enables the buttons again either way.
        /// </summary>
        private void CreateCSV()
        {
            try
            {
                // Runs on the worker thread. The name looks like "C:\Out\CSV_File_a1b2c.csv",
                // built from the first five characters of a new Guid.
                DT.WriteToCsvFile(Program.OutputPath + "\\CSV_File_" + Guid.NewGuid().ToString().Substring(0, 5) + ".csv");
                // In demo mode Program.demoMSG is shown in a message box from the worker thread,
                // which waits until the box is closed before "-2" is sent.
                if (Program.isDemo)
                    MessageBox.Show(Program.demoMSG);
                else
                    showMESS("All V-Cards got processed");

                showMESS("-2");
            }
            catch (Exception ex)
            {
                try
                {
                    File.AppendAllText(Program.logFile, Environment.NewLine + ex.ToString());
                }
                catch { }
                // "-2" comes first here, so the list ends with "All Files Processed" followed by
                // the failure message.
                showMESS("-2");
                showMESS("The CSV file could not be created, please check the logs");
            }
        }
        /// <summary>
        /// Worker thread body. The order matters: both validate loops must finish before columns
        /// are added, and columns must exist before any row is built, because AddToDataTable writes
        /// only names in arrColumns. An exception that escapes is logged, and since no "-2" is then
        /// sent, the buttons disabled by "-1" stay disabled.
        /// </summary>
        private void START_PROCESSING()
        {
            try
            {
                // Clear removes rows but keeps the columns. Columns that a later run finds are
                // added to them, so the columns from earlier runs are kept as well.
                DT.Clear();
                // Resets the demo counter for this run; the count field used for progress lines is
                // not reset.
                incr_demo = 0;

                // First pass over the main file list; it only fills arrColumns and adds no rows.
                foreach (string file1 in Program.arrSelectedFilesVCards)
                {
                    if (!MultiCard(file1, "validate"))
                    {
                        AddCard(file1, "validate");
                    }
                }
                // The extra file list is read in the same way, so its contacts also add columns.
                foreach (string file1 in Program.arrSelectedFilesVCardsExtra)
                {
                    if (!MultiCard(file1, "validate"))
                    {
                        AddCard(file1, "validate");
                    }
                }

                //create data tables
                foreach (string str1 in arrColumns)
                {
                    // Contains skips names that are already columns, which covers names kept in
                    // arrColumns from an earlier run.
                    if (!DT.Columns.Contains(str1))
                        DT.Columns.Add(str1);
                }

                // Second pass: builds one row per card from the same files, in the same order.
                foreach (string file1 in Program.arrSelectedFilesVCards)
                {
                    if (!MultiCard(file1, "dt"))
                    {
                        // In demo mode, once more than 25 rows exist, the loop stops before the
                        // next single-card file. This check is made only when MultiCard returns
                        // false, so the cards of a multi-card file are all handled. Break leaves
                        // only this loop, and the next loop repeats the check.
                        if (incr_demo > 25) { break; }
                        AddCard(file1, "dt");
                    }
                }
                foreach (string file1 in Program.arrSelectedFilesVCardsExtra)
                {
                    if (!MultiCard(file1, "dt"))
                    {
                        if (incr_demo > 25) { break; }
                        AddCard(file1, "dt");
                    }
                }
                // Reached only after both passes, so the CSV holds every row built in this run.
                CreateCSV();

            }
            catch (Exception ex)
            {
                try
                {
                    // Only logged; the user sees no message for this failure.
                    File.AppendAllText(Program.logFile, Environment.NewLine + ex.ToString());
                }
                catch { }
            }
        }


        /// <summary>
        /// Adds to arrColumns the column name of each field that has a usable value on this
        /// contact. Usable means not null or empty and, after trimming and lowering case, not
        /// "n/a"; the three full address fields also skip ",". Each field has its own try, so a
        /// field that throws is skipped and the rest are still checked.
        /// </summary>
        private void validateRowsColumns(MapiContact contact1)
        {
            //give name
            try
            {
                // Convert.ToString turns a null value into null or an empty string, and
                // IsNullOrEmpty catches both cases before Trim is called.
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.NameInfo.GivenName)))
                {
                    if (Convert.ToString(contact1.NameInfo.GivenName).ToLower().Trim() != "n/a")
                    {
                        if (!arrColumns.Contains("GivenName")) arrColumns.Add("GivenName");
                    }
                }
            }
            catch { }

            //Middle Name
            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.NameInfo.MiddleName)))
                {
                    if (Convert.ToString(contact1.NameInfo.MiddleName).Trim().ToLower() != "n/a")
                    {
                        if (!arrColumns.Contains("MiddleName")) arrColumns.Add("MiddleName");
                    }
                }
            }
            catch { }

            //SurName
            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.NameInfo.Surname)))
                {
                    if (Convert.ToString(contact1.NameInfo.Surname).Trim().ToLower() != "n/a")
                    {
                        if (!arrColumns.Contains("SurName")) arrColumns.Add("SurName");
                    }
                }
            }
            catch { }

            //DisplayName
            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.NameInfo.DisplayName)))
                {
                    if (Convert.ToString(contact1.NameInfo.DisplayName).Trim().ToLower() != "n/a")
                    {
                        if (!arrColumns.Contains("DisplayName")) arrColumns.Add("DisplayName");
                    }
                }
            }
            catch { }

            //Email1
            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.ElectronicAddresses.Email1)))
                {
                    if (Convert.ToString(contact1.ElectronicAddresses.Email1).Trim().ToLower() != "n/a")
                    {
                        if (!arrColumns.Contains("Email1")) arrColumns.Add("Email1");
                    }
                }
            }
            catch { }

            //Email2
            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.ElectronicAddresses.Email2)))
                {
                    if (Convert.ToString(contact1.ElectronicAddresses.Email2).Trim().ToLower() != "n/a")
                    {
                        if (!arrColumns.Contains("Email2")) arrColumns.Add("Email2");
                    }
                }
            }
            catch { }

            //Email3
            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.ElectronicAddresses.Email3)))
                {
                    if (Convert.ToString(contact1.ElectronicAddresses.Email3).Trim().ToLower() != "n/a")
                    {
                        if (!arrColumns.Contains("Email3")) arrColumns.Add("Email3");
                    }
                }
            }
            catch { }

            //Home address
            try
            {
                // A full address of just "," is not counted, so a contact whose address text is
                // only a comma adds no HomeAddress column.
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.PhysicalAddresses.HomeAddress.Address)))
                {
                    if (Convert.ToString(contact1.PhysicalAddresses.HomeAddress.Address).Trim().ToLower() != "n/a")
                        if (Convert.ToString(contact1.PhysicalAddresses.HomeAddress.Address).Trim().ToLower() != ",")
                            if (!arrColumns.Contains("HomeAddress")) arrColumns.Add("HomeAddress");
                }
            }
            catch { }

            // The address parts follow the same test but without the "," rule. A null HomeAddress
            // would throw here and be caught, skipping that field only.
            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.PhysicalAddresses.HomeAddress.City)))
                {
                    if (Convert.ToString(contact1.PhysicalAddresses.HomeAddress.City).Trim().ToLower() != "n/a")
                    {
                        if (!arrColumns.Contains("HomeCity")) arrColumns.Add("HomeCity");
                    }
                }
            }
            catch { }

            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.PhysicalAddresses.HomeAddress.Country)))
                {
                    if (Convert.ToString(contact1.PhysicalAddresses.HomeAddress.Country).Trim().ToLower() != "n/a")
                    {
                        if (!arrColumns.Contains("HomeCountry")) arrColumns.Add("HomeCountry");
                    }
                }
            }
            catch { }

            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.PhysicalAddresses.HomeAddress.CountryCode)))
                {
                    if (Convert.ToString(contact1.PhysicalAddresses.HomeAddress.CountryCode).Trim().ToLower() != "n/a")
                    {
                        if (!arrColumns.Contains("HomeCountryCode")) arrColumns.Add("HomeCountryCode");
                    }
                }
            }
            catch { }

            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.PhysicalAddresses.HomeAddress.PostalCode)))
                {
                    if (Convert.ToString(contact1.PhysicalAddresses.HomeAddress.PostalCode).Trim().ToLower() != "n/a")
                    {
                        if (!arrColumns.Contains("HomePostalCode")) arrColumns.Add("HomePostalCode");
                    }
                }
            }
            catch { }

            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.PhysicalAddresses.HomeAddress.StateOrProvince)))
                {
                    if (Convert.ToString(contact1.PhysicalAddresses.HomeAddress.StateOrProvince).Trim().ToLower() != "n/a")
                    {
                        if (!arrColumns.Contains("HomeState")) arrColumns.Add("HomeState");
                    }
                }
            }
            catch { }

            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.PhysicalAddresses.HomeAddress.Street)))
                {
                    if (Convert.ToString(contact1.PhysicalAddresses.HomeAddress.Street).Trim().ToLower() != "n/a")
                    {
                        if (!arrColumns.Contains("HomeStreet")) arrColumns.Add("HomeStreet");
                    }
                }
            }
            catch { }

            //Work Address
            try
            {
                // Same rules as the home address, stored under the Work column names.
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.PhysicalAddresses.WorkAddress.Address)))
                {
                    if (Convert.ToString(contact1.PhysicalAddresses.WorkAddress.Address).Trim().ToLower() != "n/a")
                        if (Convert.ToString(contact1.PhysicalAddresses.WorkAddress.Address).Trim().ToLower() != ",")
                            if (!arrColumns.Contains("WorkAddress")) arrColumns.Add("WorkAddress");
                }
            }
            catch { }

            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.PhysicalAddresses.WorkAddress.City)))
                {
                    if (Convert.ToString(contact1.PhysicalAddresses.WorkAddress.City).Trim().ToLower() != "n/a")
                    {
                        if (!arrColumns.Contains("WorkCity")) arrColumns.Add("WorkCity");
                    }
                }
            }
            catch { }

            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.PhysicalAddresses.WorkAddress.Country)))
                {
                    if (Convert.ToString(contact1.PhysicalAddresses.WorkAddress.Country).Trim().ToLower() != "n/a")
                    {
                        if (!arrColumns.Contains("WorkCountry")) arrColumns.Add("WorkCountry");
                    }
                }
            }
            catch { }

            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.PhysicalAddresses.WorkAddress.CountryCode)))
                {
                    if (Convert.ToString(contact1.PhysicalAddresses.WorkAddress.CountryCode).Trim().ToLower() != "n/a")
                    {
                        if (!arrColumns.Contains("WorkCountryCode")) arrColumns.Add("WorkCountryCode");
                    }
                }
            }
            catch { }

            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.PhysicalAddresses.WorkAddress.PostalCode)))
                {
                    if (Convert.ToString(contact1.PhysicalAddresses.WorkAddress.PostalCode).Trim().ToLower() != "n/a")
                    {
                        if (!arrColumns.Contains("WorkPostalCode")) arrColumns.Add("WorkPostalCode");
                    }
                }
            }
            catch { }

            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.PhysicalAddresses.WorkAddress.StateOrProvince)))
                {
                    if (Convert.ToString(contact1.PhysicalAddresses.WorkAddress.StateOrProvince).Trim().ToLower() != "n/a")
                    {
                        if (!arrColumns.Contains("WorkState")) arrColumns.Add("WorkState");
                    }
                }
            }
            catch { }

            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.PhysicalAddresses.WorkAddress.Street)))
                {
                    if (Convert.ToString(contact1.PhysicalAddresses.WorkAddress.Street).Trim().ToLower() != "n/a")
                    {
                        if (!arrColumns.Contains("WorkStreet")) arrColumns.Add("WorkStreet");
                    }
                }
            }
            catch { }

            //other addresses
            try
            {
                // Same rules again for the third address, stored under the Other column names.
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.PhysicalAddresses.OtherAddress.Address)))
                {
                    if (Convert.ToString(contact1.PhysicalAddresses.OtherAddress.Address).Trim().ToLower() != "n/a")
                        if (Convert.ToString(contact1.PhysicalAddresses.OtherAddress.Address).Trim().ToLower() != ",")
                            if (!arrColumns.Contains("OtherAddress")) arrColumns.Add("OtherAddress");
                }
            }
            catch { }

            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.PhysicalAddresses.OtherAddress.City)))
                {
                    if (Convert.ToString(contact1.PhysicalAddresses.OtherAddress.City).Trim().ToLower() != "n/a")
                    {
                        if (!arrColumns.Contains("OtherCity")) arrColumns.Add("OtherCity");
                    }
                }
            }
            catch { }

            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.PhysicalAddresses.OtherAddress.Country)))
                {
                    if (Convert.ToString(contact1.PhysicalAddresses.OtherAddress.Country).Trim().ToLower() != "n/a")
                    {
                        if (!arrColumns.Contains("OtherCountry")) arrColumns.Add("OtherCountry");
                    }
                }
            }
            catch { }

            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.PhysicalAddresses.OtherAddress.CountryCode)))
                {
                    if (Convert.ToString(contact1.PhysicalAddresses.OtherAddress.CountryCode).Trim().ToLower() != "n/a")
                    {
                        if (!arrColumns.Contains("OtherCountryCode")) arrColumns.Add("OtherCountryCode");
                    }
                }
            }
            catch { }

            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.PhysicalAddresses.OtherAddress.PostalCode)))
                {
                    if (Convert.ToString(contact1.PhysicalAddresses.OtherAddress.PostalCode).Trim().ToLower() != "n/a")
                    {
                        if (!arrColumns.Contains("OtherPostalCode")) arrColumns.Add("OtherPostalCode");
                    }
                }
            }
            catch { }

            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.PhysicalAddresses.OtherAddress.StateOrProvince)))
                {
                    if (Convert.ToString(contact1.PhysicalAddresses.OtherAddress.StateOrProvince).Trim().ToLower() != "n/a")
                    {
                        if (!arrColumns.Contains("OtherState")) arrColumns.Add("OtherState");
                    }
                }
            }
            catch { }

            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.PhysicalAddresses.OtherAddress.Street)))
                {
                    if (Convert.ToString(contact1.PhysicalAddresses.OtherAddress.Street).Trim().ToLower() != "n/a")
                    {
                        if (!arrColumns.Contains("OtherStreet")) arrColumns.Add("OtherStreet");
                    }
                }
            }
            catch { }

            // Company, department and title come from ProfessionalInfo and follow the "n/a" rule.
            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.ProfessionalInfo.CompanyName)))
                {
                    if (Convert.ToString(contact1.ProfessionalInfo.CompanyName).Trim().ToLower() != "n/a")
                    {
                        if (!arrColumns.Contains("CompanyName")) arrColumns.Add("CompanyName");
                    }
                }
            }
            catch { }

            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.ProfessionalInfo.DepartmentName)))
                {
                    if (Convert.ToString(contact1.ProfessionalInfo.DepartmentName).Trim().ToLower() != "n/a")
                    {
                        if (!arrColumns.Contains("DepartmentName")) arrColumns.Add("DepartmentName");
                    }
                }
            }
            catch { }

            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.ProfessionalInfo.Title)))
                {
                    if (Convert.ToString(contact1.ProfessionalInfo.Title).Trim().ToLower() != "n/a")
                    {
                        if (!arrColumns.Contains("Title")) arrColumns.Add("Title");
                    }
                }
            }
            catch { }

            // Only the mobile number becomes a column; other telephone fields are not read in
            // either pass.
            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.Telephones.MobileTelephoneNumber)))
                {
                    if (Convert.ToString(contact1.Telephones.MobileTelephoneNumber).Trim().ToLower() != "n/a")
                    {
                        if (!arrColumns.Contains("MobileNumber")) arrColumns.Add("MobileNumber");
                    }
                }
            }
            catch { }
            // Notes is the last field checked, so when it first appears on a contact after all the
            // others it becomes the last CSV column.
            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.PersonalInfo.Notes)))
                {
                    if (Convert.ToString(contact1.PersonalInfo.Notes).Trim().ToLower() != "n/a")
                    {
                        if (!arrColumns.Contains("Notes")) arrColumns.Add("Notes");
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Fills drow with each usable field of the contact, using the same tests as
        /// validateRowsColumns, and then adds the row to DT. A field is written only when its name
        /// is in arrColumns, which matches DT's columns after START_PROCESSING added them. Fields
        /// left unset stay DBNull in the row.
        /// </summary>
        private void AddToDataTable(MapiContact contact1, DataRow drow)
        {
            //give name
            try
            {
                // The value written is the untrimmed text; Trim and ToLower are used only for the
                // "n/a" test.
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.NameInfo.GivenName)))
                {
                    if (Convert.ToString(contact1.NameInfo.GivenName).ToLower().Trim() != "n/a")
                    {
                        if (arrColumns.Contains("GivenName")) drow["GivenName"] = Convert.ToString(contact1.NameInfo.GivenName);
                    }
                }
            }
            catch { }

            //Middle Name
            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.NameInfo.MiddleName)))
                {
                    if (Convert.ToString(contact1.NameInfo.MiddleName).Trim().ToLower() != "n/a")
                    {
                        if (arrColumns.Contains("MiddleName")) drow["MiddleName"] = Convert.ToString(contact1.NameInfo.MiddleName);
                    }
                }
            }
            catch { }

            //SurName
            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.NameInfo.Surname)))
                {
                    if (Convert.ToString(contact1.NameInfo.Surname).Trim().ToLower() != "n/a")
                    {
                        if (arrColumns.Contains("SurName")) drow["SurName"] = Convert.ToString(contact1.NameInfo.Surname);
                    }
                }
            }
            catch { }

            //DisplayName
            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.NameInfo.DisplayName)))
                {
                    if (Convert.ToString(contact1.NameInfo.DisplayName).Trim().ToLower() != "n/a")
                    {
                        if (arrColumns.Contains("DisplayName")) drow["DisplayName"] = Convert.ToString(contact1.NameInfo.DisplayName);
                    }
                }
            }
            catch { }

            //Email1
            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.ElectronicAddresses.Email1)))
                {
                    if (Convert.ToString(contact1.ElectronicAddresses.Email1).Trim().ToLower() != "n/a")
                    {
                        if (arrColumns.Contains("Email1")) drow["Email1"] = Convert.ToString(contact1.ElectronicAddresses.Email1);
                    }
                }
            }
            catch { }

            //Email2
            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.ElectronicAddresses.Email2)))
                {
                    if (Convert.ToString(contact1.ElectronicAddresses.Email2).Trim().ToLower() != "n/a")
                    {
                        if (arrColumns.Contains("Email2")) drow["Email2"] = Convert.ToString(contact1.ElectronicAddresses.Email2);
                    }
                }
            }
            catch { }

            //Email3
            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.ElectronicAddresses.Email3)))
                {
                    if (Convert.ToString(contact1.ElectronicAddresses.Email3).Trim().ToLower() != "n/a")
                    {
                        if (arrColumns.Contains("Email3")) drow["Email3"] = Convert.ToString(contact1.ElectronicAddresses.Email3);
                    }
                }
            }
            catch { }

            //Home address
            try
            {
                // No "," test here, so when some other contact created the HomeAddress column, a
                // contact whose address is "," writes that comma into it.
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.PhysicalAddresses.HomeAddress.Address)))
                {
                    if (Convert.ToString(contact1.PhysicalAddresses.HomeAddress.Address).Trim().ToLower() != "n/a")
                    {
                        if (arrColumns.Contains("HomeAddress")) drow["HomeAddress"] = Convert.ToString(contact1.PhysicalAddresses.HomeAddress.Address);
                    }
                }
            }
            catch { }

            //City
            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.PhysicalAddresses.HomeAddress.City)))
                {
                    if (Convert.ToString(contact1.PhysicalAddresses.HomeAddress.City).Trim().ToLower() != "n/a")
                    {
                        if (arrColumns.Contains("HomeCity")) drow["HomeCity"] = Convert.ToString(contact1.PhysicalAddresses.HomeAddress.City);
                    }
                }
            }
            catch { }

            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.PhysicalAddresses.HomeAddress.Country)))
                {
                    if (Convert.ToString(contact1.PhysicalAddresses.HomeAddress.Country).Trim().ToLower() != "n/a")
                    {
                        if (arrColumns.Contains("HomeCountry")) drow["HomeCountry"] = Convert.ToString(contact1.PhysicalAddresses.HomeAddress.Country);
                    }
                }
            }
            catch { }

            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.PhysicalAddresses.HomeAddress.CountryCode)))
                {
                    if (Convert.ToString(contact1.PhysicalAddresses.HomeAddress.CountryCode).Trim().ToLower() != "n/a")
                    {
                        if (arrColumns.Contains("HomeCountryCode")) drow["HomeCountryCode"] = Convert.ToString(contact1.PhysicalAddresses.HomeAddress.CountryCode);
                    }
                }
            }
            catch { }

            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.PhysicalAddresses.HomeAddress.PostalCode)))
                {
                    if (Convert.ToString(contact1.PhysicalAddresses.HomeAddress.PostalCode).Trim().ToLower() != "n/a")
                    {
                        if (arrColumns.Contains("HomePostalCode")) drow["HomePostalCode"] = Convert.ToString(contact1.PhysicalAddresses.HomeAddress.PostalCode);
                    }
                }
            }
            catch { }

            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.PhysicalAddresses.HomeAddress.StateOrProvince)))
                {
                    if (Convert.ToString(contact1.PhysicalAddresses.HomeAddress.StateOrProvince).Trim().ToLower() != "n/a")
                    {
                        if (arrColumns.Contains("HomeState")) drow["HomeState"] = Convert.ToString(contact1.PhysicalAddresses.HomeAddress.StateOrProvince);
                    }
                }
            }
            catch { }

            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.PhysicalAddresses.HomeAddress.Street)))
                {
                    if (Convert.ToString(contact1.PhysicalAddresses.HomeAddress.Street).Trim().ToLower() != "n/a")
                    {
                        if (arrColumns.Contains("HomeStreet")) drow["HomeStreet"] = Convert.ToString(contact1.PhysicalAddresses.HomeAddress.Street);
                    }
                }
            }
            catch { }

            //Work Address

            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.PhysicalAddresses.WorkAddress.Address)))
                {
                    if (Convert.ToString(contact1.PhysicalAddresses.WorkAddress.Address).Trim().ToLower() != "n/a")
                    {
                        if (arrColumns.Contains("WorkAddress")) drow["WorkAddress"] = Convert.ToString(contact1.PhysicalAddresses.WorkAddress.Address);
                    }
                }
            }
            catch { }

            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.PhysicalAddresses.WorkAddress.City)))
                {
                    if (Convert.ToString(contact1.PhysicalAddresses.WorkAddress.City).Trim().ToLower() != "n/a")
                    {
                        if (arrColumns.Contains("WorkCity")) drow["WorkCity"] = Convert.ToString(contact1.PhysicalAddresses.WorkAddress.City);
                    }
                }
            }
            catch { }

            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.PhysicalAddresses.WorkAddress.Country)))
                {
                    if (Convert.ToString(contact1.PhysicalAddresses.WorkAddress.Country).Trim().ToLower() != "n/a")
                    {
                        if (arrColumns.Contains("WorkCountry")) drow["WorkCountry"] = Convert.ToString(contact1.PhysicalAddresses.WorkAddress.Country);
                    }
                }
            }
            catch { }

            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.PhysicalAddresses.WorkAddress.CountryCode)))
                {
                    if (Convert.ToString(contact1.PhysicalAddresses.WorkAddress.CountryCode).Trim().ToLower() != "n/a")
                    {
                        if (arrColumns.Contains("WorkCountryCode")) drow["WorkCountryCode"] = Convert.ToString(contact1.PhysicalAddresses.WorkAddress.CountryCode);
                    }
                }
            }
            catch { }

            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.PhysicalAddresses.WorkAddress.PostalCode)))
                {
                    if (Convert.ToString(contact1.PhysicalAddresses.WorkAddress.PostalCode).Trim().ToLower() != "n/a")
                    {
                        if (arrColumns.Contains("WorkPostalCode")) drow["WorkPostalCode"] = Convert.ToString(contact1.PhysicalAddresses.WorkAddress.PostalCode);
                    }
                }
            }
            catch { }

            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.PhysicalAddresses.WorkAddress.StateOrProvince)))
                {
                    if (Convert.ToString(contact1.PhysicalAddresses.WorkAddress.StateOrProvince).Trim().ToLower() != "n/a")
                    {
                        if (arrColumns.Contains("WorkState")) drow["WorkState"] = Convert.ToString(contact1.PhysicalAddresses.WorkAddress.StateOrProvince);
                    }
                }
            }
            catch { }

            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.PhysicalAddresses.WorkAddress.Street)))
                {
                    if (Convert.ToString(contact1.PhysicalAddresses.WorkAddress.Street).Trim().ToLower() != "n/a")
                    {
                        if (arrColumns.Contains("WorkStreet")) drow["WorkStreet"] = Convert.ToString(contact1.PhysicalAddresses.WorkAddress.Street);
                    }
                }
            }
            catch { }

            //other addresses

            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.PhysicalAddresses.OtherAddress.Address)))
                {
                    if (Convert.ToString(contact1.PhysicalAddresses.OtherAddress.Address).Trim().ToLower() != "n/a")
                    {
                        if (arrColumns.Contains("OtherAddress")) drow["OtherAddress"] = Convert.ToString(contact1.PhysicalAddresses.OtherAddress.Address);
                    }
                }
            }
            catch { }

            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.PhysicalAddresses.OtherAddress.City)))
                {
                    if (Convert.ToString(contact1.PhysicalAddresses.OtherAddress.City).Trim().ToLower() != "n/a")
                    {
                        if (arrColumns.Contains("OtherCity")) drow["OtherCity"] = Convert.ToString(contact1.PhysicalAddresses.OtherAddress.City);
                    }
                }
            }
            catch { }

            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.PhysicalAddresses.OtherAddress.Country)))
                {
                    if (Convert.ToString(contact1.PhysicalAddresses.OtherAddress.Country).Trim().ToLower() != "n/a")
                    {
                        if (arrColumns.Contains("OtherCountry")) drow["OtherCountry"] = Convert.ToString(contact1.PhysicalAddresses.OtherAddress.Country);
                    }
                }
            }
            catch { }

            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.PhysicalAddresses.OtherAddress.CountryCode)))
                {
                    if (Convert.ToString(contact1.PhysicalAddresses.OtherAddress.CountryCode).Trim().ToLower() != "n/a")
                    {
                        if (arrColumns.Contains("OtherCountryCode")) drow["OtherCountryCode"] = Convert.ToString(contact1.PhysicalAddresses.OtherAddress.CountryCode);
                    }
                }
            }
            catch { }

            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.PhysicalAddresses.OtherAddress.PostalCode)))
                {
                    if (Convert.ToString(contact1.PhysicalAddresses.OtherAddress.PostalCode).Trim().ToLower() != "n/a")
                    {
                        if (arrColumns.Contains("OtherPostalCode")) drow["OtherPostalCode"] = Convert.ToString(contact1.PhysicalAddresses.OtherAddress.PostalCode);
                    }
                }
            }
            catch { }

            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.PhysicalAddresses.OtherAddress.StateOrProvince)))
                {
                    if (Convert.ToString(contact1.PhysicalAddresses.OtherAddress.StateOrProvince).Trim().ToLower() != "n/a")
                    {
                        if (arrColumns.Contains("OtherState")) drow["OtherState"] = Convert.ToString(contact1.PhysicalAddresses.OtherAddress.StateOrProvince);
                    }
                }
            }
            catch { }

            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.PhysicalAddresses.OtherAddress.Street)))
                {
                    if (Convert.ToString(contact1.PhysicalAddresses.OtherAddress.Street).Trim().ToLower() != "n/a")
                    {
                        if (arrColumns.Contains("OtherStreet")) drow["OtherStreet"] = Convert.ToString(contact1.PhysicalAddresses.OtherAddress.Street);
                    }
                }
            }
            catch { }


            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.ProfessionalInfo.CompanyName)))
                {
                    if (Convert.ToString(contact1.ProfessionalInfo.CompanyName).Trim().ToLower() != "n/a")
                    {
                        if (arrColumns.Contains("CompanyName")) drow["CompanyName"] = Convert.ToString(contact1.ProfessionalInfo.CompanyName);
                    }
                }
            }
            catch { }

            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.ProfessionalInfo.DepartmentName)))
                {
                    if (Convert.ToString(contact1.ProfessionalInfo.DepartmentName).Trim().ToLower() != "n/a")
                    {
                        if (arrColumns.Contains("DepartmentName")) drow["DepartmentName"] = Convert.ToString(contact1.ProfessionalInfo.DepartmentName);
                    }
                }
            }
            catch { }

            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.ProfessionalInfo.Title)))
                {
                    if (Convert.ToString(contact1.ProfessionalInfo.Title).Trim().ToLower() != "n/a")
                    {
                        if (arrColumns.Contains("Title")) drow["Title"] = Convert.ToString(contact1.ProfessionalInfo.Title);
                    }
                }
            }
            catch { }

            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.Telephones.MobileTelephoneNumber)))
                {
                    if (Convert.ToString(contact1.Telephones.MobileTelephoneNumber).Trim().ToLower() != "n/a")
                    {
                        if (arrColumns.Contains("MobileNumber")) drow["MobileNumber"] = Convert.ToString(contact1.Telephones.MobileTelephoneNumber);
                    }
                }
            }
            catch { }

            try
            {
                if (!string.IsNullOrEmpty(Convert.ToString(contact1.PersonalInfo.Notes)))
                {
                    if (Convert.ToString(contact1.PersonalInfo.Notes).Trim().ToLower() != "n/a")
                    {
                        if (arrColumns.Contains("Notes")) drow["Notes"] = Convert.ToString(contact1.PersonalInfo.Notes);
                    }
                }
            }
            catch { }

            try
            {
                // The row joins DT only here, after every field has been tried; if Add throws, the
                // row is dropped and the exception is logged.
                DT.Rows.Add(drow);
            }
            catch (Exception ex)
            {
                try
                {
                    // Written with a leading newline so that each logged exception starts on its
                    // own line.
                    File.AppendAllText(Program.logFile, Environment.NewLine + ex.ToString());
                }
                catch { }
            }
        }
    }
}

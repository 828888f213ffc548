/*
 * Turns the rows of the shared Program.MyDataTable into vCard files, using Program.lstMapping to
 * decide which table column fills which contact field. The form collects an output folder and the
 * single-file and version choices into Program's static fields. Convert then starts a background
 * thread that walks every row, builds a VCardClass, turns it into an Aspose MapiContact and either
 * saves it as its own .vcf or appends it to the sbSingle buffer, which is written once at the end.
 * Progress reaches the UI only through showMESS and showListMESS, which marshal onto the UI thread
 * and treat "0" and "-1" as control signals. Errors go to Program.logFile and the run carries on
 * with the next row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Data.OleDb;
using System.Text.RegularExpressions;
using System.Threading;
using Aspose.Email;

using Aspose.Email.Mapi;

namespace Install
{
    public partial class CsvReportForm : Form
    {
        /// <summary>
        /// Only builds the controls. ReportForm_Load fills the list box when the form is loaded.
        /// </summary>
        public CsvReportForm()
        {
            InitializeComponent();
        }


        #region properties
        /// <summary>
        /// Copy of the chosen output folder, used in btnBrowseOutput_Click_1 to build the log file
        /// path.
        /// </summary>
        string OutputLocationLogs = string.Empty;

        /// <summary>
        /// Prompt text that ReportForm_Load adds to the list box.
        /// </summary>
        string mediumMessage = string.Empty;
        /// <summary>
        /// Extra list line that ReportForm_Load adds only when it holds text.
        /// </summary>
        string mediumMessage1 = string.Empty;
        /// <summary>
        /// Thread started by btnConvert_Click to run START. btnCancel_Click aborts it before ending
        /// the process.
        /// </summary>
        Thread TH = null;

        string firstFolder = string.Empty;

        string secondFolder = string.Empty;

        /// <summary>
        /// Path.GetTempPath ends in a directory separator, so appending "tempfiles" to this
        /// directly names a subfolder of the temp directory.
        /// </summary>
        string SpecialFolder = Path.GetTempPath();

        /// <summary>
        /// Holds every vCard text in single-file mode. btnConvert_Click clears it on the UI thread
        /// before a run, the export thread fills it, and ExportVCardNOW writes it out once at the
        /// end.
        /// </summary>
        System.Text.StringBuilder sbSingle = new System.Text.StringBuilder();

        string OutputLocation = string.Empty;
        #endregion


        #region OtherMethods
        /// <summary>
        /// Resets the form for a new run: hides the result links and the error-log panel, shows the
        /// table's row count and a prompt, and sets Program.reportLoad. Any exception is swallowed,
        /// and the steps that already ran stay in effect.
        /// </summary>
        public void ReportForm_Load(object sender, EventArgs e)
        {
            try
            {


                pnlErrorLogs.Visible = false;
                lnkOpen.Visible = false;
                lnkLogs.Visible = false;
                pnlBrowse.Visible = true;

                listBox1.Items.Clear();
                // Counts every row of the table, whether or not it has mapped values. With 120
                // rows the line reads "Total number of rows selected:- 120".
                string totalCount = "Total number of rows selected:- " + Program.MyDataTable.Rows.Count.ToString();
                listBox1.Items.Add(totalCount);
                listBox1.Items.Add(string.Empty);
                lblMess.Text = string.Empty;
                txtOutput.Text = string.Empty;
                Program.reportLoad = true;


                mediumMessage = "Click on Browse Button to select the output location";

                listBox1.Items.Add(mediumMessage);

                if (mediumMessage1 != string.Empty)
                    listBox1.Items.Add(mediumMessage1);

                listBox1.Items.Add(string.Empty);


                // The title comes from Program.FormText, which Main gives a default when it is
                // empty.
                this.Text = Program.FormText;




            }
            catch
            {
            }
        }
        /// <summary>
        /// Checks for an output folder, prepares the log file, copies the radio-button choices into
        /// Program's statics and starts the export on a background thread. The statics must be set
        /// before the thread starts, because ExportVCardNOW and ExtractVCard read them while they
        /// run.
        /// </summary>
        private void btnConvert_Click(object sender, EventArgs e)
        {

            // Only btnBrowseOutput_Click_1 fills OutputPath, so this stops a run before a folder
            // has been chosen.
            if (Program.OutputPath == string.Empty)
            {
                MessageBox.Show("Please select output location");
                return;
            }


            // Choosing a drive root gives a path like "C:\", and the log name is added with
            // another backslash, so the doubled separator is collapsed here.
            Program.logFile = Program.CollapseBackslashes(Program.logFile);

            try
            {
                // Overwrites any earlier log with the same name, so each run's log starts fresh.
                System.IO.File.WriteAllText(Program.logFile, "START LOGS...");
            }
            catch (Exception excp)
            {
                // If the first write fails, the error itself is appended when the file can be
                // reached. Otherwise it is dropped.
                try
                {
                    System.IO.File.AppendAllText(Program.logFile, System.Environment.NewLine + excp.ToString());
                }
                catch { }
            }

            // Reset to false first, so an earlier run's choice does not carry over when Multiple
            // is selected.
            Program.isSingleVCF = false;
            if (rdSingle.Checked)
                Program.isSingleVCF = true;

            lnkOpen.Visible = false;
            lnkLogs.Visible = false;

            // Defaults to "2.1" and becomes "3.0" only when the 3.0 button is checked.
            // ExtractVCard compares against the exact string "3.0".
            Program.vcfVersion = "2.1";
            if (rdVersion3.Checked)
                Program.vcfVersion = "3.0";

            lnkOpen.Visible = false;
            lnkLogs.Visible = false;

            // Drops the contacts gathered by an earlier single-file run so they are not written
            // again.
            sbSingle.Clear();
            // Makes the list taller to show more progress lines. showMESS shrinks it to 208 pixels
            // when the run ends.
            listBox1.Size = new Size(670, 260);

            // Convert stays disabled until "-1" marks the end of the export.
            btnConvert.Enabled = false;
            // START runs on this thread and hands the real work to a further thread, so the UI
            // thread returns at once and stays free to serve Invoke calls from the worker.
            TH = new Thread(START);
            TH.Start();
        }
        /// <summary>
        /// Starts ExportVCardNOW on its own thread and returns. If starting it fails, the error is
        /// swallowed and no message is shown.
        /// </summary>
        private void START()
        {


            try
            {
                Thread t1 = new Thread(ExportVCardNOW);
                t1.Start();
            }
            catch { }
        }
        /// <summary>
        /// Builds a file-name prefix from a mail subject: invalid characters are replaced, a
        /// trailing underscore is added, the text is cut to 100 characters and then sanitized
        /// again. For "Q3: plan" the ':' fails IsValidFilename, GetSafeFilename gives "Q3_ plan",
        /// and the method returns "Q3_ plan_".
        /// </summary>
        string getValidFileName(Aspose.Email.MailMessage messageMail)
        {
            string sub = messageMail.Subject;


            bool isValid = IsValidFilename(sub);
            if (!isValid)
                sub = GetSafeFilename(sub);

            isValid = IsValidFilename(sub);
            // Checked before the underscore is added, so a subject made only of removed characters
            // yields "" rather than "_".
            if (sub.Trim() == string.Empty)
                return string.Empty;

            if (!isValid)
                sub = string.Empty;
            else
                sub = sub + "_";

            // The cut comes after the underscore is added, so a subject longer than 99 characters
            // loses its trailing underscore.
            if (sub.Length > 100)
                sub = sub.Substring(0, 100);

            // Runs the same filter once more on the cut text, so the result still holds only
            // allowed characters.
            sub = GetSafeFilename(sub);

            return sub;
        }

        /// <summary>
        /// Builds a regex character class from Path.GetInvalidFileNameChars, escaped so that
        /// characters with a regex meaning are taken literally. It returns false as soon as one of
        /// them appears: on Windows "a/b" gives false and "a b" gives true.
        /// </summary>
        public static bool IsValidFilename(string testName)
        {
            Regex containsABadCharacter = new Regex("[" + Regex.Escape(new string(Path.GetInvalidFileNameChars())) + "]");
            if (containsABadCharacter.IsMatch(testName)) { return false; };

            return true;
        }

        /// <summary>
        /// Works in two passes. Splitting on every invalid character and joining with "_" turns
        /// each one into an underscore, so "a:b" becomes "a_b". The regex then deletes every run of
        /// characters the class does not allow, so "José" becomes "Jos".
        /// </summary>
        public string GetSafeFilename(string filename)
        {
            string sanFilename = string.Join("_", filename.Split(System.IO.Path.GetInvalidFileNameChars()));
            sanFilename = Regex.Replace(sanFilename, @"[^0-9a-zA-Z-_ ]+", "");
            return sanFilename;

        }




        #endregion

        /// <summary>
        /// Asks for confirmation, then aborts TH and ends the whole process with Environment.Exit.
        /// The exit stops the export wherever it is, without writing the single file or the end of
        /// the log.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // The answer is stored in the form's own DialogResult property and compared from
                // there.
                DialogResult = MessageBox.Show("Do you want to stop Process and close the project?", "Conditional", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

                if (DialogResult == DialogResult.Yes)
                {
                    try
                    {
                        // Abort can throw, for example when no run was started and TH is still
                        // null. That exception is swallowed so the exit still happens.
                        TH.Abort();
                    }
                    catch { }

                    Environment.Exit(0);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens the help page in the default browser through the shell.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.vcardly.example/docs/address-book-wizard/how-it-works.php");
        }

        #region otherEvents
        /// <summary>
        /// Writes every list box line to the text file chosen in saveFileDialog1, one item per
        /// line, overwriting the file. Cancel leaves everything unchanged.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                DialogResult result = saveFileDialog1.ShowDialog();
                if (result == DialogResult.Cancel)
                    return;

                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                // Each item is read as a string, which holds because this form adds only strings
                // to the list.
                foreach (string str in listBox1.Items)
                {
                    sb.AppendLine(str);
                }

                File.WriteAllText(saveFileDialog1.FileName, sb.ToString());
                MessageBox.Show("Successfully saved");
            }
            catch (Exception excp)
            {
                try
                {
                    // A failed save is only logged, so the user sees no message.
                    File.AppendAllText(Program.logFile, excp.ToString());
                }
                catch { }
            }
        }

        /// <summary>
        /// Opens the log file with whatever program handles its file type.
        /// </summary>
        private void linkLog_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(Program.logFile);
        }


        /// <summary>
        /// Opens the order page in the default browser.
        /// </summary>
        private void btnBuy_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.vcardly.example/order/");
        }

        /// <summary>
        /// Stores the chosen folder in Program.OutputPath, derives the log file path inside it,
        /// reports both in the list box and enables Convert. Cancel returns before anything
        /// changes.
        /// </summary>
        private void btnBrowseOutput_Click_1(object sender, EventArgs e)
        {

            try
            {
                DialogResult result = folderBrowserDialog1.ShowDialog();
                if (result == DialogResult.Cancel)
                    return;
                txtOutput.Text = folderBrowserDialog1.SelectedPath;
                Program.OutputPath = folderBrowserDialog1.SelectedPath;
                OutputLocationLogs = Program.OutputPath;
                listBox1.Items.Add("You have selected output location as :- " + Program.OutputPath);
                listBox1.Items.Add(string.Empty);
                listBox1.Items.Add("Error logs will be saved at");
                // For folder D:\Out this gives D:\Out\logFile_ab.txt, where "ab" is the first two
                // hex characters of a new GUID. Choosing a folder again usually picks a different
                // log name.
                Program.logFile = OutputLocationLogs + @"\logFile_" + Guid.NewGuid().ToString().Substring(0, 2) + ".txt";
                listBox1.Items.Add(Program.logFile);
                lblLogs.Text = "Error logs will be saved here:- " + Program.logFile;
                listBox1.Items.Add("Now, click on Convert Now button to start processing.");
                listBox1.Items.Add(string.Empty);
                // Convert is enabled before the image below is loaded. If loading the image fails,
                // the button is still usable but pnlErrorLogs stays hidden.
                btnConvert.Enabled = true;

                System.Reflection.Assembly assembly = this.GetType().Assembly;
                // Reads an image embedded in this assembly by its manifest resource name. A name
                // that is not found gives a null stream, Image.FromStream then throws, and the
                // empty catch takes over.
                var stream = assembly.GetManifestResourceStream("CyviNexMigration.bg.png");

                Image image = Image.FromStream(stream);
                btnConvert.BackgroundImage = image;
                pnlErrorLogs.Visible = true;

            }
            catch
            {
            }
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Goes back to the second form that matches Program.sheetType: "csv" shows the CSV
            // form, and any other value shows the Excel one.
            if (Program.sheetType == "csv")
                Program.objCsvSecondForm.Show();
            else
                Program.objExcelSecondForm.Show();

            // The form is hidden, not closed, so its controls and state remain for a later return.
            this.Hide();
        }

        #endregion

        /// <summary>
        /// Delegate types that the two message methods use to call themselves again on the UI
        /// thread through Control.Invoke.
        /// </summary>
        private delegate void _showListMESS(string MESS);
        private delegate void _showMESS(string MESS);

        /// <summary>
        /// Reads a saved vCard and returns its text with every line that starts with "version", in
        /// any case, replaced by "VERSION:3.0". All other lines are copied, each followed by a
        /// newline. A file holding two cards has both version lines rewritten.
        /// </summary>
        private string replaceInFile(string tFile)
        {

            string[] vv = System.IO.File.ReadAllLines(tFile);

            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            foreach (string str in vv)
            {
                if (str.ToLower().StartsWith("version"))
                    sb.AppendLine("VERSION:3.0");
                else
                    sb.AppendLine(str);
            }

            return sb.ToString();
        }
        /// <summary>
        /// Adds progress to listBox1 from any thread. Invoke is synchronous, so the worker waits
        /// until the UI thread has shown the line.
        /// </summary>
        private void showListMESS(string MESS)
        {
            if (listBox1.InvokeRequired == true)
            {
                _showListMESS ssm = new _showListMESS(showListMESS);
                this.Invoke(ssm, new object[] { MESS });
            }
            else
            {
                // "0" and "-1" are control values, not text. "0" widens the list to 659 by 260
                // pixels, and "-1" makes it 20 pixels shorter and shows "All Files Processed". Any
                // other text is added to the list and copied to lblMess.
                if (MESS == "0")
                    listBox1.Size = new Size(659, 260);
                else if (MESS == "-1")
                {
                    listBox1.Height -= 20;
                    lblMess.Text = "All Files Processed";
                }
                else
                {
                    listBox1.Items.Add(MESS);
                    lblMess.Text = MESS;
                }

                try
                {
                    // Scrolls so the newest item sits near the bottom. With a 256-pixel client
                    // area and 16-pixel items, 16 rows fit; with 40 items TopIndex becomes 40 - 16
                    // + 1 = 25. Math.Max keeps it at 0 while the list is short.
                    int visibleItems = listBox1.ClientSize.Height / listBox1.ItemHeight;
                    listBox1.TopIndex = Math.Max(listBox1.Items.Count - visibleItems + 1, 0);
                }
                catch { }
            }
        }
        /// <summary>
        /// Updates lblMess from any thread and handles the end of a run. "0" shows a wait text,
        /// "-1" finishes the run, and any other text replaces the label.
        /// </summary>
        private void showMESS(string MESS)
        {
            if (lblMess.InvokeRequired == true)
            {
                _showMESS ssm = new _showMESS(showMESS);
                this.Invoke(ssm, new object[] { MESS });
            }
            else
            {
                if (MESS == "0")
                    lblMess.Text = "Processing...please wait...";
                else if (MESS == "-1")
                {
                    // Convert is turned back on only here after btnConvert_Click disables it, so
                    // each way out of ExportVCardNOW must send "-1".
                    btnConvert.Enabled = true;
                    // Shrinks the list to make room for the two links that appear below it.
                    listBox1.Size = new Size(670, 208);
                    lnkLogs.Visible = true;
                    lnkOpen.Visible = true;

                }
                else
                {
                    lblMess.Text = MESS;
                }

                try
                {
                    int visibleItems = listBox1.ClientSize.Height / listBox1.ItemHeight;
                    listBox1.TopIndex = Math.Max(listBox1.Items.Count - visibleItems + 1, 0);
                }
                catch { }
            }
        }


        /// <summary>
        /// Copies one VCardClass into an Aspose MapiContact and saves it as a vCard, either to its
        /// own file in Program.OutputPath or into sbSingle. Each property assignment has its own
        /// try, so a value that cannot be set loses only that field. An error outside those blocks,
        /// such as a failing save, is logged, and that contact gets no file and no progress
        /// message.
        /// </summary>
        private void ExtractVCard(VCardClass obj, int count_total)
        {
            try
            {

                Aspose.Email.Mapi.MapiContact contact = new Aspose.Email.Mapi.MapiContact();


                try
                {

                    contact.NameInfo.GivenName = obj.FirstName;

                }
                catch { }

                try
                {

                    contact.NameInfo.MiddleName = obj.MiddleName;

                }
                catch { }

                try
                {

                    contact.NameInfo.Nickname = obj.NickName;

                }
                catch { }




                try
                {

                    contact.NameInfo.Surname = obj.LastName;

                }
                catch { }

                try
                {


                    // DisplayName takes the mapped full name first. When that is null it is built
                    // from the first and last names: FirstName "Ann" with LastName "Lee" gives
                    // "Ann Lee", and either name alone is used as it is. The output file name is
                    // later taken from this value.
                    contact.NameInfo.DisplayName = obj.FullName;
                    if (contact.NameInfo.DisplayName == null)
                    {
                        if (obj.FirstName != null && obj.LastName != null)
                            contact.NameInfo.DisplayName = obj.FirstName + " " + obj.LastName;
                        else if (obj.FirstName != null)
                            contact.NameInfo.DisplayName = obj.FirstName;
                        else if (obj.LastName != null)
                            contact.NameInfo.DisplayName = obj.LastName;
                    }

                }
                catch { }

                try
                {


                    contact.Telephones.MobileTelephoneNumber = obj.MobileTelephoneNumber;

                }
                catch { }



                try
                {


                    contact.PhysicalAddresses.WorkAddress.City = obj.BusinessAddressCity;

                }
                catch { }

                try
                {

                    // Email1 takes the converted string. The second and third addresses are set
                    // through their EmailAddress properties, and if that throws only that address
                    // is lost.
                    contact.ElectronicAddresses.Email1 = Convert.ToString(obj.EmailAddress);

                }
                catch { }

                try
                {
                    contact.ElectronicAddresses.Email2.EmailAddress = obj.EmailAddress2;

                }
                catch { }


                try
                {
                    contact.ElectronicAddresses.Email3.EmailAddress = obj.EmailAddress3;

                }
                catch { }

                try
                {
                    contact.ProfessionalInfo.Title = obj.JobTitle;

                }
                catch { }



                try
                {
                    contact.ProfessionalInfo.CompanyName = obj.CompanyName;

                }
                catch { }

                try
                {
                    contact.PhysicalAddresses.WorkAddress.Address = obj.BusinessAddress;

                }
                catch { }

                try
                {
                    contact.PhysicalAddresses.WorkAddress.Country = obj.BusinessAddressCountry;
                }
                catch { }

                try
                {
                    contact.PhysicalAddresses.WorkAddress.PostalCode = obj.BusinessAddressPostalCode;
                }
                catch { }

                try
                {
                    contact.PhysicalAddresses.WorkAddress.StateOrProvince = obj.BusinessAddressState;
                }
                catch { }

                try
                {
                    contact.PhysicalAddresses.WorkAddress.Street = obj.BusinessAddressStreet;
                }
                catch { }

                try
                {
                    contact.ElectronicAddresses.BusinessFax.FaxNumber = obj.BusinessFaxNumber;
                }
                catch { }

                try
                {
                    contact.Telephones.BusinessTelephoneNumber = obj.BusinessTelephoneNumber;
                }
                catch { }

                try
                {
                    contact.ProfessionalInfo.DepartmentName = obj.Department;
                }
                catch { }

                try
                {
                    contact.PhysicalAddresses.HomeAddress.Address = obj.HomeAddress;
                }
                catch { }

                try
                {
                    contact.PhysicalAddresses.HomeAddress.City = obj.HomeAddressCity;
                }
                catch { }

                try
                {

                    contact.PhysicalAddresses.HomeAddress.Country = obj.HomeAddressCountry;
                }
                catch { }

                try
                {
                    contact.PhysicalAddresses.HomeAddress.PostalCode = obj.HomeAddressPostalCode;
                }
                catch { }


                try
                {
                    contact.PhysicalAddresses.HomeAddress.StateOrProvince = obj.HomeAddressState;
                }
                catch { }

                try
                {
                    contact.PhysicalAddresses.HomeAddress.Street = obj.HomeAddressStreet;
                }
                catch { }

                try
                {
                    contact.ElectronicAddresses.HomeFax.FaxNumber = obj.HomeFaxNumber;
                }
                catch { }

                try
                {
                    contact.Telephones.HomeTelephoneNumber = obj.HomeTelephoneNumber;
                }
                catch { }

                try
                {
                    contact.PersonalInfo.BusinessHomePage = obj.BusinessHomePage;
                }
                catch { }

                try
                {
                    contact.PhysicalAddresses.HomeAddress.CountryCode = obj.HomeAddress_CountryCode;
                }
                catch { }

                try
                {
                    contact.PhysicalAddresses.OtherAddress.CountryCode = obj.OtherAddress_CountryCode;
                }
                catch { }

                try
                {
                    contact.PhysicalAddresses.WorkAddress.CountryCode = obj.WorkAddress_CountryCode;
                }
                catch { }

                try
                {
                    contact.PersonalInfo.PersonalHomePage = obj.PersonalHomePage;
                }
                catch { }

                try
                {
                    contact.PersonalInfo.Notes = obj.Notes;
                }
                catch { }
                try
                {
                    contact.PersonalInfo.Hobbies = obj.Hobbies;
                }
                catch { }

                #region Categories
                try
                {
                    // Keeps only the category values that are not null, in the order 1, 2, 3. With
                    // only Categories1 "Work" and Categories3 "Golf" set, the list is {"Work",
                    // "Golf"}. With none set, Categories is left untouched.
                    if (obj.Categories1 != null && obj.Categories2 != null && obj.Categories3 != null)
                        contact.Categories = new string[] { Convert.ToString(obj.Categories1), Convert.ToString(obj.Categories2), Convert.ToString(obj.Categories3) };
                    else if (obj.Categories1 != null && obj.Categories2 != null)
                        contact.Categories = new string[] { Convert.ToString(obj.Categories1), Convert.ToString(obj.Categories2) };
                    else if (obj.Categories2 != null && obj.Categories3 != null)
                        contact.Categories = new string[] { Convert.ToString(obj.Categories2), Convert.ToString(obj.Categories3) };
                    else if (obj.Categories1 != null && obj.Categories3 != null)
                        contact.Categories = new string[] { Convert.ToString(obj.Categories1), Convert.ToString(obj.Categories3) };
                    else if (obj.Categories1 != null)
                        contact.Categories = new string[] { Convert.ToString(obj.Categories1) };
                    else if (obj.Categories2 != null)
                        contact.Categories = new string[] { Convert.ToString(obj.Categories2) };
                    else if (obj.Categories3 != null)
                        contact.Categories = new string[] { Convert.ToString(obj.Categories3) };
                }
                catch { }
                #endregion

                try
                {
                    contact.Mileage = obj.Mileage;
                }
                catch { }

                try
                {
                    contact.OtherFields.UserField1 = obj.OtherFields_UserField1;
                }
                catch { }
                try
                {
                    contact.OtherFields.UserField2 = obj.OtherFields_UserField2;
                }
                catch { }
                try
                {
                    contact.OtherFields.UserField3 = obj.OtherFields_UserField3;
                }
                catch { }

                try
                {
                    contact.NameInfo.DisplayNamePrefix = obj.NameInfo_DisplayNamePrefix;
                }
                catch { }

                try
                {
                    contact.NameInfo.Initials = obj.NameInfo_Initials;
                }
                catch { }

                try
                {

                    // Matched without regard to case, so "CompanyConfidential" becomes
                    // Confidential. Any other text keeps the contact's default. A null value makes
                    // ToLower throw, and the catch leaves Sensitivity unchanged.
                    if (obj.Senstivity.ToLower() == "companyconfidential")
                        contact.Sensitivity = MapiSensitivity.Confidential;

                    else if (obj.Senstivity.ToLower() == "none")
                        contact.Sensitivity = MapiSensitivity.None;

                    else if (obj.Senstivity.ToLower() == "personal")
                        contact.Sensitivity = MapiSensitivity.Personal;

                    else if (obj.Senstivity.ToLower() == "private")
                        contact.Sensitivity = MapiSensitivity.Private;



                }
                catch { }


                try
                {
                    contact.Billing = obj.Billing_Information;
                }
                catch { }


                try
                {
                    contact.PersonalInfo.SpouseName = obj.SpouseName;
                }
                catch { }

                try
                {
                    // The GivenName column is a fallback, used only when FirstName did not already
                    // set the given name. A row that maps both keeps FirstName.
                    if (contact.NameInfo.GivenName == null && obj.GivenName != null)
                        contact.NameInfo.GivenName = obj.GivenName;
                }
                catch { }

                try
                {
                    contact.PersonalInfo.Location = obj.Location;
                }
                catch { }

                try
                {
                    // Three separate checks rather than an else chain. The text can match at most
                    // one of them, and anything else, such as "M", leaves Gender unset.
                    if (obj.Gender.ToString().ToLower() == "female")
                        contact.PersonalInfo.Gender = Aspose.Email.Mapi.MapiContactGender.Female;

                    if (obj.Gender.ToString().ToLower() == "male")
                        contact.PersonalInfo.Gender = Aspose.Email.Mapi.MapiContactGender.Male;

                    if (obj.Gender.ToString().ToLower() == "unspecified")
                        contact.PersonalInfo.Gender = Aspose.Email.Mapi.MapiContactGender.Unspecified;
                }
                catch { }

                try
                {
                    contact.ProfessionalInfo.Profession = obj.Occupation;
                }
                catch { }

                try
                {
                    contact.ProfessionalInfo.ManagerName = obj.Manager_Name;
                }
                catch { }

                #region events
                try
                {
                    // The event set is attached even when both dates are skipped, so every contact
                    // that reaches this point gets one.
                    Aspose.Email.Mapi.MapiContactEventPropertySet evt = new MapiContactEventPropertySet();
                    try
                    {
                        // A Birthday that was never mapped or was empty stays unset. A date that
                        // cannot be parsed throws and only that date is skipped.
                        if (!string.IsNullOrEmpty(obj.Birthday))
                            evt.Birthday = Convert.ToDateTime(obj.Birthday);
                    }
                    catch { }

                    try
                    {
                        // Same rule as the birthday. Convert.ToDateTime reads the text using the
                        // current culture's date format.
                        if (!string.IsNullOrEmpty(obj.WeddingAnniversary))
                            evt.WeddingAnniversary = Convert.ToDateTime(obj.WeddingAnniversary);
                    }
                    catch { }


                    contact.Events = evt;
                }
                catch { }
                #endregion


                string outName = string.Empty;
                string nameOnly = string.Empty;

                try
                {
                    // Builds the output file name from the sanitized display name, or else the
                    // sanitized given name, or else no name at all. Three GUID characters and the
                    // running count follow. For the 7th contact named "Ann Lee" this gives "Ann
                    // Lee_xxx_7.vcf", where xxx are random hex characters; the count alone keeps
                    // names apart within one run.
                    string safeFilename = contact.NameInfo.DisplayName;
                    string f1 = contact.NameInfo.GivenName;
                    if (contact.NameInfo.DisplayName != null)
                    {
                        safeFilename = GetSafeFilename(safeFilename);
                        outName = safeFilename + "_" + Guid.NewGuid().ToString().Substring(0, 3) + "_" + count_total.ToString() + ".vcf";
                        nameOnly = safeFilename;
                    }
                    else if (contact.NameInfo.GivenName != null)
                    {
                        safeFilename = GetSafeFilename(f1);
                        outName = safeFilename + "_" + Guid.NewGuid().ToString().Substring(0, 3) + "_" + count_total.ToString() + ".vcf";
                        // nameOnly keeps the raw given name for the progress line, while the file
                        // name uses the sanitized form.
                        nameOnly = f1;
                    }
                    else
                    {
                        outName = Guid.NewGuid().ToString().Substring(0, 3) + "_" + count_total.ToString() + ".vcf";
                        nameOnly = string.Empty;
                    }
                }
                catch
                {
                    // If naming fails, the file still gets a GUID-and-count name. nameOnly stays
                    // empty, so the progress line shows no name.
                    outName = Guid.NewGuid().ToString().Substring(0, 3) + "_" + count_total.ToString() + ".vcf";
                }

                string outFilenameTemp = string.Empty;
                // Joined with a backslash. In single-file mode this path is computed but nothing
                // is written to it.
                outFilenameTemp = Program.OutputPath + "\\" + outName;

                // Version 3.0 always goes through a temp file, because replaceInFile must rewrite
                // the saved text before it is used.
                if (Program.vcfVersion == "3.0")
                {
                    string tmpFoldeNew = SpecialFolder + @"tempfiles";
                    // A full GUID as the file name keeps temp files apart within the shared
                    // folder.
                    string _FileNew = System.Guid.NewGuid().ToString();
                    string newTFile = tmpFoldeNew + @"\" + _FileNew + ".vcf";

                    if (!Directory.Exists(tmpFoldeNew))
                        Directory.CreateDirectory(tmpFoldeNew);

                    contact.Save(newTFile, ContactSaveFormat.VCard);

                    string abc = replaceInFile(newTFile);

                    if (Program.isSingleVCF)
                    {
                        sbSingle.AppendLine(abc);
                        sbSingle.AppendLine();
                    }
                    else
                    {
                        // Multiple-file mode writes the rewritten text straight to the output
                        // name, overwriting any file with that name.
                        File.WriteAllText(outFilenameTemp, abc);
                    }
                    try
                    {
                        // Removes the temp copy after use. If the delete fails, the file stays in
                        // the temp folder.
                        File.Delete(newTFile);
                    }
                    catch { }
                }
                else
                {
                    // For version 2.1, single-file mode needs the text, so the contact is saved to
                    // a temp file and read back. Multiple-file mode saves it straight to the
                    // output path.
                    if (Program.isSingleVCF)
                    {
                        string tmpFoldeNew = SpecialFolder + @"tempfiles";
                        string _FileNew = System.Guid.NewGuid().ToString();
                        string newTFile = tmpFoldeNew + @"\" + _FileNew + ".vcf";

                        if (!Directory.Exists(tmpFoldeNew))
                            Directory.CreateDirectory(tmpFoldeNew);



                        contact.Save(newTFile, ContactSaveFormat.VCard);

                        string abc = File.ReadAllText(newTFile);

                        sbSingle.AppendLine(abc);
                        sbSingle.AppendLine();
                        try
                        {
                            File.Delete(newTFile);
                        }
                        catch { }
                    }
                    else
                        contact.Save(outFilenameTemp, ContactSaveFormat.VCard);
                }
                // The label shows only the count. The list line adds the contact's name in
                // brackets when one was found, for example "Processed 7 Messages [Ann Lee]".
                showMESS("Processed " + count_total + " Messages");
                if (nameOnly == string.Empty)
                    showListMESS("Processed " + count_total + " Messages");
                else
                    showListMESS("Processed " + count_total + " Messages [" + nameOnly + "]");


            }
            catch (Exception excp)
            {


                // Reached only by errors outside the per-field tries, such as a failing save. The
                // contact is then missing from the output, but count_total still advances in the
                // caller.
                try
                {
                    File.AppendAllText(Program.logFile, System.Environment.NewLine + excp.ToString());
                }
                catch { }
            }
        }

        /// <summary>
        /// Rewrites vCard text to version 3.0 and adds an N line before END:VCARD. LastName "Lee"
        /// and FirstName "Ann" add "N:Lee;Ann" just before the card ends. Every END:VCARD in the
        /// text gets the same line.
        /// </summary>
        private string returnC(string str, string FirstName, string LastName)
        {

            string str2 = str.Replace("VERSION:2.1", "VERSION:3.0");
            str2 = str2.Replace("END:VCARD", "N:" + LastName + ";" + FirstName + System.Environment.NewLine + "END:VCARD");
            return str2;
        }
        /// <summary>
        /// Finds the vCard field mapped to a table column by comparing trimmed names in
        /// Program.lstMapping, with case counting. The first match wins. No match returns "", which
        /// matches no case in ExportVCardNOW, so that column is ignored.
        /// </summary>
        private string GetMappingColumn(string colName)
        {
            try
            {


                foreach (MappingClass mappingC1 in Program.lstMapping)
                {
                    string exColumn = mappingC1.ExcelColumn.ToString();
                    string vcfColumn = mappingC1.VCardColumn.ToString();

                    if (exColumn.Trim() == colName.Trim())
                        return vcfColumn;
                }

            }
            catch (Exception excp)
            {
                // Errors, such as an entry whose ExcelColumn is null, are logged and treated as no
                // mapping.
                try
                {
                    File.AppendAllText(Program.logFile, System.Environment.NewLine + excp.ToString());
                }
                catch { }
            }

            return string.Empty;
        }
        /// <summary>
        /// Runs on the worker thread. For each table row it builds a VCardClass from the mapped
        /// columns and hands it to ExtractVCard. It then writes the single file if that mode was
        /// chosen, closes the log and sends "-1" so the UI unlocks. The mapping lookup runs for
        /// every cell, so the cost grows as rows times columns times mappings.
        /// </summary>
        private void ExportVCardNOW()
        {
            try
            {


                // count_total starts at 1 and numbers the contacts in file names and progress
                // text. It advances only for rows whose mapping loop finished, so after a failed
                // row it can fall behind the row index.
                int count_total = 1;

                for (int i = 0; i < Program.MyDataTable.Rows.Count; i++)
                {
                    try
                    {
                        VCardClass vc = new VCardClass();
                        // The default file name is the 1-based row number. A column mapped to
                        // "FileName" replaces it.
                        vc.FileName = (i + 1).ToString();

                        for (int j = 0; j < Program.MyDataTable.Columns.Count; j++)
                        {
                            // Reads each column's name from the table. The cell below is looked up
                            // by that same name.
                            string oldColName = Convert.ToString(Program.MyDataTable.Columns[j].ColumnName);
                            string mappingValue = GetMappingColumn(oldColName);

                            // Convert.ToString turns DBNull and empty cells into "", and these are
                            // skipped below, so that property keeps whatever it had.
                            string val = Convert.ToString(Program.MyDataTable.Rows[i][oldColName]);

                            if (!string.IsNullOrEmpty(val))
                            {
                                // The case labels must match the VCardColumn strings in lstMapping
                                // exactly, including "Senstivity" as written. A mapping name with
                                // no case here is dropped without notice.
                                switch (mappingValue)
                                {
                                    case "FirstName":
                                        vc.FirstName = val;
                                        break;
                                    case "MiddleName":
                                        vc.MiddleName = val;
                                        break;

                                    case "LastName":
                                        vc.LastName = val;
                                        break;
                                    case "NickName":
                                        vc.NickName = val;
                                        break;
                                    case "FullName":
                                        vc.FullName = val;
                                        break;
                                    case "BusinessAddressCity":
                                        vc.BusinessAddressCity = val;
                                        break;
                                    case "EmailAddress":
                                        vc.EmailAddress = val;
                                        break;
                                    case "EmailAddress2":
                                        vc.EmailAddress2 = val;
                                        break;
                                    case "EmailAddress3":
                                        vc.EmailAddress3 = val;
                                        break;
                                    case "JobTitle":
                                        vc.JobTitle = val;
                                        break;
                                    case "MobileTelephoneNumber":
                                        vc.MobileTelephoneNumber = val;
                                        break;
                                    case "CompanyName":
                                        vc.CompanyName = val;
                                        break;
                                    case "BusinessAddress":
                                        vc.BusinessAddress = val;
                                        break;
                                    case "BusinessAddressCountry":
                                        vc.BusinessAddressCountry = val;
                                        break;
                                    case "BusinessAddressPostalCode":
                                        vc.BusinessAddressPostalCode = val;
                                        break;
                                    case "BusinessAddressState":
                                        vc.BusinessAddressState = val;
                                        break;
                                    case "BusinessAddressStreet":
                                        vc.BusinessAddressStreet = val;
                                        break;
                                    case "BusinessFaxNumber":
                                        vc.BusinessFaxNumber = val;
                                        break;
                                    case "BusinessTelephoneNumber":
                                        vc.BusinessTelephoneNumber = val;
                                        break;
                                    case "Department":
                                        vc.Department = val;
                                        break;
                                    case "HomeAddress":
                                        vc.HomeAddress = val;
                                        break;
                                    case "HomeAddressCity":
                                        vc.HomeAddressCity = val;
                                        break;
                                    case "HomeAddressCountry":
                                        vc.HomeAddressCountry = val;
                                        break;
                                    case "HomeAddressPostalCode":
                                        vc.HomeAddressPostalCode = val;
                                        break;
                                    case "HomeAddressState":
                                        vc.HomeAddressState = val;
                                        break;
                                    case "HomeAddressStreet":
                                        vc.HomeAddressStreet = val;
                                        break;
                                    case "HomeFaxNumber":
                                        vc.HomeFaxNumber = val;
                                        break;
                                    case "HomeTelephoneNumber":
                                        vc.HomeTelephoneNumber = val;
                                        break;
                                    case "BusinessHomePage":
                                        vc.BusinessHomePage = val;
                                        break;
                                    case "FileName":
                                        vc.FileName = val;
                                        break;
                                    case "HomeAddress_CountryCode":
                                        vc.HomeAddress_CountryCode = val;
                                        break;
                                    case "OtherAddress_CountryCode":
                                        vc.OtherAddress_CountryCode = val;
                                        break;
                                    case "WorkAddress_CountryCode":
                                        vc.WorkAddress_CountryCode = val;
                                        break;
                                    case "PersonalHomePage":
                                        vc.PersonalHomePage = val;
                                        break;
                                    case "Notes":
                                        vc.Notes = val;
                                        break;
                                    case "Categories1":
                                        vc.Categories1 = val;
                                        break;
                                    case "Categories2":
                                        vc.Categories2 = val;
                                        break;
                                    case "Categories3":
                                        vc.Categories3 = val;
                                        break;
                                    case "Mileage":
                                        vc.Mileage = val;
                                        break;
                                    case "OtherFields_UserField1":
                                        vc.OtherFields_UserField1 = val;
                                        break;
                                    case "OtherFields_UserField2":
                                        vc.OtherFields_UserField2 = val;
                                        break;
                                    case "OtherFields_UserField3":
                                        vc.OtherFields_UserField3 = val;
                                        break;
                                    case "NameInfo_DisplayNamePrefix":
                                        vc.NameInfo_DisplayNamePrefix = val;
                                        break;
                                    case "NameInfo_Initials":
                                        vc.NameInfo_Initials = val;
                                        break;
                                    case "Birthday":
                                        vc.Birthday = val;
                                        break;
                                    case "Hobbies":
                                        vc.Hobbies = val;
                                        break;

                                    case "Senstivity":
                                        vc.Senstivity = val;
                                        break;
                                    case "Occupation":
                                        vc.Occupation = val;
                                        break;
                                    case "Location":
                                        vc.Location = val;
                                        break;
                                    case "Billing_Information":
                                        vc.Billing_Information = val;
                                        break;
                                    case "WeddingAnniversary":
                                        vc.WeddingAnniversary = val;
                                        break;
                                    case "GivenName":
                                        vc.GivenName = val;
                                        break;
                                    case "SpouseName":
                                        vc.SpouseName = val;
                                        break;
                                    case "Gender":
                                        vc.Gender = val;
                                        break;
                                    case "Manager_Name":
                                        vc.Manager_Name = val;
                                        break;
                                }
                            }
                        }

                        // ExtractVCard catches its own errors, so the count below advances even
                        // when that contact failed to save.
                        ExtractVCard(vc, count_total);
                        count_total++;

                        // In demo mode count_total becomes 26 right after the 25th contact, so the
                        // loop stops with 25 contacts processed.
                        if (Program.isDemo)
                        {
                            if (count_total > 25)
                                break;
                        }
                    }
                    catch (Exception excp)
                    {
                        // A failing row is logged and the loop goes on with the next one.
                        try
                        {
                            System.IO.File.AppendAllText(Program.logFile, System.Environment.NewLine + excp.ToString());
                        }
                        catch { }
                    }
                }

                // Single-file mode writes all collected cards at once to "single__" plus four GUID
                // characters, for example D:\Out\single__a1b2.vcf. If nothing was collected, the
                // file is still created, empty.
                if (Program.isSingleVCF)
                {
                    string packtxt = Program.OutputPath + @"\single__" + Guid.NewGuid().ToString().Substring(0, 4) + @".vcf";
                    File.WriteAllText(packtxt, sbSingle.ToString());
                }


                // Sent whatever happened to individual rows. Failures show only in the log.
                showListMESS("VCF Files successfully created at desired location");
                showMESS("VCF Files successfully created at desired location");
                try
                {
                    // Closes the log that btnConvert_Click opened with "START LOGS...".
                    File.AppendAllText(Program.logFile, System.Environment.NewLine + "...END Logs");
                }
                catch (Exception excp)
                {
                    try
                    {
                        File.AppendAllText(Program.logFile, System.Environment.NewLine + excp.ToString());
                    }
                    catch { }
                }

                // Sent before the final message box, so Convert and the links are back while that
                // box is still open.
                showMESS("-1");
                if (Program.isDemo)
                    MessageBox.Show(Program.demoVCF);
                else
                    MessageBox.Show("All V-cards Successfully Exported.");
            }
            catch (Exception excp)
            {
                try
                {
                    File.AppendAllText(Program.logFile, System.Environment.NewLine + excp.ToString());
                }
                catch { }
                // Enables Convert again and shows the log link after a failed export too.
                showMESS("-1");
            }

        }

        /// <summary>
        /// Opens the output folder in the shell. Errors, such as no folder chosen yet, are ignored.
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

        /// <summary>
        /// Same action as lnkOpen_LinkClicked, for a plain Click event.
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
        /// Opens the same help page as btnHelp_Click.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.vcardly.example/docs/address-book-wizard/how-it-works.php");
        }

        /// <summary>
        /// Opens the pricing page shown as "Pricing" in the File menu.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.vcardly.example/buy/address-book-wizard.php");
        }

        /// <summary>
        /// Opens the support page for the "Tech Support" menu item.
        /// </summary>
        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.vcardly.example/support/");
        }

        /// <summary>
        /// Shows the About dialog modally, so this form is blocked until the dialog closes.
        /// </summary>
        private void aboutUsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            About ab = new About();
            ab.ShowDialog();
        }
    }
}

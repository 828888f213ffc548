/*
 * Holds the application-wide state that the forms share through static fields, such as the loaded
 * table, the column mapping, the output path and the run options, plus a few helpers for license
 * lists and paths. Main creates one instance of each form up front and stores it here so any form
 * can show another, then runs the CSV report form as the main window. Fields such as OutputPath,
 * logFile, isSingleVCF and vcfVersion are set by one form and read by the export thread, so they
 * hold whatever the last writer left.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Data;
namespace Install
{
    public static class Program
    {
        public static string convertedPath = string.Empty;
        public static string totalCount = string.Empty;
        /// <summary>
        /// The default log name is relative, so until an output folder is chosen it resolves
        /// against the current directory. It is "Logs_" plus two GUID characters.
        /// </summary>
        public static string logFile = "Logs_" + Guid.NewGuid().ToString().Substring(0, 2) + ".txt";
        public static string pthName = string.Empty;
        public static string FileFormat = string.Empty;
        public static string sheet = string.Empty;
        public static List<ListBox> right = new List<ListBox>();
        public static bool advance = false;
        public static CsvReportForm objReportForm;
        public static ExcelReportForm objExcelReportForm;
        public static CsvSecondForm objCsvSecondForm;
        public static ExcelSecondForm objExcelSecondForm;
        public static string strline = string.Empty;
        public static string VCFSelected = string.Empty;
        public static DataTable dataTable = null;
        public static bool Loaded = false;
        public static bool reportLoad = false;
        public static string msgFolderSave = string.Empty;
        public static string appPath = string.Empty;
        /// <summary>
        /// Empty means no output folder has been chosen yet. btnConvert_Click checks for that
        /// before starting.
        /// </summary>
        public static string OutputPath = string.Empty;
        public static string sheetType = String.Empty;
        public static string InputFileExt = string.Empty;
        public static string TopFolder = string.Empty;
        public static List<string> arrSelectedFilesVCards = new List<string>();
        public static List<string> arrSelectedFilesVCardsExtra = new List<string>();
        public static List<PST_NSF_Class> arrVCardsPSTFolder = new List<PST_NSF_Class>();
        public static List<string> arrCsvColumns = new List<string>();
        public static ContactExportForm objContactExportForm;
        public static CImportSecondForm objCImportSecondForm;

        public static List<DataGridViewCell[]> Fields = new List<DataGridViewCell[]>();
        /// <summary>
        /// The rows the report form exports. It starts out as an empty table, so Rows.Count is 0
        /// before anything is loaded.
        /// </summary>
        public static DataTable MyDataTable = new DataTable();
        /// <summary>
        /// Pairs of table column and vCard field name, searched in order by GetMappingColumn.
        /// </summary>
        public static List<MappingClass> lstMapping = new List<MappingClass>();
        public static MappingClass objMapping = null;
        public static string filterText = string.Empty;
        public static string FormText = string.Empty;
        /// <summary>
        /// btnConvert_Click sets this to "2.1" or "3.0" before each run.
        /// </summary>
        public static string vcfVersion = string.Empty;
        /// <summary>
        /// This setup is sold as a single license: Browse and Next stay off until one of
        /// arrPurchasedLicense matches SeparateSetupCode.
        /// </summary>
        public static bool isSingleLicense = true;
        public static string SeparateSetupCode = "VCW-CSV2VCF-SINGLE";
        public static List<string> arrPurchasedLicense = new List<string>();
        public static List<string> arrSuffix = new List<string>();
        /// <summary>
        /// Written beside the program by a successful activation only, one license per line.
        /// </summary>
        public static string licenseFile = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "activation.lic");

        /// <summary>
        /// Rebuilds arrPurchasedLicense from licenseFile. A missing file leaves the list empty,
        /// blank lines are skipped, and each line is trimmed, so "  AB-1  " is stored as "AB-1".
        /// </summary>
        public static void activate_lic_arrayList()
        {
            arrPurchasedLicense.Clear();
            if (System.IO.File.Exists(licenseFile))
                foreach (string line in System.IO.File.ReadAllLines(licenseFile))
                    if (line.Trim() != string.Empty)
                        arrPurchasedLicense.Add(line.Trim());
        }

        /// <summary>
        /// Keeps the part of each activated license after its last '-'.
        /// </summary>
        public static void set_suffix_arrayList()
        {
            // Cleared first so repeated calls add no duplicates. Call this after
            // activate_lic_arrayList so it sees the current list.
            arrSuffix.Clear();
            // LastIndexOf returns -1 when there is no '-', so adding 1 gives 0 and the whole
            // license is kept: "AB-CD-123" gives "123", and "ABC" gives "ABC".
            foreach (string lic in arrPurchasedLicense)
                arrSuffix.Add(lic.Substring(lic.LastIndexOf('-') + 1));
        }

        /// <summary>
        /// The forms' own rule: invalid file name characters become '_', then everything outside
        /// letters, digits, space and the '-' to '_' range is removed.
        /// </summary>
        public static string GetSafeFilename(string filename)
        {
            // Same two steps as CsvReportForm.GetSafeFilename, so "a:b" becomes "a_b" and "José"
            // becomes "Jos".
            string sanFilename = string.Join("_", filename.Split(System.IO.Path.GetInvalidFileNameChars()));
            return System.Text.RegularExpressions.Regex.Replace(sanFilename, @"[^0-9a-zA-Z-_ ]+", "");
        }
        /// <summary>
        /// Collapses doubled backslashes, such as the one a drive root "C:\" gives when a
        /// separator is added, but keeps the two that start a network path ("\\server\share").
        /// </summary>
        public static string CollapseBackslashes(string path)
        {
            // Trace: C:\\logFile_ab.txt keeps "C", and the rest collapses to :\logFile_ab.txt. For
            // \\srv\share\\x the first backslash is kept and the rest, \srv\share\\x, becomes
            // \srv\share\x, so the leading pair survives. An empty path makes Substring throw.
            return path.Substring(0, 1) + path.Substring(1).Replace("\\\\", "\\");
        }
        /// <summary>
        /// btnConvert_Click sets this from the Single radio button. When it is true, ExportVCardNOW
        /// writes one combined file.
        /// </summary>
        public static bool isSingleVCF = false;
        /// <summary>
        /// When true, the export stops after 25 contacts and shows demoVCF at the end.
        /// </summary>
        public static bool isDemo = false;
        public static string demoVCF = "The demo version has some limitations. It is meant to demonstrate the conversion process."
                           + System.Environment.NewLine +
                           "The first 25 Contacts will be exported for demo version."
                           + System.Environment.NewLine +
                           "Please purchase the license to enable full functionality."
                           + System.Environment.NewLine +
                           "For more information, please check product page at https://www.vcardly.example";
        public static string demoMSG = "The demo version has some limitations. It is meant to demonstrate the migration process."
                                        + System.Environment.NewLine +
                                        "You can migrate 25 Messages to all file formats included in demo version."
                                        + System.Environment.NewLine +
                                        "Please purchase the license to enable full functionality."
                                        + System.Environment.NewLine +
                                        "For more information, please check product page at https://www.vcardly.example";

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                // FormText is only given a default here. The report form copies it into its title
                // when it loads.
                if (string.IsNullOrEmpty(FormText))
                    FormText = "Vcardly Software";

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);


                // Each form is built before the message loop starts. They then last for the whole
                // run and are shown or hidden rather than created again.
                CsvReportForm objEditEventForm = new CsvReportForm();
                Program.objReportForm = objEditEventForm;

                Program.objExcelReportForm = new ExcelReportForm();

                CsvSecondForm objSecondForm = new CsvSecondForm();
                Program.objCsvSecondForm = objSecondForm;

                Program.objExcelSecondForm = new ExcelSecondForm();

                Program.objContactExportForm = new ContactExportForm();
                Program.objCImportSecondForm = new CImportSecondForm();

                // The form that runs here is the one stored in objReportForm, so the steps that
                // show objReportForm again reach this same window.
                Application.Run(objEditEventForm);
            }
            catch (Exception excp)
            {
                try
                {
                    // Any exception thrown by form construction or by Application.Run itself is
                    // shown in full, and the program then ends.
                    System.Windows.Forms.MessageBox.Show(excp.ToString());
                }
                catch { }
            }
        }
    }
}

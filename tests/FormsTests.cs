/*
 * Smoke tests for the forms, the program's start, the size formatter and licence gating. The first
 * test creates, shows and disposes each listed form type. The second invokes Main under a WinForms
 * timer, which checks the report form and then closes it so Main can return. The last test
 * confirms that a refused key leaves no licence file, and that the first CSV form then keeps
 * Browse and Next disabled.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Install.Tests
{
    public class FormsTests
    {
        [Fact]
        public void EveryFormOpens()
        {
            Program.objContactExportForm = new ContactExportForm();
            Type[] forms =
            {
                typeof(ContactExportForm), typeof(CsvFirstForm), typeof(CsvSecondForm), typeof(ExcelSecondForm),
                typeof(CsvReportForm), typeof(ExcelReportForm), typeof(CImportSecondForm), typeof(CImportCSVReportForm),
                typeof(CImportMSGReportForm), typeof(CImportNSFReportForm), typeof(NSFReportForm), typeof(About),
                typeof(BuyFeatures), typeof(contacts.sampleFile),
            };
            foreach (Type type in forms)
            {
                Form form = (Form)Activator.CreateInstance(type);
                form.Show();
                Assert.True(form.Visible, type.Name);
                form.Dispose();
            }
        }

        [Fact]
        public void TheStartRunsTheReportFormThatLaterStepsShow()
        {
            bool shown = false;
            // With System.Windows.Forms imported, this Timer ticks on the message loop that Main
            // runs. Stopping it at the start of the tick makes it fire once, 200 ms in.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                timer.Stop();
                shown = Program.objReportForm.Visible;
                // Closing the open CsvReportForm windows is what ends the loop Main runs, so the
                // Invoke below returns.
                foreach (CsvReportForm form in Application.OpenForms.OfType<CsvReportForm>().ToList())
                    form.Close();
            };
            timer.Start();
            typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            // The forms Main left in Program's static fields are disposed so they do not linger
            // into later tests.
            foreach (Form form in new Form[] { Program.objExcelReportForm, Program.objCsvSecondForm, Program.objExcelSecondForm, Program.objContactExportForm, Program.objCImportSecondForm })
                form.Dispose();
            Assert.True(shown);
        }

        [Fact]
        public void FileSizesChangeUnitAtAWholeUnitAndStopAtPetabytes()
        {
            // The expected text goes through the same string.Format and culture, so the decimal
            // separator cannot break it. 1536 bytes is 1536 / 1024 = 1.5, which means KB starts at
            // 1024 bytes.
            Assert.Equal(string.Format("{0:n1} Bytes", 600m), FileSizeFormatter.FormatSize(600));
            Assert.Equal(string.Format("{0:n1} KB", 1.5m), FileSizeFormatter.FormatSize(1536));
            // long.MaxValue is about 8192 PB, so ending in PB shows there is no larger unit.
            Assert.EndsWith(" PB", FileSizeFormatter.FormatSize(long.MaxValue));
        }

        [Fact]
        public void WithoutAnActivatedLicenceBrowseAndNextStayOff()
        {
            BuyFeatures buy = new BuyFeatures();
            buy.Show();
            FormDriver.Field<TextBox>(buy, "txtKey").Text = "VCW-CSV2VCF-SINGLE";
            FormDriver.Expect("Activation failed", () => FormDriver.Click(buy, "btnActivate_Click"));
            buy.Dispose();
            // A refused key must not create the licence file.
            Assert.False(File.Exists(Program.licenseFile));

            // Rebuilds the purchased-licence list from disk; with no licence file it stays empty.
            Program.activate_lic_arrayList();
            Program.set_suffix_arrayList();
            Assert.Empty(Program.arrPurchasedLicense);
            CsvFirstForm first = new CsvFirstForm();
            first.Show();
            Assert.False((bool)FormDriver.Call(first, "checkLic"));
            Assert.False(FormDriver.Field<Button>(first, "btnBrowse").Enabled);
            Assert.False(FormDriver.Field<Button>(first, "btnNext").Enabled);
            first.Dispose();
        }
    }
}

using System;
using System.IO;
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
        public void WithoutAnActivatedLicenceBrowseAndNextStayOff()
        {
            BuyFeatures buy = new BuyFeatures();
            buy.Show();
            FormDriver.Field<TextBox>(buy, "txtKey").Text = "VCW-CSV2VCF-SINGLE";
            FormDriver.Expect("Activation failed", () => FormDriver.Click(buy, "btnActivate_Click"));
            buy.Dispose();
            Assert.False(File.Exists(Program.licenseFile));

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

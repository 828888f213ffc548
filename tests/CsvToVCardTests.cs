using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Install.Tests
{
    public class CsvToVCardTests
    {
        [Fact]
        public void CsvRowsBecomeOneVCardEach()
        {
            string dir = FormDriver.NewFolder();
            string csv = Path.Combine(dir, "contacts.csv");
            File.WriteAllText(csv, "First,Last,Mail,Mobile,City,Born\r\nAnn,Lee,ann@example.com,+1 555 0100,Springfield,1980-04-12\r\nBob,Stone,bob@example.com,,Shelbyville,\r\nCara,Diaz,cara@example.com,+1 555 0102,Ogden,\r\n");
            Program.InputFileExt = "csv";
            Program.sheetType = "csv";
            CsvFirstForm first = new CsvFirstForm();
            FormDriver.Field<OpenFileDialog>(first, "openFileDialog1").FileName = csv;
            FormDriver.Call(first, "loadData");
            first.Dispose();
            Assert.Equal(3, Program.MyDataTable.Rows.Count);

            Program.objReportForm = new CsvReportForm();
            CsvSecondForm second = new CsvSecondForm();
            second.Show();
            string[] fields = { "FirstName", "LastName", "EmailAddress", "MobileTelephoneNumber", "BusinessAddressCity", "Birthday" };
            var combos = FormDriver.Field<System.Collections.Generic.List<ComboBox>>(second, "cmbFields");
            for (int i = 0; i < fields.Length; i++)
                combos[i].SelectedItem = fields[i];
            FormDriver.Click(second, "btnNext_Click");

            string output = FormDriver.NewFolder();
            Program.OutputPath = output;
            FormDriver.Field<RadioButton>(Program.objReportForm, "rdVersion2").Checked = true;
            FormDriver.Expect("Successfully Exported", () => FormDriver.Click(Program.objReportForm, "btnConvert_Click"));

            string[] cards = Directory.GetFiles(output, "*.vcf");
            Assert.Equal(3, cards.Length);
            string ann = File.ReadAllText(cards.Single(c => Path.GetFileName(c).StartsWith("Ann Lee")));
            Assert.Contains("VERSION:2.1", ann);
            Assert.Contains("N:Lee;Ann", ann);
            Assert.Contains("EMAIL;INTERNET:ann@example.com", ann);
            Assert.Contains("TEL;CELL:+1 555 0100", ann);
            Assert.Contains("BDAY:1980-04-12", ann);
            Assert.Contains(";Springfield;", ann);
            string bob = File.ReadAllText(cards.Single(c => Path.GetFileName(c).StartsWith("Bob Stone")));
            Assert.DoesNotContain("BDAY", bob);
            Assert.DoesNotContain("TEL", bob);
        }
    }
}

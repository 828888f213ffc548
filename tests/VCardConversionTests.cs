/*
 * Tests converting a folder of vCards to CSV, MSG and NSF, and the refusals when input or output
 * is missing. Each test selects the vCards that Contacts writes through SelectVCards with the
 * target extension, sets OutputPath to a new folder and clicks Convert. CSV conversion keeps
 * running after its click handler returns: the Convert button is off until lblMess reads All Files
 * Processed, which the test waits for with PumpUntil. MSG and NSF success is detected by the
 * message box they show. The CSV header is built from the fields found in the cards, so a second
 * run after adding a TITLE line gains a Title column.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Install.Tests
{
    public class VCardConversionTests
    {
        [Fact]
        public void VCardsBecomeOneCsvRowEach()
        {
            string dir = FormDriver.NewFolder();
            string input = Contacts.WriteVCards(dir);
            CImportCSVReportForm report = Contacts.SelectVCards<CImportCSVReportForm>(input, "csv");
            Program.OutputPath = Path.Combine(dir, "out");
            Directory.CreateDirectory(Program.OutputPath);
            Button convert = FormDriver.Field<Button>(report, "btnConvert");
            // The button is turned on by hand so the test can see the handler switch it off and
            // the finished work switch it back on.
            convert.Enabled = true;
            FormDriver.Click(report, "btnConvert_Click");
            // The button is already off once the handler returns, which shows the conversion
            // continues in the background.
            Assert.False(convert.Enabled);
            FormDriver.PumpUntil(() => FormDriver.Field<TextBox>(report, "lblMess").Text == "All Files Processed");
            Assert.True(convert.Enabled);
            string first = Directory.GetFiles(Program.OutputPath, "CSV_File_*.csv").Single();

            // Converting again after a card gained a title adds a Title column.
            string cara = Path.Combine(input, "one.vcf");
            // The TITLE line is placed just before END:VCARD so it stays inside Cara's card.
            File.WriteAllText(cara, File.ReadAllText(cara).Replace("END:VCARD", "TITLE:Engineer\r\nEND:VCARD"));
            FormDriver.Click(report, "btnConvert_Click");
            FormDriver.PumpUntil(() => FormDriver.Field<TextBox>(report, "lblMess").Text == "All Files Processed");
            report.Dispose();
            // The new CSV is the one that differs from the first file; Single fails unless the
            // second run wrote exactly one new file.
            string[] again = File.ReadAllLines(Directory.GetFiles(Program.OutputPath, "CSV_File_*.csv").Single(f => f != first));
            Assert.EndsWith(",Title", again[0]);
            // Title comes after the seventeen original columns, so Cara's row gains Engineer at
            // its end.
            Assert.Contains("Cara,Diaz,Cara Diaz,cara@example.com,,,,,,+1 555 0102,,,Ogden,USA,84401,UT,9 Elm Rd,Engineer", again);

            string[] lines = File.ReadAllLines(first);
            // Five lines are the header and one row per card: Ann, Bob, Cara and Dané.
            Assert.Equal(5, lines.Length);
            Assert.Equal("GivenName,SurName,DisplayName,Email1,HomeCity,HomeCountry,HomePostalCode,HomeState,HomeStreet,MobileNumber,CompanyName,DepartmentName,WorkCity,WorkCountry,WorkPostalCode,WorkState,WorkStreet", lines[0]);
            Assert.Contains("Ann,Lee,Ann Lee,ann@example.com,Springfield,USA,62701,IL,1 Main St,+1 555 0100,,,,,,,", lines);
            // The company name contains a comma, so it is quoted as a CSV field.
            Assert.Contains("Bob,Stone,Bob Stone,bob@example.com,,,,,,,\"Stone Works, Inc.\",Sales,,,,,", lines);
            Assert.Contains("Cara,Diaz,Cara Diaz,cara@example.com,,,,,,+1 555 0102,,,Ogden,USA,84401,UT,9 Elm Rd", lines);
            // The accented first name must survive the round trip.
            Assert.Contains("Dan\u00e9,Fox,Dan Fox,dan@example.com,,,,,,+1 555 0104,,,,,,,", lines);
        }

        [Fact]
        public void VCardsBecomeMsgContactsUnderMirroredFolders()
        {
            string dir = FormDriver.NewFolder();
            CImportMSGReportForm report = Contacts.SelectVCards<CImportMSGReportForm>(Contacts.WriteVCards(dir), "msg");
            Program.OutputPath = Path.Combine(dir, "out");
            Directory.CreateDirectory(Program.OutputPath);
            FormDriver.Expect("MSG Files Successfully created", () => FormDriver.Click(report, "btnConvert_Click"));
            report.Dispose();

            // Three messages lie at the top level; the fourth, Dan's, is in a friends subfolder
            // that mirrors the input folder.
            Assert.Equal(3, Directory.GetFiles(Program.OutputPath, "*.msg").Length);
            string dan = Directory.GetFiles(Path.Combine(Program.OutputPath, "friends"), "*.msg").Single();
            Assert.StartsWith("Dan_Fox_", Path.GetFileName(dan));
            // The using block disposes the reader so the .msg file is released.
            using (MsgReader.Outlook.Storage.Message msg = new MsgReader.Outlook.Storage.Message(Directory.GetFiles(Program.OutputPath, "Ann_Lee_*.msg").Single()))
            {
                MsgReader.Outlook.Storage.Contact ann = msg.Contact;
                Assert.Equal("Ann", ann.GivenName);
                Assert.Equal("Lee", ann.SurName);
                Assert.Equal("Ann Lee", ann.DisplayName);
                Assert.Equal("+1 555 0100", ann.CellularTelephoneNumber);
                Assert.Equal("+1 555 0200", ann.BusinessTelephoneNumber);
                Assert.Equal("ann@example.com", ann.Email1EmailAddress);
                Assert.Equal("Springfield", ann.HomeAddressCity);
            }
        }

        [Fact]
        public void VCardsBecomePersonDocumentsOfANewNsf()
        {
            string dir = FormDriver.NewFolder();
            string input = Contacts.WriteVCards(dir);
            // A card with no N line, and a file that is not a vCard read before friends/dan.vcf.
            File.WriteAllText(Path.Combine(input, "eve.vcf"), "BEGIN:VCARD\r\nVERSION:2.1\r\nFN:Eve Jo Moss\r\nEMAIL;INTERNET:eve@example.com\r\nEND:VCARD\r\n");
            // A file that is not a card is named in Program.logFile and creates no document.
            File.WriteAllText(Path.Combine(input, "broken.vcf"), "not a card");
            string nsf = NsfToVCardTests.ExportNsf(input, Path.Combine(dir, "out"));

            Domino.NotesDatabase db = new Domino.NotesSession().GetDatabase("", nsf, false);
            Domino.NotesViewNavigator nav = db.GetView("VCF Contacts").CreateViewNav(0);
            var docs = new System.Collections.Generic.List<Domino.NotesDocument>();
            for (Domino.NotesViewEntry e = nav.GetFirstDocument(); e != null; e = nav.GetNextDocument(e))
                docs.Add(e.Document);
            // Five documents are the four written cards plus Eve; broken.vcf adds none.
            Assert.Equal(5, docs.Count);
            Assert.Single(docs, d => d.GetFirstItem("FirstName").Text == "Dan\u00e9");
            Assert.Equal("Moss", docs.Single(d => d.GetFirstItem("FirstName").Text == "Eve").GetFirstItem("LastName").Text);
            Assert.Contains("broken.vcf", File.ReadAllText(Program.logFile));
            Assert.All(docs, d => Assert.Equal("Person", d.GetFirstItem("Form").Text));
            Domino.NotesDocument ann = docs.Single(d => d.GetFirstItem("FirstName").Text == "Ann");
            Assert.Equal("Lee", ann.GetFirstItem("LastName").Text);
            Assert.Equal("Ann Lee", ann.GetFirstItem("FullName").Text);
            Assert.Equal("+1 555 0100", ann.GetFirstItem("CellPhoneNumber").Text);
            Assert.Equal("+1 555 0200", ann.GetFirstItem("OfficePhoneNumber").Text);
            Assert.Equal("ann@example.com", ann.GetFirstItem("MailAddress").Text);
            Assert.Equal("1 Main St", ann.GetFirstItem("StreetAddress").Text);
            Assert.Equal("Springfield", ann.GetFirstItem("City").Text);
            Domino.NotesDocument cara = docs.Single(d => d.GetFirstItem("FirstName").Text == "Cara");
            Assert.Equal("Ogden", cara.GetFirstItem("OfficeCity").Text);
            Assert.Equal("84401", cara.GetFirstItem("OfficeZip").Text);
        }

        [Fact]
        public void NextWithNothingSelectedAndConvertWithoutFolderAreRefused()
        {
            // Both selection lists are emptied so Next has no vCards to continue with.
            Program.arrSelectedFilesVCards.Clear();
            Program.arrSelectedFilesVCardsExtra.Clear();
            CImportSecondForm select = new CImportSecondForm();
            select.Show();
            FormDriver.Expect("Please select vCard files", () => FormDriver.Click(select, "btnNext_Click"));
            Assert.True(select.Visible);
            select.Dispose();

            Program.OutputPath = string.Empty;
            // Each report form refuses Convert with an empty OutputPath, even without being shown.
            foreach (Form report in new Form[] { new CImportCSVReportForm(), new CImportMSGReportForm(), new CImportNSFReportForm() })
            {
                FormDriver.Expect("Please select output location", () => FormDriver.Click(report, "btnConvert_Click"));
                report.Dispose();
            }
        }
    }
}

/*
 * Tests the NSF to vCard conversion on a database built by the program's own vCard to NSF
 * conversion. ExportNsf builds that database and is also used by VCardConversionTests. Export then
 * adds a Group and a Person document to the VCF Contacts folder through the Domino COM API. It
 * opens the database on the home form, checks the only folder, goes to the report form and
 * converts with the chosen mode and version.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Install.Tests
{
    public class NsfToVCardTests
    {
        /// <summary>
        /// Runs vCard to NSF on the folder's cards; returns the new database.
        /// </summary>
        public static string ExportNsf(string vcards, string output)
        {
            CImportNSFReportForm report = Contacts.SelectVCards<CImportNSFReportForm>(vcards, "nsf");
            Program.OutputPath = output;
            Directory.CreateDirectory(output);
            FormDriver.Expect("NSF File Successfully created", () => FormDriver.Click(report, "btnConvert_Click"));
            report.Dispose();
            // The output folder is new, so Single checks that exactly one vcard_*.nsf database was
            // created.
            return Directory.GetFiles(output, "vcard_*.nsf").Single();
        }

        /// <summary>
        /// Picks the database and its folder on the home form, goes Next and converts; returns
        /// the cards written.
        /// </summary>
        static string[] Export(bool single, bool version3)
        {
            string dir = FormDriver.NewFolder();
            string nsf = ExportNsf(Contacts.WriteVCards(dir), Path.Combine(dir, "db"));
            // A group in the folder, with a person after it.
            Domino.NotesDatabase db = new Domino.NotesSession().GetDatabase("", nsf, false);
            // The group comes first so the folder holds a person after a group. The tests expect 5
            // cards: four from the written vCards plus Gus Hale, so the group yields no card.
            foreach (string form in new[] { "Group", "Person" })
            {
                Domino.NotesDocument doc = db.CreateDocument();
                doc.ReplaceItemValue("Form", form);
                doc.ReplaceItemValue("FullName", form == "Group" ? "Friends" : "Gus Hale");
                doc.PutInFolder("VCF Contacts", false);
            }
            ContactExportForm home = new ContactExportForm();
            Program.objContactExportForm = home;
            FormDriver.Field<RadioButton>(home, "rdNsfVcf").Checked = true;
            FormDriver.Call(home, "LoadNsf", nsf);
            CheckedListBox folders = FormDriver.Field<CheckedListBox>(home, "chkFolders");
            // Only the VCF Contacts folder may be listed.
            Assert.Equal(new object[] { "VCF Contacts" }, folders.Items.Cast<object>().ToArray());
            // A folder must be checked before Next.
            folders.SetItemChecked(0, true);
            FormDriver.Click(home, "btnNext_Click");
            // Next opens the report form, which is taken as the newest NSFReportForm.
            NSFReportForm report = FormDriver.Open<NSFReportForm>();

            Program.OutputPath = Path.Combine(dir, "out");
            Directory.CreateDirectory(Program.OutputPath);
            FormDriver.Field<RadioButton>(report, single ? "rdSingle" : "rdMultiple").Checked = true;
            FormDriver.Field<RadioButton>(report, version3 ? "rdVersion3" : "rdVersion2").Checked = true;
            FormDriver.Expect("successfully generated", () => FormDriver.Click(report, "btnConvert_Click"));
            report.Dispose();
            // AllDirectories is needed because cards are written into a subfolder named after the
            // Notes folder.
            return Directory.GetFiles(Program.OutputPath, "*.vcf", SearchOption.AllDirectories);
        }

        [Fact]
        public void NsfContactsBecomeOneVCardEach()
        {
            string[] files = Export(false, false);
            Assert.Equal(5, files.Length);
            Assert.Single(files, f => Path.GetFileName(f).StartsWith("Gus Hale_"));
            // Every card, Gus Hale's included, lands in the VCF Contacts subfolder.
            Assert.All(files, f => Assert.Equal("VCF Contacts", Path.GetFileName(Path.GetDirectoryName(f))));
            string ann = File.ReadAllText(files.Single(f => Path.GetFileName(f).StartsWith("Ann Lee_")));
            Assert.Contains("VERSION:2.1", ann);
            Assert.Contains("N:Lee;Ann;;;", ann);
            Assert.Contains("FN:Ann Lee", ann);
            Assert.Contains("EMAIL;INTERNET:ann@example.com", ann);
            Assert.Contains("TEL;CELL:+1 555 0100", ann);
            Assert.Contains("TEL;WORK;VOICE:+1 555 0200", ann);
            Assert.Contains("ADR;HOME:;;1 Main St;Springfield;IL;62701;USA", ann);
            Assert.Contains("ADR;WORK:;;9 Elm Rd;Ogden;UT;84401;USA", File.ReadAllText(files.Single(f => Path.GetFileName(f).StartsWith("Cara Diaz_"))));
        }

        [Fact]
        public void SingleModeWritesOneVersion3FileForTheDatabase()
        {
            string file = Export(true, true).Single();
            // Single mode writes one file whose name starts with single_vcard_.
            Assert.StartsWith("single_vcard_", Path.GetFileName(file));
            string text = File.ReadAllText(file);
            // Splitting with None gives one more piece than there are occurrences, so subtracting
            // one counts the cards: 5 pieces + 1 gives 5.
            Assert.Equal(5, text.Split(new[] { "BEGIN:VCARD" }, System.StringSplitOptions.None).Length - 1);
            Assert.Equal(5, text.Split(new[] { "VERSION:3.0" }, System.StringSplitOptions.None).Length - 1);
            // The escaped comma and the department after the semicolon show that both organisation
            // parts are written.
            Assert.Contains("ORG:Stone Works\\, Inc.;Sales", text);
        }
    }
}

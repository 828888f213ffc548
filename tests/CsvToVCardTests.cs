/*
 * Runs the CSV and Excel to vCard path end to end and checks the cards it writes. Export writes a
 * three-contact input, loads it through the first form into Program.MyDataTable, and maps each
 * column on the second form. It then chooses the output mode and vCard version on the report form
 * and converts. The forms pass data through static Program fields such as InputFileExt, sheetType,
 * objReportForm and OutputPath, so these are set before the form that reads them runs. AssertCards
 * checks the same three cards whether they arrive as separate files or as one combined file split
 * into pieces.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Install.Tests
{
    public class CsvToVCardTests
    {
        /// <summary>
        /// Loads the file in CsvFirstForm, maps every column in CsvSecondForm and converts in the
        /// report form; returns the output folder.
        /// </summary>
        static string Export(string inputExt, bool single, bool version3)
        {
            // This first folder receives only the generated input file.
            string dir = FormDriver.NewFolder();
            Program.InputFileExt = inputExt;
            Program.sheetType = inputExt;
            CsvFirstForm first = new CsvFirstForm();
            // The dialog is never shown: loadData reads the file name preset on the private dialog
            // field, which is a CSV or an xlsx written by Contacts depending on the extension.
            FormDriver.Field<OpenFileDialog>(first, "openFileDialog1").FileName = inputExt == "csv" ? Contacts.WriteCsv(dir) : Contacts.WriteXlsx(dir);
            FormDriver.Call(first, "loadData");
            first.Dispose();
            // The input holds three contacts, so any other row count means loading failed or
            // picked up extra lines.
            Assert.Equal(3, Program.MyDataTable.Rows.Count);

            // The report form is set before the second form is built, because its Next handler
            // works with Program.objReportForm. The refusal test below checks that form's
            // visibility after Next.
            Program.objReportForm = new CsvReportForm();
            CsvSecondForm second = new CsvSecondForm();
            second.Show();
            List<ComboBox> combos = FormDriver.Field<List<ComboBox>>(second, "cmbFields");
            // The i-th combo gets the i-th field name, so the form must have at least as many
            // combos as Contacts.Fields has entries.
            for (int i = 0; i < Contacts.Fields.Length; i++)
                combos[i].SelectedItem = Contacts.Fields[i];
            FormDriver.Click(second, "btnNext_Click");
            second.Dispose();

            // A second fresh folder becomes the output, so the *.vcf searches in the tests see
            // only converted cards and never the input file.
            Program.OutputPath = dir = FormDriver.NewFolder();
            FormDriver.Field<RadioButton>(Program.objReportForm, single ? "rdSingle" : "rdMultiple").Checked = true;
            FormDriver.Field<RadioButton>(Program.objReportForm, version3 ? "rdVersion3" : "rdVersion2").Checked = true;
            // Expect clears earlier messages, clicks Convert and pumps the UI until the success
            // box has been shown; otherwise it throws TimeoutException.
            FormDriver.Expect("Successfully Exported", () => FormDriver.Click(Program.objReportForm, "btnConvert_Click"));
            Program.objReportForm.Dispose();
            return dir;
        }

        static void AssertCards(string[] texts)
        {
            // Each card is found with Single on a distinctive line, so a duplicated or missing
            // card fails as well as a wrong field.
            Assert.Equal(3, texts.Length);
            string ann = texts.Single(t => t.Contains("N:Lee;Ann"));
            Assert.Contains("EMAIL;INTERNET:ann@example.com", ann);
            Assert.Contains("TEL;CELL:+1 555 0100", ann);
            Assert.Contains("BDAY:1980-04-12", ann);
            Assert.Contains("ADR;WORK:;;;Springfield;;;", ann);
            // The comma inside the organisation is backslash-escaped, as vCard requires for text
            // values.
            Assert.Contains("ORG:Lee\\, Sons", ann);
            string bob = texts.Single(t => t.Contains("N:Stone;Bob"));
            // Bob's card must carry no BDAY or TEL property at all, rather than an empty one.
            Assert.DoesNotContain("BDAY", bob);
            Assert.DoesNotContain("TEL", bob);
            Assert.Contains("N:Diaz;Cara", texts.Single(t => t.Contains("cara@example.com")));
        }

        [Fact]
        public void CsvRowsBecomeOneVCardEach()
        {
            string[] files = Directory.GetFiles(Export("csv", false, false), "*.vcf");
            AssertCards(files.Select(File.ReadAllText).ToArray());
            Assert.All(files, f => Assert.Contains("VERSION:2.1", File.ReadAllText(f)));
            // Multiple mode names each file after the contact followed by an underscore.
            Assert.Single(files, f => Path.GetFileName(f).StartsWith("Ann Lee_"));
        }

        [Fact]
        public void ExcelRowsGiveTheSameCards()
        {
            AssertCards(Directory.GetFiles(Export("xlsx", false, false), "*.vcf").Select(File.ReadAllText).ToArray());
        }

        [Fact]
        public void SingleModeWritesOneCombinedVersion3File()
        {
            string text = File.ReadAllText(Directory.GetFiles(Export("csv", true, true), "*.vcf").Single());
            // RemoveEmptyEntries drops the empty piece before the first BEGIN:VCARD, which leaves
            // exactly one piece per card, three in all.
            string[] cards = text.Split(new[] { "BEGIN:VCARD" }, System.StringSplitOptions.RemoveEmptyEntries);
            AssertCards(cards);
            Assert.All(cards, c => Assert.Contains("VERSION:3.0", c));
            Assert.DoesNotContain("VERSION:2.1", text);
        }

        [Fact]
        public void NextWithNothingMappedAndConvertWithoutFolderAreRefused()
        {
            // There is one source column, and no combo has a selection, so Next has nothing
            // mapped.
            Program.arrCsvColumns = new List<string> { "First" };
            Program.objReportForm = new CsvReportForm();
            CsvSecondForm second = new CsvSecondForm();
            second.Show();
            FormDriver.Expect("Please map at least one column", () => FormDriver.Click(second, "btnNext_Click"));
            // After the refusal the second form stays open and the report form is not shown.
            Assert.True(second.Visible);
            Assert.False(Program.objReportForm.Visible);
            second.Dispose();

            // An empty OutputPath is what makes Convert refuse before doing any work.
            Program.OutputPath = string.Empty;
            FormDriver.Expect("Please select output location", () => FormDriver.Click(Program.objReportForm, "btnConvert_Click"));
            Program.objReportForm.Dispose();
        }
    }
}

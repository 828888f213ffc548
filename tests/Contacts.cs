/*
 * Builds one set of contact rows as test input in three forms: a CSV file, a minimal .xlsx package
 * and a folder tree of vCard files. Each is written under a directory the caller gives, and its
 * path is returned. Rows holds a header row and three contacts, and Fields names one field for
 * each Rows column, in the same order. WriteXlsx builds the sheet XML from Rows and packs it with
 * four fixed package parts through Add. SelectVCards sets static state on Program, creates fresh
 * forms, picks the folder, clicks Next through FormDriver in that order, and returns the form of
 * type T that FormDriver.Open gives.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security;
using System.Text;
using System.Windows.Forms;

namespace Install.Tests
{
    /// <summary>
    /// The contacts the tests feed in: the same rows as CSV, as an .xlsx workbook and as vCards.
    /// </summary>
    static class Contacts
    {
        /// <summary>
        /// Row 0 is the header, and every row has seven cells that match Fields by position. An
        /// empty string stands for a missing value: WriteCsv writes it as an empty field and
        /// WriteXlsx leaves that cell out, so Bob's row gives cells only in columns A, B, C and F.
        /// </summary>
        public static readonly string[][] Rows =
        {
            new[] { "First", "Last", "Mail", "Mobile", "Company", "City", "Born" },
            new[] { "Ann", "Lee", "ann@example.com", "+1 555 0100", "Lee, Sons", "Springfield", "1980-04-12" },
            new[] { "Bob", "Stone", "bob@example.com", "", "", "Shelbyville", "" },
            new[] { "Cara", "Diaz", "cara@example.com", "+1 555 0102", "", "Ogden", "" },
        };

        /// <summary>
        /// Pairs with Rows by index. For example, Fields[3] MobileTelephoneNumber goes with the
        /// Mobile column, and Fields[6] Birthday goes with Born.
        /// </summary>
        public static readonly string[] Fields = { "FirstName", "LastName", "EmailAddress", "MobileTelephoneNumber", "CompanyName", "BusinessAddressCity", "Birthday" };

        public static string WriteCsv(string dir)
        {
            string path = Path.Combine(dir, "contacts.csv");
            // Only a value that contains a comma is wrapped in double quotes, so Lee, Sons stays
            // one field. Rows are joined with CRLF, and one more CRLF ends the file.
            File.WriteAllText(path, string.Join("\r\n", Rows.Select(r => string.Join(",", r.Select(v => v.Contains(",") ? "\"" + v + "\"" : v)))) + "\r\n");
            return path;
        }

        /// <summary>A workbook of one sheet holding Rows as inline strings.</summary>
        public static string WriteXlsx(string dir)
        {
            string path = Path.Combine(dir, "contacts.xlsx");
            const string rel = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
            // Cells are written as inline strings, so the package needs no shared-strings part.
            StringBuilder sheet = new StringBuilder("<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>");
            for (int r = 0; r < Rows.Length; r++)
            {
                // Sheet row numbers are one-based, so Rows[0] becomes row 1.
                sheet.Append("<row r=\"" + (r + 1) + "\">");
                // The cell reference is a column letter, 'A' + c, followed by the row number, so
                // Rows[1][2] becomes C2. With seven columns the letters stay within A to G. Values
                // are XML-escaped with SecurityElement.Escape, and an empty value writes no cell
                // element.
                for (int c = 0; c < Rows[r].Length; c++)
                    if (Rows[r][c] != "")
                        sheet.Append("<c r=\"" + (char)('A' + c) + (r + 1) + "\" t=\"inlineStr\"><is><t>" + SecurityElement.Escape(Rows[r][c]) + "</t></is></c>");
                sheet.Append("</row>");
            }
            sheet.Append("</sheetData></worksheet>");
            // Create mode opens the file as new, so a contacts.xlsx already in dir makes this
            // throw. Disposing the archive at the end of the using block finishes the file before
            // the path is returned.
            using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                // The default entries map the .rels and .xml extensions, and the overrides type
                // the workbook and sheet parts. The package's rId1 points to the workbook, the
                // workbook's own rId1 points to sheet1, and the sheet element's r:id must match
                // that id.
                Add(zip, "[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>");
                Add(zip, "_rels/.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"" + rel + "/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                Add(zip, "xl/workbook.xml", "<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"" + rel + "\"><sheets><sheet name=\"Sheet1\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>");
                Add(zip, "xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"" + rel + "/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>");
                Add(zip, "xl/worksheets/sheet1.xml", sheet.ToString());
            }
            return path;
        }

        /// <summary>
        /// A ZipArchive in Create mode allows only one open entry at a time. Disposing the writer
        /// closes this entry's stream before the next CreateEntry call.
        /// </summary>
        static void Add(ZipArchive zip, string name, string text)
        {
            using (StreamWriter w = new StreamWriter(zip.CreateEntry(name).Open()))
                w.Write(text);
        }

        /// <summary>
        /// vCards in a folder: a file of two 2.1 cards with a malformed one between them, a file of
        /// one 3.0 card, and a card in a sub-folder whose name is quoted-printable and whose FN
        /// line is folded.
        /// </summary>
        public static string WriteVCards(string dir)
        {
            // Creating the nested friends folder also creates input, so a single call prepares
            // both levels.
            string input = Path.Combine(dir, "input");
            Directory.CreateDirectory(Path.Combine(input, "friends"));
            // The middle card has no FN line and a BDAY that is not a date, and it sits between
            // two valid 2.1 cards. Bob's ORG value has an escaped comma (written \, in the file)
            // before the semicolon that separates the department.
            File.WriteAllText(Path.Combine(input, "two.vcf"),
                "BEGIN:VCARD\r\nVERSION:2.1\r\nN:Lee;Ann;;;\r\nFN:Ann Lee\r\nTEL;CELL:+1 555 0100\r\nTEL;WORK;VOICE:+1 555 0200\r\nEMAIL;INTERNET:ann@example.com\r\nADR;HOME:;;1 Main St;Springfield;IL;62701;USA\r\nEND:VCARD\r\n" +
                "BEGIN:VCARD\r\nVERSION:2.1\r\nN:Ray;Kim;;;\r\nBDAY:unknown\r\nEND:VCARD\r\n" +
                "BEGIN:VCARD\r\nVERSION:2.1\r\nN:Stone;Bob;;;\r\nFN:Bob Stone\r\nTEL;HOME;VOICE:+1 555 0300\r\nEMAIL;INTERNET:bob@example.com\r\nORG:Stone Works\\, Inc.;Sales\r\nEND:VCARD\r\n");
            // This card uses 3.0 TYPE= parameters where the 2.1 cards use bare ones such as
            // TEL;CELL.
            File.WriteAllText(Path.Combine(input, "one.vcf"),
                "BEGIN:VCARD\r\nVERSION:3.0\r\nN:Diaz;Cara;;;\r\nFN:Cara Diaz\r\nTEL;TYPE=CELL:+1 555 0102\r\nEMAIL;TYPE=INTERNET:cara@example.com\r\nADR;TYPE=WORK:;;9 Elm Rd;Ogden;UT;84401;USA\r\nEND:VCARD\r\n");
            // The quoted-printable N value is split by a soft line break, a trailing = before
            // CRLF. The FN line is folded: the next line starts with a space, so unfolding gives
            // Dan Fox.
            File.WriteAllText(Path.Combine(input, "friends", "dan.vcf"),
                "BEGIN:VCARD\r\nVERSION:2.1\r\nN;CHARSET=UTF-8;ENCODING=QUOTED-PRINTABLE:Fox;Dan=C3=\r\n=A9;;;\r\nFN:Dan F\r\n ox\r\nTEL;CELL:+1 555 0104\r\nEMAIL;INTERNET:dan@example.com\r\nEND:VCARD\r\n");
            return input;
        }

        /// <summary>
        /// Chooses the folder in the vCard selection step and goes Next to the report form of
        /// Program.FileFormat.
        /// </summary>
        public static T SelectVCards<T>(string folder, string format) where T : Form
        {
            // The statics are set and cleared before the forms are created, so values left by an
            // earlier test don't carry into this one.
            Program.FileFormat = format;
            Program.arrSelectedFilesVCardsExtra.Clear();
            Program.objContactExportForm = new ContactExportForm();
            Program.objCImportSecondForm = new CImportSecondForm();
            // SelectFolder and btnNext_Click are invoked by name through FormDriver, and the
            // folder has to be chosen before Next is clicked.
            FormDriver.Call(Program.objCImportSecondForm, "SelectFolder", folder);
            FormDriver.Click(Program.objCImportSecondForm, "btnNext_Click");
            return FormDriver.Open<T>();
        }
    }
}

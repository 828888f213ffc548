/*
 * Builds the dialog in code. The sample is a CSV header line of VCardClass property names followed
 * by one data line, shown in a monospace box that does not wrap and scrolls sideways, so each line
 * stays on a single row.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Install.contacts
{
    /// <summary>
    /// Shows the expected input layout, read-only: a header row of field names and one example row.
    /// </summary>
    public class sampleFile : Form
    {
        public sampleFile()
        {
            // The \r\n splits the text into its two lines.
            TextBox txtSample = new TextBox
            {
                Multiline = true,
                ReadOnly = true,
                ScrollBars = ScrollBars.Horizontal,
                WordWrap = false,
                Font = new Font(FontFamily.GenericMonospace, 9F),
                Location = new Point(12, 12),
                Size = new Size(596, 60),
                Text = "FirstName,LastName,EmailAddress,MobileTelephoneNumber,CompanyName,BusinessAddressCity,Birthday\r\n"
                     + "Ann,Lee,ann.lee@example.com,+1 555 0100,Example Ltd,Springfield,1980-04-12"
            };
            // With DialogResult.OK and AcceptButton set, Enter or a click closes the dialog when
            // it is shown modally.
            Button btnClose = new Button { Text = "Close", DialogResult = DialogResult.OK, Location = new Point(508, 84), Size = new Size(100, 27) };
            this.Controls.AddRange(new Control[] { txtSample, btnClose });
            this.AcceptButton = btnClose;
            this.ClientSize = new Size(620, 122);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Sample format";
        }
    }
}

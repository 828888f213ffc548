/*
 * Builds a small fixed-size dialog entirely in code, with Program.FormText in bold above the
 * assembly version. OK carries DialogResult.OK and is the accept button, so clicking it or
 * pressing Enter closes the dialog when it is shown modally.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Install
{
    /// <summary>
    /// Shows the program's name and version; OK closes it.
    /// </summary>
    public class About : Form
    {
        public About()
        {
            Label lblName = new Label { Text = Program.FormText, Font = new Font("Verdana", 9.75F, FontStyle.Bold), Location = new Point(20, 20), Size = new Size(300, 22) };
            // The version is read from the assembly that holds the Program type, so it shows
            // whatever version the build stamps into that assembly.
            Label lblVersion = new Label { Text = "Version " + typeof(Program).Assembly.GetName().Version, Location = new Point(20, 50), Size = new Size(300, 20) };
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(230, 85), Size = new Size(90, 27) };
            this.Controls.AddRange(new Control[] { lblName, lblVersion, btnOK });
            this.AcceptButton = btnOK;
            this.ClientSize = new Size(340, 125);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About";
        }
    }
}

/*
 * Offers two actions: opening the order page in the default browser, and activating a key. The key
 * is trimmed and refused if blank, then sent with Program.SeparateSetupCode to
 * Licensing.LicenseServer.Activate. Only when that returns true is it written to
 * Program.licenseFile, after which the dialog closes. Any other outcome shows a message and leaves
 * the dialog open so the key can be corrected.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Install
{
    /// <summary>
    /// Activate License: how to buy, and a key that the vendor's licence server must accept.
    /// Only an accepted key is written to Program.licenseFile.
    /// </summary>
    public class BuyFeatures : Form
    {
        private TextBox txtKey;

        public BuyFeatures()
        {
            Label lblBuy = new Label { Text = "Buy a license on the order page, then enter the license key you received and click Activate.", Location = new Point(20, 20), Size = new Size(400, 36) };
            Button btnBuy = new Button { Text = "Buy Now", Location = new Point(20, 60), Size = new Size(100, 27) };
            btnBuy.Click += new EventHandler(this.btnBuy_Click);
            Label lblKey = new Label { Text = "License key:", Location = new Point(20, 103), Size = new Size(90, 20) };
            txtKey = new TextBox { Name = "txtKey", Location = new Point(110, 100), Size = new Size(310, 20) };
            Button btnActivate = new Button { Text = "Activate", Location = new Point(320, 135), Size = new Size(100, 27) };
            btnActivate.Click += new EventHandler(this.btnActivate_Click);
            Button btnClose = new Button { Text = "Close", DialogResult = DialogResult.Cancel, Location = new Point(214, 135), Size = new Size(100, 27) };
            this.Controls.AddRange(new Control[] { lblBuy, btnBuy, lblKey, txtKey, btnActivate, btnClose });
            // Enter runs Activate and Escape runs Close, whose DialogResult.Cancel closes the
            // dialog when it is shown modally.
            this.AcceptButton = btnActivate;
            this.CancelButton = btnClose;
            this.ClientSize = new Size(440, 175);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Activate License";
        }

        private void btnBuy_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.vcardly.example/order/");
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            // Trimming first means a key of only spaces counts as empty, and spaces pasted around
            // a key are neither sent nor stored.
            string key = txtKey.Text.Trim();
            if (key == string.Empty)
            {
                MessageBox.Show("Please enter the license key");
                return;
            }
            if (!new Licensing.LicenseServer().Activate(Program.SeparateSetupCode, key))
            {
                MessageBox.Show("Activation failed: the license server did not accept this key.");
                return;
            }
            // Appending keeps any keys already in the file, one per line; activating the same key
            // again adds a second identical line.
            File.AppendAllText(Program.licenseFile, key + Environment.NewLine);
            MessageBox.Show("License activated");
            this.Close();
        }
    }
}

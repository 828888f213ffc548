/*
 * Turns the column names that an earlier step left in Program.arrCsvColumns into
 * Program.lstMapping for Program.objReportForm. On load, the form builds one label and one
 * drop-down per column, each drop-down holding its column name in Tag. Next rebuilds lstMapping
 * from the non-blank choices and moves on only when at least one choice is set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Install
{
    /// <summary>
    /// The mapping step: one row per source column in Program.arrCsvColumns, each with a choice
    /// among the vCard fields of VCardClass; blank means not mapped.
    /// </summary>
    public class CsvSecondForm : Form
    {
        private Panel pnlMapping;
        private Label lblMess;
        private Button btnBack;
        private Button btnNext;
        private Button btnCancel;
        /// <summary>
        /// Holds the drop-downs in column order; Next reads them from this list rather than from
        /// the panel.
        /// </summary>
        private List<ComboBox> cmbFields = new List<ComboBox>();

        public CsvSecondForm()
        {
            InitializeComponent();
        }

        private void CsvSecondForm_Load(object sender, EventArgs e)
        {
            this.Text = Program.FormText;
            // The empty string comes first so that the first item is the blank choice, followed by
            // the VCardClass property names.
            object[] fields = new object[] { string.Empty }.Concat(typeof(VCardClass).GetProperties().Select(p => (object)p.Name)).ToArray();
            pnlMapping.Controls.Clear();
            cmbFields.Clear();
            for (int i = 0; i < Program.arrCsvColumns.Count; i++)
            {
                Label lbl = new Label { Text = Program.arrCsvColumns[i], Location = new Point(8, 10 + i * 30), Size = new Size(280, 20) };
                ComboBox cmb = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(300, 6 + i * 30), Size = new Size(260, 21), Tag = Program.arrCsvColumns[i] };
                cmb.Items.AddRange(fields);
                pnlMapping.Controls.Add(lbl);
                pnlMapping.Controls.Add(cmb);
                cmbFields.Add(cmb);
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            Program.lstMapping.Clear();
            foreach (ComboBox cmb in cmbFields)
            {
                // Convert.ToString turns an unselected drop-down (null) into an empty string, so
                // an untouched row is skipped like a blank one. Two columns mapped to the same
                // field both get entries.
                string field = Convert.ToString(cmb.SelectedItem);
                if (field != string.Empty)
                    Program.lstMapping.Add(new MappingClass { ExcelColumn = (string)cmb.Tag, VCardColumn = field });
            }
            if (Program.lstMapping.Count == 0)
            {
                MessageBox.Show("Please map at least one column to a vCard field to continue");
                return;
            }
            Program.objReportForm.Show();
            this.Hide();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Hide();
            Program.objContactExportForm.Show();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            ContactExportForm.AskAndExit();
        }

        private void InitializeComponent()
        {
            this.pnlMapping = new Panel();
            this.lblMess = new Label();
            this.btnBack = new Button();
            this.btnNext = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblMess.Location = new Point(12, 12);
            this.lblMess.Name = "lblMess";
            this.lblMess.Size = new Size(596, 20);
            this.lblMess.Text = "Choose the vCard field for each column; leave it blank to skip the column";
            this.pnlMapping.AutoScroll = true;
            this.pnlMapping.BorderStyle = BorderStyle.FixedSingle;
            this.pnlMapping.Location = new Point(12, 40);
            this.pnlMapping.Name = "pnlMapping";
            this.pnlMapping.Size = new Size(596, 358);
            this.btnBack.Location = new Point(297, 410);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new Size(100, 27);
            this.btnBack.Text = "Back";
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
            this.btnNext.Location = new Point(397, 410);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(100, 27);
            this.btnNext.Text = "Next";
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            this.btnCancel.Location = new Point(497, 410);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(100, 27);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.ClientSize = new Size(620, 450);
            this.Controls.Add(this.lblMess);
            this.Controls.Add(this.pnlMapping);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "CsvSecondForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.CsvSecondForm_Load);
            this.ResumeLayout(false);
        }
    }
}

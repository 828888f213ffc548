namespace Install
{
    partial class CImportCSVReportForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CImportCSVReportForm));
            this.lst = new System.Windows.Forms.ListBox();
            this.lblMess = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lnkOpen = new System.Windows.Forms.LinkLabel();
            this.lnkLogs = new System.Windows.Forms.LinkLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnBuy = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.pnlErrorLogs = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.lblLogs = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pnlBrowse = new System.Windows.Forms.Panel();
            this.txtOutput = new System.Windows.Forms.Label();
            this.btnBrowseOutput = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblBrowse = new System.Windows.Forms.Label();
            this.btnConvert = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.saveFileDialog2 = new System.Windows.Forms.SaveFileDialog();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlErrorLogs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.pnlBrowse.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lst
            // 
            this.lst.Font = new System.Drawing.Font("Verdana", 10F);
            this.lst.FormattingEnabled = true;
            this.lst.ItemHeight = 16;
            this.lst.Location = new System.Drawing.Point(8, 3);
            this.lst.Name = "lst";
            this.lst.Size = new System.Drawing.Size(670, 372);
            this.lst.TabIndex = 0;
            // 
            // lblMess
            // 
            this.lblMess.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.lblMess.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMess.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMess.ForeColor = System.Drawing.Color.Navy;
            this.lblMess.Location = new System.Drawing.Point(2, 8);
            this.lblMess.Name = "lblMess";
            this.lblMess.ReadOnly = true;
            this.lblMess.Size = new System.Drawing.Size(667, 22);
            this.lblMess.TabIndex = 10001;
            this.lblMess.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lnkOpen);
            this.panel2.Controls.Add(this.lnkLogs);
            this.panel2.Controls.Add(this.lst);
            this.panel2.Location = new System.Drawing.Point(0, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(683, 377);
            this.panel2.TabIndex = 2;
            // 
            // lnkOpen
            // 
            this.lnkOpen.AutoSize = true;
            this.lnkOpen.Font = new System.Drawing.Font("Verdana", 10.25F);
            this.lnkOpen.LinkColor = System.Drawing.Color.Olive;
            this.lnkOpen.Location = new System.Drawing.Point(17, 345);
            this.lnkOpen.Name = "lnkOpen";
            this.lnkOpen.Size = new System.Drawing.Size(395, 17);
            this.lnkOpen.TabIndex = 10021;
            this.lnkOpen.TabStop = true;
            this.lnkOpen.Text = "Click here to open output location to view file exported";
            this.lnkOpen.Visible = false;
            this.lnkOpen.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkOpen_LinkClicked);
            // 
            // lnkLogs
            // 
            this.lnkLogs.AutoSize = true;
            this.lnkLogs.Font = new System.Drawing.Font("Verdana", 10.25F);
            this.lnkLogs.LinkColor = System.Drawing.Color.Olive;
            this.lnkLogs.Location = new System.Drawing.Point(421, 345);
            this.lnkLogs.Name = "lnkLogs";
            this.lnkLogs.Size = new System.Drawing.Size(241, 17);
            this.lnkLogs.TabIndex = 10015;
            this.lnkLogs.TabStop = true;
            this.lnkLogs.Text = "Click here to save Exported Logs";
            this.lnkLogs.Visible = false;
            this.lnkLogs.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.btnBuy);
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Controls.Add(this.lblMess);
            this.panel3.Controls.Add(this.pnlErrorLogs);
            this.panel3.Controls.Add(this.pnlBrowse);
            this.panel3.Controls.Add(this.btnConvert);
            this.panel3.Location = new System.Drawing.Point(9, 389);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(674, 219);
            this.panel3.TabIndex = 3;
            // 
            // btnBuy
            // 
            this.btnBuy.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBuy.BackgroundImage")));
            this.btnBuy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBuy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBuy.Image = ((System.Drawing.Image)(resources.GetObject("btnBuy.Image")));
            this.btnBuy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBuy.Location = new System.Drawing.Point(520, 137);
            this.btnBuy.Name = "btnBuy";
            this.btnBuy.Size = new System.Drawing.Size(135, 30);
            this.btnBuy.TabIndex = 10022;
            this.btnBuy.Text = "Buy Now";
            this.btnBuy.UseVisualStyleBackColor = true;
            this.btnBuy.Visible = false;
            this.btnBuy.Click += new System.EventHandler(this.btnBuy_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.MidnightBlue;
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.Controls.Add(this.btnHelp);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnBack);
            this.panel1.Location = new System.Drawing.Point(11, 173);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(644, 38);
            this.panel1.TabIndex = 10020;
            // 
            // btnHelp
            // 
            this.btnHelp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnHelp.BackgroundImage")));
            this.btnHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnHelp.Image")));
            this.btnHelp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnHelp.Location = new System.Drawing.Point(538, 6);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(100, 27);
            this.btnHelp.TabIndex = 10010;
            this.btnHelp.Text = "Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new System.Drawing.Point(434, 7);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 27);
            this.btnCancel.TabIndex = 10009;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnBack
            // 
            this.btnBack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBack.BackgroundImage")));
            this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
            this.btnBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBack.Location = new System.Drawing.Point(329, 6);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(100, 27);
            this.btnBack.TabIndex = 10011;
            this.btnBack.Text = "Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // pnlErrorLogs
            // 
            this.pnlErrorLogs.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.pnlErrorLogs.Controls.Add(this.label1);
            this.pnlErrorLogs.Controls.Add(this.lblLogs);
            this.pnlErrorLogs.Controls.Add(this.pictureBox2);
            this.pnlErrorLogs.Location = new System.Drawing.Point(19, 89);
            this.pnlErrorLogs.Name = "pnlErrorLogs";
            this.pnlErrorLogs.Size = new System.Drawing.Size(636, 41);
            this.pnlErrorLogs.TabIndex = 10018;
            this.pnlErrorLogs.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(58, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(155, 14);
            this.label1.TabIndex = 152;
            this.label1.Text = "Error logs will be saved at";
            // 
            // lblLogs
            // 
            this.lblLogs.AutoSize = true;
            this.lblLogs.BackColor = System.Drawing.Color.Transparent;
            this.lblLogs.Font = new System.Drawing.Font("Georgia", 8F);
            this.lblLogs.Location = new System.Drawing.Point(63, 24);
            this.lblLogs.Name = "lblLogs";
            this.lblLogs.Size = new System.Drawing.Size(0, 14);
            this.lblLogs.TabIndex = 151;
            // 
            // pictureBox2
            // 
            this.pictureBox2.ErrorImage = null;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.InitialImage = null;
            this.pictureBox2.Location = new System.Drawing.Point(6, 5);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(36, 33);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 2;
            this.pictureBox2.TabStop = false;
            // 
            // pnlBrowse
            // 
            this.pnlBrowse.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.pnlBrowse.Controls.Add(this.txtOutput);
            this.pnlBrowse.Controls.Add(this.btnBrowseOutput);
            this.pnlBrowse.Controls.Add(this.pictureBox1);
            this.pnlBrowse.Controls.Add(this.lblBrowse);
            this.pnlBrowse.Location = new System.Drawing.Point(19, 36);
            this.pnlBrowse.Name = "pnlBrowse";
            this.pnlBrowse.Size = new System.Drawing.Size(636, 46);
            this.pnlBrowse.TabIndex = 10017;
            // 
            // txtOutput
            // 
            this.txtOutput.AutoSize = true;
            this.txtOutput.BackColor = System.Drawing.Color.Transparent;
            this.txtOutput.Font = new System.Drawing.Font("Georgia", 8F);
            this.txtOutput.Location = new System.Drawing.Point(58, 23);
            this.txtOutput.Name = "txtOutput";
            this.txtOutput.Size = new System.Drawing.Size(0, 14);
            this.txtOutput.TabIndex = 150;
            // 
            // btnBrowseOutput
            // 
            this.btnBrowseOutput.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBrowseOutput.BackgroundImage")));
            this.btnBrowseOutput.Image = ((System.Drawing.Image)(resources.GetObject("btnBrowseOutput.Image")));
            this.btnBrowseOutput.Location = new System.Drawing.Point(506, 10);
            this.btnBrowseOutput.Name = "btnBrowseOutput";
            this.btnBrowseOutput.Size = new System.Drawing.Size(100, 27);
            this.btnBrowseOutput.TabIndex = 149;
            this.btnBrowseOutput.Text = "Browse";
            this.btnBrowseOutput.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnBrowseOutput.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBrowseOutput.UseVisualStyleBackColor = true;
            this.btnBrowseOutput.Click += new System.EventHandler(this.btnBrowseOutput_Click_1);
            // 
            // pictureBox1
            // 
            this.pictureBox1.ErrorImage = null;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(6, 11);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 26);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // lblBrowse
            // 
            this.lblBrowse.AutoSize = true;
            this.lblBrowse.BackColor = System.Drawing.Color.Transparent;
            this.lblBrowse.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBrowse.Location = new System.Drawing.Point(58, 9);
            this.lblBrowse.Name = "lblBrowse";
            this.lblBrowse.Size = new System.Drawing.Size(176, 14);
            this.lblBrowse.TabIndex = 60;
            this.lblBrowse.Text = "Export of files will be saved at";
            // 
            // btnConvert
            // 
            this.btnConvert.BackColor = System.Drawing.Color.Transparent;
            this.btnConvert.Enabled = false;
            this.btnConvert.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveBorder;
            this.btnConvert.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConvert.Image = ((System.Drawing.Image)(resources.GetObject("btnConvert.Image")));
            this.btnConvert.Location = new System.Drawing.Point(245, 139);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Size = new System.Drawing.Size(188, 27);
            this.btnConvert.TabIndex = 10008;
            this.btnConvert.Text = "Convert Now";
            this.btnConvert.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnConvert.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnConvert.UseVisualStyleBackColor = false;
            this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "Text File (*.txt)|*.txt";
            // 
            // saveFileDialog2
            // 
            this.saveFileDialog2.Filter = "Text File (*.txt)|*.txt";
            // 
            // CImportCSVReportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.ClientSize = new System.Drawing.Size(690, 613);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "CImportCSVReportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CyviNex Software";
            this.Load += new System.EventHandler(this.ReportForm_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.pnlErrorLogs.ResumeLayout(false);
            this.pnlErrorLogs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.pnlBrowse.ResumeLayout(false);
            this.pnlBrowse.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListBox lst;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnConvert;
        private System.Windows.Forms.TextBox lblMess;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Label lblBrowse;
        private System.Windows.Forms.LinkLabel lnkLogs;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Button btnBrowseOutput;
        private System.Windows.Forms.Panel pnlErrorLogs;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Panel pnlBrowse;
        private System.Windows.Forms.Label txtOutput;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblLogs;
        private System.Windows.Forms.SaveFileDialog saveFileDialog2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnBuy;
        private System.Windows.Forms.LinkLabel lnkOpen;
    }
}

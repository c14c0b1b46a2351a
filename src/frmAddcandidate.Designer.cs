namespace Melvatix
{
    partial class frmAddcandidate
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddcandidate));
            this.checkBoxassociatecandidate = new System.Windows.Forms.CheckBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.labeltype = new System.Windows.Forms.Label();
            this.labeljobstatus = new System.Windows.Forms.Label();
            this.labelnoofjobs = new System.Windows.Forms.Label();
            this.labelmanager = new System.Windows.Forms.Label();
            this.checkBoxaddascontacttoo = new System.Windows.Forms.CheckBox();
            this.checkBoxparseattachment = new System.Windows.Forms.CheckBox();
            this.buttonok = new System.Windows.Forms.Button();
            this.buttoncancel = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.labelprogressdisplay = new System.Windows.Forms.Label();
            this.linkhelp = new System.Windows.Forms.LinkLabel();
            this.labelrecruitername = new System.Windows.Forms.Label();
            this.labelassociated = new System.Windows.Forms.Label();
            this.labelopeningstatus = new System.Windows.Forms.Label();
            this.labelchoosejobopening = new System.Windows.Forms.Label();
            this.labelchoosecompanyname = new System.Windows.Forms.Label();
            this.labelheadingaddascandidate = new System.Windows.Forms.Label();
            this.listBoxmanager = new System.Windows.Forms.ListBox();
            this.listBoxjobstatus = new System.Windows.Forms.ListBox();
            this.listBoxnoofjob = new System.Windows.Forms.ListBox();
            this.listBoxjobid = new System.Windows.Forms.ListBox();
            this.listBoxjobtype = new System.Windows.Forms.ListBox();
            this.comboBoxcountry = new System.Windows.Forms.ComboBox();
            this.labelresumeformat = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkAddascandidate = new System.Windows.Forms.CheckBox();
            this.textBoxclient = new System.Windows.Forms.TextBox();
            this.ok = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // checkBoxassociatecandidate
            // 
            this.checkBoxassociatecandidate.BackColor = System.Drawing.Color.WhiteSmoke;
            this.checkBoxassociatecandidate.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxassociatecandidate.Location = new System.Drawing.Point(27, 45);
            this.checkBoxassociatecandidate.Name = "checkBoxassociatecandidate";
            this.checkBoxassociatecandidate.Size = new System.Drawing.Size(209, 19);
            this.checkBoxassociatecandidate.TabIndex = 2;
            this.checkBoxassociatecandidate.Text = "Associate candidate to job opening";
            this.checkBoxassociatecandidate.UseVisualStyleBackColor = false;
            this.checkBoxassociatecandidate.CheckedChanged += new System.EventHandler(this.checkBoxassociatecandidate_CheckedChanged);
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(24, 92);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(154, 95);
            this.listBox1.TabIndex = 3;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // listBox2
            // 
            this.listBox2.FormattingEnabled = true;
            this.listBox2.Location = new System.Drawing.Point(189, 92);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(154, 95);
            this.listBox2.TabIndex = 4;
            this.listBox2.SelectedIndexChanged += new System.EventHandler(this.listBox2_SelectedIndexChanged);
            // 
            // labeltype
            // 
            this.labeltype.Location = new System.Drawing.Point(633, 352);
            this.labeltype.Name = "labeltype";
            this.labeltype.Size = new System.Drawing.Size(124, 16);
            this.labeltype.TabIndex = 3;
            this.labeltype.Text = "job";
            this.labeltype.Visible = false;
            // 
            // labeljobstatus
            // 
            this.labeljobstatus.BackColor = System.Drawing.Color.Transparent;
            this.labeljobstatus.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labeljobstatus.Location = new System.Drawing.Point(353, 135);
            this.labeljobstatus.Name = "labeljobstatus";
            this.labeljobstatus.Size = new System.Drawing.Size(162, 18);
            this.labeljobstatus.TabIndex = 2;
            this.labeljobstatus.Text = "job";
            this.labeljobstatus.Visible = false;
            // 
            // labelnoofjobs
            // 
            this.labelnoofjobs.BackColor = System.Drawing.Color.Transparent;
            this.labelnoofjobs.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelnoofjobs.Location = new System.Drawing.Point(638, 330);
            this.labelnoofjobs.Name = "labelnoofjobs";
            this.labelnoofjobs.Size = new System.Drawing.Size(162, 18);
            this.labelnoofjobs.TabIndex = 1;
            this.labelnoofjobs.Text = "job";
            this.labelnoofjobs.Visible = false;
            // 
            // labelmanager
            // 
            this.labelmanager.BackColor = System.Drawing.Color.Transparent;
            this.labelmanager.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelmanager.Location = new System.Drawing.Point(354, 61);
            this.labelmanager.Name = "labelmanager";
            this.labelmanager.Size = new System.Drawing.Size(177, 18);
            this.labelmanager.TabIndex = 0;
            this.labelmanager.Text = "job";
            this.labelmanager.Visible = false;
            // 
            // checkBoxaddascontacttoo
            // 
            this.checkBoxaddascontacttoo.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxaddascontacttoo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxaddascontacttoo.Location = new System.Drawing.Point(22, 214);
            this.checkBoxaddascontacttoo.Name = "checkBoxaddascontacttoo";
            this.checkBoxaddascontacttoo.Size = new System.Drawing.Size(154, 16);
            this.checkBoxaddascontacttoo.TabIndex = 4;
            this.checkBoxaddascontacttoo.Text = "Add as client contact too";
            this.checkBoxaddascontacttoo.UseVisualStyleBackColor = false;
            this.checkBoxaddascontacttoo.CheckedChanged += new System.EventHandler(this.checkBoxaddascontacttoo_CheckedChanged);
            // 
            // checkBoxparseattachment
            // 
            this.checkBoxparseattachment.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxparseattachment.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxparseattachment.Location = new System.Drawing.Point(22, 245);
            this.checkBoxparseattachment.Name = "checkBoxparseattachment";
            this.checkBoxparseattachment.Size = new System.Drawing.Size(156, 23);
            this.checkBoxparseattachment.TabIndex = 1;
            this.checkBoxparseattachment.Text = "Parse attachment";
            this.checkBoxparseattachment.UseVisualStyleBackColor = false;
            this.checkBoxparseattachment.Visible = false;
            this.checkBoxparseattachment.CheckedChanged += new System.EventHandler(this.checkBoxparseattachment_CheckedChanged);
            // 
            // buttonok
            // 
            this.buttonok.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonok.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonok.Location = new System.Drawing.Point(24, 279);
            this.buttonok.Name = "buttonok";
            this.buttonok.Size = new System.Drawing.Size(114, 27);
            this.buttonok.TabIndex = 1;
            this.buttonok.Text = "Add ";
            this.buttonok.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonok.UseVisualStyleBackColor = true;
            this.buttonok.Visible = false;
            this.buttonok.Click += new System.EventHandler(this.buttonok_Click);
            // 
            // buttoncancel
            // 
            this.buttoncancel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttoncancel.Location = new System.Drawing.Point(189, 279);
            this.buttoncancel.Name = "buttoncancel";
            this.buttoncancel.Size = new System.Drawing.Size(77, 27);
            this.buttoncancel.TabIndex = 2;
            this.buttoncancel.Text = "Cancel";
            this.buttoncancel.UseVisualStyleBackColor = true;
            this.buttoncancel.Click += new System.EventHandler(this.buttoncancel_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(317, 285);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(131, 20);
            this.progressBar1.TabIndex = 6;
            this.progressBar1.Visible = false;
            // 
            // labelprogressdisplay
            // 
            this.labelprogressdisplay.BackColor = System.Drawing.Color.Transparent;
            this.labelprogressdisplay.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelprogressdisplay.Location = new System.Drawing.Point(322, 268);
            this.labelprogressdisplay.Name = "labelprogressdisplay";
            this.labelprogressdisplay.Size = new System.Drawing.Size(126, 14);
            this.labelprogressdisplay.TabIndex = 7;
            this.labelprogressdisplay.Text = "Adding";
            this.labelprogressdisplay.Visible = false;
            // 
            // linkhelp
            // 
            this.linkhelp.AutoSize = true;
            this.linkhelp.BackColor = System.Drawing.Color.Transparent;
            this.linkhelp.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkhelp.Location = new System.Drawing.Point(506, 288);
            this.linkhelp.Name = "linkhelp";
            this.linkhelp.Size = new System.Drawing.Size(28, 14);
            this.linkhelp.TabIndex = 45;
            this.linkhelp.TabStop = true;
            this.linkhelp.Text = "Help";
            this.linkhelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkhelp_LinkClicked);
            // 
            // labelrecruitername
            // 
            this.labelrecruitername.BackColor = System.Drawing.Color.Transparent;
            this.labelrecruitername.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelrecruitername.ForeColor = System.Drawing.Color.DimGray;
            this.labelrecruitername.Location = new System.Drawing.Point(354, 44);
            this.labelrecruitername.Name = "labelrecruitername";
            this.labelrecruitername.Size = new System.Drawing.Size(128, 18);
            this.labelrecruitername.TabIndex = 46;
            this.labelrecruitername.Text = "Recruiter name";
            this.labelrecruitername.Visible = false;
            // 
            // labelassociated
            // 
            this.labelassociated.BackColor = System.Drawing.Color.Transparent;
            this.labelassociated.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelassociated.ForeColor = System.Drawing.Color.DimGray;
            this.labelassociated.Location = new System.Drawing.Point(651, 271);
            this.labelassociated.Name = "labelassociated";
            this.labelassociated.Size = new System.Drawing.Size(128, 18);
            this.labelassociated.TabIndex = 47;
            this.labelassociated.Text = "Associated";
            this.labelassociated.Visible = false;
            // 
            // labelopeningstatus
            // 
            this.labelopeningstatus.BackColor = System.Drawing.Color.Transparent;
            this.labelopeningstatus.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelopeningstatus.ForeColor = System.Drawing.Color.DimGray;
            this.labelopeningstatus.Location = new System.Drawing.Point(353, 112);
            this.labelopeningstatus.Name = "labelopeningstatus";
            this.labelopeningstatus.Size = new System.Drawing.Size(162, 18);
            this.labelopeningstatus.TabIndex = 48;
            this.labelopeningstatus.Text = "Job opening status";
            this.labelopeningstatus.Visible = false;
            // 
            // labelchoosejobopening
            // 
            this.labelchoosejobopening.BackColor = System.Drawing.Color.Transparent;
            this.labelchoosejobopening.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelchoosejobopening.ForeColor = System.Drawing.Color.DimGray;
            this.labelchoosejobopening.Location = new System.Drawing.Point(186, 67);
            this.labelchoosejobopening.Name = "labelchoosejobopening";
            this.labelchoosejobopening.Size = new System.Drawing.Size(140, 20);
            this.labelchoosejobopening.TabIndex = 59;
            this.labelchoosejobopening.Text = "Choose job opening";
            // 
            // labelchoosecompanyname
            // 
            this.labelchoosecompanyname.BackColor = System.Drawing.Color.Transparent;
            this.labelchoosecompanyname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelchoosecompanyname.ForeColor = System.Drawing.Color.DimGray;
            this.labelchoosecompanyname.Location = new System.Drawing.Point(21, 68);
            this.labelchoosecompanyname.Name = "labelchoosecompanyname";
            this.labelchoosecompanyname.Size = new System.Drawing.Size(157, 16);
            this.labelchoosecompanyname.TabIndex = 58;
            this.labelchoosecompanyname.Text = "Choose client name";
            // 
            // labelheadingaddascandidate
            // 
            this.labelheadingaddascandidate.BackColor = System.Drawing.Color.Transparent;
            this.labelheadingaddascandidate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelheadingaddascandidate.Location = new System.Drawing.Point(6, 8);
            this.labelheadingaddascandidate.Name = "labelheadingaddascandidate";
            this.labelheadingaddascandidate.Size = new System.Drawing.Size(572, 24);
            this.labelheadingaddascandidate.TabIndex = 60;
            this.labelheadingaddascandidate.Text = "label1";
            // 
            // listBoxmanager
            // 
            this.listBoxmanager.FormattingEnabled = true;
            this.listBoxmanager.Location = new System.Drawing.Point(586, 30);
            this.listBoxmanager.Name = "listBoxmanager";
            this.listBoxmanager.Size = new System.Drawing.Size(57, 69);
            this.listBoxmanager.TabIndex = 61;
            // 
            // listBoxjobstatus
            // 
            this.listBoxjobstatus.FormattingEnabled = true;
            this.listBoxjobstatus.Location = new System.Drawing.Point(676, 29);
            this.listBoxjobstatus.Name = "listBoxjobstatus";
            this.listBoxjobstatus.Size = new System.Drawing.Size(64, 69);
            this.listBoxjobstatus.TabIndex = 62;
            // 
            // listBoxnoofjob
            // 
            this.listBoxnoofjob.FormattingEnabled = true;
            this.listBoxnoofjob.Location = new System.Drawing.Point(596, 122);
            this.listBoxnoofjob.Name = "listBoxnoofjob";
            this.listBoxnoofjob.Size = new System.Drawing.Size(68, 69);
            this.listBoxnoofjob.TabIndex = 63;
            // 
            // listBoxjobid
            // 
            this.listBoxjobid.FormattingEnabled = true;
            this.listBoxjobid.Location = new System.Drawing.Point(690, 125);
            this.listBoxjobid.Name = "listBoxjobid";
            this.listBoxjobid.Size = new System.Drawing.Size(67, 69);
            this.listBoxjobid.TabIndex = 64;
            // 
            // listBoxjobtype
            // 
            this.listBoxjobtype.FormattingEnabled = true;
            this.listBoxjobtype.Location = new System.Drawing.Point(601, 212);
            this.listBoxjobtype.Name = "listBoxjobtype";
            this.listBoxjobtype.Size = new System.Drawing.Size(88, 56);
            this.listBoxjobtype.TabIndex = 65;
            // 
            // comboBoxcountry
            // 
            this.comboBoxcountry.FormattingEnabled = true;
            this.comboBoxcountry.Location = new System.Drawing.Point(297, 244);
            this.comboBoxcountry.Name = "comboBoxcountry";
            this.comboBoxcountry.Size = new System.Drawing.Size(106, 21);
            this.comboBoxcountry.TabIndex = 66;
            this.comboBoxcountry.Visible = false;
            // 
            // labelresumeformat
            // 
            this.labelresumeformat.AutoSize = true;
            this.labelresumeformat.BackColor = System.Drawing.Color.Transparent;
            this.labelresumeformat.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelresumeformat.Location = new System.Drawing.Point(195, 247);
            this.labelresumeformat.Name = "labelresumeformat";
            this.labelresumeformat.Size = new System.Drawing.Size(80, 14);
            this.labelresumeformat.TabIndex = 67;
            this.labelresumeformat.Text = "Resume format";
            this.labelresumeformat.Visible = false;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.BackColor = System.Drawing.Color.Transparent;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Enabled = false;
            this.checkBox1.Location = new System.Drawing.Point(466, 366);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(95, 17);
            this.checkBox1.TabIndex = 68;
            this.checkBox1.Text = "Add candidate";
            this.checkBox1.UseVisualStyleBackColor = false;
            // 
            // checkAddascandidate
            // 
            this.checkAddascandidate.AutoSize = true;
            this.checkAddascandidate.BackColor = System.Drawing.Color.Transparent;
            this.checkAddascandidate.Location = new System.Drawing.Point(22, 190);
            this.checkAddascandidate.Name = "checkAddascandidate";
            this.checkAddascandidate.Size = new System.Drawing.Size(144, 17);
            this.checkAddascandidate.TabIndex = 70;
            this.checkAddascandidate.Text = "Add sender as candidate";
            this.checkAddascandidate.UseVisualStyleBackColor = false;
            // 
            // textBoxclient
            // 
            this.textBoxclient.Location = new System.Drawing.Point(295, 213);
            this.textBoxclient.Name = "textBoxclient";
            this.textBoxclient.Size = new System.Drawing.Size(106, 20);
            this.textBoxclient.TabIndex = 72;
            this.textBoxclient.Text = "Select Clients";
            this.textBoxclient.Visible = false;
            this.textBoxclient.MouseEnter += new System.EventHandler(this.textBoxclient_MouseEnter);
            this.textBoxclient.MouseLeave += new System.EventHandler(this.textBoxclient_MouseLeave);
            // 
            // ok
            // 
            this.ok.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ok.Location = new System.Drawing.Point(22, 279);
            this.ok.Name = "ok";
            this.ok.Size = new System.Drawing.Size(87, 27);
            this.ok.TabIndex = 99;
            this.ok.Text = "Add";
            this.ok.UseVisualStyleBackColor = true;
            this.ok.Click += new System.EventHandler(this.ok_Click);
            // 
            // frmAddcandidate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Melvatix.Resource_image.bigbg;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(545, 323);
            this.Controls.Add(this.ok);
            this.Controls.Add(this.textBoxclient);
            this.Controls.Add(this.checkAddascandidate);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.labelresumeformat);
            this.Controls.Add(this.comboBoxcountry);
            this.Controls.Add(this.listBoxjobtype);
            this.Controls.Add(this.listBoxjobid);
            this.Controls.Add(this.listBoxnoofjob);
            this.Controls.Add(this.listBoxjobstatus);
            this.Controls.Add(this.listBoxmanager);
            this.Controls.Add(this.labelheadingaddascandidate);
            this.Controls.Add(this.labelchoosejobopening);
            this.Controls.Add(this.labelchoosecompanyname);
            this.Controls.Add(this.labelopeningstatus);
            this.Controls.Add(this.labelassociated);
            this.Controls.Add(this.labelrecruitername);
            this.Controls.Add(this.labeltype);
            this.Controls.Add(this.linkhelp);
            this.Controls.Add(this.labeljobstatus);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.labelnoofjobs);
            this.Controls.Add(this.labelmanager);
            this.Controls.Add(this.checkBoxassociatecandidate);
            this.Controls.Add(this.listBox2);
            this.Controls.Add(this.checkBoxaddascontacttoo);
            this.Controls.Add(this.labelprogressdisplay);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.buttoncancel);
            this.Controls.Add(this.buttonok);
            this.Controls.Add(this.checkBoxparseattachment);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmAddcandidate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Evdeza Recruit - Add candidate";
            this.Load += new System.EventHandler(this.frmAddcandidate_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox checkBoxaddascontacttoo;
        private System.Windows.Forms.CheckBox checkBoxassociatecandidate;
        private System.Windows.Forms.CheckBox checkBoxparseattachment;
        private System.Windows.Forms.Button buttonok;
        private System.Windows.Forms.Button buttoncancel;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.ListBox listBox2;
        private System.Windows.Forms.Label labeltype;
        private System.Windows.Forms.Label labeljobstatus;
        private System.Windows.Forms.Label labelnoofjobs;
        private System.Windows.Forms.Label labelmanager;
        public System.Windows.Forms.ProgressBar progressBar1;
        public System.Windows.Forms.Label labelprogressdisplay;
        private System.Windows.Forms.LinkLabel linkhelp;
        private System.Windows.Forms.Label labelrecruitername;
        private System.Windows.Forms.Label labelassociated;
        private System.Windows.Forms.Label labelopeningstatus;
        private System.Windows.Forms.Label labelchoosejobopening;
        private System.Windows.Forms.Label labelchoosecompanyname;
        public System.Windows.Forms.Label labelheadingaddascandidate;
        private System.Windows.Forms.ListBox listBoxmanager;
        private System.Windows.Forms.ListBox listBoxjobstatus;
        private System.Windows.Forms.ListBox listBoxnoofjob;
        private System.Windows.Forms.ListBox listBoxjobid;
        private System.Windows.Forms.ListBox listBoxjobtype;
        private System.Windows.Forms.ComboBox comboBoxcountry;
        private System.Windows.Forms.Label labelresumeformat;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkAddascandidate;
        private System.Windows.Forms.TextBox textBoxclient;
        private System.Windows.Forms.Button ok;
    }
}

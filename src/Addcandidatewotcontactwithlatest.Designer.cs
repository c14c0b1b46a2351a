namespace Melvatix
{
    partial class Addcandidatewotcontactwithlatest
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Addcandidatewotcontactwithlatest));
            this.radiowithmailcontentfirst = new System.Windows.Forms.RadioButton();
            this.labelresumeformat = new System.Windows.Forms.Label();
            this.radiowithaddassender = new System.Windows.Forms.RadioButton();
            this.comboBoxcountry = new System.Windows.Forms.ComboBox();
            this.radiowithparsefirst = new System.Windows.Forms.RadioButton();
            this.listBoxjobtype = new System.Windows.Forms.ListBox();
            this.listBoxjobid = new System.Windows.Forms.ListBox();
            this.listBoxnoofjob = new System.Windows.Forms.ListBox();
            this.listBoxjobstatus = new System.Windows.Forms.ListBox();
            this.listBoxmanager = new System.Windows.Forms.ListBox();
            this.labelassociated = new System.Windows.Forms.Label();
            this.ok = new System.Windows.Forms.Button();
            this.buttoncancel = new System.Windows.Forms.Button();
            this.linkhelp = new System.Windows.Forms.LinkLabel();
            this.labelprogressdisplay = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.labelheadingaddascandidate = new System.Windows.Forms.Label();
            this.labelchoosejobopening = new System.Windows.Forms.Label();
            this.labelchoosecompanyname = new System.Windows.Forms.Label();
            this.labelopeningstatus = new System.Windows.Forms.Label();
            this.labelrecruitername = new System.Windows.Forms.Label();
            this.labeljobstatus = new System.Windows.Forms.Label();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.labelmanager = new System.Windows.Forms.Label();
            this.checkBoxassociatecandidate = new System.Windows.Forms.CheckBox();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // radiowithmailcontentfirst
            // 
            this.radiowithmailcontentfirst.BackColor = System.Drawing.Color.Transparent;
            this.radiowithmailcontentfirst.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radiowithmailcontentfirst.Location = new System.Drawing.Point(7, 32);
            this.radiowithmailcontentfirst.Name = "radiowithmailcontentfirst";
            this.radiowithmailcontentfirst.Size = new System.Drawing.Size(313, 21);
            this.radiowithmailcontentfirst.TabIndex = 89;
            this.radiowithmailcontentfirst.TabStop = true;
            this.radiowithmailcontentfirst.Text = "Parse mail content.";
            this.radiowithmailcontentfirst.UseVisualStyleBackColor = false;
            // 
            // labelresumeformat
            // 
            this.labelresumeformat.AutoSize = true;
            this.labelresumeformat.BackColor = System.Drawing.Color.Transparent;
            this.labelresumeformat.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelresumeformat.Location = new System.Drawing.Point(434, 227);
            this.labelresumeformat.Name = "labelresumeformat";
            this.labelresumeformat.Size = new System.Drawing.Size(80, 14);
            this.labelresumeformat.TabIndex = 138;
            this.labelresumeformat.Text = "Resume format";
            // 
            // radiowithaddassender
            // 
            this.radiowithaddassender.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radiowithaddassender.Location = new System.Drawing.Point(7, 54);
            this.radiowithaddassender.Name = "radiowithaddassender";
            this.radiowithaddassender.Size = new System.Drawing.Size(313, 25);
            this.radiowithaddassender.TabIndex = 90;
            this.radiowithaddassender.TabStop = true;
            this.radiowithaddassender.Text = "Add sender as candidate.";
            this.radiowithaddassender.UseVisualStyleBackColor = true;
            // 
            // comboBoxcountry
            // 
            this.comboBoxcountry.FormattingEnabled = true;
            this.comboBoxcountry.Location = new System.Drawing.Point(437, 246);
            this.comboBoxcountry.Name = "comboBoxcountry";
            this.comboBoxcountry.Size = new System.Drawing.Size(106, 21);
            this.comboBoxcountry.TabIndex = 137;
            // 
            // radiowithparsefirst
            // 
            this.radiowithparsefirst.BackColor = System.Drawing.Color.Transparent;
            this.radiowithparsefirst.Checked = true;
            this.radiowithparsefirst.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radiowithparsefirst.Location = new System.Drawing.Point(8, 3);
            this.radiowithparsefirst.Name = "radiowithparsefirst";
            this.radiowithparsefirst.Size = new System.Drawing.Size(316, 28);
            this.radiowithparsefirst.TabIndex = 88;
            this.radiowithparsefirst.TabStop = true;
            this.radiowithparsefirst.Text = "Parse mail attachment.";
            this.radiowithparsefirst.UseVisualStyleBackColor = false;
            // 
            // listBoxjobtype
            // 
            this.listBoxjobtype.FormattingEnabled = true;
            this.listBoxjobtype.Location = new System.Drawing.Point(694, 221);
            this.listBoxjobtype.Name = "listBoxjobtype";
            this.listBoxjobtype.Size = new System.Drawing.Size(88, 56);
            this.listBoxjobtype.TabIndex = 136;
            // 
            // listBoxjobid
            // 
            this.listBoxjobid.FormattingEnabled = true;
            this.listBoxjobid.Location = new System.Drawing.Point(783, 134);
            this.listBoxjobid.Name = "listBoxjobid";
            this.listBoxjobid.Size = new System.Drawing.Size(67, 69);
            this.listBoxjobid.TabIndex = 135;
            // 
            // listBoxnoofjob
            // 
            this.listBoxnoofjob.FormattingEnabled = true;
            this.listBoxnoofjob.Location = new System.Drawing.Point(689, 131);
            this.listBoxnoofjob.Name = "listBoxnoofjob";
            this.listBoxnoofjob.Size = new System.Drawing.Size(68, 69);
            this.listBoxnoofjob.TabIndex = 134;
            // 
            // listBoxjobstatus
            // 
            this.listBoxjobstatus.FormattingEnabled = true;
            this.listBoxjobstatus.Location = new System.Drawing.Point(769, 38);
            this.listBoxjobstatus.Name = "listBoxjobstatus";
            this.listBoxjobstatus.Size = new System.Drawing.Size(64, 69);
            this.listBoxjobstatus.TabIndex = 133;
            // 
            // listBoxmanager
            // 
            this.listBoxmanager.FormattingEnabled = true;
            this.listBoxmanager.Location = new System.Drawing.Point(679, 39);
            this.listBoxmanager.Name = "listBoxmanager";
            this.listBoxmanager.Size = new System.Drawing.Size(57, 69);
            this.listBoxmanager.TabIndex = 132;
            // 
            // labelassociated
            // 
            this.labelassociated.BackColor = System.Drawing.Color.Transparent;
            this.labelassociated.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelassociated.ForeColor = System.Drawing.Color.DimGray;
            this.labelassociated.Location = new System.Drawing.Point(744, 280);
            this.labelassociated.Name = "labelassociated";
            this.labelassociated.Size = new System.Drawing.Size(128, 18);
            this.labelassociated.TabIndex = 131;
            this.labelassociated.Text = "Associated";
            this.labelassociated.Visible = false;
            // 
            // ok
            // 
            this.ok.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ok.Location = new System.Drawing.Point(68, 307);
            this.ok.Name = "ok";
            this.ok.Size = new System.Drawing.Size(87, 35);
            this.ok.TabIndex = 130;
            this.ok.Text = "Add";
            this.ok.UseVisualStyleBackColor = true;
            this.ok.Click += new System.EventHandler(this.ok_Click_1);
            // 
            // buttoncancel
            // 
            this.buttoncancel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttoncancel.Location = new System.Drawing.Point(189, 307);
            this.buttoncancel.Name = "buttoncancel";
            this.buttoncancel.Size = new System.Drawing.Size(77, 35);
            this.buttoncancel.TabIndex = 129;
            this.buttoncancel.Text = "Cancel";
            this.buttoncancel.UseVisualStyleBackColor = true;
            this.buttoncancel.Click += new System.EventHandler(this.buttoncancel_Click_2);
            // 
            // linkhelp
            // 
            this.linkhelp.AutoSize = true;
            this.linkhelp.BackColor = System.Drawing.Color.Transparent;
            this.linkhelp.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkhelp.Location = new System.Drawing.Point(515, 314);
            this.linkhelp.Name = "linkhelp";
            this.linkhelp.Size = new System.Drawing.Size(28, 14);
            this.linkhelp.TabIndex = 127;
            this.linkhelp.TabStop = true;
            this.linkhelp.Text = "Help";
            this.linkhelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkhelp_LinkClicked_1);
            // 
            // labelprogressdisplay
            // 
            this.labelprogressdisplay.BackColor = System.Drawing.Color.Transparent;
            this.labelprogressdisplay.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelprogressdisplay.Location = new System.Drawing.Point(321, 302);
            this.labelprogressdisplay.Name = "labelprogressdisplay";
            this.labelprogressdisplay.Size = new System.Drawing.Size(126, 14);
            this.labelprogressdisplay.TabIndex = 126;
            this.labelprogressdisplay.Text = "Adding";
            this.labelprogressdisplay.Visible = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(316, 319);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(131, 20);
            this.progressBar1.TabIndex = 125;
            this.progressBar1.Visible = false;
            // 
            // labelheadingaddascandidate
            // 
            this.labelheadingaddascandidate.BackColor = System.Drawing.Color.Transparent;
            this.labelheadingaddascandidate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelheadingaddascandidate.Location = new System.Drawing.Point(8, 2);
            this.labelheadingaddascandidate.Name = "labelheadingaddascandidate";
            this.labelheadingaddascandidate.Size = new System.Drawing.Size(535, 24);
            this.labelheadingaddascandidate.TabIndex = 123;
            this.labelheadingaddascandidate.Text = "label1";
            // 
            // labelchoosejobopening
            // 
            this.labelchoosejobopening.BackColor = System.Drawing.Color.Transparent;
            this.labelchoosejobopening.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelchoosejobopening.ForeColor = System.Drawing.Color.DimGray;
            this.labelchoosejobopening.Location = new System.Drawing.Point(188, 61);
            this.labelchoosejobopening.Name = "labelchoosejobopening";
            this.labelchoosejobopening.Size = new System.Drawing.Size(140, 20);
            this.labelchoosejobopening.TabIndex = 122;
            this.labelchoosejobopening.Text = "Choose job opening";
            // 
            // labelchoosecompanyname
            // 
            this.labelchoosecompanyname.BackColor = System.Drawing.Color.Transparent;
            this.labelchoosecompanyname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelchoosecompanyname.ForeColor = System.Drawing.Color.DimGray;
            this.labelchoosecompanyname.Location = new System.Drawing.Point(23, 62);
            this.labelchoosecompanyname.Name = "labelchoosecompanyname";
            this.labelchoosecompanyname.Size = new System.Drawing.Size(157, 16);
            this.labelchoosecompanyname.TabIndex = 121;
            this.labelchoosecompanyname.Text = "Choose client name";
            // 
            // labelopeningstatus
            // 
            this.labelopeningstatus.BackColor = System.Drawing.Color.Transparent;
            this.labelopeningstatus.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelopeningstatus.ForeColor = System.Drawing.Color.DimGray;
            this.labelopeningstatus.Location = new System.Drawing.Point(355, 106);
            this.labelopeningstatus.Name = "labelopeningstatus";
            this.labelopeningstatus.Size = new System.Drawing.Size(162, 18);
            this.labelopeningstatus.TabIndex = 120;
            this.labelopeningstatus.Text = "Job opening status";
            this.labelopeningstatus.Visible = false;
            // 
            // labelrecruitername
            // 
            this.labelrecruitername.BackColor = System.Drawing.Color.Transparent;
            this.labelrecruitername.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelrecruitername.ForeColor = System.Drawing.Color.DimGray;
            this.labelrecruitername.Location = new System.Drawing.Point(356, 38);
            this.labelrecruitername.Name = "labelrecruitername";
            this.labelrecruitername.Size = new System.Drawing.Size(128, 18);
            this.labelrecruitername.TabIndex = 119;
            this.labelrecruitername.Text = "Recruiter name";
            this.labelrecruitername.Visible = false;
            // 
            // labeljobstatus
            // 
            this.labeljobstatus.BackColor = System.Drawing.Color.Transparent;
            this.labeljobstatus.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labeljobstatus.Location = new System.Drawing.Point(355, 129);
            this.labeljobstatus.Name = "labeljobstatus";
            this.labeljobstatus.Size = new System.Drawing.Size(162, 18);
            this.labeljobstatus.TabIndex = 114;
            this.labeljobstatus.Text = "job";
            this.labeljobstatus.Visible = false;
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(26, 86);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(154, 95);
            this.listBox1.TabIndex = 116;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged_1);
            // 
            // labelmanager
            // 
            this.labelmanager.BackColor = System.Drawing.Color.Transparent;
            this.labelmanager.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelmanager.Location = new System.Drawing.Point(356, 55);
            this.labelmanager.Name = "labelmanager";
            this.labelmanager.Size = new System.Drawing.Size(177, 18);
            this.labelmanager.TabIndex = 113;
            this.labelmanager.Text = "job";
            this.labelmanager.Visible = false;
            // 
            // checkBoxassociatecandidate
            // 
            this.checkBoxassociatecandidate.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxassociatecandidate.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxassociatecandidate.Location = new System.Drawing.Point(29, 39);
            this.checkBoxassociatecandidate.Name = "checkBoxassociatecandidate";
            this.checkBoxassociatecandidate.Size = new System.Drawing.Size(209, 19);
            this.checkBoxassociatecandidate.TabIndex = 115;
            this.checkBoxassociatecandidate.Text = "Associate candidate to job opening";
            this.checkBoxassociatecandidate.UseVisualStyleBackColor = false;
            this.checkBoxassociatecandidate.CheckedChanged += new System.EventHandler(this.checkBoxassociatecandidate_CheckedChanged_1);
            // 
            // listBox2
            // 
            this.listBox2.FormattingEnabled = true;
            this.listBox2.Location = new System.Drawing.Point(191, 86);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(154, 95);
            this.listBox2.TabIndex = 118;
            this.listBox2.SelectedIndexChanged += new System.EventHandler(this.listBox2_SelectedIndexChanged_1);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.radiowithaddassender);
            this.panel1.Controls.Add(this.radiowithmailcontentfirst);
            this.panel1.Controls.Add(this.radiowithparsefirst);
            this.panel1.Location = new System.Drawing.Point(24, 203);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(381, 84);
            this.panel1.TabIndex = 128;
            // 
            // Addcandidatewotcontactwithlatest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(547, 354);
            this.Controls.Add(this.labelresumeformat);
            this.Controls.Add(this.comboBoxcountry);
            this.Controls.Add(this.listBoxjobtype);
            this.Controls.Add(this.listBoxjobid);
            this.Controls.Add(this.listBoxnoofjob);
            this.Controls.Add(this.listBoxjobstatus);
            this.Controls.Add(this.listBoxmanager);
            this.Controls.Add(this.labelassociated);
            this.Controls.Add(this.ok);
            this.Controls.Add(this.buttoncancel);
            this.Controls.Add(this.linkhelp);
            this.Controls.Add(this.labelprogressdisplay);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.labelheadingaddascandidate);
            this.Controls.Add(this.labelchoosejobopening);
            this.Controls.Add(this.labelchoosecompanyname);
            this.Controls.Add(this.labelopeningstatus);
            this.Controls.Add(this.labelrecruitername);
            this.Controls.Add(this.labeljobstatus);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.labelmanager);
            this.Controls.Add(this.checkBoxassociatecandidate);
            this.Controls.Add(this.listBox2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Addcandidatewotcontactwithlatest";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Evdeza Recruit - Add candidate";
            this.Load += new System.EventHandler(this.Addcandidatewotcontactwithlatest_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.RadioButton radiowithmailcontentfirst;
        private System.Windows.Forms.Label labelresumeformat;
        private System.Windows.Forms.RadioButton radiowithaddassender;
        private System.Windows.Forms.ComboBox comboBoxcountry;
        private System.Windows.Forms.RadioButton radiowithparsefirst;
        private System.Windows.Forms.ListBox listBoxjobtype;
        private System.Windows.Forms.ListBox listBoxjobid;
        private System.Windows.Forms.ListBox listBoxnoofjob;
        private System.Windows.Forms.ListBox listBoxjobstatus;
        private System.Windows.Forms.ListBox listBoxmanager;
        private System.Windows.Forms.Label labelassociated;
        private System.Windows.Forms.Button ok;
        private System.Windows.Forms.Button buttoncancel;
        private System.Windows.Forms.LinkLabel linkhelp;
        public System.Windows.Forms.Label labelprogressdisplay;
        public System.Windows.Forms.ProgressBar progressBar1;
        public System.Windows.Forms.Label labelheadingaddascandidate;
        private System.Windows.Forms.Label labelchoosejobopening;
        private System.Windows.Forms.Label labelchoosecompanyname;
        private System.Windows.Forms.Label labelopeningstatus;
        private System.Windows.Forms.Label labelrecruitername;
        private System.Windows.Forms.Label labeljobstatus;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Label labelmanager;
        private System.Windows.Forms.CheckBox checkBoxassociatecandidate;
        private System.Windows.Forms.ListBox listBox2;
        private System.Windows.Forms.Panel panel1;
    }
}

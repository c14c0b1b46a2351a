namespace Melvatix
{
    partial class frmassociatecandidate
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmassociatecandidate));
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.labelprogressdisplay = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.buttoncancel = new System.Windows.Forms.Button();
            this.buttonok = new System.Windows.Forms.Button();
            this.linkhelp = new System.Windows.Forms.LinkLabel();
            this.labelopeningstatus = new System.Windows.Forms.Label();
            this.labelassociated = new System.Windows.Forms.Label();
            this.labelrecruitername = new System.Windows.Forms.Label();
            this.labeljobstatus = new System.Windows.Forms.Label();
            this.labelnoofjobs = new System.Windows.Forms.Label();
            this.labelmanager = new System.Windows.Forms.Label();
            this.labeltype = new System.Windows.Forms.Label();
            this.labelchoosecompanyname = new System.Windows.Forms.Label();
            this.labelchoosejobopening = new System.Windows.Forms.Label();
            this.labelheadingassociatecandidate = new System.Windows.Forms.Label();
            this.listBoxjobtype = new System.Windows.Forms.ListBox();
            this.listBoxjobid = new System.Windows.Forms.ListBox();
            this.listBoxnoofjob = new System.Windows.Forms.ListBox();
            this.listBoxjobstatus = new System.Windows.Forms.ListBox();
            this.listBoxmanager = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // listBox2
            // 
            this.listBox2.FormattingEnabled = true;
            this.listBox2.Location = new System.Drawing.Point(172, 68);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(154, 108);
            this.listBox2.TabIndex = 6;
            this.listBox2.SelectedIndexChanged += new System.EventHandler(this.listBox2_SelectedIndexChanged);
            // 
            // listBox1
            // 
            this.listBox1.FormattingEnabled = true;
            this.listBox1.Location = new System.Drawing.Point(6, 68);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(154, 108);
            this.listBox1.TabIndex = 5;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            // 
            // labelprogressdisplay
            // 
            this.labelprogressdisplay.BackColor = System.Drawing.Color.Transparent;
            this.labelprogressdisplay.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelprogressdisplay.Location = new System.Drawing.Point(226, 223);
            this.labelprogressdisplay.Name = "labelprogressdisplay";
            this.labelprogressdisplay.Size = new System.Drawing.Size(139, 17);
            this.labelprogressdisplay.TabIndex = 11;
            this.labelprogressdisplay.Text = "Adding";
            this.labelprogressdisplay.Visible = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(223, 241);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(142, 20);
            this.progressBar1.TabIndex = 10;
            this.progressBar1.Visible = false;
            // 
            // buttoncancel
            // 
            this.buttoncancel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttoncancel.Location = new System.Drawing.Point(101, 233);
            this.buttoncancel.Name = "buttoncancel";
            this.buttoncancel.Size = new System.Drawing.Size(77, 27);
            this.buttoncancel.TabIndex = 9;
            this.buttoncancel.Text = "Cancel";
            this.buttoncancel.UseVisualStyleBackColor = true;
            this.buttoncancel.Click += new System.EventHandler(this.buttoncancel_Click);
            // 
            // buttonok
            // 
            this.buttonok.Enabled = false;
            this.buttonok.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonok.Location = new System.Drawing.Point(7, 233);
            this.buttonok.Name = "buttonok";
            this.buttonok.Size = new System.Drawing.Size(77, 27);
            this.buttonok.TabIndex = 8;
            this.buttonok.Text = "Ok";
            this.buttonok.UseVisualStyleBackColor = true;
            this.buttonok.Click += new System.EventHandler(this.buttonok_Click);
            // 
            // linkhelp
            // 
            this.linkhelp.AutoSize = true;
            this.linkhelp.BackColor = System.Drawing.Color.Transparent;
            this.linkhelp.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkhelp.Location = new System.Drawing.Point(495, 248);
            this.linkhelp.Name = "linkhelp";
            this.linkhelp.Size = new System.Drawing.Size(28, 14);
            this.linkhelp.TabIndex = 46;
            this.linkhelp.TabStop = true;
            this.linkhelp.Text = "Help";
            // 
            // labelopeningstatus
            // 
            this.labelopeningstatus.BackColor = System.Drawing.Color.Transparent;
            this.labelopeningstatus.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelopeningstatus.ForeColor = System.Drawing.Color.DimGray;
            this.labelopeningstatus.Location = new System.Drawing.Point(344, 127);
            this.labelopeningstatus.Name = "labelopeningstatus";
            this.labelopeningstatus.Size = new System.Drawing.Size(128, 18);
            this.labelopeningstatus.TabIndex = 54;
            this.labelopeningstatus.Text = "Job opening status";
            this.labelopeningstatus.Visible = false;
            // 
            // labelassociated
            // 
            this.labelassociated.BackColor = System.Drawing.Color.Transparent;
            this.labelassociated.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelassociated.ForeColor = System.Drawing.Color.DimGray;
            this.labelassociated.Location = new System.Drawing.Point(636, 337);
            this.labelassociated.Name = "labelassociated";
            this.labelassociated.Size = new System.Drawing.Size(128, 18);
            this.labelassociated.TabIndex = 53;
            this.labelassociated.Text = "Associated";
            this.labelassociated.Visible = false;
            // 
            // labelrecruitername
            // 
            this.labelrecruitername.BackColor = System.Drawing.Color.Transparent;
            this.labelrecruitername.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelrecruitername.ForeColor = System.Drawing.Color.DimGray;
            this.labelrecruitername.Location = new System.Drawing.Point(344, 79);
            this.labelrecruitername.Name = "labelrecruitername";
            this.labelrecruitername.Size = new System.Drawing.Size(159, 18);
            this.labelrecruitername.TabIndex = 52;
            this.labelrecruitername.Text = "Recruiter name";
            this.labelrecruitername.Visible = false;
            // 
            // labeljobstatus
            // 
            this.labeljobstatus.BackColor = System.Drawing.Color.Transparent;
            this.labeljobstatus.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labeljobstatus.Location = new System.Drawing.Point(344, 145);
            this.labeljobstatus.Name = "labeljobstatus";
            this.labeljobstatus.Size = new System.Drawing.Size(159, 18);
            this.labeljobstatus.TabIndex = 51;
            this.labeljobstatus.Text = "job";
            this.labeljobstatus.Visible = false;
            // 
            // labelnoofjobs
            // 
            this.labelnoofjobs.BackColor = System.Drawing.Color.Transparent;
            this.labelnoofjobs.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelnoofjobs.Location = new System.Drawing.Point(636, 355);
            this.labelnoofjobs.Name = "labelnoofjobs";
            this.labelnoofjobs.Size = new System.Drawing.Size(159, 18);
            this.labelnoofjobs.TabIndex = 50;
            this.labelnoofjobs.Text = "job";
            this.labelnoofjobs.Visible = false;
            // 
            // labelmanager
            // 
            this.labelmanager.BackColor = System.Drawing.Color.Transparent;
            this.labelmanager.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelmanager.Location = new System.Drawing.Point(344, 96);
            this.labelmanager.Name = "labelmanager";
            this.labelmanager.Size = new System.Drawing.Size(169, 18);
            this.labelmanager.TabIndex = 49;
            this.labelmanager.Text = "job";
            this.labelmanager.Visible = false;
            // 
            // labeltype
            // 
            this.labeltype.Location = new System.Drawing.Point(710, 227);
            this.labeltype.Name = "labeltype";
            this.labeltype.Size = new System.Drawing.Size(124, 16);
            this.labeltype.TabIndex = 55;
            this.labeltype.Text = "job";
            this.labeltype.Visible = false;
            // 
            // labelchoosecompanyname
            // 
            this.labelchoosecompanyname.BackColor = System.Drawing.Color.Transparent;
            this.labelchoosecompanyname.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelchoosecompanyname.ForeColor = System.Drawing.Color.DimGray;
            this.labelchoosecompanyname.Location = new System.Drawing.Point(4, 50);
            this.labelchoosecompanyname.Name = "labelchoosecompanyname";
            this.labelchoosecompanyname.Size = new System.Drawing.Size(128, 16);
            this.labelchoosecompanyname.TabIndex = 56;
            this.labelchoosecompanyname.Text = "Choose client name";
            // 
            // labelchoosejobopening
            // 
            this.labelchoosejobopening.BackColor = System.Drawing.Color.Transparent;
            this.labelchoosejobopening.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelchoosejobopening.ForeColor = System.Drawing.Color.DimGray;
            this.labelchoosejobopening.Location = new System.Drawing.Point(171, 50);
            this.labelchoosejobopening.Name = "labelchoosejobopening";
            this.labelchoosejobopening.Size = new System.Drawing.Size(106, 13);
            this.labelchoosejobopening.TabIndex = 57;
            this.labelchoosejobopening.Text = "Choose job opening";
            // 
            // labelheadingassociatecandidate
            // 
            this.labelheadingassociatecandidate.BackColor = System.Drawing.Color.Transparent;
            this.labelheadingassociatecandidate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelheadingassociatecandidate.Location = new System.Drawing.Point(8, 9);
            this.labelheadingassociatecandidate.Name = "labelheadingassociatecandidate";
            this.labelheadingassociatecandidate.Size = new System.Drawing.Size(516, 21);
            this.labelheadingassociatecandidate.TabIndex = 58;
            this.labelheadingassociatecandidate.Text = "label1";
            // 
            // listBoxjobtype
            // 
            this.listBoxjobtype.FormattingEnabled = true;
            this.listBoxjobtype.Location = new System.Drawing.Point(616, 211);
            this.listBoxjobtype.Name = "listBoxjobtype";
            this.listBoxjobtype.Size = new System.Drawing.Size(88, 56);
            this.listBoxjobtype.TabIndex = 70;
            // 
            // listBoxjobid
            // 
            this.listBoxjobid.FormattingEnabled = true;
            this.listBoxjobid.Location = new System.Drawing.Point(697, 136);
            this.listBoxjobid.Name = "listBoxjobid";
            this.listBoxjobid.Size = new System.Drawing.Size(67, 69);
            this.listBoxjobid.TabIndex = 69;
            // 
            // listBoxnoofjob
            // 
            this.listBoxnoofjob.FormattingEnabled = true;
            this.listBoxnoofjob.Location = new System.Drawing.Point(603, 133);
            this.listBoxnoofjob.Name = "listBoxnoofjob";
            this.listBoxnoofjob.Size = new System.Drawing.Size(68, 69);
            this.listBoxnoofjob.TabIndex = 68;
            // 
            // listBoxjobstatus
            // 
            this.listBoxjobstatus.FormattingEnabled = true;
            this.listBoxjobstatus.Location = new System.Drawing.Point(683, 40);
            this.listBoxjobstatus.Name = "listBoxjobstatus";
            this.listBoxjobstatus.Size = new System.Drawing.Size(64, 69);
            this.listBoxjobstatus.TabIndex = 67;
            // 
            // listBoxmanager
            // 
            this.listBoxmanager.FormattingEnabled = true;
            this.listBoxmanager.Location = new System.Drawing.Point(593, 41);
            this.listBoxmanager.Name = "listBoxmanager";
            this.listBoxmanager.Size = new System.Drawing.Size(57, 69);
            this.listBoxmanager.TabIndex = 66;
            // 
            // frmassociatecandidate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = Resource_image.bg;
            this.ClientSize = new System.Drawing.Size(527, 289);
            this.Controls.Add(this.listBoxjobtype);
            this.Controls.Add(this.listBoxjobid);
            this.Controls.Add(this.listBoxnoofjob);
            this.Controls.Add(this.listBoxjobstatus);
            this.Controls.Add(this.listBoxmanager);
            this.Controls.Add(this.labelheadingassociatecandidate);
            this.Controls.Add(this.labelchoosejobopening);
            this.Controls.Add(this.labelchoosecompanyname);
            this.Controls.Add(this.labeltype);
            this.Controls.Add(this.labelopeningstatus);
            this.Controls.Add(this.labelassociated);
            this.Controls.Add(this.labelrecruitername);
            this.Controls.Add(this.labeljobstatus);
            this.Controls.Add(this.labelnoofjobs);
            this.Controls.Add(this.labelmanager);
            this.Controls.Add(this.linkhelp);
            this.Controls.Add(this.labelprogressdisplay);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.buttoncancel);
            this.Controls.Add(this.buttonok);
            this.Controls.Add(this.listBox2);
            this.Controls.Add(this.listBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmassociatecandidate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Evdeza Recruit - Associate to job openings";
            this.Load += new System.EventHandler(this.frmassociatecandidate_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListBox listBox2;
        private System.Windows.Forms.ListBox listBox1;
        public System.Windows.Forms.Label labelprogressdisplay;
        public System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button buttoncancel;
        private System.Windows.Forms.Button buttonok;
        private System.Windows.Forms.LinkLabel linkhelp;
        private System.Windows.Forms.Label labelopeningstatus;
        private System.Windows.Forms.Label labelassociated;
        private System.Windows.Forms.Label labelrecruitername;
        private System.Windows.Forms.Label labeljobstatus;
        private System.Windows.Forms.Label labelnoofjobs;
        private System.Windows.Forms.Label labelmanager;
        private System.Windows.Forms.Label labeltype;
        private System.Windows.Forms.Label labelchoosecompanyname;
        private System.Windows.Forms.Label labelchoosejobopening;
        private System.Windows.Forms.Label labelheadingassociatecandidate;
        private System.Windows.Forms.ListBox listBoxjobtype;
        private System.Windows.Forms.ListBox listBoxjobid;
        private System.Windows.Forms.ListBox listBoxnoofjob;
        private System.Windows.Forms.ListBox listBoxjobstatus;
        private System.Windows.Forms.ListBox listBoxmanager;
    }
}

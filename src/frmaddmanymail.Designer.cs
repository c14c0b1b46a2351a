namespace Melvatix
{
    partial class frmaddmanymail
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmaddmanymail));
            this.labelshowaddclient = new System.Windows.Forms.Label();
            this.linkhelp = new System.Windows.Forms.LinkLabel();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.labelprogressdisplay = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioboth = new System.Windows.Forms.RadioButton();
            this.radioclient = new System.Windows.Forms.RadioButton();
            this.radiocandidate = new System.Windows.Forms.RadioButton();
            this.labelchoosemodule = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelshowaddclient
            // 
            this.labelshowaddclient.BackColor = System.Drawing.Color.Transparent;
            this.labelshowaddclient.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelshowaddclient.Location = new System.Drawing.Point(14, 11);
            this.labelshowaddclient.Name = "labelshowaddclient";
            this.labelshowaddclient.Size = new System.Drawing.Size(466, 17);
            this.labelshowaddclient.TabIndex = 54;
            this.labelshowaddclient.Text = "Selected Emails will be added as mail";
            // 
            // linkhelp
            // 
            this.linkhelp.AutoSize = true;
            this.linkhelp.BackColor = System.Drawing.Color.Transparent;
            this.linkhelp.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkhelp.Location = new System.Drawing.Point(455, 196);
            this.linkhelp.Name = "linkhelp";
            this.linkhelp.Size = new System.Drawing.Size(28, 14);
            this.linkhelp.TabIndex = 53;
            this.linkhelp.TabStop = true;
            this.linkhelp.Text = "Help";
            this.linkhelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkhelp_LinkClicked);
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.Location = new System.Drawing.Point(109, 185);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(77, 27);
            this.button2.TabIndex = 52;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(15, 185);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(77, 27);
            this.button1.TabIndex = 51;
            this.button1.Text = "Add";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // labelprogressdisplay
            // 
            this.labelprogressdisplay.BackColor = System.Drawing.Color.Transparent;
            this.labelprogressdisplay.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelprogressdisplay.Location = new System.Drawing.Point(231, 173);
            this.labelprogressdisplay.Name = "labelprogressdisplay";
            this.labelprogressdisplay.Size = new System.Drawing.Size(142, 17);
            this.labelprogressdisplay.TabIndex = 50;
            this.labelprogressdisplay.Text = "label1";
            this.labelprogressdisplay.Visible = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(231, 190);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(142, 20);
            this.progressBar1.TabIndex = 49;
            this.progressBar1.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.radioboth);
            this.panel1.Controls.Add(this.radioclient);
            this.panel1.Controls.Add(this.radiocandidate);
            this.panel1.Location = new System.Drawing.Point(15, 67);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(468, 77);
            this.panel1.TabIndex = 55;
            // 
            // radioboth
            // 
            this.radioboth.AutoSize = true;
            this.radioboth.Location = new System.Drawing.Point(10, 54);
            this.radioboth.Name = "radioboth";
            this.radioboth.Size = new System.Drawing.Size(175, 17);
            this.radioboth.TabIndex = 2;
            this.radioboth.TabStop = true;
            this.radioboth.Text = "Candidates and  Client contacts";
            this.radioboth.UseVisualStyleBackColor = true;
            // 
            // radioclient
            // 
            this.radioclient.AutoSize = true;
            this.radioclient.Location = new System.Drawing.Point(10, 31);
            this.radioclient.Name = "radioclient";
            this.radioclient.Size = new System.Drawing.Size(95, 17);
            this.radioclient.TabIndex = 1;
            this.radioclient.TabStop = true;
            this.radioclient.Text = "Client contacts";
            this.radioclient.UseVisualStyleBackColor = true;
            // 
            // radiocandidate
            // 
            this.radiocandidate.AutoSize = true;
            this.radiocandidate.Location = new System.Drawing.Point(10, 6);
            this.radiocandidate.Name = "radiocandidate";
            this.radiocandidate.Size = new System.Drawing.Size(78, 17);
            this.radiocandidate.TabIndex = 0;
            this.radiocandidate.TabStop = true;
            this.radiocandidate.Text = "Candidates";
            this.radiocandidate.UseVisualStyleBackColor = true;
            // 
            // labelchoosemodule
            // 
            this.labelchoosemodule.BackColor = System.Drawing.Color.Transparent;
            this.labelchoosemodule.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelchoosemodule.Location = new System.Drawing.Point(22, 43);
            this.labelchoosemodule.Name = "labelchoosemodule";
            this.labelchoosemodule.Size = new System.Drawing.Size(169, 19);
            this.labelchoosemodule.TabIndex = 56;
            this.labelchoosemodule.Text = "Choose Module";
            // 
            // frmaddmanymail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = Resource_image.bigbg;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(495, 233);
            this.Controls.Add(this.labelchoosemodule);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.labelshowaddclient);
            this.Controls.Add(this.linkhelp);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.labelprogressdisplay);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmaddmanymail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Evdeza Recruit - Add Email";
            this.Load += new System.EventHandler(this.frmaddmanymail_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label labelshowaddclient;
        private System.Windows.Forms.LinkLabel linkhelp;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label labelprogressdisplay;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioboth;
        private System.Windows.Forms.RadioButton radioclient;
        private System.Windows.Forms.RadioButton radiocandidate;
        private System.Windows.Forms.Label labelchoosemodule;
    }
}

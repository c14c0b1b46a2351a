namespace Melvatix
{
    partial class showmsg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(showmsg));
            this.labelmessagebox = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelmessagebox
            // 
            this.labelmessagebox.BackColor = System.Drawing.Color.Transparent;
            this.labelmessagebox.Location = new System.Drawing.Point(75, 13);
            this.labelmessagebox.Name = "labelmessagebox";
            this.labelmessagebox.Size = new System.Drawing.Size(210, 81);
            this.labelmessagebox.TabIndex = 0;
            this.labelmessagebox.Text = "labelmessagebox";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(145, 101);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(74, 24);
            this.button1.TabIndex = 1;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // showmsg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Melvatix.Resource_image.warningalert_message;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(306, 127);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.labelmessagebox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "showmsg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Evdeza Recruit";
            this.Load += new System.EventHandler(this.showmsg_Load);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Label labelmessagebox;
        private System.Windows.Forms.Button button1;
    }
}

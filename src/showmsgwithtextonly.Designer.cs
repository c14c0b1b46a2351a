namespace Melvatix
{
    partial class showmsgwithtextonly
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
            this.labelmessagebox = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelmessagebox
            // 
            this.labelmessagebox.BackColor = System.Drawing.Color.Transparent;
            this.labelmessagebox.Location = new System.Drawing.Point(12, 13);
            this.labelmessagebox.Name = "labelmessagebox";
            this.labelmessagebox.Size = new System.Drawing.Size(282, 81);
            this.labelmessagebox.TabIndex = 0;
            this.labelmessagebox.Text = "labelmessagebox";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(116, 101);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(74, 24);
            this.button1.TabIndex = 1;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // showmsgwithtextonly
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Melvatix.Resource_image.plainalertmessage;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(306, 127);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.labelmessagebox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "showmsgwithtextonly";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.showmsgwithtextonly_Load);
            this.ResumeLayout(false);
        }

        #endregion

        public System.Windows.Forms.Label labelmessagebox;
        private System.Windows.Forms.Button button1;
    }
}

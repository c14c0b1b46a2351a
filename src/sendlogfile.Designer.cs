namespace Melvatix
{
    partial class sendlogfile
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
            this.labellogfile = new System.Windows.Forms.Label();
            this.buttonsend = new System.Windows.Forms.Button();
            this.buttoncancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labellogfile
            // 
            this.labellogfile.Location = new System.Drawing.Point(12, 13);
            this.labellogfile.Name = "labellogfile";
            this.labellogfile.Size = new System.Drawing.Size(282, 60);
            this.labellogfile.TabIndex = 0;
            this.labellogfile.Text = "labellogfile";
            // 
            // buttonsend
            // 
            this.buttonsend.Location = new System.Drawing.Point(50, 80);
            this.buttonsend.Name = "buttonsend";
            this.buttonsend.Size = new System.Drawing.Size(104, 24);
            this.buttonsend.TabIndex = 1;
            this.buttonsend.Text = "Send log file";
            this.buttonsend.UseVisualStyleBackColor = true;
            this.buttonsend.Click += new System.EventHandler(this.buttonsend_Click);
            // 
            // buttoncancel
            // 
            this.buttoncancel.Location = new System.Drawing.Point(172, 80);
            this.buttoncancel.Name = "buttoncancel";
            this.buttoncancel.Size = new System.Drawing.Size(74, 24);
            this.buttoncancel.TabIndex = 2;
            this.buttoncancel.Text = "Cancel";
            this.buttoncancel.UseVisualStyleBackColor = true;
            this.buttoncancel.Click += new System.EventHandler(this.buttoncancel_Click);
            // 
            // sendlogfile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(306, 114);
            this.Controls.Add(this.buttoncancel);
            this.Controls.Add(this.buttonsend);
            this.Controls.Add(this.labellogfile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "sendlogfile";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.sendlogfile_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label labellogfile;
        private System.Windows.Forms.Button buttonsend;
        private System.Windows.Forms.Button buttoncancel;
    }
}

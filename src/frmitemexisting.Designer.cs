namespace Melvatix
{
    partial class frmitemexisting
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
            this.labelonceagain = new System.Windows.Forms.Label();
            this.buttonyes = new System.Windows.Forms.Button();
            this.buttonno = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelonceagain
            // 
            this.labelonceagain.Location = new System.Drawing.Point(12, 13);
            this.labelonceagain.Name = "labelonceagain";
            this.labelonceagain.Size = new System.Drawing.Size(282, 60);
            this.labelonceagain.TabIndex = 0;
            this.labelonceagain.Text = "labelonceagain";
            // 
            // buttonyes
            // 
            this.buttonyes.Location = new System.Drawing.Point(70, 80);
            this.buttonyes.Name = "buttonyes";
            this.buttonyes.Size = new System.Drawing.Size(74, 24);
            this.buttonyes.TabIndex = 1;
            this.buttonyes.Text = "Yes";
            this.buttonyes.UseVisualStyleBackColor = true;
            this.buttonyes.Click += new System.EventHandler(this.buttonyes_Click);
            // 
            // buttonno
            // 
            this.buttonno.Location = new System.Drawing.Point(162, 80);
            this.buttonno.Name = "buttonno";
            this.buttonno.Size = new System.Drawing.Size(74, 24);
            this.buttonno.TabIndex = 2;
            this.buttonno.Text = "No";
            this.buttonno.UseVisualStyleBackColor = true;
            this.buttonno.Click += new System.EventHandler(this.buttonno_Click);
            // 
            // frmitemexisting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(306, 114);
            this.Controls.Add(this.buttonno);
            this.Controls.Add(this.buttonyes);
            this.Controls.Add(this.labelonceagain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmitemexisting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmitemexisting_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label labelonceagain;
        private System.Windows.Forms.Button buttonyes;
        private System.Windows.Forms.Button buttonno;
    }
}

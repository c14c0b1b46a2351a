namespace Melvatix
{
    partial class Aboutus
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
            this.labeltitle = new System.Windows.Forms.Label();
            this.labelname = new System.Windows.Forms.Label();
            this.labelversion = new System.Windows.Forms.Label();
            this.buttonok = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labeltitle
            // 
            this.labeltitle.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.labeltitle.Location = new System.Drawing.Point(12, 13);
            this.labeltitle.Name = "labeltitle";
            this.labeltitle.Size = new System.Drawing.Size(282, 20);
            this.labeltitle.TabIndex = 0;
            this.labeltitle.Text = "labeltitle";
            // 
            // labelname
            // 
            this.labelname.Location = new System.Drawing.Point(12, 40);
            this.labelname.Name = "labelname";
            this.labelname.Size = new System.Drawing.Size(282, 20);
            this.labelname.TabIndex = 1;
            this.labelname.Text = "labelname";
            // 
            // labelversion
            // 
            this.labelversion.Location = new System.Drawing.Point(12, 64);
            this.labelversion.Name = "labelversion";
            this.labelversion.Size = new System.Drawing.Size(282, 20);
            this.labelversion.TabIndex = 2;
            this.labelversion.Text = "labelversion";
            // 
            // buttonok
            // 
            this.buttonok.Location = new System.Drawing.Point(116, 92);
            this.buttonok.Name = "buttonok";
            this.buttonok.Size = new System.Drawing.Size(74, 24);
            this.buttonok.TabIndex = 3;
            this.buttonok.Text = "OK";
            this.buttonok.UseVisualStyleBackColor = true;
            this.buttonok.Click += new System.EventHandler(this.buttonok_Click);
            // 
            // Aboutus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(306, 126);
            this.Controls.Add(this.buttonok);
            this.Controls.Add(this.labelversion);
            this.Controls.Add(this.labelname);
            this.Controls.Add(this.labeltitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Aboutus";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.Aboutus_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label labeltitle;
        private System.Windows.Forms.Label labelname;
        private System.Windows.Forms.Label labelversion;
        private System.Windows.Forms.Button buttonok;
    }
}

namespace Melvatix
{
    partial class addemailwoutcontact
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(addemailwoutcontact));
            this.linkhelp = new System.Windows.Forms.LinkLabel();
            this.buttoncancel = new System.Windows.Forms.Button();
            this.buttonadd = new System.Windows.Forms.Button();
            this.labelattachmentheading = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Attachmentsize = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.AttachmentName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.attachsize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.labeladdemailhead = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // linkhelp
            // 
            this.linkhelp.AutoSize = true;
            this.linkhelp.BackColor = System.Drawing.Color.Transparent;
            this.linkhelp.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkhelp.Location = new System.Drawing.Point(479, 332);
            this.linkhelp.Name = "linkhelp";
            this.linkhelp.Size = new System.Drawing.Size(28, 14);
            this.linkhelp.TabIndex = 64;
            this.linkhelp.TabStop = true;
            this.linkhelp.Text = "Help";
            this.linkhelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkhelp_LinkClicked);
            // 
            // buttoncancel
            // 
            this.buttoncancel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttoncancel.Location = new System.Drawing.Point(114, 321);
            this.buttoncancel.Name = "buttoncancel";
            this.buttoncancel.Size = new System.Drawing.Size(77, 26);
            this.buttoncancel.TabIndex = 63;
            this.buttoncancel.Text = "Cancel";
            this.buttoncancel.UseVisualStyleBackColor = true;
            this.buttoncancel.Click += new System.EventHandler(this.buttoncancel_Click);
            // 
            // buttonadd
            // 
            this.buttonadd.Location = new System.Drawing.Point(15, 321);
            this.buttonadd.Name = "buttonadd";
            this.buttonadd.Size = new System.Drawing.Size(77, 26);
            this.buttonadd.TabIndex = 62;
            this.buttonadd.Text = "Add";
            this.buttonadd.UseVisualStyleBackColor = true;
            this.buttonadd.Click += new System.EventHandler(this.buttonadd_Click);
            // 
            // labelattachmentheading
            // 
            this.labelattachmentheading.BackColor = System.Drawing.Color.Transparent;
            this.labelattachmentheading.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelattachmentheading.ForeColor = System.Drawing.Color.Red;
            this.labelattachmentheading.Location = new System.Drawing.Point(12, 204);
            this.labelattachmentheading.Name = "labelattachmentheading";
            this.labelattachmentheading.Size = new System.Drawing.Size(499, 20);
            this.labelattachmentheading.TabIndex = 61;
            this.labelattachmentheading.Text = "Attachment with size more than 10MB cannot be added";
            this.labelattachmentheading.Visible = false;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.ColumnHeadersVisible = false;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Attachmentsize,
            this.AttachmentName,
            this.attachsize});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.GridColor = System.Drawing.Color.White;
            this.dataGridView1.Location = new System.Drawing.Point(10, 226);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dataGridView1.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridView1.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Window;
            this.dataGridView1.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridView1.Size = new System.Drawing.Size(504, 76);
            this.dataGridView1.TabIndex = 60;
            this.dataGridView1.Visible = false;
            // 
            // Attachmentsize
            // 
            this.Attachmentsize.HeaderText = "Column1";
            this.Attachmentsize.Name = "Attachmentsize";
            this.Attachmentsize.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Attachmentsize.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Attachmentsize.Width = 50;
            // 
            // AttachmentName
            // 
            this.AttachmentName.HeaderText = "Column1";
            this.AttachmentName.Name = "AttachmentName";
            this.AttachmentName.Width = 250;
            // 
            // attachsize
            // 
            this.attachsize.HeaderText = "Column1";
            this.attachsize.Name = "attachsize";
            this.attachsize.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.attachsize.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.attachsize.Width = 200;
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(7, 50);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(507, 138);
            this.richTextBox1.TabIndex = 59;
            this.richTextBox1.Text = "";
            // 
            // labeladdemailhead
            // 
            this.labeladdemailhead.BackColor = System.Drawing.Color.Transparent;
            this.labeladdemailhead.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labeladdemailhead.Location = new System.Drawing.Point(5, 7);
            this.labeladdemailhead.Name = "labeladdemailhead";
            this.labeladdemailhead.Size = new System.Drawing.Size(500, 23);
            this.labeladdemailhead.TabIndex = 58;
            this.labeladdemailhead.Text = "label1";
            // 
            // addemailwoutcontact
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Melvatix.Resource_image.bigbg;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(522, 351);
            this.Controls.Add(this.linkhelp);
            this.Controls.Add(this.buttoncancel);
            this.Controls.Add(this.buttonadd);
            this.Controls.Add(this.labelattachmentheading);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.labeladdemailhead);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "addemailwoutcontact";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Evdeza Recruit - Add Email to candidates";
            this.Load += new System.EventHandler(this.addemailwoutcontact_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.LinkLabel linkhelp;
        private System.Windows.Forms.Button buttoncancel;
        private System.Windows.Forms.Button buttonadd;
        private System.Windows.Forms.Label labelattachmentheading;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Label labeladdemailhead;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Attachmentsize;
        private System.Windows.Forms.DataGridViewTextBoxColumn AttachmentName;
        private System.Windows.Forms.DataGridViewTextBoxColumn attachsize;
    }
}

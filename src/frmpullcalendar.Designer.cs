namespace Melvatix
{
    partial class frmpullcalendar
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
            this.pictureBoxevents = new System.Windows.Forms.PictureBox();
            this.labelpulleventheading = new System.Windows.Forms.Label();
            this.labeleventtype = new System.Windows.Forms.Label();
            this.paneltype = new System.Windows.Forms.Panel();
            this.radiomyevents = new System.Windows.Forms.RadioButton();
            this.radioallevents = new System.Windows.Forms.RadioButton();
            this.labeleventdate = new System.Windows.Forms.Label();
            this.paneldate = new System.Windows.Forms.Panel();
            this.radioalldata = new System.Windows.Forms.RadioButton();
            this.radiofromdate = new System.Windows.Forms.RadioButton();
            this.radioafterdate = new System.Windows.Forms.RadioButton();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.buttonpull = new System.Windows.Forms.Button();
            this.buttoncancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxevents)).BeginInit();
            this.paneltype.SuspendLayout();
            this.paneldate.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBoxevents
            // 
            this.pictureBoxevents.Image = global::Melvatix.Resource_image.p_events;
            this.pictureBoxevents.Location = new System.Drawing.Point(12, 8);
            this.pictureBoxevents.Name = "pictureBoxevents";
            this.pictureBoxevents.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxevents.TabIndex = 0;
            this.pictureBoxevents.TabStop = false;
            // 
            // labelpulleventheading
            // 
            this.labelpulleventheading.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelpulleventheading.Location = new System.Drawing.Point(52, 15);
            this.labelpulleventheading.Name = "labelpulleventheading";
            this.labelpulleventheading.Size = new System.Drawing.Size(300, 19);
            this.labelpulleventheading.TabIndex = 1;
            this.labelpulleventheading.Text = "Pull events";
            // 
            // labeleventtype
            // 
            this.labeleventtype.Location = new System.Drawing.Point(15, 50);
            this.labeleventtype.Name = "labeleventtype";
            this.labeleventtype.Size = new System.Drawing.Size(150, 17);
            this.labeleventtype.TabIndex = 2;
            this.labeleventtype.Text = "Event type";
            // 
            // paneltype
            // 
            this.paneltype.Controls.Add(this.radiomyevents);
            this.paneltype.Controls.Add(this.radioallevents);
            this.paneltype.Location = new System.Drawing.Point(15, 68);
            this.paneltype.Name = "paneltype";
            this.paneltype.Size = new System.Drawing.Size(340, 26);
            this.paneltype.TabIndex = 3;
            // 
            // radiomyevents
            // 
            this.radiomyevents.Location = new System.Drawing.Point(10, 3);
            this.radiomyevents.Name = "radiomyevents";
            this.radiomyevents.Size = new System.Drawing.Size(150, 20);
            this.radiomyevents.TabIndex = 0;
            this.radiomyevents.Text = "Fetch my events";
            // 
            // radioallevents
            // 
            this.radioallevents.Location = new System.Drawing.Point(170, 3);
            this.radioallevents.Name = "radioallevents";
            this.radioallevents.Size = new System.Drawing.Size(150, 20);
            this.radioallevents.TabIndex = 1;
            this.radioallevents.Text = "Fetch all events";
            // 
            // labeleventdate
            // 
            this.labeleventdate.Location = new System.Drawing.Point(15, 102);
            this.labeleventdate.Name = "labeleventdate";
            this.labeleventdate.Size = new System.Drawing.Size(150, 17);
            this.labeleventdate.TabIndex = 4;
            this.labeleventdate.Text = "Event date";
            // 
            // paneldate
            // 
            this.paneldate.Controls.Add(this.radioalldata);
            this.paneldate.Controls.Add(this.radiofromdate);
            this.paneldate.Controls.Add(this.radioafterdate);
            this.paneldate.Controls.Add(this.dateTimePicker1);
            this.paneldate.Location = new System.Drawing.Point(15, 120);
            this.paneldate.Name = "paneldate";
            this.paneldate.Size = new System.Drawing.Size(340, 74);
            this.paneldate.TabIndex = 5;
            // 
            // radioalldata
            // 
            this.radioalldata.Location = new System.Drawing.Point(10, 3);
            this.radioalldata.Name = "radioalldata";
            this.radioalldata.Size = new System.Drawing.Size(150, 20);
            this.radioalldata.TabIndex = 0;
            this.radioalldata.Text = "Fetch all data";
            // 
            // radiofromdate
            // 
            this.radiofromdate.Location = new System.Drawing.Point(10, 26);
            this.radiofromdate.Name = "radiofromdate";
            this.radiofromdate.Size = new System.Drawing.Size(150, 20);
            this.radiofromdate.TabIndex = 1;
            this.radiofromdate.Text = "Fetch data from";
            // 
            // radioafterdate
            // 
            this.radioafterdate.Location = new System.Drawing.Point(10, 49);
            this.radioafterdate.Name = "radioafterdate";
            this.radioafterdate.Size = new System.Drawing.Size(150, 20);
            this.radioafterdate.TabIndex = 2;
            this.radioafterdate.Text = "Fetch data after";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(170, 36);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(150, 20);
            this.dateTimePicker1.TabIndex = 3;
            // 
            // buttonpull
            // 
            this.buttonpull.Image = global::Melvatix.Resource_image.pull_event2;
            this.buttonpull.Location = new System.Drawing.Point(15, 205);
            this.buttonpull.Name = "buttonpull";
            this.buttonpull.Size = new System.Drawing.Size(110, 27);
            this.buttonpull.TabIndex = 6;
            this.buttonpull.Text = "Pull events";
            this.buttonpull.UseVisualStyleBackColor = true;
            this.buttonpull.Click += new System.EventHandler(this.buttonpull_Click);
            // 
            // buttoncancel
            // 
            this.buttoncancel.Location = new System.Drawing.Point(140, 205);
            this.buttoncancel.Name = "buttoncancel";
            this.buttoncancel.Size = new System.Drawing.Size(77, 27);
            this.buttoncancel.TabIndex = 7;
            this.buttoncancel.Text = "Cancel";
            this.buttoncancel.UseVisualStyleBackColor = true;
            this.buttoncancel.Click += new System.EventHandler(this.buttoncancel_Click);
            // 
            // frmpullcalendar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(370, 245);
            this.Controls.Add(this.pictureBoxevents);
            this.Controls.Add(this.labelpulleventheading);
            this.Controls.Add(this.labeleventtype);
            this.Controls.Add(this.paneltype);
            this.Controls.Add(this.labeleventdate);
            this.Controls.Add(this.paneldate);
            this.Controls.Add(this.buttonpull);
            this.Controls.Add(this.buttoncancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmpullcalendar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pull events";
            this.Load += new System.EventHandler(this.frmpullcalendar_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxevents)).EndInit();
            this.paneltype.ResumeLayout(false);
            this.paneldate.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBoxevents;
        private System.Windows.Forms.Label labelpulleventheading;
        private System.Windows.Forms.Label labeleventtype;
        private System.Windows.Forms.Panel paneltype;
        private System.Windows.Forms.RadioButton radiomyevents;
        private System.Windows.Forms.RadioButton radioallevents;
        private System.Windows.Forms.Label labeleventdate;
        private System.Windows.Forms.Panel paneldate;
        private System.Windows.Forms.RadioButton radioalldata;
        private System.Windows.Forms.RadioButton radiofromdate;
        private System.Windows.Forms.RadioButton radioafterdate;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Button buttonpull;
        private System.Windows.Forms.Button buttoncancel;
    }
}

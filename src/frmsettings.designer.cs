using System;
using System.Collections.Generic;

namespace Melvatix
{
    public partial class frmsettings
    {
        internal System.Windows.Forms.CheckBox CheckBoxproxy;
        internal System.Windows.Forms.TextBox Textboxproxyport;
        internal System.Windows.Forms.Label Labelproxyport;
        internal System.Windows.Forms.Button cancelButton;
        internal System.Windows.Forms.Button okButton;
        internal System.Windows.Forms.Label Labelproxyserver;
        internal System.Windows.Forms.Label Labelproxypass;
        internal System.Windows.Forms.Label Labelproxyuser;
        internal System.Windows.Forms.TextBox Textboxproxyserver;
        internal System.Windows.Forms.TextBox Textboxproxypass;
        internal System.Windows.Forms.TextBox Textboxproxyuser;

        private System.Windows.Forms.Label labelproxyheading;
        private System.Windows.Forms.Label labellanguage;
        private System.Windows.Forms.Label labeloversettings;
        private System.Windows.Forms.ComboBox combooverwriteitems;
        private System.Windows.Forms.ComboBox combolanguage;
        private System.Windows.Forms.Label labelcalendarsettings;
        private System.Windows.Forms.Button buttonselect;
        private System.Windows.Forms.TextBox textBoxcalendar;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radiooverwrite;
        private System.Windows.Forms.RadioButton radioskip;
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

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmsettings));
            this.CheckBoxproxy = new System.Windows.Forms.CheckBox();
            this.Textboxproxyport = new System.Windows.Forms.TextBox();
            this.Labelproxyport = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.Labelproxyserver = new System.Windows.Forms.Label();
            this.Labelproxypass = new System.Windows.Forms.Label();
            this.Labelproxyuser = new System.Windows.Forms.Label();
            this.Textboxproxyserver = new System.Windows.Forms.TextBox();
            this.Textboxproxypass = new System.Windows.Forms.TextBox();
            this.Textboxproxyuser = new System.Windows.Forms.TextBox();
            this.labelproxyheading = new System.Windows.Forms.Label();
            this.labellanguage = new System.Windows.Forms.Label();
            this.labeloversettings = new System.Windows.Forms.Label();
            this.combooverwriteitems = new System.Windows.Forms.ComboBox();
            this.combolanguage = new System.Windows.Forms.ComboBox();
            this.labelcalendarsettings = new System.Windows.Forms.Label();
            this.buttonselect = new System.Windows.Forms.Button();
            this.textBoxcalendar = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radiooverwrite = new System.Windows.Forms.RadioButton();
            this.radioskip = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // CheckBoxproxy
            // 
            this.CheckBoxproxy.AutoSize = true;
            this.CheckBoxproxy.BackColor = System.Drawing.Color.Transparent;
            this.CheckBoxproxy.Location = new System.Drawing.Point(158, 210);
            this.CheckBoxproxy.Name = "CheckBoxproxy";
            this.CheckBoxproxy.Size = new System.Drawing.Size(95, 17);
            this.CheckBoxproxy.TabIndex = 25;
            this.CheckBoxproxy.Text = "Remember Me";
            this.CheckBoxproxy.UseVisualStyleBackColor = false;
            // 
            // Textboxproxyport
            // 
            this.Textboxproxyport.Location = new System.Drawing.Point(156, 185);
            this.Textboxproxyport.Name = "Textboxproxyport";
            this.Textboxproxyport.Size = new System.Drawing.Size(119, 20);
            this.Textboxproxyport.TabIndex = 24;
            // 
            // Labelproxyport
            // 
            this.Labelproxyport.BackColor = System.Drawing.Color.Transparent;
            this.Labelproxyport.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Labelproxyport.Location = new System.Drawing.Point(18, 186);
            this.Labelproxyport.Name = "Labelproxyport";
            this.Labelproxyport.Size = new System.Drawing.Size(120, 23);
            this.Labelproxyport.TabIndex = 31;
            this.Labelproxyport.Text = "Proxy port";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(200, 249);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(82, 27);
            this.cancelButton.TabIndex = 27;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(96, 249);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(85, 27);
            this.okButton.TabIndex = 26;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // Labelproxyserver
            // 
            this.Labelproxyserver.BackColor = System.Drawing.Color.Transparent;
            this.Labelproxyserver.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Labelproxyserver.Location = new System.Drawing.Point(18, 160);
            this.Labelproxyserver.Name = "Labelproxyserver";
            this.Labelproxyserver.Size = new System.Drawing.Size(120, 23);
            this.Labelproxyserver.TabIndex = 30;
            this.Labelproxyserver.Text = "Proxy server";
            // 
            // Labelproxypass
            // 
            this.Labelproxypass.BackColor = System.Drawing.Color.Transparent;
            this.Labelproxypass.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Labelproxypass.Location = new System.Drawing.Point(18, 133);
            this.Labelproxypass.Name = "Labelproxypass";
            this.Labelproxypass.Size = new System.Drawing.Size(120, 23);
            this.Labelproxypass.TabIndex = 29;
            this.Labelproxypass.Text = "Proxy password";
            // 
            // Labelproxyuser
            // 
            this.Labelproxyuser.BackColor = System.Drawing.Color.Transparent;
            this.Labelproxyuser.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Labelproxyuser.Location = new System.Drawing.Point(18, 106);
            this.Labelproxyuser.Name = "Labelproxyuser";
            this.Labelproxyuser.Size = new System.Drawing.Size(120, 23);
            this.Labelproxyuser.TabIndex = 28;
            this.Labelproxyuser.Text = "Proxy username";
            // 
            // Textboxproxyserver
            // 
            this.Textboxproxyserver.Location = new System.Drawing.Point(155, 158);
            this.Textboxproxyserver.Name = "Textboxproxyserver";
            this.Textboxproxyserver.Size = new System.Drawing.Size(120, 20);
            this.Textboxproxyserver.TabIndex = 23;
            // 
            // Textboxproxypass
            // 
            this.Textboxproxypass.Location = new System.Drawing.Point(155, 130);
            this.Textboxproxypass.Name = "Textboxproxypass";
            this.Textboxproxypass.PasswordChar = '*';
            this.Textboxproxypass.Size = new System.Drawing.Size(120, 20);
            this.Textboxproxypass.TabIndex = 22;
            // 
            // Textboxproxyuser
            // 
            this.Textboxproxyuser.Location = new System.Drawing.Point(155, 103);
            this.Textboxproxyuser.Name = "Textboxproxyuser";
            this.Textboxproxyuser.Size = new System.Drawing.Size(120, 20);
            this.Textboxproxyuser.TabIndex = 21;
            // 
            // labelproxyheading
            // 
            this.labelproxyheading.BackColor = System.Drawing.Color.Transparent;
            this.labelproxyheading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelproxyheading.Location = new System.Drawing.Point(14, 80);
            this.labelproxyheading.Name = "labelproxyheading";
            this.labelproxyheading.Size = new System.Drawing.Size(144, 18);
            this.labelproxyheading.TabIndex = 33;
            this.labelproxyheading.Text = "Proxy settings";
            this.labelproxyheading.Visible = false;
            // 
            // labellanguage
            // 
            this.labellanguage.BackColor = System.Drawing.Color.Transparent;
            this.labellanguage.Location = new System.Drawing.Point(17, 49);
            this.labellanguage.Name = "labellanguage";
            this.labellanguage.Size = new System.Drawing.Size(134, 23);
            this.labellanguage.TabIndex = 34;
            this.labellanguage.Text = "Select language";
            this.labellanguage.Visible = false;
            // 
            // labeloversettings
            // 
            this.labeloversettings.BackColor = System.Drawing.Color.Transparent;
            this.labeloversettings.Location = new System.Drawing.Point(13, 33);
            this.labeloversettings.Name = "labeloversettings";
            this.labeloversettings.Size = new System.Drawing.Size(134, 23);
            this.labeloversettings.TabIndex = 35;
            this.labeloversettings.Text = "Duplicate records";
            // 
            // combooverwriteitems
            // 
            this.combooverwriteitems.FormattingEnabled = true;
            this.combooverwriteitems.Items.AddRange(new object[] {
            "Yes",
            "No"});
            this.combooverwriteitems.Location = new System.Drawing.Point(479, 206);
            this.combooverwriteitems.Name = "combooverwriteitems";
            this.combooverwriteitems.Size = new System.Drawing.Size(121, 21);
            this.combooverwriteitems.TabIndex = 36;
            // 
            // combolanguage
            // 
            this.combolanguage.FormattingEnabled = true;
            this.combolanguage.Items.AddRange(new object[] {
            "Dutch",
            "English (US)",
            "French",
            "German",
            "Korean",
            "Italian",
            "Polish",
            "Portuguese",
            "Portuguese (Brazil)",
            "Russian",
            "Spanish",
            "Swedish"});
            this.combolanguage.Location = new System.Drawing.Point(156, 50);
            this.combolanguage.Name = "combolanguage";
            this.combolanguage.Size = new System.Drawing.Size(152, 21);
            this.combolanguage.TabIndex = 37;
            this.combolanguage.Visible = false;
            this.combolanguage.SelectedIndexChanged += new System.EventHandler(this.combolanguage_SelectedIndexChanged);
            // 
            // labelcalendarsettings
            // 
            this.labelcalendarsettings.BackColor = System.Drawing.Color.Transparent;
            this.labelcalendarsettings.Location = new System.Drawing.Point(399, 147);
            this.labelcalendarsettings.Name = "labelcalendarsettings";
            this.labelcalendarsettings.Size = new System.Drawing.Size(100, 23);
            this.labelcalendarsettings.TabIndex = 38;
            this.labelcalendarsettings.Text = "Calendar folder";
            // 
            // buttonselect
            // 
            this.buttonselect.Location = new System.Drawing.Point(641, 148);
            this.buttonselect.Name = "buttonselect";
            this.buttonselect.Size = new System.Drawing.Size(60, 20);
            this.buttonselect.TabIndex = 40;
            this.buttonselect.Text = "Select";
            this.buttonselect.UseVisualStyleBackColor = true;
            this.buttonselect.Click += new System.EventHandler(this.buttonselect_Click);
            // 
            // textBoxcalendar
            // 
            this.textBoxcalendar.Location = new System.Drawing.Point(512, 147);
            this.textBoxcalendar.Name = "textBoxcalendar";
            this.textBoxcalendar.Size = new System.Drawing.Size(123, 20);
            this.textBoxcalendar.TabIndex = 41;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.radiooverwrite);
            this.panel1.Controls.Add(this.radioskip);
            this.panel1.Location = new System.Drawing.Point(152, 26);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(194, 33);
            this.panel1.TabIndex = 42;
            // 
            // radiooverwrite
            // 
            this.radiooverwrite.AutoSize = true;
            this.radiooverwrite.Location = new System.Drawing.Point(81, 8);
            this.radiooverwrite.Name = "radiooverwrite";
            this.radiooverwrite.Size = new System.Drawing.Size(70, 17);
            this.radiooverwrite.TabIndex = 1;
            this.radiooverwrite.Text = "Overwrite";
            this.radiooverwrite.UseVisualStyleBackColor = true;
            // 
            // radioskip
            // 
            this.radioskip.AutoSize = true;
            this.radioskip.Checked = true;
            this.radioskip.Location = new System.Drawing.Point(5, 8);
            this.radioskip.Name = "radioskip";
            this.radioskip.Size = new System.Drawing.Size(46, 17);
            this.radioskip.TabIndex = 0;
            this.radioskip.TabStop = true;
            this.radioskip.Text = "Skip";
            this.radioskip.UseVisualStyleBackColor = true;
            // 
            // frmsettings
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = Resource_image.settings_bg;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(358, 290);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.textBoxcalendar);
            this.Controls.Add(this.CheckBoxproxy);
            this.Controls.Add(this.Labelproxyuser);
            this.Controls.Add(this.buttonselect);
            this.Controls.Add(this.Textboxproxyuser);
            this.Controls.Add(this.Textboxproxyport);
            this.Controls.Add(this.labelcalendarsettings);
            this.Controls.Add(this.Textboxproxypass);
            this.Controls.Add(this.combolanguage);
            this.Controls.Add(this.Labelproxyport);
            this.Controls.Add(this.combooverwriteitems);
            this.Controls.Add(this.Textboxproxyserver);
            this.Controls.Add(this.labeloversettings);
            this.Controls.Add(this.Labelproxypass);
            this.Controls.Add(this.labellanguage);
            this.Controls.Add(this.Labelproxyserver);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.labelproxyheading);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmsettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Evdeza Recruit - Settings";
            this.Load += new System.EventHandler(this.frmsettings_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

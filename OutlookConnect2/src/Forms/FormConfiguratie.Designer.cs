namespace OutlookConnect2.Forms
{
    partial class FormConfiguratie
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
            this.labelApiURL = new System.Windows.Forms.Label();
            this.textBoxApiURL = new System.Windows.Forms.TextBox();
            this.labelGebruikersnaam = new System.Windows.Forms.Label();
            this.textBoxGebruikersnaam = new System.Windows.Forms.TextBox();
            this.labelWachtwoord = new System.Windows.Forms.Label();
            this.textBoxWachtwoord = new System.Windows.Forms.TextBox();
            this.buttonHandtekeningen = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonAnnuleren = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelApiURL
            // 
            this.labelApiURL.AutoSize = true;
            this.labelApiURL.Location = new System.Drawing.Point(9, 15);
            this.labelApiURL.Name = "labelApiURL";
            this.labelApiURL.Size = new System.Drawing.Size(60, 13);
            this.labelApiURL.TabIndex = 0;
            this.labelApiURL.Text = "API adres:";
            // 
            // textBoxApiURL
            // 
            this.textBoxApiURL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxApiURL.Location = new System.Drawing.Point(104, 12);
            this.textBoxApiURL.Name = "textBoxApiURL";
            this.textBoxApiURL.Size = new System.Drawing.Size(268, 20);
            this.textBoxApiURL.TabIndex = 1;
            // 
            // labelGebruikersnaam
            // 
            this.labelGebruikersnaam.AutoSize = true;
            this.labelGebruikersnaam.Location = new System.Drawing.Point(9, 41);
            this.labelGebruikersnaam.Name = "labelGebruikersnaam";
            this.labelGebruikersnaam.Size = new System.Drawing.Size(87, 13);
            this.labelGebruikersnaam.TabIndex = 2;
            this.labelGebruikersnaam.Text = "Gebruikersnaam:";
            // 
            // textBoxGebruikersnaam
            // 
            this.textBoxGebruikersnaam.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxGebruikersnaam.Location = new System.Drawing.Point(104, 38);
            this.textBoxGebruikersnaam.Name = "textBoxGebruikersnaam";
            this.textBoxGebruikersnaam.Size = new System.Drawing.Size(268, 20);
            this.textBoxGebruikersnaam.TabIndex = 3;
            // 
            // labelWachtwoord
            // 
            this.labelWachtwoord.AutoSize = true;
            this.labelWachtwoord.Location = new System.Drawing.Point(9, 67);
            this.labelWachtwoord.Name = "labelWachtwoord";
            this.labelWachtwoord.Size = new System.Drawing.Size(71, 13);
            this.labelWachtwoord.TabIndex = 4;
            this.labelWachtwoord.Text = "Wachtwoord:";
            // 
            // textBoxWachtwoord
            // 
            this.textBoxWachtwoord.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxWachtwoord.Location = new System.Drawing.Point(104, 64);
            this.textBoxWachtwoord.Name = "textBoxWachtwoord";
            this.textBoxWachtwoord.Size = new System.Drawing.Size(268, 20);
            this.textBoxWachtwoord.TabIndex = 5;
            this.textBoxWachtwoord.UseSystemPasswordChar = true;
            // 
            // buttonHandtekeningen
            // 
            this.buttonHandtekeningen.Location = new System.Drawing.Point(104, 90);
            this.buttonHandtekeningen.Name = "buttonHandtekeningen";
            this.buttonHandtekeningen.Size = new System.Drawing.Size(120, 23);
            this.buttonHandtekeningen.TabIndex = 6;
            this.buttonHandtekeningen.Text = "Handtekeningen...";
            this.buttonHandtekeningen.UseVisualStyleBackColor = true;
            this.buttonHandtekeningen.Click += new System.EventHandler(this.buttonHandtekeningen_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonOK.Location = new System.Drawing.Point(12, 131);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 7;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonAnnuleren
            // 
            this.buttonAnnuleren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAnnuleren.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAnnuleren.Location = new System.Drawing.Point(297, 131);
            this.buttonAnnuleren.Name = "buttonAnnuleren";
            this.buttonAnnuleren.Size = new System.Drawing.Size(75, 23);
            this.buttonAnnuleren.TabIndex = 8;
            this.buttonAnnuleren.Text = "Annuleren";
            this.buttonAnnuleren.UseVisualStyleBackColor = true;
            // 
            // FormConfiguratie
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonAnnuleren;
            this.ClientSize = new System.Drawing.Size(384, 166);
            this.Controls.Add(this.buttonAnnuleren);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonHandtekeningen);
            this.Controls.Add(this.textBoxWachtwoord);
            this.Controls.Add(this.labelWachtwoord);
            this.Controls.Add(this.textBoxGebruikersnaam);
            this.Controls.Add(this.labelGebruikersnaam);
            this.Controls.Add(this.textBoxApiURL);
            this.Controls.Add(this.labelApiURL);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormConfiguratie";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Configuratie";
            this.Load += new System.EventHandler(this.FormConfiguratie_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelApiURL;
        private System.Windows.Forms.TextBox textBoxApiURL;
        private System.Windows.Forms.Label labelGebruikersnaam;
        private System.Windows.Forms.TextBox textBoxGebruikersnaam;
        private System.Windows.Forms.Label labelWachtwoord;
        private System.Windows.Forms.TextBox textBoxWachtwoord;
        private System.Windows.Forms.Button buttonHandtekeningen;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonAnnuleren;
    }
}

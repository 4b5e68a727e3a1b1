namespace OutlookConnect2.Forms
{
    partial class FormSendError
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
            this.labelUitleg = new System.Windows.Forms.Label();
            this.textBoxRapport = new System.Windows.Forms.TextBox();
            this.buttonKopieren = new System.Windows.Forms.Button();
            this.buttonSluiten = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelUitleg
            // 
            this.labelUitleg.AutoSize = true;
            this.labelUitleg.Location = new System.Drawing.Point(9, 9);
            this.labelUitleg.Name = "labelUitleg";
            this.labelUitleg.Size = new System.Drawing.Size(380, 13);
            this.labelUitleg.TabIndex = 0;
            this.labelUitleg.Text = "Er is iets misgegaan. Kopieer onderstaande melding en stuur deze door aan uw beheerder.";
            // 
            // textBoxRapport
            // 
            this.textBoxRapport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxRapport.BackColor = System.Drawing.SystemColors.Window;
            this.textBoxRapport.Location = new System.Drawing.Point(12, 28);
            this.textBoxRapport.Multiline = true;
            this.textBoxRapport.Name = "textBoxRapport";
            this.textBoxRapport.ReadOnly = true;
            this.textBoxRapport.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxRapport.Size = new System.Drawing.Size(560, 292);
            this.textBoxRapport.TabIndex = 1;
            this.textBoxRapport.WordWrap = false;
            // 
            // buttonKopieren
            // 
            this.buttonKopieren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonKopieren.Location = new System.Drawing.Point(12, 326);
            this.buttonKopieren.Name = "buttonKopieren";
            this.buttonKopieren.Size = new System.Drawing.Size(160, 23);
            this.buttonKopieren.TabIndex = 2;
            this.buttonKopieren.Text = "Kopiëren naar klembord";
            this.buttonKopieren.UseVisualStyleBackColor = true;
            this.buttonKopieren.Click += new System.EventHandler(this.buttonKopieren_Click);
            // 
            // buttonSluiten
            // 
            this.buttonSluiten.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSluiten.Location = new System.Drawing.Point(497, 326);
            this.buttonSluiten.Name = "buttonSluiten";
            this.buttonSluiten.Size = new System.Drawing.Size(75, 23);
            this.buttonSluiten.TabIndex = 3;
            this.buttonSluiten.Text = "Sluiten";
            this.buttonSluiten.UseVisualStyleBackColor = true;
            this.buttonSluiten.Click += new System.EventHandler(this.buttonSluiten_Click);
            // 
            // FormSendError
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonSluiten;
            this.ClientSize = new System.Drawing.Size(584, 361);
            this.Controls.Add(this.buttonSluiten);
            this.Controls.Add(this.buttonKopieren);
            this.Controls.Add(this.textBoxRapport);
            this.Controls.Add(this.labelUitleg);
            this.Name = "FormSendError";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Foutmelding";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelUitleg;
        private System.Windows.Forms.TextBox textBoxRapport;
        private System.Windows.Forms.Button buttonKopieren;
        private System.Windows.Forms.Button buttonSluiten;
    }
}

namespace OutlookConnect2.Forms
{
    partial class FormKiesKoppelTarget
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
            this.labelKoppelen = new System.Windows.Forms.Label();
            this.radioButtonRelatie = new System.Windows.Forms.RadioButton();
            this.radioButtonGerelateerd = new System.Windows.Forms.RadioButton();
            this.radioButtonBeide = new System.Windows.Forms.RadioButton();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonAnnuleren = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelKoppelen
            // 
            this.labelKoppelen.AutoSize = true;
            this.labelKoppelen.Location = new System.Drawing.Point(12, 9);
            this.labelKoppelen.Name = "labelKoppelen";
            this.labelKoppelen.Size = new System.Drawing.Size(127, 13);
            this.labelKoppelen.TabIndex = 0;
            this.labelKoppelen.Text = "Waaraan wilt u koppelen?";
            // 
            // radioButtonRelatie
            // 
            this.radioButtonRelatie.AutoSize = true;
            this.radioButtonRelatie.Location = new System.Drawing.Point(15, 32);
            this.radioButtonRelatie.Name = "radioButtonRelatie";
            this.radioButtonRelatie.Size = new System.Drawing.Size(57, 17);
            this.radioButtonRelatie.TabIndex = 1;
            this.radioButtonRelatie.Text = "Relatie";
            this.radioButtonRelatie.UseVisualStyleBackColor = true;
            // 
            // radioButtonGerelateerd
            // 
            this.radioButtonGerelateerd.AutoSize = true;
            this.radioButtonGerelateerd.Location = new System.Drawing.Point(15, 55);
            this.radioButtonGerelateerd.Name = "radioButtonGerelateerd";
            this.radioButtonGerelateerd.Size = new System.Drawing.Size(105, 17);
            this.radioButtonGerelateerd.TabIndex = 2;
            this.radioButtonGerelateerd.Text = "Gerelateerd item";
            this.radioButtonGerelateerd.UseVisualStyleBackColor = true;
            // 
            // radioButtonBeide
            // 
            this.radioButtonBeide.AutoSize = true;
            this.radioButtonBeide.Location = new System.Drawing.Point(15, 78);
            this.radioButtonBeide.Name = "radioButtonBeide";
            this.radioButtonBeide.Size = new System.Drawing.Size(51, 17);
            this.radioButtonBeide.TabIndex = 3;
            this.radioButtonBeide.Text = "Beide";
            this.radioButtonBeide.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(12, 110);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonAnnuleren
            // 
            this.buttonAnnuleren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAnnuleren.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAnnuleren.Location = new System.Drawing.Point(197, 110);
            this.buttonAnnuleren.Name = "buttonAnnuleren";
            this.buttonAnnuleren.Size = new System.Drawing.Size(75, 23);
            this.buttonAnnuleren.TabIndex = 5;
            this.buttonAnnuleren.Text = "Annuleren";
            this.buttonAnnuleren.UseVisualStyleBackColor = true;
            // 
            // FormKiesKoppelTarget
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonAnnuleren;
            this.ClientSize = new System.Drawing.Size(284, 145);
            this.Controls.Add(this.buttonAnnuleren);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.radioButtonBeide);
            this.Controls.Add(this.radioButtonGerelateerd);
            this.Controls.Add(this.radioButtonRelatie);
            this.Controls.Add(this.labelKoppelen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormKiesKoppelTarget";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Koppelen aan";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelKoppelen;
        private System.Windows.Forms.RadioButton radioButtonRelatie;
        private System.Windows.Forms.RadioButton radioButtonGerelateerd;
        private System.Windows.Forms.RadioButton radioButtonBeide;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonAnnuleren;
    }
}

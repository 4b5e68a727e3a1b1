namespace OutlookConnect2.Forms
{
    partial class FormBijlagen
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
            this.labelBijlagen = new System.Windows.Forms.Label();
            this.checkedListBoxBijlagen = new System.Windows.Forms.CheckedListBox();
            this.labelKoppelen = new System.Windows.Forms.Label();
            this.radioButtonRelatie = new System.Windows.Forms.RadioButton();
            this.radioButtonGerelateerd = new System.Windows.Forms.RadioButton();
            this.radioButtonBeide = new System.Windows.Forms.RadioButton();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonAnnuleren = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelBijlagen
            // 
            this.labelBijlagen.AutoSize = true;
            this.labelBijlagen.Location = new System.Drawing.Point(9, 9);
            this.labelBijlagen.Name = "labelBijlagen";
            this.labelBijlagen.Size = new System.Drawing.Size(160, 13);
            this.labelBijlagen.TabIndex = 0;
            this.labelBijlagen.Text = "Welke bijlagen wilt u koppelen?";
            // 
            // checkedListBoxBijlagen
            // 
            this.checkedListBoxBijlagen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkedListBoxBijlagen.CheckOnClick = true;
            this.checkedListBoxBijlagen.DisplayMember = "docu_bestandsnaam";
            this.checkedListBoxBijlagen.FormattingEnabled = true;
            this.checkedListBoxBijlagen.Location = new System.Drawing.Point(12, 28);
            this.checkedListBoxBijlagen.Name = "checkedListBoxBijlagen";
            this.checkedListBoxBijlagen.Size = new System.Drawing.Size(360, 139);
            this.checkedListBoxBijlagen.TabIndex = 1;
            // 
            // labelKoppelen
            // 
            this.labelKoppelen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelKoppelen.AutoSize = true;
            this.labelKoppelen.Location = new System.Drawing.Point(9, 176);
            this.labelKoppelen.Name = "labelKoppelen";
            this.labelKoppelen.Size = new System.Drawing.Size(127, 13);
            this.labelKoppelen.TabIndex = 2;
            this.labelKoppelen.Text = "Waaraan wilt u koppelen?";
            // 
            // radioButtonRelatie
            // 
            this.radioButtonRelatie.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.radioButtonRelatie.AutoSize = true;
            this.radioButtonRelatie.Checked = true;
            this.radioButtonRelatie.Location = new System.Drawing.Point(15, 196);
            this.radioButtonRelatie.Name = "radioButtonRelatie";
            this.radioButtonRelatie.Size = new System.Drawing.Size(57, 17);
            this.radioButtonRelatie.TabIndex = 3;
            this.radioButtonRelatie.TabStop = true;
            this.radioButtonRelatie.Text = "Relatie";
            this.radioButtonRelatie.UseVisualStyleBackColor = true;
            // 
            // radioButtonGerelateerd
            // 
            this.radioButtonGerelateerd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.radioButtonGerelateerd.AutoSize = true;
            this.radioButtonGerelateerd.Location = new System.Drawing.Point(15, 219);
            this.radioButtonGerelateerd.Name = "radioButtonGerelateerd";
            this.radioButtonGerelateerd.Size = new System.Drawing.Size(105, 17);
            this.radioButtonGerelateerd.TabIndex = 4;
            this.radioButtonGerelateerd.Text = "Gerelateerd item";
            this.radioButtonGerelateerd.UseVisualStyleBackColor = true;
            // 
            // radioButtonBeide
            // 
            this.radioButtonBeide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.radioButtonBeide.AutoSize = true;
            this.radioButtonBeide.Location = new System.Drawing.Point(15, 242);
            this.radioButtonBeide.Name = "radioButtonBeide";
            this.radioButtonBeide.Size = new System.Drawing.Size(51, 17);
            this.radioButtonBeide.TabIndex = 5;
            this.radioButtonBeide.Text = "Beide";
            this.radioButtonBeide.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonOK.Location = new System.Drawing.Point(12, 274);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 6;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonAnnuleren
            // 
            this.buttonAnnuleren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAnnuleren.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAnnuleren.Location = new System.Drawing.Point(297, 274);
            this.buttonAnnuleren.Name = "buttonAnnuleren";
            this.buttonAnnuleren.Size = new System.Drawing.Size(75, 23);
            this.buttonAnnuleren.TabIndex = 7;
            this.buttonAnnuleren.Text = "Annuleren";
            this.buttonAnnuleren.UseVisualStyleBackColor = true;
            // 
            // FormBijlagen
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonAnnuleren;
            this.ClientSize = new System.Drawing.Size(384, 309);
            this.Controls.Add(this.buttonAnnuleren);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.radioButtonBeide);
            this.Controls.Add(this.radioButtonGerelateerd);
            this.Controls.Add(this.radioButtonRelatie);
            this.Controls.Add(this.labelKoppelen);
            this.Controls.Add(this.checkedListBoxBijlagen);
            this.Controls.Add(this.labelBijlagen);
            this.MinimizeBox = false;
            this.Name = "FormBijlagen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Bijlagen koppelen";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelBijlagen;
        private System.Windows.Forms.CheckedListBox checkedListBoxBijlagen;
        private System.Windows.Forms.Label labelKoppelen;
        private System.Windows.Forms.RadioButton radioButtonRelatie;
        private System.Windows.Forms.RadioButton radioButtonGerelateerd;
        private System.Windows.Forms.RadioButton radioButtonBeide;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonAnnuleren;
    }
}

namespace OutlookConnect2.Forms
{
    partial class FormZoekRelatie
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormZoekRelatie));
            this.bindingSourcePrel = new System.Windows.Forms.BindingSource(this.components);
            this.textBoxZoek = new System.Windows.Forms.TextBox();
            this.labelZoeken = new System.Windows.Forms.Label();
            this.buttonSelecteren = new System.Windows.Forms.Button();
            this.buttonAnnuleren = new System.Windows.Forms.Button();
            this.timerZoek = new System.Windows.Forms.Timer(this.components);
            this.loadingCircleZoek = new MRG.Controls.UI.LoadingCircle();
            this.backgroundWorkerRelatie = new System.ComponentModel.BackgroundWorker();
            this.dataGridViewRelaties = new OutlookConnect2.UserControls.FledgeDataGridView();
            this.checkBoxActieveRelaties = new System.Windows.Forms.CheckBox();
            this.prelnumDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prelzoeknaamDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prelbnaam1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prelbnaam2DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prelbnaam3DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prelpostkodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prelplaatsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.preltelefoonDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prelemailDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prelwebsiteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.prel_ad = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.searchpriorityDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourcePrel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRelaties)).BeginInit();
            this.SuspendLayout();
            // 
            // bindingSourcePrel
            // 
            this.bindingSourcePrel.DataSource = typeof(FledgeApiModels.Relatie.Prel);
            // 
            // textBoxZoek
            // 
            this.textBoxZoek.Location = new System.Drawing.Point(62, 12);
            this.textBoxZoek.Name = "textBoxZoek";
            this.textBoxZoek.Size = new System.Drawing.Size(270, 20);
            this.textBoxZoek.TabIndex = 1;
            this.textBoxZoek.Text = "< Type hier om een relatie te zoeken >";
            this.textBoxZoek.TextChanged += new System.EventHandler(this.textBoxZoek_TextChanged);
            // 
            // labelZoeken
            // 
            this.labelZoeken.AutoSize = true;
            this.labelZoeken.Location = new System.Drawing.Point(9, 15);
            this.labelZoeken.Name = "labelZoeken";
            this.labelZoeken.Size = new System.Drawing.Size(47, 13);
            this.labelZoeken.TabIndex = 0;
            this.labelZoeken.Text = "Zoeken:";
            // 
            // buttonSelecteren
            // 
            this.buttonSelecteren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonSelecteren.Location = new System.Drawing.Point(12, 256);
            this.buttonSelecteren.Name = "buttonSelecteren";
            this.buttonSelecteren.Size = new System.Drawing.Size(75, 23);
            this.buttonSelecteren.TabIndex = 4;
            this.buttonSelecteren.Text = "Selecteren";
            this.buttonSelecteren.UseVisualStyleBackColor = true;
            this.buttonSelecteren.Click += new System.EventHandler(this.buttonSelecteren_Click);
            // 
            // buttonAnnuleren
            // 
            this.buttonAnnuleren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAnnuleren.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonAnnuleren.Location = new System.Drawing.Point(600, 256);
            this.buttonAnnuleren.Name = "buttonAnnuleren";
            this.buttonAnnuleren.Size = new System.Drawing.Size(75, 23);
            this.buttonAnnuleren.TabIndex = 5;
            this.buttonAnnuleren.Text = "Annuleren";
            this.buttonAnnuleren.UseVisualStyleBackColor = true;
            this.buttonAnnuleren.Click += new System.EventHandler(this.buttonAnnuleren_Click);
            // 
            // timerZoek
            // 
            this.timerZoek.Interval = 600;
            this.timerZoek.Tick += new System.EventHandler(this.timerZoek_Tick);
            // 
            // loadingCircleZoek
            // 
            this.loadingCircleZoek.Active = false;
            this.loadingCircleZoek.Color = System.Drawing.Color.DarkGray;
            this.loadingCircleZoek.InnerCircleRadius = 5;
            this.loadingCircleZoek.Location = new System.Drawing.Point(338, 12);
            this.loadingCircleZoek.Name = "loadingCircleZoek";
            this.loadingCircleZoek.NumberSpoke = 12;
            this.loadingCircleZoek.OuterCircleRadius = 11;
            this.loadingCircleZoek.RotationSpeed = 100;
            this.loadingCircleZoek.Size = new System.Drawing.Size(30, 23);
            this.loadingCircleZoek.SpokeThickness = 2;
            this.loadingCircleZoek.StylePreset = MRG.Controls.UI.LoadingCircle.StylePresets.MacOSX;
            this.loadingCircleZoek.TabIndex = 2;
            this.loadingCircleZoek.Text = "Bezig met zoeken...";
            this.loadingCircleZoek.Visible = false;
            // 
            // backgroundWorkerRelatie
            // 
            this.backgroundWorkerRelatie.WorkerSupportsCancellation = true;
            this.backgroundWorkerRelatie.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerRelatie_DoWork);
            this.backgroundWorkerRelatie.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerRelatie_RunWorkerCompleted);
            // 
            // dataGridViewRelaties
            // 
            this.dataGridViewRelaties.AllowUserToAddRows = false;
            this.dataGridViewRelaties.AllowUserToDeleteRows = false;
            this.dataGridViewRelaties.AllowUserToOrderColumns = true;
            this.dataGridViewRelaties.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewRelaties.AutoGenerateColumns = false;
            this.dataGridViewRelaties.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewRelaties.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewRelaties.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridViewRelaties.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRelaties.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.prelnumDataGridViewTextBoxColumn,
            this.prelzoeknaamDataGridViewTextBoxColumn,
            this.prelbnaam1DataGridViewTextBoxColumn,
            this.prelbnaam2DataGridViewTextBoxColumn,
            this.prelbnaam3DataGridViewTextBoxColumn,
            this.prelpostkodeDataGridViewTextBoxColumn,
            this.prelplaatsDataGridViewTextBoxColumn,
            this.preltelefoonDataGridViewTextBoxColumn,
            this.prelemailDataGridViewTextBoxColumn,
            this.prelwebsiteDataGridViewTextBoxColumn,
            this.prel_ad,
            this.searchpriorityDataGridViewTextBoxColumn});
            this.dataGridViewRelaties.DataSource = this.bindingSourcePrel;
            this.dataGridViewRelaties.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridViewRelaties.Location = new System.Drawing.Point(12, 38);
            this.dataGridViewRelaties.Name = "dataGridViewRelaties";
            this.dataGridViewRelaties.ReadOnly = true;
            this.dataGridViewRelaties.RowHeadersVisible = false;
            this.dataGridViewRelaties.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewRelaties.Size = new System.Drawing.Size(663, 212);
            this.dataGridViewRelaties.TabIndex = 3;
            this.dataGridViewRelaties.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewRelaties_CellDoubleClick);
            // 
            // checkBoxActieveRelaties
            // 
            this.checkBoxActieveRelaties.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxActieveRelaties.AutoSize = true;
            this.checkBoxActieveRelaties.Checked = true;
            this.checkBoxActieveRelaties.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxActieveRelaties.Location = new System.Drawing.Point(508, 14);
            this.checkBoxActieveRelaties.Name = "checkBoxActieveRelaties";
            this.checkBoxActieveRelaties.Size = new System.Drawing.Size(167, 17);
            this.checkBoxActieveRelaties.TabIndex = 6;
            this.checkBoxActieveRelaties.TabStop = false;
            this.checkBoxActieveRelaties.Text = "Zoek alleen in actieve relaties";
            this.checkBoxActieveRelaties.UseVisualStyleBackColor = true;
            this.checkBoxActieveRelaties.CheckedChanged += new System.EventHandler(this.checkBoxActieveRelaties_CheckedChanged);
            // 
            // prelnumDataGridViewTextBoxColumn
            // 
            this.prelnumDataGridViewTextBoxColumn.DataPropertyName = "prel_num";
            this.prelnumDataGridViewTextBoxColumn.Frozen = true;
            this.prelnumDataGridViewTextBoxColumn.HeaderText = "RelatieNr";
            this.prelnumDataGridViewTextBoxColumn.Name = "prelnumDataGridViewTextBoxColumn";
            this.prelnumDataGridViewTextBoxColumn.ReadOnly = true;
            this.prelnumDataGridViewTextBoxColumn.Width = 75;
            // 
            // prelzoeknaamDataGridViewTextBoxColumn
            // 
            this.prelzoeknaamDataGridViewTextBoxColumn.DataPropertyName = "prel_zoeknaam";
            this.prelzoeknaamDataGridViewTextBoxColumn.Frozen = true;
            this.prelzoeknaamDataGridViewTextBoxColumn.HeaderText = "Zoeknaam";
            this.prelzoeknaamDataGridViewTextBoxColumn.Name = "prelzoeknaamDataGridViewTextBoxColumn";
            this.prelzoeknaamDataGridViewTextBoxColumn.ReadOnly = true;
            this.prelzoeknaamDataGridViewTextBoxColumn.Visible = false;
            this.prelzoeknaamDataGridViewTextBoxColumn.Width = 104;
            // 
            // prelbnaam1DataGridViewTextBoxColumn
            // 
            this.prelbnaam1DataGridViewTextBoxColumn.DataPropertyName = "prel_bnaam_1";
            this.prelbnaam1DataGridViewTextBoxColumn.Frozen = true;
            this.prelbnaam1DataGridViewTextBoxColumn.HeaderText = "Bedrijfsnaam";
            this.prelbnaam1DataGridViewTextBoxColumn.Name = "prelbnaam1DataGridViewTextBoxColumn";
            this.prelbnaam1DataGridViewTextBoxColumn.ReadOnly = true;
            this.prelbnaam1DataGridViewTextBoxColumn.Width = 99;
            // 
            // prelbnaam2DataGridViewTextBoxColumn
            // 
            this.prelbnaam2DataGridViewTextBoxColumn.DataPropertyName = "prel_bnaam_2";
            this.prelbnaam2DataGridViewTextBoxColumn.Frozen = true;
            this.prelbnaam2DataGridViewTextBoxColumn.HeaderText = "Bedrijfsnaam 2";
            this.prelbnaam2DataGridViewTextBoxColumn.Name = "prelbnaam2DataGridViewTextBoxColumn";
            this.prelbnaam2DataGridViewTextBoxColumn.ReadOnly = true;
            this.prelbnaam2DataGridViewTextBoxColumn.Width = 99;
            // 
            // prelbnaam3DataGridViewTextBoxColumn
            // 
            this.prelbnaam3DataGridViewTextBoxColumn.DataPropertyName = "prel_bnaam_3";
            this.prelbnaam3DataGridViewTextBoxColumn.Frozen = true;
            this.prelbnaam3DataGridViewTextBoxColumn.HeaderText = "Bedrijfsnaam 3";
            this.prelbnaam3DataGridViewTextBoxColumn.Name = "prelbnaam3DataGridViewTextBoxColumn";
            this.prelbnaam3DataGridViewTextBoxColumn.ReadOnly = true;
            this.prelbnaam3DataGridViewTextBoxColumn.Width = 99;
            // 
            // prelpostkodeDataGridViewTextBoxColumn
            // 
            this.prelpostkodeDataGridViewTextBoxColumn.DataPropertyName = "prel_postkode";
            this.prelpostkodeDataGridViewTextBoxColumn.Frozen = true;
            this.prelpostkodeDataGridViewTextBoxColumn.HeaderText = "Postcode";
            this.prelpostkodeDataGridViewTextBoxColumn.Name = "prelpostkodeDataGridViewTextBoxColumn";
            this.prelpostkodeDataGridViewTextBoxColumn.ReadOnly = true;
            this.prelpostkodeDataGridViewTextBoxColumn.Width = 99;
            // 
            // prelplaatsDataGridViewTextBoxColumn
            // 
            this.prelplaatsDataGridViewTextBoxColumn.DataPropertyName = "prel_plaats";
            this.prelplaatsDataGridViewTextBoxColumn.Frozen = true;
            this.prelplaatsDataGridViewTextBoxColumn.HeaderText = "Plaats";
            this.prelplaatsDataGridViewTextBoxColumn.Name = "prelplaatsDataGridViewTextBoxColumn";
            this.prelplaatsDataGridViewTextBoxColumn.ReadOnly = true;
            this.prelplaatsDataGridViewTextBoxColumn.Width = 83;
            // 
            // preltelefoonDataGridViewTextBoxColumn
            // 
            this.preltelefoonDataGridViewTextBoxColumn.DataPropertyName = "prel_telefoon";
            this.preltelefoonDataGridViewTextBoxColumn.Frozen = true;
            this.preltelefoonDataGridViewTextBoxColumn.HeaderText = "Telefoon";
            this.preltelefoonDataGridViewTextBoxColumn.Name = "preltelefoonDataGridViewTextBoxColumn";
            this.preltelefoonDataGridViewTextBoxColumn.ReadOnly = true;
            this.preltelefoonDataGridViewTextBoxColumn.Visible = false;
            this.preltelefoonDataGridViewTextBoxColumn.Width = 93;
            // 
            // prelemailDataGridViewTextBoxColumn
            // 
            this.prelemailDataGridViewTextBoxColumn.DataPropertyName = "prel_email";
            this.prelemailDataGridViewTextBoxColumn.Frozen = true;
            this.prelemailDataGridViewTextBoxColumn.HeaderText = "E-mail";
            this.prelemailDataGridViewTextBoxColumn.Name = "prelemailDataGridViewTextBoxColumn";
            this.prelemailDataGridViewTextBoxColumn.ReadOnly = true;
            this.prelemailDataGridViewTextBoxColumn.Width = 79;
            // 
            // prelwebsiteDataGridViewTextBoxColumn
            // 
            this.prelwebsiteDataGridViewTextBoxColumn.DataPropertyName = "prel_website";
            this.prelwebsiteDataGridViewTextBoxColumn.Frozen = true;
            this.prelwebsiteDataGridViewTextBoxColumn.HeaderText = "Website";
            this.prelwebsiteDataGridViewTextBoxColumn.Name = "prelwebsiteDataGridViewTextBoxColumn";
            this.prelwebsiteDataGridViewTextBoxColumn.ReadOnly = true;
            this.prelwebsiteDataGridViewTextBoxColumn.Width = 91;
            // 
            // prel_ad
            // 
            this.prel_ad.DataPropertyName = "prel_ad";
            this.prel_ad.Frozen = true;
            this.prel_ad.HeaderText = "Actief";
            this.prel_ad.Name = "prel_ad";
            this.prel_ad.ReadOnly = true;
            // 
            // searchpriorityDataGridViewTextBoxColumn
            // 
            this.searchpriorityDataGridViewTextBoxColumn.DataPropertyName = "searchpriority";
            this.searchpriorityDataGridViewTextBoxColumn.HeaderText = "Zoekscore";
            this.searchpriorityDataGridViewTextBoxColumn.Name = "searchpriorityDataGridViewTextBoxColumn";
            this.searchpriorityDataGridViewTextBoxColumn.ReadOnly = true;
            this.searchpriorityDataGridViewTextBoxColumn.Width = 94;
            // 
            // FormZoekRelatie
            // 
            this.AcceptButton = this.buttonSelecteren;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonAnnuleren;
            this.ClientSize = new System.Drawing.Size(687, 285);
            this.Controls.Add(this.checkBoxActieveRelaties);
            this.Controls.Add(this.loadingCircleZoek);
            this.Controls.Add(this.buttonAnnuleren);
            this.Controls.Add(this.buttonSelecteren);
            this.Controls.Add(this.labelZoeken);
            this.Controls.Add(this.textBoxZoek);
            this.Controls.Add(this.dataGridViewRelaties);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormZoekRelatie";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Relatie selecteren";
            this.Load += new System.EventHandler(this.FormZoekRelatie_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourcePrel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRelaties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.BindingSource bindingSourcePrel;
        private System.Windows.Forms.TextBox textBoxZoek;
        private System.Windows.Forms.Label labelZoeken;
        private System.Windows.Forms.Button buttonSelecteren;
        private System.Windows.Forms.Button buttonAnnuleren;
        private System.Windows.Forms.Timer timerZoek;
        private MRG.Controls.UI.LoadingCircle loadingCircleZoek;
        private System.ComponentModel.BackgroundWorker backgroundWorkerRelatie;
        private OutlookConnect2.UserControls.FledgeDataGridView dataGridViewRelaties;
        private System.Windows.Forms.CheckBox checkBoxActieveRelaties;
        private System.Windows.Forms.DataGridViewTextBoxColumn prelnumDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn prelzoeknaamDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn prelbnaam1DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn prelbnaam2DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn prelbnaam3DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn prelpostkodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn prelplaatsDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn preltelefoonDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn prelemailDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn prelwebsiteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn prel_ad;
        private System.Windows.Forms.DataGridViewTextBoxColumn searchpriorityDataGridViewTextBoxColumn;
    }
}

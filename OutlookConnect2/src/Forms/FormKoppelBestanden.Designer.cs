namespace OutlookConnect2.Forms
{
    partial class FormKoppelBestanden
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormKoppelBestanden));
            this.labelNietGekoppeld = new System.Windows.Forms.Label();
            this.panelError = new System.Windows.Forms.Panel();
            this.linkLabelFoutmelding = new System.Windows.Forms.LinkLabel();
            this.buttonMeerInfo = new System.Windows.Forms.Button();
            this.buttonConfiguratie = new System.Windows.Forms.Button();
            this.bindingSourceDcat = new System.Windows.Forms.BindingSource(this.components);
            this.listBoxKoppelingen = new System.Windows.Forms.ListBox();
            this.bindingSourceDisplayableKdoc = new System.Windows.Forms.BindingSource(this.components);
            this.comboBoxAdministraties = new System.Windows.Forms.ComboBox();
            this.bindingSourceAdministratie = new System.Windows.Forms.BindingSource(this.components);
            this.comboBoxCategorie = new System.Windows.Forms.ComboBox();
            this.backgroundWorkerZoekRelatieBijEmailadres = new System.ComponentModel.BackgroundWorker();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.buttonKoppelRelatie = new System.Windows.Forms.Button();
            this.buttonSettings = new System.Windows.Forms.Button();
            this.buttonZoekRelatie = new System.Windows.Forms.Button();
            this.buttonKoppelGerelateerd = new System.Windows.Forms.Button();
            this.dataGridViewBestanden = new System.Windows.Forms.DataGridView();
            this.FileIconDataGridViewImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.docubestandsnaamDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.docurapportDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.docuoms1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.docuoms2DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.docuoms3DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.documemoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSourceDocu = new System.Windows.Forms.BindingSource(this.components);
            this.labelZoeken = new System.Windows.Forms.Label();
            this.textBoxSearch = new System.Windows.Forms.TextBox();
            this.groupBoxRelatie = new System.Windows.Forms.GroupBox();
            this.loadingCircleRelatieZoeken = new MRG.Controls.UI.LoadingCircle();
            this.labelRelatieTelefoon = new System.Windows.Forms.Label();
            this.bindingSourceKoppelRelatie = new System.Windows.Forms.BindingSource(this.components);
            this.labelRelatiePlaats = new System.Windows.Forms.Label();
            this.labelLoading = new System.Windows.Forms.Label();
            this.labelRelatieNummer = new System.Windows.Forms.Label();
            this.labelRelatieNaam = new System.Windows.Forms.Label();
            this.pictureBoxRelatie = new System.Windows.Forms.PictureBox();
            this.linkLabelInfo = new System.Windows.Forms.LinkLabel();
            this.groupBoxAdministratie = new System.Windows.Forms.GroupBox();
            this.toonPrelGerelateerdeItems = new OutlookConnect2.UserControls.ToonPrelGerelateerdeItems();
            this.groupBoxKoppelingen = new System.Windows.Forms.GroupBox();
            this.buttonKoppelBijlagen = new System.Windows.Forms.Button();
            this.groupBoxCategorie = new System.Windows.Forms.GroupBox();
            this.panelConfigured = new System.Windows.Forms.Panel();
            this.groupBoxBijbehorendeGegevens = new System.Windows.Forms.GroupBox();
            this.backgroundWorkerInitialisatie = new System.ComponentModel.BackgroundWorker();
            this.labelSleepBestanden = new System.Windows.Forms.Label();
            this.labelKoppeldoelen = new System.Windows.Forms.Label();
            this.panelError.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceDcat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceDisplayableKdoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAdministratie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBestanden)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceDocu)).BeginInit();
            this.groupBoxRelatie.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceKoppelRelatie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRelatie)).BeginInit();
            this.groupBoxAdministratie.SuspendLayout();
            this.groupBoxKoppelingen.SuspendLayout();
            this.groupBoxCategorie.SuspendLayout();
            this.panelConfigured.SuspendLayout();
            this.groupBoxBijbehorendeGegevens.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelNietGekoppeld
            // 
            this.labelNietGekoppeld.BackColor = System.Drawing.SystemColors.Window;
            this.labelNietGekoppeld.ForeColor = System.Drawing.Color.Red;
            this.labelNietGekoppeld.Location = new System.Drawing.Point(11, 32);
            this.labelNietGekoppeld.Name = "labelNietGekoppeld";
            this.labelNietGekoppeld.Size = new System.Drawing.Size(173, 94);
            this.labelNietGekoppeld.TabIndex = 1;
            this.labelNietGekoppeld.Text = "De bestanden zullen \r\nniet worden gekoppeld!\r\n\r\nVoeg, indien gewenst, een relatie" +
    ", offerte of order toe waar de bestanden aan gekoppeld moet worden.";
            this.labelNietGekoppeld.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panelError
            // 
            this.panelError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.panelError.Controls.Add(this.linkLabelFoutmelding);
            this.panelError.Controls.Add(this.buttonMeerInfo);
            this.panelError.Controls.Add(this.buttonConfiguratie);
            this.panelError.Location = new System.Drawing.Point(0, 187);
            this.panelError.Name = "panelError";
            this.panelError.Size = new System.Drawing.Size(960, 250);
            this.panelError.TabIndex = 5;
            // 
            // linkLabelFoutmelding
            // 
            this.linkLabelFoutmelding.AutoSize = true;
            this.linkLabelFoutmelding.Location = new System.Drawing.Point(21, 19);
            this.linkLabelFoutmelding.Name = "linkLabelFoutmelding";
            this.linkLabelFoutmelding.Size = new System.Drawing.Size(64, 13);
            this.linkLabelFoutmelding.TabIndex = 16;
            this.linkLabelFoutmelding.TabStop = true;
            this.linkLabelFoutmelding.Text = "Foutmelding";
            this.linkLabelFoutmelding.UseMnemonic = false;
            this.linkLabelFoutmelding.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelFoutmelding_LinkClicked);
            // 
            // buttonMeerInfo
            // 
            this.buttonMeerInfo.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonMeerInfo.Location = new System.Drawing.Point(24, 90);
            this.buttonMeerInfo.Name = "buttonMeerInfo";
            this.buttonMeerInfo.Size = new System.Drawing.Size(105, 23);
            this.buttonMeerInfo.TabIndex = 14;
            this.buttonMeerInfo.Text = "Meer informatie";
            this.buttonMeerInfo.UseVisualStyleBackColor = true;
            this.buttonMeerInfo.Click += new System.EventHandler(this.buttonMeerInfo_Click);
            // 
            // buttonConfiguratie
            // 
            this.buttonConfiguratie.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonConfiguratie.Location = new System.Drawing.Point(135, 90);
            this.buttonConfiguratie.Name = "buttonConfiguratie";
            this.buttonConfiguratie.Size = new System.Drawing.Size(75, 23);
            this.buttonConfiguratie.TabIndex = 13;
            this.buttonConfiguratie.Text = "Instellingen";
            this.buttonConfiguratie.UseVisualStyleBackColor = true;
            this.buttonConfiguratie.Click += new System.EventHandler(this.buttonConfiguratie_Click);
            // 
            // bindingSourceDcat
            // 
            this.bindingSourceDcat.DataSource = typeof(FledgeApiModels.Documents.Dcat);
            // 
            // listBoxKoppelingen
            // 
            this.listBoxKoppelingen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxKoppelingen.DataSource = this.bindingSourceDisplayableKdoc;
            this.listBoxKoppelingen.DisplayMember = "Omschrijving";
            this.listBoxKoppelingen.FormattingEnabled = true;
            this.listBoxKoppelingen.Location = new System.Drawing.Point(3, 22);
            this.listBoxKoppelingen.Name = "listBoxKoppelingen";
            this.listBoxKoppelingen.Size = new System.Drawing.Size(186, 108);
            this.listBoxKoppelingen.TabIndex = 0;
            this.toolTip1.SetToolTip(this.listBoxKoppelingen, "Deze items worden gekoppeld in Fledge. Met behulp van de delete toets\r\nkunt u een " +
        "item verwijderen.");
            this.listBoxKoppelingen.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBoxKoppelingen_KeyDown);
            this.listBoxKoppelingen.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBoxKoppelingen_MouseDoubleClick);
            // 
            // bindingSourceDisplayableKdoc
            // 
            this.bindingSourceDisplayableKdoc.AllowNew = true;
            this.bindingSourceDisplayableKdoc.DataSource = typeof(FledgeApiModels.Documents.DisplayableKdoc);
            this.bindingSourceDisplayableKdoc.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.bindingSourceDisplayableKdoc_ListChanged);
            // 
            // comboBoxAdministraties
            // 
            this.comboBoxAdministraties.DataSource = this.bindingSourceAdministratie;
            this.comboBoxAdministraties.DisplayMember = "admi_naam";
            this.comboBoxAdministraties.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAdministraties.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBoxAdministraties.FormattingEnabled = true;
            this.comboBoxAdministraties.Location = new System.Drawing.Point(7, 14);
            this.comboBoxAdministraties.Name = "comboBoxAdministraties";
            this.comboBoxAdministraties.Size = new System.Drawing.Size(189, 21);
            this.comboBoxAdministraties.TabIndex = 0;
            this.comboBoxAdministraties.ValueMember = "admi_num";
            this.comboBoxAdministraties.SelectionChangeCommitted += new System.EventHandler(this.comboBoxAdministraties_SelectionChangeCommitted);
            this.comboBoxAdministraties.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.comboBoxAdministraties_Format);
            // 
            // bindingSourceAdministratie
            // 
            this.bindingSourceAdministratie.DataSource = typeof(FledgeApiModels.Sys.Admi);
            // 
            // comboBoxCategorie
            // 
            this.comboBoxCategorie.DataSource = this.bindingSourceDcat;
            this.comboBoxCategorie.DisplayMember = "dcat_oms";
            this.comboBoxCategorie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCategorie.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboBoxCategorie.FormattingEnabled = true;
            this.comboBoxCategorie.Location = new System.Drawing.Point(7, 14);
            this.comboBoxCategorie.Name = "comboBoxCategorie";
            this.comboBoxCategorie.Size = new System.Drawing.Size(180, 21);
            this.comboBoxCategorie.TabIndex = 0;
            this.comboBoxCategorie.ValueMember = "dcat_code";
            this.comboBoxCategorie.SelectionChangeCommitted += new System.EventHandler(this.comboBoxCategorie_SelectionChangeCommitted);
            // 
            // toolTip1
            // 
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip1.ToolTipTitle = "Info:";
            // 
            // buttonKoppelRelatie
            // 
            this.buttonKoppelRelatie.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonKoppelRelatie.Image = global::OutlookConnect2.Properties.Resources.koppel_prel;
            this.buttonKoppelRelatie.Location = new System.Drawing.Point(63, 160);
            this.buttonKoppelRelatie.Name = "buttonKoppelRelatie";
            this.buttonKoppelRelatie.Size = new System.Drawing.Size(45, 39);
            this.buttonKoppelRelatie.TabIndex = 30;
            this.toolTip1.SetToolTip(this.buttonKoppelRelatie, "Voeg relatie toe aan lijst van koppeldoelen");
            this.buttonKoppelRelatie.UseVisualStyleBackColor = true;
            this.buttonKoppelRelatie.Click += new System.EventHandler(this.buttonKoppelRelatie_Click);
            // 
            // buttonSettings
            // 
            this.buttonSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSettings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonSettings.FlatAppearance.BorderSize = 0;
            this.buttonSettings.Image = global::OutlookConnect2.Properties.Resources.settings;
            this.buttonSettings.Location = new System.Drawing.Point(151, 160);
            this.buttonSettings.Name = "buttonSettings";
            this.buttonSettings.Size = new System.Drawing.Size(45, 39);
            this.buttonSettings.TabIndex = 29;
            this.toolTip1.SetToolTip(this.buttonSettings, "Instellingen");
            this.buttonSettings.UseVisualStyleBackColor = true;
            this.buttonSettings.Click += new System.EventHandler(this.buttonSettings_Click);
            // 
            // buttonZoekRelatie
            // 
            this.buttonZoekRelatie.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonZoekRelatie.Image = global::OutlookConnect2.Properties.Resources.search;
            this.buttonZoekRelatie.Location = new System.Drawing.Point(6, 160);
            this.buttonZoekRelatie.Name = "buttonZoekRelatie";
            this.buttonZoekRelatie.Size = new System.Drawing.Size(45, 39);
            this.buttonZoekRelatie.TabIndex = 28;
            this.toolTip1.SetToolTip(this.buttonZoekRelatie, "Zoek relatie");
            this.buttonZoekRelatie.UseVisualStyleBackColor = true;
            this.buttonZoekRelatie.Click += new System.EventHandler(this.buttonZoekRelatie_Click);
            // 
            // buttonKoppelGerelateerd
            // 
            this.buttonKoppelGerelateerd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonKoppelGerelateerd.Enabled = false;
            this.buttonKoppelGerelateerd.Image = global::OutlookConnect2.Properties.Resources.koppel_items;
            this.buttonKoppelGerelateerd.Location = new System.Drawing.Point(496, 8);
            this.buttonKoppelGerelateerd.Name = "buttonKoppelGerelateerd";
            this.buttonKoppelGerelateerd.Size = new System.Drawing.Size(45, 39);
            this.buttonKoppelGerelateerd.TabIndex = 31;
            this.toolTip1.SetToolTip(this.buttonKoppelGerelateerd, "Voeg geselecteerde offerte/order toe aan lijst van koppeldoelen");
            this.buttonKoppelGerelateerd.UseVisualStyleBackColor = true;
            this.buttonKoppelGerelateerd.Click += new System.EventHandler(this.buttonKoppelGerelateerd_Click);
            // 
            // dataGridViewBestanden
            // 
            this.dataGridViewBestanden.AllowDrop = true;
            this.dataGridViewBestanden.AllowUserToAddRows = false;
            this.dataGridViewBestanden.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBestanden.AutoGenerateColumns = false;
            this.dataGridViewBestanden.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridViewBestanden.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewBestanden.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewBestanden.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridViewBestanden.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBestanden.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FileIconDataGridViewImageColumn,
            this.docubestandsnaamDataGridViewTextBoxColumn,
            this.docurapportDataGridViewTextBoxColumn,
            this.docuoms1DataGridViewTextBoxColumn,
            this.docuoms2DataGridViewTextBoxColumn,
            this.docuoms3DataGridViewTextBoxColumn,
            this.documemoDataGridViewTextBoxColumn});
            this.dataGridViewBestanden.DataSource = this.bindingSourceDocu;
            this.dataGridViewBestanden.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridViewBestanden.Location = new System.Drawing.Point(3, 31);
            this.dataGridViewBestanden.Name = "dataGridViewBestanden";
            this.dataGridViewBestanden.RowHeadersVisible = false;
            this.dataGridViewBestanden.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewBestanden.ShowCellToolTips = false;
            this.dataGridViewBestanden.Size = new System.Drawing.Size(950, 137);
            this.dataGridViewBestanden.TabIndex = 7;
            this.toolTip1.SetToolTip(this.dataGridViewBestanden, "Sleep de te koppelen bestanden naar deze lijst.\r\nVul indien gewenst de omschrijvi" +
        "ngsvelden in.");
            this.dataGridViewBestanden.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridViewBestanden_CellFormatting);
            this.dataGridViewBestanden.DragDrop += new System.Windows.Forms.DragEventHandler(this.dataGridViewBestanden_DragDrop);
            this.dataGridViewBestanden.DragEnter += new System.Windows.Forms.DragEventHandler(this.dataGridViewBestanden_DragEnter);
            // 
            // FileIconDataGridViewImageColumn
            // 
            this.FileIconDataGridViewImageColumn.HeaderText = "";
            this.FileIconDataGridViewImageColumn.MinimumWidth = 16;
            this.FileIconDataGridViewImageColumn.Name = "FileIconDataGridViewImageColumn";
            this.FileIconDataGridViewImageColumn.ReadOnly = true;
            this.FileIconDataGridViewImageColumn.Width = 16;
            // 
            // docubestandsnaamDataGridViewTextBoxColumn
            // 
            this.docubestandsnaamDataGridViewTextBoxColumn.DataPropertyName = "docu_bestandsnaam";
            this.docubestandsnaamDataGridViewTextBoxColumn.HeaderText = "Bestandsnaam";
            this.docubestandsnaamDataGridViewTextBoxColumn.Name = "docubestandsnaamDataGridViewTextBoxColumn";
            this.docubestandsnaamDataGridViewTextBoxColumn.ReadOnly = true;
            this.docubestandsnaamDataGridViewTextBoxColumn.Width = 102;
            // 
            // docurapportDataGridViewTextBoxColumn
            // 
            this.docurapportDataGridViewTextBoxColumn.DataPropertyName = "docu_rapport";
            this.docurapportDataGridViewTextBoxColumn.HeaderText = "Volledig pad";
            this.docurapportDataGridViewTextBoxColumn.Name = "docurapportDataGridViewTextBoxColumn";
            this.docurapportDataGridViewTextBoxColumn.ReadOnly = true;
            this.docurapportDataGridViewTextBoxColumn.Width = 90;
            // 
            // docuoms1DataGridViewTextBoxColumn
            // 
            this.docuoms1DataGridViewTextBoxColumn.DataPropertyName = "docu_oms_1";
            this.docuoms1DataGridViewTextBoxColumn.HeaderText = "Omschrijving 1";
            this.docuoms1DataGridViewTextBoxColumn.MaxInputLength = 35;
            this.docuoms1DataGridViewTextBoxColumn.Name = "docuoms1DataGridViewTextBoxColumn";
            this.docuoms1DataGridViewTextBoxColumn.Width = 101;
            // 
            // docuoms2DataGridViewTextBoxColumn
            // 
            this.docuoms2DataGridViewTextBoxColumn.DataPropertyName = "docu_oms_2";
            this.docuoms2DataGridViewTextBoxColumn.HeaderText = "Omschrijving 2";
            this.docuoms2DataGridViewTextBoxColumn.MaxInputLength = 35;
            this.docuoms2DataGridViewTextBoxColumn.Name = "docuoms2DataGridViewTextBoxColumn";
            this.docuoms2DataGridViewTextBoxColumn.Width = 101;
            // 
            // docuoms3DataGridViewTextBoxColumn
            // 
            this.docuoms3DataGridViewTextBoxColumn.DataPropertyName = "docu_oms_3";
            this.docuoms3DataGridViewTextBoxColumn.HeaderText = "Omschrijving 3";
            this.docuoms3DataGridViewTextBoxColumn.MaxInputLength = 35;
            this.docuoms3DataGridViewTextBoxColumn.Name = "docuoms3DataGridViewTextBoxColumn";
            this.docuoms3DataGridViewTextBoxColumn.Width = 101;
            // 
            // documemoDataGridViewTextBoxColumn
            // 
            this.documemoDataGridViewTextBoxColumn.DataPropertyName = "docu_memo";
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.documemoDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.documemoDataGridViewTextBoxColumn.HeaderText = "Memo";
            this.documemoDataGridViewTextBoxColumn.MaxInputLength = 2500;
            this.documemoDataGridViewTextBoxColumn.Name = "documemoDataGridViewTextBoxColumn";
            this.documemoDataGridViewTextBoxColumn.Width = 61;
            // 
            // bindingSourceDocu
            // 
            this.bindingSourceDocu.DataSource = typeof(FledgeApiModels.Documents.Docu);
            this.bindingSourceDocu.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.bindingSourceDocu_ListChanged);
            // 
            // labelZoeken
            // 
            this.labelZoeken.AutoSize = true;
            this.labelZoeken.Location = new System.Drawing.Point(6, 30);
            this.labelZoeken.Name = "labelZoeken";
            this.labelZoeken.Size = new System.Drawing.Size(47, 13);
            this.labelZoeken.TabIndex = 37;
            this.labelZoeken.Text = "Zoeken:";
            // 
            // textBoxSearch
            // 
            this.textBoxSearch.Location = new System.Drawing.Point(59, 27);
            this.textBoxSearch.Name = "textBoxSearch";
            this.textBoxSearch.Size = new System.Drawing.Size(203, 20);
            this.textBoxSearch.TabIndex = 36;
            this.textBoxSearch.TextChanged += new System.EventHandler(this.textBoxSearch_TextChanged);
            // 
            // groupBoxRelatie
            // 
            this.groupBoxRelatie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxRelatie.Controls.Add(this.buttonKoppelRelatie);
            this.groupBoxRelatie.Controls.Add(this.buttonSettings);
            this.groupBoxRelatie.Controls.Add(this.buttonZoekRelatie);
            this.groupBoxRelatie.Controls.Add(this.loadingCircleRelatieZoeken);
            this.groupBoxRelatie.Controls.Add(this.labelRelatieTelefoon);
            this.groupBoxRelatie.Controls.Add(this.labelRelatiePlaats);
            this.groupBoxRelatie.Controls.Add(this.labelLoading);
            this.groupBoxRelatie.Controls.Add(this.labelRelatieNummer);
            this.groupBoxRelatie.Controls.Add(this.labelRelatieNaam);
            this.groupBoxRelatie.Controls.Add(this.pictureBoxRelatie);
            this.groupBoxRelatie.Controls.Add(this.linkLabelInfo);
            this.groupBoxRelatie.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBoxRelatie.Location = new System.Drawing.Point(3, 45);
            this.groupBoxRelatie.Name = "groupBoxRelatie";
            this.groupBoxRelatie.Size = new System.Drawing.Size(202, 202);
            this.groupBoxRelatie.TabIndex = 7;
            this.groupBoxRelatie.TabStop = false;
            this.groupBoxRelatie.Text = "Relatie";
            // 
            // loadingCircleRelatieZoeken
            // 
            this.loadingCircleRelatieZoeken.Active = false;
            this.loadingCircleRelatieZoeken.Color = System.Drawing.Color.DarkGray;
            this.loadingCircleRelatieZoeken.InnerCircleRadius = 5;
            this.loadingCircleRelatieZoeken.Location = new System.Drawing.Point(151, 16);
            this.loadingCircleRelatieZoeken.Name = "loadingCircleRelatieZoeken";
            this.loadingCircleRelatieZoeken.NumberSpoke = 12;
            this.loadingCircleRelatieZoeken.OuterCircleRadius = 11;
            this.loadingCircleRelatieZoeken.RotationSpeed = 100;
            this.loadingCircleRelatieZoeken.Size = new System.Drawing.Size(45, 23);
            this.loadingCircleRelatieZoeken.SpokeThickness = 2;
            this.loadingCircleRelatieZoeken.StylePreset = MRG.Controls.UI.LoadingCircle.StylePresets.MacOSX;
            this.loadingCircleRelatieZoeken.TabIndex = 27;
            this.loadingCircleRelatieZoeken.TabStop = false;
            this.loadingCircleRelatieZoeken.Text = "loadingCircleRelatieZoeken";
            this.loadingCircleRelatieZoeken.Visible = false;
            // 
            // labelRelatieTelefoon
            // 
            this.labelRelatieTelefoon.AutoSize = true;
            this.labelRelatieTelefoon.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceKoppelRelatie, "prel_telefoon", true));
            this.labelRelatieTelefoon.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelRelatieTelefoon.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRelatieTelefoon.Location = new System.Drawing.Point(6, 99);
            this.labelRelatieTelefoon.Name = "labelRelatieTelefoon";
            this.labelRelatieTelefoon.Size = new System.Drawing.Size(83, 15);
            this.labelRelatieTelefoon.TabIndex = 26;
            this.labelRelatieTelefoon.Text = "relatietelefoon";
            this.labelRelatieTelefoon.UseMnemonic = false;
            // 
            // bindingSourceKoppelRelatie
            // 
            this.bindingSourceKoppelRelatie.DataSource = typeof(FledgeApiModels.Relatie.Prel);
            // 
            // labelRelatiePlaats
            // 
            this.labelRelatiePlaats.AutoSize = true;
            this.labelRelatiePlaats.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceKoppelRelatie, "prel_plaats", true));
            this.labelRelatiePlaats.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelRelatiePlaats.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRelatiePlaats.Location = new System.Drawing.Point(6, 83);
            this.labelRelatiePlaats.Name = "labelRelatiePlaats";
            this.labelRelatiePlaats.Size = new System.Drawing.Size(70, 15);
            this.labelRelatiePlaats.TabIndex = 22;
            this.labelRelatiePlaats.Text = "relatieplaats";
            this.labelRelatiePlaats.UseMnemonic = false;
            // 
            // labelLoading
            // 
            this.labelLoading.AutoSize = true;
            this.labelLoading.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelLoading.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLoading.Location = new System.Drawing.Point(60, 13);
            this.labelLoading.Name = "labelLoading";
            this.labelLoading.Size = new System.Drawing.Size(88, 13);
            this.labelLoading.TabIndex = 21;
            this.labelLoading.Text = "Relatie zoeken..";
            this.labelLoading.Visible = false;
            // 
            // labelRelatieNummer
            // 
            this.labelRelatieNummer.AutoSize = true;
            this.labelRelatieNummer.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceKoppelRelatie, "prel_num", true));
            this.labelRelatieNummer.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelRelatieNummer.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRelatieNummer.Location = new System.Drawing.Point(60, 42);
            this.labelRelatieNummer.Name = "labelRelatieNummer";
            this.labelRelatieNummer.Size = new System.Drawing.Size(83, 25);
            this.labelRelatieNummer.TabIndex = 20;
            this.labelRelatieNummer.Text = "relatienr";
            // 
            // labelRelatieNaam
            // 
            this.labelRelatieNaam.AutoSize = true;
            this.labelRelatieNaam.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceKoppelRelatie, "prel_bnaam_1", true));
            this.labelRelatieNaam.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelRelatieNaam.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRelatieNaam.Location = new System.Drawing.Point(6, 68);
            this.labelRelatieNaam.MinimumSize = new System.Drawing.Size(160, 0);
            this.labelRelatieNaam.Name = "labelRelatieNaam";
            this.labelRelatieNaam.Size = new System.Drawing.Size(160, 15);
            this.labelRelatieNaam.TabIndex = 19;
            this.labelRelatieNaam.Text = "relatienaam";
            this.labelRelatieNaam.UseMnemonic = false;
            // 
            // pictureBoxRelatie
            // 
            this.pictureBoxRelatie.Image = global::OutlookConnect2.Properties.Resources.RelatieNo;
            this.pictureBoxRelatie.Location = new System.Drawing.Point(6, 16);
            this.pictureBoxRelatie.Name = "pictureBoxRelatie";
            this.pictureBoxRelatie.Size = new System.Drawing.Size(48, 51);
            this.pictureBoxRelatie.TabIndex = 18;
            this.pictureBoxRelatie.TabStop = false;
            // 
            // linkLabelInfo
            // 
            this.linkLabelInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.linkLabelInfo.Location = new System.Drawing.Point(6, 115);
            this.linkLabelInfo.Name = "linkLabelInfo";
            this.linkLabelInfo.Size = new System.Drawing.Size(181, 43);
            this.linkLabelInfo.TabIndex = 31;
            this.linkLabelInfo.TabStop = true;
            this.linkLabelInfo.Text = "infomelding";
            this.linkLabelInfo.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.linkLabelInfo.UseMnemonic = false;
            this.linkLabelInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelInfo_LinkClicked);
            // 
            // groupBoxAdministratie
            // 
            this.groupBoxAdministratie.Controls.Add(this.comboBoxAdministraties);
            this.groupBoxAdministratie.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBoxAdministratie.Location = new System.Drawing.Point(3, 3);
            this.groupBoxAdministratie.Name = "groupBoxAdministratie";
            this.groupBoxAdministratie.Size = new System.Drawing.Size(202, 42);
            this.groupBoxAdministratie.TabIndex = 6;
            this.groupBoxAdministratie.TabStop = false;
            this.groupBoxAdministratie.Text = "Administratie";
            // 
            // toonPrelGerelateerdeItems
            // 
            this.toonPrelGerelateerdeItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.toonPrelGerelateerdeItems.FilterString = null;
            this.toonPrelGerelateerdeItems.Location = new System.Drawing.Point(6, 51);
            this.toonPrelGerelateerdeItems.Name = "toonPrelGerelateerdeItems";
            this.toonPrelGerelateerdeItems.Size = new System.Drawing.Size(535, 190);
            this.toonPrelGerelateerdeItems.SourceAdmi = null;
            this.toonPrelGerelateerdeItems.SourcePrel = null;
            this.toonPrelGerelateerdeItems.TabIndex = 0;
            this.toonPrelGerelateerdeItems.celldoubleclicked += new OutlookConnect2.UserControls.ToonPrelGerelateerdeItems.CellDoubleClickEventHandler(this.toonPrelGerelateerdeItems_celldoubleclicked);
            this.toonPrelGerelateerdeItems.koppelobjectchanged += new OutlookConnect2.UserControls.ToonPrelGerelateerdeItems.KoppelObjectChangedEventHandler(this.toonPrelGerelateerdeItems_koppelobjectchanged);
            this.toonPrelGerelateerdeItems.tabchanged += new OutlookConnect2.UserControls.ToonPrelGerelateerdeItems.TabControlEventHandler(this.toonPrelGerelateerdeItems_tabchanged);
            // 
            // groupBoxKoppelingen
            // 
            this.groupBoxKoppelingen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxKoppelingen.Controls.Add(this.buttonKoppelBijlagen);
            this.groupBoxKoppelingen.Controls.Add(this.labelNietGekoppeld);
            this.groupBoxKoppelingen.Controls.Add(this.listBoxKoppelingen);
            this.groupBoxKoppelingen.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBoxKoppelingen.Location = new System.Drawing.Point(764, 45);
            this.groupBoxKoppelingen.Name = "groupBoxKoppelingen";
            this.groupBoxKoppelingen.Size = new System.Drawing.Size(193, 202);
            this.groupBoxKoppelingen.TabIndex = 3;
            this.groupBoxKoppelingen.TabStop = false;
            this.groupBoxKoppelingen.Text = "Bestanden koppelen aan";
            // 
            // buttonKoppelBijlagen
            // 
            this.buttonKoppelBijlagen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonKoppelBijlagen.Enabled = false;
            this.buttonKoppelBijlagen.Image = global::OutlookConnect2.Properties.Resources.bijlage_koppel;
            this.buttonKoppelBijlagen.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonKoppelBijlagen.Location = new System.Drawing.Point(74, 135);
            this.buttonKoppelBijlagen.Name = "buttonKoppelBijlagen";
            this.buttonKoppelBijlagen.Size = new System.Drawing.Size(115, 64);
            this.buttonKoppelBijlagen.TabIndex = 4;
            this.buttonKoppelBijlagen.Text = "Bestanden koppelen";
            this.buttonKoppelBijlagen.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonKoppelBijlagen.UseVisualStyleBackColor = true;
            this.buttonKoppelBijlagen.Click += new System.EventHandler(this.buttonKoppelBijlagen_Click);
            // 
            // groupBoxCategorie
            // 
            this.groupBoxCategorie.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxCategorie.Controls.Add(this.comboBoxCategorie);
            this.groupBoxCategorie.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBoxCategorie.Location = new System.Drawing.Point(764, 3);
            this.groupBoxCategorie.Name = "groupBoxCategorie";
            this.groupBoxCategorie.Size = new System.Drawing.Size(193, 42);
            this.groupBoxCategorie.TabIndex = 5;
            this.groupBoxCategorie.TabStop = false;
            this.groupBoxCategorie.Text = "Documentcategorie";
            // 
            // panelConfigured
            // 
            this.panelConfigured.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelConfigured.Controls.Add(this.groupBoxRelatie);
            this.panelConfigured.Controls.Add(this.groupBoxAdministratie);
            this.panelConfigured.Controls.Add(this.groupBoxCategorie);
            this.panelConfigured.Controls.Add(this.groupBoxKoppelingen);
            this.panelConfigured.Controls.Add(this.groupBoxBijbehorendeGegevens);
            this.panelConfigured.Location = new System.Drawing.Point(0, 187);
            this.panelConfigured.MinimumSize = new System.Drawing.Size(700, 250);
            this.panelConfigured.Name = "panelConfigured";
            this.panelConfigured.Size = new System.Drawing.Size(960, 250);
            this.panelConfigured.TabIndex = 6;
            // 
            // groupBoxBijbehorendeGegevens
            // 
            this.groupBoxBijbehorendeGegevens.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxBijbehorendeGegevens.Controls.Add(this.labelZoeken);
            this.groupBoxBijbehorendeGegevens.Controls.Add(this.textBoxSearch);
            this.groupBoxBijbehorendeGegevens.Controls.Add(this.buttonKoppelGerelateerd);
            this.groupBoxBijbehorendeGegevens.Controls.Add(this.toonPrelGerelateerdeItems);
            this.groupBoxBijbehorendeGegevens.Location = new System.Drawing.Point(211, 3);
            this.groupBoxBijbehorendeGegevens.Name = "groupBoxBijbehorendeGegevens";
            this.groupBoxBijbehorendeGegevens.Size = new System.Drawing.Size(547, 244);
            this.groupBoxBijbehorendeGegevens.TabIndex = 4;
            this.groupBoxBijbehorendeGegevens.TabStop = false;
            this.groupBoxBijbehorendeGegevens.Text = "Bijbehorende gegevens";
            // 
            // backgroundWorkerInitialisatie
            // 
            this.backgroundWorkerInitialisatie.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerInitialisatie_DoWork);
            this.backgroundWorkerInitialisatie.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerInitialisatie_RunWorkerCompleted);
            // 
            // labelSleepBestanden
            // 
            this.labelSleepBestanden.AutoSize = true;
            this.labelSleepBestanden.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSleepBestanden.ForeColor = System.Drawing.Color.SteelBlue;
            this.labelSleepBestanden.Location = new System.Drawing.Point(6, 9);
            this.labelSleepBestanden.Name = "labelSleepBestanden";
            this.labelSleepBestanden.Size = new System.Drawing.Size(207, 16);
            this.labelSleepBestanden.TabIndex = 8;
            this.labelSleepBestanden.Text = "Sleep de bestanden hier naartoe:";
            // 
            // labelKoppeldoelen
            // 
            this.labelKoppeldoelen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelKoppeldoelen.AutoSize = true;
            this.labelKoppeldoelen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelKoppeldoelen.ForeColor = System.Drawing.Color.SteelBlue;
            this.labelKoppeldoelen.Location = new System.Drawing.Point(6, 171);
            this.labelKoppeldoelen.Name = "labelKoppeldoelen";
            this.labelKoppeldoelen.Size = new System.Drawing.Size(363, 16);
            this.labelKoppeldoelen.TabIndex = 9;
            this.labelKoppeldoelen.Text = "Bepaal waar de bestanden aan gekoppeld moeten worden:";
            // 
            // FormKoppelBestanden
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(960, 437);
            this.Controls.Add(this.labelKoppeldoelen);
            this.Controls.Add(this.labelSleepBestanden);
            this.Controls.Add(this.dataGridViewBestanden);
            this.Controls.Add(this.panelConfigured);
            this.Controls.Add(this.panelError);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormKoppelBestanden";
            this.Text = "Koppel bestanden in Fledge";
            this.Load += new System.EventHandler(this.FormKoppelBestanden_Load);
            this.panelError.ResumeLayout(false);
            this.panelError.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceDcat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceDisplayableKdoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAdministratie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBestanden)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceDocu)).EndInit();
            this.groupBoxRelatie.ResumeLayout(false);
            this.groupBoxRelatie.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceKoppelRelatie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRelatie)).EndInit();
            this.groupBoxAdministratie.ResumeLayout(false);
            this.groupBoxKoppelingen.ResumeLayout(false);
            this.groupBoxCategorie.ResumeLayout(false);
            this.panelConfigured.ResumeLayout(false);
            this.groupBoxBijbehorendeGegevens.ResumeLayout(false);
            this.groupBoxBijbehorendeGegevens.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label labelNietGekoppeld;
        private System.Windows.Forms.Panel panelError;
        private System.Windows.Forms.LinkLabel linkLabelFoutmelding;
        private System.Windows.Forms.Button buttonMeerInfo;
        private System.Windows.Forms.Button buttonConfiguratie;
        private System.Windows.Forms.BindingSource bindingSourceDcat;
        private System.Windows.Forms.ListBox listBoxKoppelingen;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ComboBox comboBoxAdministraties;
        private System.Windows.Forms.BindingSource bindingSourceAdministratie;
        private System.Windows.Forms.ComboBox comboBoxCategorie;
        private System.ComponentModel.BackgroundWorker backgroundWorkerZoekRelatieBijEmailadres;
        private System.Windows.Forms.Button buttonKoppelRelatie;
        private System.Windows.Forms.Button buttonSettings;
        private System.Windows.Forms.Button buttonZoekRelatie;
        private System.Windows.Forms.Button buttonKoppelGerelateerd;
        private System.Windows.Forms.Label labelZoeken;
        private System.Windows.Forms.TextBox textBoxSearch;
        private System.Windows.Forms.GroupBox groupBoxRelatie;
        private MRG.Controls.UI.LoadingCircle loadingCircleRelatieZoeken;
        private System.Windows.Forms.Label labelRelatieTelefoon;
        private System.Windows.Forms.BindingSource bindingSourceKoppelRelatie;
        private System.Windows.Forms.Label labelRelatiePlaats;
        private System.Windows.Forms.Label labelLoading;
        private System.Windows.Forms.Label labelRelatieNummer;
        private System.Windows.Forms.Label labelRelatieNaam;
        private System.Windows.Forms.PictureBox pictureBoxRelatie;
        private System.Windows.Forms.LinkLabel linkLabelInfo;
        private System.Windows.Forms.GroupBox groupBoxAdministratie;
        private OutlookConnect2.UserControls.ToonPrelGerelateerdeItems toonPrelGerelateerdeItems;
        private System.Windows.Forms.GroupBox groupBoxKoppelingen;
        private System.Windows.Forms.GroupBox groupBoxCategorie;
        private System.Windows.Forms.Panel panelConfigured;
        private System.Windows.Forms.GroupBox groupBoxBijbehorendeGegevens;
        private System.ComponentModel.BackgroundWorker backgroundWorkerInitialisatie;
        private System.Windows.Forms.BindingSource bindingSourceDocu;
        private System.Windows.Forms.DataGridView dataGridViewBestanden;
        private System.Windows.Forms.Button buttonKoppelBijlagen;
        private System.Windows.Forms.Label labelSleepBestanden;
        private System.Windows.Forms.Label labelKoppeldoelen;
        private System.Windows.Forms.BindingSource bindingSourceDisplayableKdoc;
        private System.Windows.Forms.DataGridViewImageColumn FileIconDataGridViewImageColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn docubestandsnaamDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn docurapportDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn docuoms1DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn docuoms2DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn docuoms3DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn documemoDataGridViewTextBoxColumn;
    }
}

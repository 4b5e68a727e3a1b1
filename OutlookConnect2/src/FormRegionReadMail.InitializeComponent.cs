/*
 * Builds the mail region's controls: a configured panel and an error panel, binding sources typed
 * to relation, document, category and administration models, and event wiring to the class's
 * handlers.
 */
namespace OutlookConnect2 {
    using Microsoft.Office.Tools.Outlook;
    using System.ComponentModel;
    using System.Drawing;
    using FledgeApiModels.Relatie;
    using System.Windows.Forms;
    using MRG.Controls.UI;
    using FledgeApiModels.Documents;
    using FledgeApiModels.Sys;

    /// <summary>
    /// FormRegionReadMail is the form region displayed for the email item. 
    /// </summary>
    [ToolboxItem(false)]
    partial class FormRegionReadMail : FormRegionBase {
        /// <summary>
        /// Both panels sit at (0,0) and overlap; panelConfigured, added first, is on top in
        /// z-order. Each SuspendLayout or BeginInit needs its matching call at the end.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.groupBoxRelatie = new System.Windows.Forms.GroupBox();
            this.linkLabelInfo = new OutlookConnect2.UserControls.LinkLabelBlink();
            this.buttonCRM = new System.Windows.Forms.Button();
            this.buttonSettings = new System.Windows.Forms.Button();
            this.buttonZoekRelatie = new System.Windows.Forms.Button();
            this.loadingCircleRelatieZoeken = new MRG.Controls.UI.LoadingCircle();
            this.labelRelatieTelefoon = new System.Windows.Forms.Label();
            this.bindingSourceKoppelRelatie = new System.Windows.Forms.BindingSource(this.components);
            this.labelRelatiePlaats = new System.Windows.Forms.Label();
            this.labelLoading = new System.Windows.Forms.Label();
            this.labelRelatieNummer = new System.Windows.Forms.Label();
            this.labelRelatieNaam = new System.Windows.Forms.Label();
            this.pictureBoxRelatie = new System.Windows.Forms.PictureBox();
            this.backgroundWorkerZoekRelatieBijEmailadres = new System.ComponentModel.BackgroundWorker();
            this.panelConfigured = new System.Windows.Forms.Panel();
            this.groupBoxKoppelingen = new System.Windows.Forms.GroupBox();
            this.buttonKoppelBijlagen = new System.Windows.Forms.Button();
            this.buttonKoppelMail = new System.Windows.Forms.Button();
            this.labelNietGekoppeld = new System.Windows.Forms.Label();
            this.listBoxKoppelingen = new System.Windows.Forms.ListBox();
            this.bindingSourceDisplayableKdoc = new System.Windows.Forms.BindingSource(this.components);
            this.groupBoxCategorie = new System.Windows.Forms.GroupBox();
            this.comboBoxCategorie = new System.Windows.Forms.ComboBox();
            this.bindingSourceDcat = new System.Windows.Forms.BindingSource(this.components);
            this.groupBoxAdministratie = new System.Windows.Forms.GroupBox();
            this.comboBoxAdministraties = new System.Windows.Forms.ComboBox();
            this.bindingSourceAdministratie = new System.Windows.Forms.BindingSource(this.components);
            this.groupBoxBijbehorendeGegevens = new System.Windows.Forms.GroupBox();
            this.buttonBoekingsvoorstel = new System.Windows.Forms.Button();
            this.buttonInfo = new System.Windows.Forms.Button();
            this.buttonNieuweCall = new System.Windows.Forms.Button();
            this.labelZoeken = new System.Windows.Forms.Label();
            this.textBoxSearch = new System.Windows.Forms.TextBox();
            this.buttonNieuweOfferte = new System.Windows.Forms.Button();
            this.buttonNieuweOrder = new System.Windows.Forms.Button();
            this.toonPrelGerelateerdeItems = new OutlookConnect2.UserControls.ToonPrelGerelateerdeItems();
            this.panelError = new System.Windows.Forms.Panel();
            this.linkLabelFoutmelding = new System.Windows.Forms.LinkLabel();
            this.buttonMeerInfo = new System.Windows.Forms.Button();
            this.buttonConfiguratie = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.backgroundWorkerInitialisatie = new System.ComponentModel.BackgroundWorker();
            this.groupBoxRelatie.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceKoppelRelatie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRelatie)).BeginInit();
            this.panelConfigured.SuspendLayout();
            this.groupBoxKoppelingen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceDisplayableKdoc)).BeginInit();
            this.groupBoxCategorie.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceDcat)).BeginInit();
            this.groupBoxAdministratie.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAdministratie)).BeginInit();
            this.groupBoxBijbehorendeGegevens.SuspendLayout();
            this.panelError.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxRelatie
            // 
            this.groupBoxRelatie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxRelatie.Controls.Add(this.linkLabelInfo);
            this.groupBoxRelatie.Controls.Add(this.buttonCRM);
            this.groupBoxRelatie.Controls.Add(this.buttonSettings);
            this.groupBoxRelatie.Controls.Add(this.buttonZoekRelatie);
            this.groupBoxRelatie.Controls.Add(this.loadingCircleRelatieZoeken);
            this.groupBoxRelatie.Controls.Add(this.labelRelatieTelefoon);
            this.groupBoxRelatie.Controls.Add(this.labelRelatiePlaats);
            this.groupBoxRelatie.Controls.Add(this.labelLoading);
            this.groupBoxRelatie.Controls.Add(this.labelRelatieNummer);
            this.groupBoxRelatie.Controls.Add(this.labelRelatieNaam);
            this.groupBoxRelatie.Controls.Add(this.pictureBoxRelatie);
            this.groupBoxRelatie.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBoxRelatie.Location = new System.Drawing.Point(3, 45);
            this.groupBoxRelatie.Name = "groupBoxRelatie";
            this.groupBoxRelatie.Size = new System.Drawing.Size(202, 202);
            this.groupBoxRelatie.TabIndex = 0;
            this.groupBoxRelatie.TabStop = false;
            this.groupBoxRelatie.Text = "Relatie";
            // 
            // linkLabelInfo
            // 
            this.linkLabelInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabelInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.linkLabelInfo.Location = new System.Drawing.Point(6, 115);
            this.linkLabelInfo.Name = "linkLabelInfo";
            this.linkLabelInfo.Size = new System.Drawing.Size(181, 43);
            this.linkLabelInfo.TabIndex = 30;
            this.linkLabelInfo.TabStop = true;
            this.linkLabelInfo.Text = "infomelding";
            this.linkLabelInfo.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.linkLabelInfo.UseMnemonic = false;
            this.linkLabelInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelInfo_LinkClicked);
            // 
            // buttonCRM
            // 
            this.buttonCRM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCRM.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonCRM.Enabled = false;
            this.buttonCRM.FlatAppearance.BorderSize = 0;
            this.buttonCRM.Image = global::OutlookConnect2.Properties.Resources.CRM;
            this.buttonCRM.Location = new System.Drawing.Point(100, 160);
            this.buttonCRM.Name = "buttonCRM";
            this.buttonCRM.Size = new System.Drawing.Size(45, 39);
            this.buttonCRM.TabIndex = 31;
            this.toolTip1.SetToolTip(this.buttonCRM, "Open CRM in Fledge");
            this.buttonCRM.UseVisualStyleBackColor = true;
            this.buttonCRM.Click += new System.EventHandler(this.buttonCRM_Click);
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
            // loadingCircleRelatieZoeken
            // 
            this.loadingCircleRelatieZoeken.Active = false;
            this.loadingCircleRelatieZoeken.Color = System.Drawing.Color.DarkGray;
            this.loadingCircleRelatieZoeken.InnerCircleRadius = 5;
            this.loadingCircleRelatieZoeken.Location = new System.Drawing.Point(151, 16);
            this.loadingCircleRelatieZoeken.MinimumSize = new System.Drawing.Size(20, 20);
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
            this.labelRelatieTelefoon.Font = new System.Drawing.Font("Segoe UI", 9F);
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
            this.labelRelatiePlaats.Font = new System.Drawing.Font("Segoe UI", 9F);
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
            this.labelLoading.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelLoading.Location = new System.Drawing.Point(60, 13);
            this.labelLoading.Name = "labelLoading";
            this.labelLoading.Size = new System.Drawing.Size(88, 13);
            this.labelLoading.TabIndex = 21;
            this.labelLoading.Text = "Relatie zoeken..";
            // 
            // labelRelatieNummer
            // 
            this.labelRelatieNummer.AutoSize = true;
            this.labelRelatieNummer.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSourceKoppelRelatie, "prel_num", true));
            this.labelRelatieNummer.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.labelRelatieNummer.Font = new System.Drawing.Font("Segoe UI", 14.25F);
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
            this.labelRelatieNaam.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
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
            // backgroundWorkerZoekRelatieBijEmailadres
            // 
            this.backgroundWorkerZoekRelatieBijEmailadres.WorkerSupportsCancellation = true;
            this.backgroundWorkerZoekRelatieBijEmailadres.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerZoekRelatieBijEmailadres_DoWork);
            this.backgroundWorkerZoekRelatieBijEmailadres.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerZoekRelatieBijEmailadres_RunWorkerCompleted);
            // 
            // panelConfigured
            // 
            this.panelConfigured.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelConfigured.Controls.Add(this.groupBoxKoppelingen);
            this.panelConfigured.Controls.Add(this.groupBoxCategorie);
            this.panelConfigured.Controls.Add(this.groupBoxAdministratie);
            this.panelConfigured.Controls.Add(this.groupBoxRelatie);
            this.panelConfigured.Controls.Add(this.groupBoxBijbehorendeGegevens);
            this.panelConfigured.Location = new System.Drawing.Point(0, 0);
            this.panelConfigured.MinimumSize = new System.Drawing.Size(700, 250);
            this.panelConfigured.Name = "panelConfigured";
            this.panelConfigured.Size = new System.Drawing.Size(960, 250);
            this.panelConfigured.TabIndex = 1;
            // 
            // groupBoxKoppelingen
            // 
            this.groupBoxKoppelingen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxKoppelingen.Controls.Add(this.buttonKoppelBijlagen);
            this.groupBoxKoppelingen.Controls.Add(this.buttonKoppelMail);
            this.groupBoxKoppelingen.Controls.Add(this.labelNietGekoppeld);
            this.groupBoxKoppelingen.Controls.Add(this.listBoxKoppelingen);
            this.groupBoxKoppelingen.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBoxKoppelingen.Location = new System.Drawing.Point(764, 45);
            this.groupBoxKoppelingen.Name = "groupBoxKoppelingen";
            this.groupBoxKoppelingen.Size = new System.Drawing.Size(193, 202);
            this.groupBoxKoppelingen.TabIndex = 3;
            this.groupBoxKoppelingen.TabStop = false;
            this.groupBoxKoppelingen.Text = "Bestaande koppelingen mailbericht ";
            // 
            // buttonKoppelBijlagen
            // 
            this.buttonKoppelBijlagen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonKoppelBijlagen.Image = global::OutlookConnect2.Properties.Resources.bijlage_koppel;
            this.buttonKoppelBijlagen.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonKoppelBijlagen.Location = new System.Drawing.Point(93, 135);
            this.buttonKoppelBijlagen.Name = "buttonKoppelBijlagen";
            this.buttonKoppelBijlagen.Size = new System.Drawing.Size(97, 64);
            this.buttonKoppelBijlagen.TabIndex = 3;
            this.buttonKoppelBijlagen.Text = "Bijlage koppelen";
            this.buttonKoppelBijlagen.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonKoppelBijlagen.UseVisualStyleBackColor = true;
            this.buttonKoppelBijlagen.Click += new System.EventHandler(this.buttonKoppelBijlagen_Click);
            // 
            // buttonKoppelMail
            // 
            this.buttonKoppelMail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonKoppelMail.Image = global::OutlookConnect2.Properties.Resources.mail_koppel;
            this.buttonKoppelMail.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonKoppelMail.Location = new System.Drawing.Point(3, 135);
            this.buttonKoppelMail.Name = "buttonKoppelMail";
            this.buttonKoppelMail.Size = new System.Drawing.Size(90, 64);
            this.buttonKoppelMail.TabIndex = 2;
            this.buttonKoppelMail.Text = "Mail koppelen";
            this.buttonKoppelMail.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonKoppelMail.UseVisualStyleBackColor = true;
            this.buttonKoppelMail.Click += new System.EventHandler(this.buttonKoppelMail_Click);
            // 
            // labelNietGekoppeld
            // 
            this.labelNietGekoppeld.BackColor = System.Drawing.SystemColors.Window;
            this.labelNietGekoppeld.Location = new System.Drawing.Point(10, 19);
            this.labelNietGekoppeld.Name = "labelNietGekoppeld";
            this.labelNietGekoppeld.Size = new System.Drawing.Size(173, 30);
            this.labelNietGekoppeld.TabIndex = 1;
            this.labelNietGekoppeld.Text = "Dit mailbericht is\r\nnog niet gekoppeld.";
            this.labelNietGekoppeld.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // listBoxKoppelingen
            // 
            this.listBoxKoppelingen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxKoppelingen.DataSource = this.bindingSourceDisplayableKdoc;
            this.listBoxKoppelingen.DisplayMember = "Omschrijving";
            this.listBoxKoppelingen.FormattingEnabled = true;
            this.listBoxKoppelingen.Location = new System.Drawing.Point(3, 16);
            this.listBoxKoppelingen.Name = "listBoxKoppelingen";
            this.listBoxKoppelingen.Size = new System.Drawing.Size(186, 108);
            this.listBoxKoppelingen.TabIndex = 0;
            this.listBoxKoppelingen.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.listBoxKoppelingen_Format);
            this.listBoxKoppelingen.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listBoxKoppelingen_MouseDoubleClick);
            // 
            // bindingSourceDisplayableKdoc
            // 
            this.bindingSourceDisplayableKdoc.DataSource = typeof(FledgeApiModels.Documents.DisplayableKdoc);
            // 
            // groupBoxCategorie
            // 
            this.groupBoxCategorie.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxCategorie.Controls.Add(this.comboBoxCategorie);
            this.groupBoxCategorie.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBoxCategorie.Location = new System.Drawing.Point(764, 3);
            this.groupBoxCategorie.Name = "groupBoxCategorie";
            this.groupBoxCategorie.Size = new System.Drawing.Size(193, 42);
            this.groupBoxCategorie.TabIndex = 2;
            this.groupBoxCategorie.TabStop = false;
            this.groupBoxCategorie.Text = "Documentcategorie";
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
            // bindingSourceDcat
            // 
            this.bindingSourceDcat.DataSource = typeof(FledgeApiModels.Documents.Dcat);
            // 
            // groupBoxAdministratie
            // 
            this.groupBoxAdministratie.Controls.Add(this.comboBoxAdministraties);
            this.groupBoxAdministratie.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBoxAdministratie.Location = new System.Drawing.Point(3, 3);
            this.groupBoxAdministratie.Name = "groupBoxAdministratie";
            this.groupBoxAdministratie.Size = new System.Drawing.Size(202, 42);
            this.groupBoxAdministratie.TabIndex = 1;
            this.groupBoxAdministratie.TabStop = false;
            this.groupBoxAdministratie.Text = "Administratie";
            // 
            // comboBoxAdministraties
            // 
            // Mono: geen binding van SelectedItem aan admi_num; onder Mono houdt die de lijst op de eerste administratie vast.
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
            this.bindingSourceAdministratie.CurrentChanged += new System.EventHandler(this.bindingSourceAdministratie_CurrentChanged);
            // 
            // groupBoxBijbehorendeGegevens
            // 
            this.groupBoxBijbehorendeGegevens.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxBijbehorendeGegevens.Controls.Add(this.buttonBoekingsvoorstel);
            this.groupBoxBijbehorendeGegevens.Controls.Add(this.buttonInfo);
            this.groupBoxBijbehorendeGegevens.Controls.Add(this.buttonNieuweCall);
            this.groupBoxBijbehorendeGegevens.Controls.Add(this.labelZoeken);
            this.groupBoxBijbehorendeGegevens.Controls.Add(this.textBoxSearch);
            this.groupBoxBijbehorendeGegevens.Controls.Add(this.buttonNieuweOfferte);
            this.groupBoxBijbehorendeGegevens.Controls.Add(this.buttonNieuweOrder);
            this.groupBoxBijbehorendeGegevens.Controls.Add(this.toonPrelGerelateerdeItems);
            this.groupBoxBijbehorendeGegevens.Location = new System.Drawing.Point(211, 3);
            this.groupBoxBijbehorendeGegevens.Name = "groupBoxBijbehorendeGegevens";
            this.groupBoxBijbehorendeGegevens.Size = new System.Drawing.Size(547, 244);
            this.groupBoxBijbehorendeGegevens.TabIndex = 4;
            this.groupBoxBijbehorendeGegevens.TabStop = false;
            this.groupBoxBijbehorendeGegevens.Text = "Bijbehorende gegevens";
            // 
            // buttonBoekingsvoorstel
            // 
            this.buttonBoekingsvoorstel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonBoekingsvoorstel.Enabled = false;
            this.buttonBoekingsvoorstel.Image = global::OutlookConnect2.Properties.Resources.ink_factuur;
            this.buttonBoekingsvoorstel.Location = new System.Drawing.Point(292, 8);
            this.buttonBoekingsvoorstel.Name = "buttonBoekingsvoorstel";
            this.buttonBoekingsvoorstel.Size = new System.Drawing.Size(45, 39);
            this.buttonBoekingsvoorstel.TabIndex = 38;
            this.toolTip1.SetToolTip(this.buttonBoekingsvoorstel, "Maak een boekingsvoorstel voor de factuur in deze mail");
            this.buttonBoekingsvoorstel.UseVisualStyleBackColor = true;
            this.buttonBoekingsvoorstel.Click += new System.EventHandler(this.buttonBoekingsvoorstel_Click);
            // 
            // buttonInfo
            // 
            this.buttonInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonInfo.Enabled = false;
            this.buttonInfo.Image = global::OutlookConnect2.Properties.Resources.info;
            this.buttonInfo.Location = new System.Drawing.Point(496, 8);
            this.buttonInfo.Name = "buttonInfo";
            this.buttonInfo.Size = new System.Drawing.Size(45, 39);
            this.buttonInfo.TabIndex = 37;
            this.toolTip1.SetToolTip(this.buttonInfo, "Open het geselecteerde item in Fledge");
            this.buttonInfo.UseVisualStyleBackColor = true;
            this.buttonInfo.Click += new System.EventHandler(this.buttonInfo_Click);
            // 
            // buttonNieuweCall
            // 
            this.buttonNieuweCall.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNieuweCall.Enabled = false;
            this.buttonNieuweCall.Image = global::OutlookConnect2.Properties.Resources.call_nieuw;
            this.buttonNieuweCall.Location = new System.Drawing.Point(343, 8);
            this.buttonNieuweCall.Name = "buttonNieuweCall";
            this.buttonNieuweCall.Size = new System.Drawing.Size(45, 39);
            this.buttonNieuweCall.TabIndex = 36;
            this.toolTip1.SetToolTip(this.buttonNieuweCall, "Maak een nieuwe ticket(reactie) voor deze relatie");
            this.buttonNieuweCall.UseVisualStyleBackColor = true;
            this.buttonNieuweCall.Click += new System.EventHandler(this.buttonNieuweCall_Click);
            // 
            // labelZoeken
            // 
            this.labelZoeken.AutoSize = true;
            this.labelZoeken.Location = new System.Drawing.Point(6, 34);
            this.labelZoeken.Name = "labelZoeken";
            this.labelZoeken.Size = new System.Drawing.Size(47, 13);
            this.labelZoeken.TabIndex = 35;
            this.labelZoeken.Text = "Zoeken:";
            // 
            // textBoxSearch
            // 
            this.textBoxSearch.Location = new System.Drawing.Point(59, 27);
            this.textBoxSearch.Name = "textBoxSearch";
            this.textBoxSearch.Size = new System.Drawing.Size(203, 20);
            this.textBoxSearch.TabIndex = 34;
            this.textBoxSearch.TextChanged += new System.EventHandler(this.textBoxSearch_TextChanged);
            // 
            // buttonNieuweOfferte
            // 
            this.buttonNieuweOfferte.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNieuweOfferte.Enabled = false;
            this.buttonNieuweOfferte.Image = global::OutlookConnect2.Properties.Resources.offerte;
            this.buttonNieuweOfferte.Location = new System.Drawing.Point(394, 8);
            this.buttonNieuweOfferte.Name = "buttonNieuweOfferte";
            this.buttonNieuweOfferte.Size = new System.Drawing.Size(45, 39);
            this.buttonNieuweOfferte.TabIndex = 33;
            this.toolTip1.SetToolTip(this.buttonNieuweOfferte, "Maak een nieuwe offerte voor deze relatie");
            this.buttonNieuweOfferte.UseVisualStyleBackColor = true;
            this.buttonNieuweOfferte.Click += new System.EventHandler(this.buttonNieuweOfferte_Click);
            // 
            // buttonNieuweOrder
            // 
            this.buttonNieuweOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNieuweOrder.Enabled = false;
            this.buttonNieuweOrder.Image = global::OutlookConnect2.Properties.Resources.order;
            this.buttonNieuweOrder.Location = new System.Drawing.Point(445, 8);
            this.buttonNieuweOrder.Name = "buttonNieuweOrder";
            this.buttonNieuweOrder.Size = new System.Drawing.Size(45, 39);
            this.buttonNieuweOrder.TabIndex = 32;
            this.toolTip1.SetToolTip(this.buttonNieuweOrder, "Maak een nieuwe order voor deze relatie");
            this.buttonNieuweOrder.UseVisualStyleBackColor = true;
            this.buttonNieuweOrder.Click += new System.EventHandler(this.buttonNieuweOrder_Click);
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
            // panelError
            // 
            this.panelError.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelError.Controls.Add(this.linkLabelFoutmelding);
            this.panelError.Controls.Add(this.buttonMeerInfo);
            this.panelError.Controls.Add(this.buttonConfiguratie);
            this.panelError.Location = new System.Drawing.Point(0, 0);
            this.panelError.Name = "panelError";
            this.panelError.Size = new System.Drawing.Size(960, 231);
            this.panelError.TabIndex = 2;
            // 
            // linkLabelFoutmelding
            // 
            this.linkLabelFoutmelding.AutoSize = true;
            this.linkLabelFoutmelding.Location = new System.Drawing.Point(21, 19);
            this.linkLabelFoutmelding.Name = "linkLabelFoutmelding";
            this.linkLabelFoutmelding.Size = new System.Drawing.Size(64, 13);
            this.linkLabelFoutmelding.TabIndex = 15;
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
            // toolTip1
            // 
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip1.ToolTipTitle = "Info:";
            // 
            // backgroundWorkerInitialisatie
            // 
            this.backgroundWorkerInitialisatie.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerInitialisatie_DoWork);
            this.backgroundWorkerInitialisatie.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerInitialisatie_RunWorkerCompleted);
            // 
            // FormRegionReadMail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelConfigured);
            this.Controls.Add(this.panelError);
            this.Name = "FormRegionReadMail";
            this.Size = new System.Drawing.Size(960, 251);
            this.FormRegionShowing += new System.EventHandler(this.FormRegionReadMail_FormRegionShowing);
            this.FormRegionClosed += new System.EventHandler(this.FormRegionReadMail_FormRegionClosed);
            this.groupBoxRelatie.ResumeLayout(false);
            this.groupBoxRelatie.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceKoppelRelatie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRelatie)).EndInit();
            this.panelConfigured.ResumeLayout(false);
            this.groupBoxKoppelingen.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceDisplayableKdoc)).EndInit();
            this.groupBoxCategorie.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceDcat)).EndInit();
            this.groupBoxAdministratie.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAdministratie)).EndInit();
            this.groupBoxBijbehorendeGegevens.ResumeLayout(false);
            this.groupBoxBijbehorendeGegevens.PerformLayout();
            this.panelError.ResumeLayout(false);
            this.panelError.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}

using OutlookConnect2.Properties;

namespace OutlookConnect2.UserControls {
    partial class ToonPrelGerelateerdeItems {

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle37 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle38 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle39 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle40 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle41 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle42 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle43 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle44 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle45 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle46 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle47 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle56 = new System.Windows.Forms.DataGridViewCellStyle();
            this.backgroundWorkerVofh = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerVorh = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerTorh = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerIkwh = new System.ComponentModel.BackgroundWorker();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabControlItems = new System.Windows.Forms.TabControl();
            this.tabPage_pknp = new System.Windows.Forms.TabPage();
            this.dataGridViewPknp = new OutlookConnect2.UserControls.FledgeDataGridView();
            this.Naam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pknpemailDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pknptelefoonDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pknptelmobielDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSourcePknp = new System.Windows.Forms.BindingSource(this.components);
            this.tabPage_vofh = new System.Windows.Forms.TabPage();
            this.dataGridViewVofh = new OutlookConnect2.UserControls.FledgeDataGridView();
            this.vofh_num = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vofh_dat_aanmaak = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vofh_dat_geldig = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vofh_oms = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vofh_ref_onze = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vofh_ref_uw = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSourceVofh = new System.Windows.Forms.BindingSource(this.components);
            this.tabPage_vorh = new System.Windows.Forms.TabPage();
            this.dataGridViewVorh = new OutlookConnect2.UserControls.FledgeDataGridView();
            this.vorh_num = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vorh_oms = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vorh_dat_aanmaak = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vorh_dat_plan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vorh_ref_uw = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vorh_ref_onze = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSourceVorh = new System.Windows.Forms.BindingSource(this.components);
            this.tabPage_ikwh = new System.Windows.Forms.TabPage();
            this.dataGridViewIkwh = new OutlookConnect2.UserControls.FledgeDataGridView();
            this.ikwh_num = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ikwh_oms_1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ikwh_dat_aanmaak = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ikwh_dat_lev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ikwh_ref = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSourceIkwh = new System.Windows.Forms.BindingSource(this.components);
            this.tabPage_torh = new System.Windows.Forms.TabPage();
            this.dataGridViewTorh = new OutlookConnect2.UserControls.FledgeDataGridView();
            this.torh_num = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.torh_oms = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.torh_dat_aanmaak = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.torh_dat_plan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.torh_ref_uw = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.torh_ref_onze = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSourceTorh = new System.Windows.Forms.BindingSource(this.components);
            this.tabPage_part = new System.Windows.Forms.TabPage();
            this.dataGridViewPart = new OutlookConnect2.UserControls.FledgeDataGridView();
            this.partcodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.part_zoeknaam = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.partoms1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.partoms2DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.partoms3DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.part_teknr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.partmemoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSourcePart = new System.Windows.Forms.BindingSource(this.components);
            this.tabPage_sobj = new System.Windows.Forms.TabPage();
            this.tabPage_phda = new System.Windows.Forms.TabPage();
            this.dataGridViewPhda = new OutlookConnect2.UserControls.FledgeDataGridView();
            this.phdacallnrDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.phdadatinDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.phdaomsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.phdamemoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSourcePhda = new System.Windows.Forms.BindingSource(this.components);
            this.tabPage_mdwa = new System.Windows.Forms.TabPage();
            this.dataGridViewMdwa = new OutlookConnect2.UserControls.FledgeDataGridView();
            this.bindingSourceMdwa = new System.Windows.Forms.BindingSource(this.components);
            this.tabPage_vohsHeaderInfo = new System.Windows.Forms.TabPage();
            this.dataGridViewVohsHeaderInfo = new OutlookConnect2.UserControls.FledgeDataGridView();
            this.vohs_order_nummer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vohs_oms_header = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vohs_dat_aanmaak = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vohs_dat_planning = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vohs_ref_uw = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vohs_ref_onze = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vohs_memo_alg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSourceVohsHeaderInfo = new System.Windows.Forms.BindingSource(this.components);
            this.tabPage_phhs = new System.Windows.Forms.TabPage();
            this.dataGridViewPhhs = new OutlookConnect2.UserControls.FledgeDataGridView();
            this.phhs_num = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.phhs_oms = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.phhs_oms_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.phhs_oms_3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.phhs_dat_aanmaak = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.phhs_dat_plan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.phhs_ref_uw = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.phhs_ref_onze = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.phhs_part = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.phhs_teknr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.phhs_memo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSourcePhhs = new System.Windows.Forms.BindingSource(this.components);
            this.tabPage_iohsHeaderInfo = new System.Windows.Forms.TabPage();
            this.dataGridViewIohsHeaderInfo = new OutlookConnect2.UserControls.FledgeDataGridView();
            this.iohs_order_nummer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iohs_referentie = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ikwhoms1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iohs_dat_aanmaak = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iohs_dat_lev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iohs_memo_header = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSourceIohsHeaderInfo = new System.Windows.Forms.BindingSource(this.components);
            this.tabPage_popc = new System.Windows.Forms.TabPage();
            this.dataGridViewPopc = new OutlookConnect2.UserControls.FledgeDataGridView();
            this.popcboekstukDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.popcomsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.inkooporders = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.popcfactnumDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.popcdatfacDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.popcdatvervalDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSourcePopc = new System.Windows.Forms.BindingSource(this.components);
            this.tabPage_popd = new System.Windows.Forms.TabPage();
            this.dataGridViewPopd = new OutlookConnect2.UserControls.FledgeDataGridView();
            this.popdboekstukDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.popdomsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.verkooporders = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.popddatfacDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.popddatvervalDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSourcePopd = new System.Windows.Forms.BindingSource(this.components);
            this.tabPage_iofh = new System.Windows.Forms.TabPage();
            this.dataGridViewIofh = new OutlookConnect2.UserControls.FledgeDataGridView();
            this.iofhnumDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iofhrefDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iofhoms1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iofhdataanmaakDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iofhdatofferteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSourceIofh = new System.Windows.Forms.BindingSource(this.components);
            this.tabPage_pmem = new System.Windows.Forms.TabPage();
            this.richTextBox_pmem = new System.Windows.Forms.RichTextBox();
            this.tabPageAdd = new System.Windows.Forms.TabPage();
            this.contextMenuStripHiddenTabs = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemVergrendel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.backgroundWorkerVohsHeaderInfo = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerPhhs = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerIohsHeaderInfo = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerPhda = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerPknp = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerPmem = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerPopc = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerPopd = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerPart = new System.ComponentModel.BackgroundWorker();
            this.bindingSourcePmem = new System.Windows.Forms.BindingSource(this.components);
            this.backgroundWorkerIofh = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerMdwa = new System.ComponentModel.BackgroundWorker();
            this.mdwanumDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mdwavoorlettersDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mdwavoornaamDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mdwavoorvoegselDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mdwanaamDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mdwaindienstDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.mdwadatumuitdienstDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mdwazoeknaamDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            this.tabControlItems.SuspendLayout();
            this.tabPage_pknp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPknp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourcePknp)).BeginInit();
            this.tabPage_vofh.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewVofh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceVofh)).BeginInit();
            this.tabPage_vorh.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewVorh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceVorh)).BeginInit();
            this.tabPage_ikwh.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewIkwh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceIkwh)).BeginInit();
            this.tabPage_torh.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTorh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceTorh)).BeginInit();
            this.tabPage_part.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourcePart)).BeginInit();
            this.tabPage_phda.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPhda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourcePhda)).BeginInit();
            this.tabPage_mdwa.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMdwa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceMdwa)).BeginInit();
            this.tabPage_vohsHeaderInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewVohsHeaderInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceVohsHeaderInfo)).BeginInit();
            this.tabPage_phhs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPhhs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourcePhhs)).BeginInit();
            this.tabPage_iohsHeaderInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewIohsHeaderInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceIohsHeaderInfo)).BeginInit();
            this.tabPage_popc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPopc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourcePopc)).BeginInit();
            this.tabPage_popd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPopd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourcePopd)).BeginInit();
            this.tabPage_iofh.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewIofh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceIofh)).BeginInit();
            this.tabPage_pmem.SuspendLayout();
            this.contextMenuStripHiddenTabs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourcePmem)).BeginInit();
            this.SuspendLayout();
            // 
            // backgroundWorkerVofh
            // 
            this.backgroundWorkerVofh.WorkerSupportsCancellation = true;
            this.backgroundWorkerVofh.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerVofh_DoWork);
            this.backgroundWorkerVofh.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerVofh_RunWorkerCompleted);
            // 
            // backgroundWorkerVorh
            // 
            this.backgroundWorkerVorh.WorkerSupportsCancellation = true;
            this.backgroundWorkerVorh.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerVorh_DoWork);
            this.backgroundWorkerVorh.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerVorh_RunWorkerCompleted);
            // 
            // backgroundWorkerTorh
            // 
            this.backgroundWorkerTorh.WorkerSupportsCancellation = true;
            this.backgroundWorkerTorh.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerTorh_DoWork);
            this.backgroundWorkerTorh.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerTorh_RunWorkerCompleted);
            // 
            // backgroundWorkerIkwh
            // 
            this.backgroundWorkerIkwh.WorkerSupportsCancellation = true;
            this.backgroundWorkerIkwh.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerIkwh_DoWork);
            this.backgroundWorkerIkwh.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerIkwh_RunWorkerCompleted);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.tabControlItems);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(500, 191);
            this.panel1.TabIndex = 1;
            // 
            // tabControlItems
            // 
            this.tabControlItems.AllowDrop = true;
            this.tabControlItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControlItems.Controls.Add(this.tabPage_pknp);
            this.tabControlItems.Controls.Add(this.tabPage_vofh);
            this.tabControlItems.Controls.Add(this.tabPage_vorh);
            this.tabControlItems.Controls.Add(this.tabPage_ikwh);
            this.tabControlItems.Controls.Add(this.tabPage_torh);
            this.tabControlItems.Controls.Add(this.tabPage_part);
            this.tabControlItems.Controls.Add(this.tabPage_sobj);
            this.tabControlItems.Controls.Add(this.tabPage_phda);
            this.tabControlItems.Controls.Add(this.tabPage_mdwa);
            this.tabControlItems.Controls.Add(this.tabPage_vohsHeaderInfo);
            this.tabControlItems.Controls.Add(this.tabPage_phhs);
            this.tabControlItems.Controls.Add(this.tabPage_iohsHeaderInfo);
            this.tabControlItems.Controls.Add(this.tabPage_popc);
            this.tabControlItems.Controls.Add(this.tabPage_popd);
            this.tabControlItems.Controls.Add(this.tabPage_iofh);
            this.tabControlItems.Controls.Add(this.tabPage_pmem);
            this.tabControlItems.Controls.Add(this.tabPageAdd);
            this.tabControlItems.HotTrack = true;
            this.tabControlItems.Location = new System.Drawing.Point(0, 0);
            this.tabControlItems.Name = "tabControlItems";
            this.tabControlItems.SelectedIndex = 0;
            this.tabControlItems.Size = new System.Drawing.Size(500, 191);
            this.tabControlItems.TabIndex = 1;
            this.tabControlItems.Tag = "";
            this.tabControlItems.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControlItems_DrawItem);
            this.tabControlItems.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControlItems_Selecting);
            this.tabControlItems.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControlItems_Selected);
            this.tabControlItems.DragOver += new System.Windows.Forms.DragEventHandler(this.tabControlItems_DragOver);
            this.tabControlItems.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tabControlItems_MouseClick);
            this.tabControlItems.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tabControlItems_MouseDown);
            this.tabControlItems.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tabControlItems_MouseMove);
            this.tabControlItems.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tabControlItems_MouseUp);
            // 
            // tabPage_pknp
            // 
            this.tabPage_pknp.Controls.Add(this.dataGridViewPknp);
            this.tabPage_pknp.Location = new System.Drawing.Point(4, 22);
            this.tabPage_pknp.Name = "tabPage_pknp";
            this.tabPage_pknp.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_pknp.Size = new System.Drawing.Size(492, 165);
            this.tabPage_pknp.TabIndex = 12;
            this.tabPage_pknp.Text = "Personen";
            this.tabPage_pknp.UseVisualStyleBackColor = true;
            // 
            // dataGridViewPknp
            // 
            this.dataGridViewPknp.AllowUserToAddRows = false;
            this.dataGridViewPknp.AllowUserToDeleteRows = false;
            this.dataGridViewPknp.AllowUserToOrderColumns = true;
            this.dataGridViewPknp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewPknp.AutoGenerateColumns = false;
            this.dataGridViewPknp.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewPknp.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewPknp.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewPknp.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewPknp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPknp.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Naam,
            this.pknpemailDataGridViewTextBoxColumn,
            this.pknptelefoonDataGridViewTextBoxColumn,
            this.pknptelmobielDataGridViewTextBoxColumn});
            this.dataGridViewPknp.DataSource = this.bindingSourcePknp;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewPknp.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewPknp.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridViewPknp.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewPknp.MultiSelect = false;
            this.dataGridViewPknp.Name = "dataGridViewPknp";
            this.dataGridViewPknp.ReadOnly = true;
            this.dataGridViewPknp.RowHeadersVisible = false;
            this.dataGridViewPknp.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewPknp.Size = new System.Drawing.Size(492, 165);
            this.dataGridViewPknp.TabIndex = 1;
            this.dataGridViewPknp.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewPknp_CellDoubleClick);
            this.dataGridViewPknp.SelectionChanged += new System.EventHandler(this.dataGridViewPknp_SelectionChanged);
            this.dataGridViewPknp.Sorted += new System.EventHandler(this.dataGridView_Sorted);
            // 
            // Naam
            // 
            this.Naam.DataPropertyName = "Naam";
            this.Naam.HeaderText = "Naam";
            this.Naam.Name = "Naam";
            this.Naam.ReadOnly = true;
            // 
            // pknpemailDataGridViewTextBoxColumn
            // 
            this.pknpemailDataGridViewTextBoxColumn.DataPropertyName = "pknp_email";
            this.pknpemailDataGridViewTextBoxColumn.HeaderText = "E-mail";
            this.pknpemailDataGridViewTextBoxColumn.Name = "pknpemailDataGridViewTextBoxColumn";
            this.pknpemailDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // pknptelefoonDataGridViewTextBoxColumn
            // 
            this.pknptelefoonDataGridViewTextBoxColumn.DataPropertyName = "pknp_telefoon";
            this.pknptelefoonDataGridViewTextBoxColumn.HeaderText = "Telefoon";
            this.pknptelefoonDataGridViewTextBoxColumn.Name = "pknptelefoonDataGridViewTextBoxColumn";
            this.pknptelefoonDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // pknptelmobielDataGridViewTextBoxColumn
            // 
            this.pknptelmobielDataGridViewTextBoxColumn.DataPropertyName = "pknp_tel_mobiel";
            this.pknptelmobielDataGridViewTextBoxColumn.HeaderText = "Mobiel";
            this.pknptelmobielDataGridViewTextBoxColumn.Name = "pknptelmobielDataGridViewTextBoxColumn";
            this.pknptelmobielDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bindingSourcePknp
            // 
            this.bindingSourcePknp.DataSource = typeof(FledgeApiModels.Relatie.Pknp);
            // 
            // tabPage_vofh
            // 
            this.tabPage_vofh.Controls.Add(this.dataGridViewVofh);
            this.tabPage_vofh.Location = new System.Drawing.Point(4, 22);
            this.tabPage_vofh.Name = "tabPage_vofh";
            this.tabPage_vofh.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_vofh.Size = new System.Drawing.Size(492, 165);
            this.tabPage_vofh.TabIndex = 0;
            this.tabPage_vofh.Tag = "";
            this.tabPage_vofh.Text = "Offertes";
            this.tabPage_vofh.UseVisualStyleBackColor = true;
            // 
            // dataGridViewVofh
            // 
            this.dataGridViewVofh.AllowUserToAddRows = false;
            this.dataGridViewVofh.AllowUserToDeleteRows = false;
            this.dataGridViewVofh.AllowUserToOrderColumns = true;
            this.dataGridViewVofh.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewVofh.AutoGenerateColumns = false;
            this.dataGridViewVofh.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewVofh.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewVofh.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewVofh.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewVofh.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewVofh.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.vofh_num,
            this.vofh_dat_aanmaak,
            this.vofh_dat_geldig,
            this.vofh_oms,
            this.vofh_ref_onze,
            this.vofh_ref_uw});
            this.dataGridViewVofh.DataSource = this.bindingSourceVofh;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewVofh.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewVofh.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridViewVofh.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewVofh.MultiSelect = false;
            this.dataGridViewVofh.Name = "dataGridViewVofh";
            this.dataGridViewVofh.ReadOnly = true;
            this.dataGridViewVofh.RowHeadersVisible = false;
            this.dataGridViewVofh.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewVofh.Size = new System.Drawing.Size(492, 165);
            this.dataGridViewVofh.TabIndex = 0;
            this.dataGridViewVofh.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewVofh_CellDoubleClick);
            this.dataGridViewVofh.SelectionChanged += new System.EventHandler(this.dataGridViewVofh_SelectionChanged);
            this.dataGridViewVofh.Sorted += new System.EventHandler(this.dataGridView_Sorted);
            // 
            // vofh_num
            // 
            this.vofh_num.DataPropertyName = "vofh_num";
            this.vofh_num.HeaderText = "Offerte";
            this.vofh_num.Name = "vofh_num";
            this.vofh_num.ReadOnly = true;
            // 
            // vofh_dat_aanmaak
            // 
            this.vofh_dat_aanmaak.DataPropertyName = "vofh_dat_aanmaak";
            dataGridViewCellStyle5.Format = "dd-MM-yyyy";
            this.vofh_dat_aanmaak.DefaultCellStyle = dataGridViewCellStyle5;
            this.vofh_dat_aanmaak.HeaderText = "Aangemaakt";
            this.vofh_dat_aanmaak.Name = "vofh_dat_aanmaak";
            this.vofh_dat_aanmaak.ReadOnly = true;
            // 
            // vofh_dat_geldig
            // 
            this.vofh_dat_geldig.DataPropertyName = "vofh_dat_geldig";
            dataGridViewCellStyle6.Format = "dd-MM-yyyy";
            this.vofh_dat_geldig.DefaultCellStyle = dataGridViewCellStyle6;
            this.vofh_dat_geldig.HeaderText = "Geldig tot";
            this.vofh_dat_geldig.Name = "vofh_dat_geldig";
            this.vofh_dat_geldig.ReadOnly = true;
            // 
            // vofh_oms
            // 
            this.vofh_oms.DataPropertyName = "vofh_oms";
            this.vofh_oms.HeaderText = "Omschrijving";
            this.vofh_oms.Name = "vofh_oms";
            this.vofh_oms.ReadOnly = true;
            // 
            // vofh_ref_onze
            // 
            this.vofh_ref_onze.DataPropertyName = "vofh_ref_onze";
            this.vofh_ref_onze.HeaderText = "Onze referentie";
            this.vofh_ref_onze.Name = "vofh_ref_onze";
            this.vofh_ref_onze.ReadOnly = true;
            // 
            // vofh_ref_uw
            // 
            this.vofh_ref_uw.DataPropertyName = "vofh_ref_uw";
            this.vofh_ref_uw.HeaderText = "uw referentie";
            this.vofh_ref_uw.Name = "vofh_ref_uw";
            this.vofh_ref_uw.ReadOnly = true;
            // 
            // bindingSourceVofh
            // 
            this.bindingSourceVofh.DataSource = typeof(FledgeApiModels.Orders.Vofh);
            // 
            // tabPage_vorh
            // 
            this.tabPage_vorh.Controls.Add(this.dataGridViewVorh);
            this.tabPage_vorh.Location = new System.Drawing.Point(4, 22);
            this.tabPage_vorh.Name = "tabPage_vorh";
            this.tabPage_vorh.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_vorh.Size = new System.Drawing.Size(492, 165);
            this.tabPage_vorh.TabIndex = 1;
            this.tabPage_vorh.Tag = "";
            this.tabPage_vorh.Text = "Verk.orders";
            this.tabPage_vorh.UseVisualStyleBackColor = true;
            // 
            // dataGridViewVorh
            // 
            this.dataGridViewVorh.AllowUserToAddRows = false;
            this.dataGridViewVorh.AllowUserToDeleteRows = false;
            this.dataGridViewVorh.AllowUserToOrderColumns = true;
            this.dataGridViewVorh.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewVorh.AutoGenerateColumns = false;
            this.dataGridViewVorh.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewVorh.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewVorh.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewVorh.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewVorh.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewVorh.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.vorh_num,
            this.vorh_oms,
            this.vorh_dat_aanmaak,
            this.vorh_dat_plan,
            this.vorh_ref_uw,
            this.vorh_ref_onze});
            this.dataGridViewVorh.DataSource = this.bindingSourceVorh;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewVorh.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewVorh.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridViewVorh.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewVorh.MultiSelect = false;
            this.dataGridViewVorh.Name = "dataGridViewVorh";
            this.dataGridViewVorh.ReadOnly = true;
            this.dataGridViewVorh.RowHeadersVisible = false;
            this.dataGridViewVorh.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewVorh.Size = new System.Drawing.Size(492, 165);
            this.dataGridViewVorh.TabIndex = 1;
            this.dataGridViewVorh.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewVorh_CellDoubleClick);
            this.dataGridViewVorh.SelectionChanged += new System.EventHandler(this.dataGridViewVorh_SelectionChanged);
            this.dataGridViewVorh.Sorted += new System.EventHandler(this.dataGridView_Sorted);
            // 
            // vorh_num
            // 
            this.vorh_num.DataPropertyName = "vorh_num";
            this.vorh_num.HeaderText = "Order";
            this.vorh_num.Name = "vorh_num";
            this.vorh_num.ReadOnly = true;
            // 
            // vorh_oms
            // 
            this.vorh_oms.DataPropertyName = "vorh_oms";
            this.vorh_oms.HeaderText = "Omschrijving";
            this.vorh_oms.Name = "vorh_oms";
            this.vorh_oms.ReadOnly = true;
            // 
            // vorh_dat_aanmaak
            // 
            this.vorh_dat_aanmaak.DataPropertyName = "vorh_dat_aanmaak";
            dataGridViewCellStyle9.Format = "dd-MM-yyyy";
            this.vorh_dat_aanmaak.DefaultCellStyle = dataGridViewCellStyle9;
            this.vorh_dat_aanmaak.HeaderText = "Aangemaakt";
            this.vorh_dat_aanmaak.Name = "vorh_dat_aanmaak";
            this.vorh_dat_aanmaak.ReadOnly = true;
            // 
            // vorh_dat_plan
            // 
            this.vorh_dat_plan.DataPropertyName = "vorh_dat_plan";
            dataGridViewCellStyle10.Format = "dd-MM-yyyy";
            this.vorh_dat_plan.DefaultCellStyle = dataGridViewCellStyle10;
            this.vorh_dat_plan.HeaderText = "Planning";
            this.vorh_dat_plan.Name = "vorh_dat_plan";
            this.vorh_dat_plan.ReadOnly = true;
            // 
            // vorh_ref_uw
            // 
            this.vorh_ref_uw.DataPropertyName = "vorh_ref_uw";
            this.vorh_ref_uw.HeaderText = "Uw referentie";
            this.vorh_ref_uw.Name = "vorh_ref_uw";
            this.vorh_ref_uw.ReadOnly = true;
            // 
            // vorh_ref_onze
            // 
            this.vorh_ref_onze.DataPropertyName = "vorh_ref_onze";
            this.vorh_ref_onze.HeaderText = "Onze referentie";
            this.vorh_ref_onze.Name = "vorh_ref_onze";
            this.vorh_ref_onze.ReadOnly = true;
            // 
            // bindingSourceVorh
            // 
            this.bindingSourceVorh.DataSource = typeof(FledgeApiModels.Orders.Vorh);
            // 
            // tabPage_ikwh
            // 
            this.tabPage_ikwh.Controls.Add(this.dataGridViewIkwh);
            this.tabPage_ikwh.Location = new System.Drawing.Point(4, 22);
            this.tabPage_ikwh.Name = "tabPage_ikwh";
            this.tabPage_ikwh.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_ikwh.Size = new System.Drawing.Size(492, 165);
            this.tabPage_ikwh.TabIndex = 2;
            this.tabPage_ikwh.Tag = "";
            this.tabPage_ikwh.Text = "Ink.orders";
            this.tabPage_ikwh.UseVisualStyleBackColor = true;
            // 
            // dataGridViewIkwh
            // 
            this.dataGridViewIkwh.AllowUserToAddRows = false;
            this.dataGridViewIkwh.AllowUserToDeleteRows = false;
            this.dataGridViewIkwh.AllowUserToOrderColumns = true;
            this.dataGridViewIkwh.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewIkwh.AutoGenerateColumns = false;
            this.dataGridViewIkwh.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewIkwh.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewIkwh.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewIkwh.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewIkwh.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewIkwh.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ikwh_num,
            this.ikwh_oms_1,
            this.ikwh_dat_aanmaak,
            this.ikwh_dat_lev,
            this.ikwh_ref});
            this.dataGridViewIkwh.DataSource = this.bindingSourceIkwh;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewIkwh.DefaultCellStyle = dataGridViewCellStyle12;
            this.dataGridViewIkwh.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridViewIkwh.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewIkwh.MultiSelect = false;
            this.dataGridViewIkwh.Name = "dataGridViewIkwh";
            this.dataGridViewIkwh.ReadOnly = true;
            this.dataGridViewIkwh.RowHeadersVisible = false;
            this.dataGridViewIkwh.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewIkwh.Size = new System.Drawing.Size(492, 165);
            this.dataGridViewIkwh.TabIndex = 3;
            this.dataGridViewIkwh.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewIkwh_CellDoubleClick);
            this.dataGridViewIkwh.SelectionChanged += new System.EventHandler(this.dataGridViewIkwh_SelectionChanged);
            this.dataGridViewIkwh.Sorted += new System.EventHandler(this.dataGridView_Sorted);
            // 
            // ikwh_num
            // 
            this.ikwh_num.DataPropertyName = "ikwh_num";
            this.ikwh_num.HeaderText = "Order";
            this.ikwh_num.Name = "ikwh_num";
            this.ikwh_num.ReadOnly = true;
            // 
            // ikwh_oms_1
            // 
            this.ikwh_oms_1.DataPropertyName = "ikwh_oms_1";
            this.ikwh_oms_1.HeaderText = "Omschrijving";
            this.ikwh_oms_1.Name = "ikwh_oms_1";
            this.ikwh_oms_1.ReadOnly = true;
            // 
            // ikwh_dat_aanmaak
            // 
            this.ikwh_dat_aanmaak.DataPropertyName = "ikwh_dat_aanmaak";
            dataGridViewCellStyle13.Format = "dd-MM-yyyy";
            this.ikwh_dat_aanmaak.DefaultCellStyle = dataGridViewCellStyle13;
            this.ikwh_dat_aanmaak.HeaderText = "Aangemaakt";
            this.ikwh_dat_aanmaak.Name = "ikwh_dat_aanmaak";
            this.ikwh_dat_aanmaak.ReadOnly = true;
            // 
            // ikwh_dat_lev
            // 
            this.ikwh_dat_lev.DataPropertyName = "ikwh_dat_lev";
            dataGridViewCellStyle14.Format = "dd-MM-yyyy";
            this.ikwh_dat_lev.DefaultCellStyle = dataGridViewCellStyle14;
            this.ikwh_dat_lev.HeaderText = "Leverdatum";
            this.ikwh_dat_lev.Name = "ikwh_dat_lev";
            this.ikwh_dat_lev.ReadOnly = true;
            // 
            // ikwh_ref
            // 
            this.ikwh_ref.DataPropertyName = "ikwh_ref";
            this.ikwh_ref.HeaderText = "Referentie";
            this.ikwh_ref.Name = "ikwh_ref";
            this.ikwh_ref.ReadOnly = true;
            // 
            // bindingSourceIkwh
            // 
            this.bindingSourceIkwh.DataSource = typeof(FledgeApiModels.Orders.Ikwh);
            // 
            // tabPage_torh
            // 
            this.tabPage_torh.Controls.Add(this.dataGridViewTorh);
            this.tabPage_torh.Location = new System.Drawing.Point(4, 22);
            this.tabPage_torh.Name = "tabPage_torh";
            this.tabPage_torh.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_torh.Size = new System.Drawing.Size(492, 165);
            this.tabPage_torh.TabIndex = 3;
            this.tabPage_torh.Tag = "";
            this.tabPage_torh.Text = "Prod.orders";
            this.tabPage_torh.UseVisualStyleBackColor = true;
            // 
            // dataGridViewTorh
            // 
            this.dataGridViewTorh.AllowUserToAddRows = false;
            this.dataGridViewTorh.AllowUserToDeleteRows = false;
            this.dataGridViewTorh.AllowUserToOrderColumns = true;
            this.dataGridViewTorh.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewTorh.AutoGenerateColumns = false;
            this.dataGridViewTorh.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewTorh.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewTorh.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTorh.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.dataGridViewTorh.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewTorh.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.torh_num,
            this.torh_oms,
            this.torh_dat_aanmaak,
            this.torh_dat_plan,
            this.torh_ref_uw,
            this.torh_ref_onze});
            this.dataGridViewTorh.DataSource = this.bindingSourceTorh;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle16.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTorh.DefaultCellStyle = dataGridViewCellStyle16;
            this.dataGridViewTorh.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridViewTorh.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewTorh.MultiSelect = false;
            this.dataGridViewTorh.Name = "dataGridViewTorh";
            this.dataGridViewTorh.ReadOnly = true;
            this.dataGridViewTorh.RowHeadersVisible = false;
            this.dataGridViewTorh.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewTorh.Size = new System.Drawing.Size(492, 165);
            this.dataGridViewTorh.TabIndex = 2;
            this.dataGridViewTorh.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewTorh_CellDoubleClick);
            this.dataGridViewTorh.SelectionChanged += new System.EventHandler(this.dataGridViewTorh_SelectionChanged);
            this.dataGridViewTorh.Sorted += new System.EventHandler(this.dataGridView_Sorted);
            // 
            // torh_num
            // 
            this.torh_num.DataPropertyName = "torh_num";
            this.torh_num.HeaderText = "Order";
            this.torh_num.Name = "torh_num";
            this.torh_num.ReadOnly = true;
            // 
            // torh_oms
            // 
            this.torh_oms.DataPropertyName = "torh_oms";
            this.torh_oms.HeaderText = "Omschrijving";
            this.torh_oms.Name = "torh_oms";
            this.torh_oms.ReadOnly = true;
            // 
            // torh_dat_aanmaak
            // 
            this.torh_dat_aanmaak.DataPropertyName = "torh_dat_aanmaak";
            dataGridViewCellStyle17.Format = "dd-MM-yyyy";
            this.torh_dat_aanmaak.DefaultCellStyle = dataGridViewCellStyle17;
            this.torh_dat_aanmaak.HeaderText = "Aangemaakt";
            this.torh_dat_aanmaak.Name = "torh_dat_aanmaak";
            this.torh_dat_aanmaak.ReadOnly = true;
            // 
            // torh_dat_plan
            // 
            this.torh_dat_plan.DataPropertyName = "torh_dat_plan";
            dataGridViewCellStyle18.Format = "dd-MM-yyyy";
            this.torh_dat_plan.DefaultCellStyle = dataGridViewCellStyle18;
            this.torh_dat_plan.HeaderText = "Planning";
            this.torh_dat_plan.Name = "torh_dat_plan";
            this.torh_dat_plan.ReadOnly = true;
            // 
            // torh_ref_uw
            // 
            this.torh_ref_uw.DataPropertyName = "torh_ref_uw";
            this.torh_ref_uw.HeaderText = "Uw referentie";
            this.torh_ref_uw.Name = "torh_ref_uw";
            this.torh_ref_uw.ReadOnly = true;
            // 
            // torh_ref_onze
            // 
            this.torh_ref_onze.DataPropertyName = "torh_ref_onze";
            this.torh_ref_onze.HeaderText = "Onze referentie";
            this.torh_ref_onze.Name = "torh_ref_onze";
            this.torh_ref_onze.ReadOnly = true;
            // 
            // bindingSourceTorh
            // 
            this.bindingSourceTorh.DataSource = typeof(FledgeApiModels.Orders.Torh);
            // 
            // tabPage_part
            // 
            this.tabPage_part.Controls.Add(this.dataGridViewPart);
            this.tabPage_part.Location = new System.Drawing.Point(4, 22);
            this.tabPage_part.Name = "tabPage_part";
            this.tabPage_part.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_part.Size = new System.Drawing.Size(492, 165);
            this.tabPage_part.TabIndex = 4;
            this.tabPage_part.Tag = "";
            this.tabPage_part.Text = "Artikelen";
            this.tabPage_part.UseVisualStyleBackColor = true;
            // 
            // dataGridViewPart
            // 
            this.dataGridViewPart.AllowUserToAddRows = false;
            this.dataGridViewPart.AllowUserToDeleteRows = false;
            this.dataGridViewPart.AllowUserToOrderColumns = true;
            this.dataGridViewPart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewPart.AutoGenerateColumns = false;
            this.dataGridViewPart.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewPart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewPart.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle19.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewPart.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle19;
            this.dataGridViewPart.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPart.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.partcodeDataGridViewTextBoxColumn,
            this.part_zoeknaam,
            this.partoms1DataGridViewTextBoxColumn,
            this.partoms2DataGridViewTextBoxColumn,
            this.partoms3DataGridViewTextBoxColumn,
            this.part_teknr,
            this.partmemoDataGridViewTextBoxColumn});
            this.dataGridViewPart.DataSource = this.bindingSourcePart;
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle20.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle20.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewPart.DefaultCellStyle = dataGridViewCellStyle20;
            this.dataGridViewPart.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridViewPart.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewPart.MultiSelect = false;
            this.dataGridViewPart.Name = "dataGridViewPart";
            this.dataGridViewPart.ReadOnly = true;
            this.dataGridViewPart.RowHeadersVisible = false;
            this.dataGridViewPart.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewPart.Size = new System.Drawing.Size(492, 165);
            this.dataGridViewPart.TabIndex = 4;
            this.dataGridViewPart.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewPart_CellDoubleClick);
            this.dataGridViewPart.SelectionChanged += new System.EventHandler(this.dataGridViewPart_SelectionChanged);
            this.dataGridViewPart.Sorted += new System.EventHandler(this.dataGridView_Sorted);
            // 
            // partcodeDataGridViewTextBoxColumn
            // 
            this.partcodeDataGridViewTextBoxColumn.DataPropertyName = "part_code";
            this.partcodeDataGridViewTextBoxColumn.HeaderText = "Artikelcode";
            this.partcodeDataGridViewTextBoxColumn.Name = "partcodeDataGridViewTextBoxColumn";
            this.partcodeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // part_zoeknaam
            // 
            this.part_zoeknaam.DataPropertyName = "part_zoeknaam";
            this.part_zoeknaam.HeaderText = "Zoeknaam";
            this.part_zoeknaam.Name = "part_zoeknaam";
            this.part_zoeknaam.ReadOnly = true;
            // 
            // partoms1DataGridViewTextBoxColumn
            // 
            this.partoms1DataGridViewTextBoxColumn.DataPropertyName = "part_oms_1";
            this.partoms1DataGridViewTextBoxColumn.HeaderText = "Omschrijving 1";
            this.partoms1DataGridViewTextBoxColumn.Name = "partoms1DataGridViewTextBoxColumn";
            this.partoms1DataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // partoms2DataGridViewTextBoxColumn
            // 
            this.partoms2DataGridViewTextBoxColumn.DataPropertyName = "part_oms_2";
            this.partoms2DataGridViewTextBoxColumn.HeaderText = "Omschrijving 2";
            this.partoms2DataGridViewTextBoxColumn.Name = "partoms2DataGridViewTextBoxColumn";
            this.partoms2DataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // partoms3DataGridViewTextBoxColumn
            // 
            this.partoms3DataGridViewTextBoxColumn.DataPropertyName = "part_oms_3";
            this.partoms3DataGridViewTextBoxColumn.HeaderText = "Omschrijving 3";
            this.partoms3DataGridViewTextBoxColumn.Name = "partoms3DataGridViewTextBoxColumn";
            this.partoms3DataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // part_teknr
            // 
            this.part_teknr.DataPropertyName = "part_teknr";
            this.part_teknr.HeaderText = "Tekening nr.";
            this.part_teknr.Name = "part_teknr";
            this.part_teknr.ReadOnly = true;
            // 
            // partmemoDataGridViewTextBoxColumn
            // 
            this.partmemoDataGridViewTextBoxColumn.DataPropertyName = "part_memo";
            this.partmemoDataGridViewTextBoxColumn.HeaderText = "Memo";
            this.partmemoDataGridViewTextBoxColumn.Name = "partmemoDataGridViewTextBoxColumn";
            this.partmemoDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bindingSourcePart
            // 
            this.bindingSourcePart.DataSource = typeof(FledgeApiModels.Artikelen.Part);
            // 
            // tabPage_sobj
            // 
            this.tabPage_sobj.Location = new System.Drawing.Point(4, 22);
            this.tabPage_sobj.Name = "tabPage_sobj";
            this.tabPage_sobj.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_sobj.Size = new System.Drawing.Size(492, 165);
            this.tabPage_sobj.TabIndex = 5;
            this.tabPage_sobj.Tag = "";
            this.tabPage_sobj.Text = "Service object";
            this.tabPage_sobj.UseVisualStyleBackColor = true;
            // 
            // tabPage_phda
            // 
            this.tabPage_phda.Controls.Add(this.dataGridViewPhda);
            this.tabPage_phda.Location = new System.Drawing.Point(4, 22);
            this.tabPage_phda.Name = "tabPage_phda";
            this.tabPage_phda.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_phda.Size = new System.Drawing.Size(492, 165);
            this.tabPage_phda.TabIndex = 6;
            this.tabPage_phda.Tag = "";
            this.tabPage_phda.Text = "Tickets";
            this.tabPage_phda.UseVisualStyleBackColor = true;
            // 
            // dataGridViewPhda
            // 
            this.dataGridViewPhda.AllowUserToAddRows = false;
            this.dataGridViewPhda.AllowUserToDeleteRows = false;
            this.dataGridViewPhda.AllowUserToOrderColumns = true;
            this.dataGridViewPhda.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewPhda.AutoGenerateColumns = false;
            this.dataGridViewPhda.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewPhda.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewPhda.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle21.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle21.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewPhda.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle21;
            this.dataGridViewPhda.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPhda.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.phdacallnrDataGridViewTextBoxColumn,
            this.phdadatinDataGridViewTextBoxColumn,
            this.phdaomsDataGridViewTextBoxColumn,
            this.phdamemoDataGridViewTextBoxColumn});
            this.dataGridViewPhda.DataSource = this.bindingSourcePhda;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle22.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle22.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle22.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewPhda.DefaultCellStyle = dataGridViewCellStyle22;
            this.dataGridViewPhda.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridViewPhda.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewPhda.MultiSelect = false;
            this.dataGridViewPhda.Name = "dataGridViewPhda";
            this.dataGridViewPhda.ReadOnly = true;
            this.dataGridViewPhda.RowHeadersVisible = false;
            this.dataGridViewPhda.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewPhda.Size = new System.Drawing.Size(492, 165);
            this.dataGridViewPhda.TabIndex = 3;
            this.dataGridViewPhda.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewPhda_CellDoubleClick);
            this.dataGridViewPhda.SelectionChanged += new System.EventHandler(this.dataGridViewPhda_SelectionChanged);
            this.dataGridViewPhda.Sorted += new System.EventHandler(this.dataGridView_Sorted);
            // 
            // phdacallnrDataGridViewTextBoxColumn
            // 
            this.phdacallnrDataGridViewTextBoxColumn.DataPropertyName = "phda_callnr";
            this.phdacallnrDataGridViewTextBoxColumn.HeaderText = "TicketNr";
            this.phdacallnrDataGridViewTextBoxColumn.Name = "phdacallnrDataGridViewTextBoxColumn";
            this.phdacallnrDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // phdadatinDataGridViewTextBoxColumn
            // 
            this.phdadatinDataGridViewTextBoxColumn.DataPropertyName = "phda_dat_in";
            dataGridViewCellStyle23.Format = "dd-MM-yyyy HH:mm";
            dataGridViewCellStyle23.NullValue = null;
            this.phdadatinDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle23;
            this.phdadatinDataGridViewTextBoxColumn.HeaderText = "Datum in";
            this.phdadatinDataGridViewTextBoxColumn.Name = "phdadatinDataGridViewTextBoxColumn";
            this.phdadatinDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // phdaomsDataGridViewTextBoxColumn
            // 
            this.phdaomsDataGridViewTextBoxColumn.DataPropertyName = "phda_oms";
            this.phdaomsDataGridViewTextBoxColumn.HeaderText = "Omschrijving";
            this.phdaomsDataGridViewTextBoxColumn.Name = "phdaomsDataGridViewTextBoxColumn";
            this.phdaomsDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // phdamemoDataGridViewTextBoxColumn
            // 
            this.phdamemoDataGridViewTextBoxColumn.DataPropertyName = "phda_memo";
            this.phdamemoDataGridViewTextBoxColumn.HeaderText = "Vraag";
            this.phdamemoDataGridViewTextBoxColumn.Name = "phdamemoDataGridViewTextBoxColumn";
            this.phdamemoDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bindingSourcePhda
            // 
            this.bindingSourcePhda.DataSource = typeof(FledgeApiModels.Relatie.Phda);
            // 
            // tabPage_mdwa
            // 
            this.tabPage_mdwa.Controls.Add(this.dataGridViewMdwa);
            this.tabPage_mdwa.Location = new System.Drawing.Point(4, 22);
            this.tabPage_mdwa.Name = "tabPage_mdwa";
            this.tabPage_mdwa.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_mdwa.Size = new System.Drawing.Size(492, 165);
            this.tabPage_mdwa.TabIndex = 7;
            this.tabPage_mdwa.Tag = "";
            this.tabPage_mdwa.Text = "Medewerkers";
            this.tabPage_mdwa.UseVisualStyleBackColor = true;
            // 
            // dataGridViewMdwa
            // 
            this.dataGridViewMdwa.AllowUserToAddRows = false;
            this.dataGridViewMdwa.AllowUserToDeleteRows = false;
            this.dataGridViewMdwa.AllowUserToOrderColumns = true;
            this.dataGridViewMdwa.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewMdwa.AutoGenerateColumns = false;
            this.dataGridViewMdwa.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewMdwa.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewMdwa.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle24.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle24.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle24.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle24.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle24.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewMdwa.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle24;
            this.dataGridViewMdwa.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewMdwa.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.mdwanumDataGridViewTextBoxColumn,
            this.mdwavoorlettersDataGridViewTextBoxColumn,
            this.mdwavoornaamDataGridViewTextBoxColumn,
            this.mdwavoorvoegselDataGridViewTextBoxColumn,
            this.mdwanaamDataGridViewTextBoxColumn,
            this.mdwaindienstDataGridViewCheckBoxColumn,
            this.mdwadatumuitdienstDataGridViewTextBoxColumn,
            this.mdwazoeknaamDataGridViewTextBoxColumn});
            this.dataGridViewMdwa.DataSource = this.bindingSourceMdwa;
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle25.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle25.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle25.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle25.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle25.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewMdwa.DefaultCellStyle = dataGridViewCellStyle25;
            this.dataGridViewMdwa.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridViewMdwa.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewMdwa.MultiSelect = false;
            this.dataGridViewMdwa.Name = "dataGridViewMdwa";
            this.dataGridViewMdwa.ReadOnly = true;
            this.dataGridViewMdwa.RowHeadersVisible = false;
            this.dataGridViewMdwa.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewMdwa.Size = new System.Drawing.Size(492, 165);
            this.dataGridViewMdwa.TabIndex = 2;
            this.dataGridViewMdwa.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewMdwa_CellDoubleClick);
            this.dataGridViewMdwa.SelectionChanged += new System.EventHandler(this.dataGridViewMdwa_SelectionChanged);
            this.dataGridViewMdwa.Sorted += new System.EventHandler(this.dataGridView_Sorted);
            // 
            // bindingSourceMdwa
            // 
            this.bindingSourceMdwa.DataSource = typeof(FledgeApiModels.Relatie.Mdwa);
            // 
            // tabPage_vohsHeaderInfo
            // 
            this.tabPage_vohsHeaderInfo.Controls.Add(this.dataGridViewVohsHeaderInfo);
            this.tabPage_vohsHeaderInfo.Location = new System.Drawing.Point(4, 22);
            this.tabPage_vohsHeaderInfo.Name = "tabPage_vohsHeaderInfo";
            this.tabPage_vohsHeaderInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_vohsHeaderInfo.Size = new System.Drawing.Size(492, 165);
            this.tabPage_vohsHeaderInfo.TabIndex = 8;
            this.tabPage_vohsHeaderInfo.Tag = "";
            this.tabPage_vohsHeaderInfo.Text = "Hist. verk.orders";
            this.tabPage_vohsHeaderInfo.UseVisualStyleBackColor = true;
            // 
            // dataGridViewVohsHeaderInfo
            // 
            this.dataGridViewVohsHeaderInfo.AllowUserToAddRows = false;
            this.dataGridViewVohsHeaderInfo.AllowUserToDeleteRows = false;
            this.dataGridViewVohsHeaderInfo.AllowUserToOrderColumns = true;
            this.dataGridViewVohsHeaderInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewVohsHeaderInfo.AutoGenerateColumns = false;
            this.dataGridViewVohsHeaderInfo.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewVohsHeaderInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewVohsHeaderInfo.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle26.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle26.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle26.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle26.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle26.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewVohsHeaderInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle26;
            this.dataGridViewVohsHeaderInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewVohsHeaderInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.vohs_order_nummer,
            this.vohs_oms_header,
            this.vohs_dat_aanmaak,
            this.vohs_dat_planning,
            this.vohs_ref_uw,
            this.vohs_ref_onze,
            this.vohs_memo_alg});
            this.dataGridViewVohsHeaderInfo.DataSource = this.bindingSourceVohsHeaderInfo;
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle27.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle27.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle27.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle27.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle27.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewVohsHeaderInfo.DefaultCellStyle = dataGridViewCellStyle27;
            this.dataGridViewVohsHeaderInfo.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridViewVohsHeaderInfo.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewVohsHeaderInfo.MultiSelect = false;
            this.dataGridViewVohsHeaderInfo.Name = "dataGridViewVohsHeaderInfo";
            this.dataGridViewVohsHeaderInfo.ReadOnly = true;
            this.dataGridViewVohsHeaderInfo.RowHeadersVisible = false;
            this.dataGridViewVohsHeaderInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewVohsHeaderInfo.Size = new System.Drawing.Size(492, 165);
            this.dataGridViewVohsHeaderInfo.TabIndex = 1;
            this.dataGridViewVohsHeaderInfo.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewVohsHeaderInfo_CellDoubleClick);
            this.dataGridViewVohsHeaderInfo.SelectionChanged += new System.EventHandler(this.dataGridViewVohsHeaderInfo_SelectionChanged);
            this.dataGridViewVohsHeaderInfo.Sorted += new System.EventHandler(this.dataGridView_Sorted);
            // 
            // vohs_order_nummer
            // 
            this.vohs_order_nummer.DataPropertyName = "vohs_order_nummer";
            this.vohs_order_nummer.HeaderText = "Order";
            this.vohs_order_nummer.Name = "vohs_order_nummer";
            this.vohs_order_nummer.ReadOnly = true;
            // 
            // vohs_oms_header
            // 
            this.vohs_oms_header.DataPropertyName = "vohs_oms_header";
            this.vohs_oms_header.HeaderText = "Omschrijving";
            this.vohs_oms_header.Name = "vohs_oms_header";
            this.vohs_oms_header.ReadOnly = true;
            // 
            // vohs_dat_aanmaak
            // 
            this.vohs_dat_aanmaak.DataPropertyName = "vohs_dat_aanmaak";
            dataGridViewCellStyle28.Format = "dd-MM-yyyy";
            this.vohs_dat_aanmaak.DefaultCellStyle = dataGridViewCellStyle28;
            this.vohs_dat_aanmaak.HeaderText = "Aangemaakt";
            this.vohs_dat_aanmaak.Name = "vohs_dat_aanmaak";
            this.vohs_dat_aanmaak.ReadOnly = true;
            // 
            // vohs_dat_planning
            // 
            this.vohs_dat_planning.DataPropertyName = "vohs_dat_planning";
            dataGridViewCellStyle29.Format = "dd-MM-yyyy";
            this.vohs_dat_planning.DefaultCellStyle = dataGridViewCellStyle29;
            this.vohs_dat_planning.HeaderText = "Planning";
            this.vohs_dat_planning.Name = "vohs_dat_planning";
            this.vohs_dat_planning.ReadOnly = true;
            // 
            // vohs_ref_uw
            // 
            this.vohs_ref_uw.DataPropertyName = "vohs_ref_uw";
            this.vohs_ref_uw.HeaderText = "Uw referentie";
            this.vohs_ref_uw.Name = "vohs_ref_uw";
            this.vohs_ref_uw.ReadOnly = true;
            // 
            // vohs_ref_onze
            // 
            this.vohs_ref_onze.DataPropertyName = "vohs_ref_onze";
            this.vohs_ref_onze.HeaderText = "Onze referentie";
            this.vohs_ref_onze.Name = "vohs_ref_onze";
            this.vohs_ref_onze.ReadOnly = true;
            // 
            // vohs_memo_alg
            // 
            this.vohs_memo_alg.DataPropertyName = "vohs_memo_alg";
            this.vohs_memo_alg.HeaderText = "Memo";
            this.vohs_memo_alg.Name = "vohs_memo_alg";
            this.vohs_memo_alg.ReadOnly = true;
            this.vohs_memo_alg.Visible = false;
            // 
            // bindingSourceVohsHeaderInfo
            // 
            this.bindingSourceVohsHeaderInfo.DataSource = typeof(FledgeApiModels.Orders.VohsHeaderInfo);
            // 
            // tabPage_phhs
            // 
            this.tabPage_phhs.Controls.Add(this.dataGridViewPhhs);
            this.tabPage_phhs.Location = new System.Drawing.Point(4, 22);
            this.tabPage_phhs.Name = "tabPage_phhs";
            this.tabPage_phhs.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_phhs.Size = new System.Drawing.Size(492, 165);
            this.tabPage_phhs.TabIndex = 9;
            this.tabPage_phhs.Tag = "";
            this.tabPage_phhs.Text = "Hist. prod.orders";
            this.tabPage_phhs.UseVisualStyleBackColor = true;
            // 
            // dataGridViewPhhs
            // 
            this.dataGridViewPhhs.AllowUserToAddRows = false;
            this.dataGridViewPhhs.AllowUserToDeleteRows = false;
            this.dataGridViewPhhs.AllowUserToOrderColumns = true;
            this.dataGridViewPhhs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewPhhs.AutoGenerateColumns = false;
            this.dataGridViewPhhs.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewPhhs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewPhhs.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle30.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle30.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle30.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle30.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle30.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewPhhs.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle30;
            this.dataGridViewPhhs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPhhs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.phhs_num,
            this.phhs_oms,
            this.phhs_oms_2,
            this.phhs_oms_3,
            this.phhs_dat_aanmaak,
            this.phhs_dat_plan,
            this.phhs_ref_uw,
            this.phhs_ref_onze,
            this.phhs_part,
            this.phhs_teknr,
            this.phhs_memo});
            this.dataGridViewPhhs.DataSource = this.bindingSourcePhhs;
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle31.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle31.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle31.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle31.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle31.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewPhhs.DefaultCellStyle = dataGridViewCellStyle31;
            this.dataGridViewPhhs.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridViewPhhs.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewPhhs.MultiSelect = false;
            this.dataGridViewPhhs.Name = "dataGridViewPhhs";
            this.dataGridViewPhhs.ReadOnly = true;
            this.dataGridViewPhhs.RowHeadersVisible = false;
            this.dataGridViewPhhs.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewPhhs.Size = new System.Drawing.Size(492, 165);
            this.dataGridViewPhhs.TabIndex = 1;
            this.dataGridViewPhhs.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewPhhs_CellDoubleClick);
            this.dataGridViewPhhs.SelectionChanged += new System.EventHandler(this.dataGridViewPhhs_SelectionChanged);
            this.dataGridViewPhhs.Sorted += new System.EventHandler(this.dataGridView_Sorted);
            // 
            // phhs_num
            // 
            this.phhs_num.DataPropertyName = "phhs_num";
            this.phhs_num.HeaderText = "Order";
            this.phhs_num.Name = "phhs_num";
            this.phhs_num.ReadOnly = true;
            // 
            // phhs_oms
            // 
            this.phhs_oms.DataPropertyName = "phhs_oms";
            this.phhs_oms.HeaderText = "Omschrijving";
            this.phhs_oms.Name = "phhs_oms";
            this.phhs_oms.ReadOnly = true;
            // 
            // phhs_oms_2
            // 
            this.phhs_oms_2.DataPropertyName = "phhs_oms_2";
            this.phhs_oms_2.HeaderText = "Omschrijving 2";
            this.phhs_oms_2.Name = "phhs_oms_2";
            this.phhs_oms_2.ReadOnly = true;
            this.phhs_oms_2.Visible = false;
            // 
            // phhs_oms_3
            // 
            this.phhs_oms_3.DataPropertyName = "phhs_oms_3";
            this.phhs_oms_3.HeaderText = "Omschrijving 3";
            this.phhs_oms_3.Name = "phhs_oms_3";
            this.phhs_oms_3.ReadOnly = true;
            this.phhs_oms_3.Visible = false;
            // 
            // phhs_dat_aanmaak
            // 
            this.phhs_dat_aanmaak.DataPropertyName = "phhs_dat_aanmaak";
            dataGridViewCellStyle32.Format = "dd-MM-yyyy";
            this.phhs_dat_aanmaak.DefaultCellStyle = dataGridViewCellStyle32;
            this.phhs_dat_aanmaak.HeaderText = "Aangemaakt";
            this.phhs_dat_aanmaak.Name = "phhs_dat_aanmaak";
            this.phhs_dat_aanmaak.ReadOnly = true;
            // 
            // phhs_dat_plan
            // 
            this.phhs_dat_plan.DataPropertyName = "phhs_dat_plan";
            dataGridViewCellStyle33.Format = "dd-MM-yyyy";
            this.phhs_dat_plan.DefaultCellStyle = dataGridViewCellStyle33;
            this.phhs_dat_plan.HeaderText = "Planning";
            this.phhs_dat_plan.Name = "phhs_dat_plan";
            this.phhs_dat_plan.ReadOnly = true;
            // 
            // phhs_ref_uw
            // 
            this.phhs_ref_uw.DataPropertyName = "phhs_ref_uw";
            this.phhs_ref_uw.HeaderText = "Uw referentie";
            this.phhs_ref_uw.Name = "phhs_ref_uw";
            this.phhs_ref_uw.ReadOnly = true;
            // 
            // phhs_ref_onze
            // 
            this.phhs_ref_onze.DataPropertyName = "phhs_ref_onze";
            this.phhs_ref_onze.HeaderText = "Onze referentie";
            this.phhs_ref_onze.Name = "phhs_ref_onze";
            this.phhs_ref_onze.ReadOnly = true;
            // 
            // phhs_part
            // 
            this.phhs_part.DataPropertyName = "phhs_part";
            this.phhs_part.HeaderText = "Artikel";
            this.phhs_part.Name = "phhs_part";
            this.phhs_part.ReadOnly = true;
            // 
            // phhs_teknr
            // 
            this.phhs_teknr.DataPropertyName = "phhs_teknr";
            this.phhs_teknr.HeaderText = "Tekening";
            this.phhs_teknr.Name = "phhs_teknr";
            this.phhs_teknr.ReadOnly = true;
            // 
            // phhs_memo
            // 
            this.phhs_memo.DataPropertyName = "phhs_memo";
            this.phhs_memo.HeaderText = "Memo";
            this.phhs_memo.Name = "phhs_memo";
            this.phhs_memo.ReadOnly = true;
            this.phhs_memo.Visible = false;
            // 
            // bindingSourcePhhs
            // 
            this.bindingSourcePhhs.DataSource = typeof(FledgeApiModels.Orders.Phhs);
            // 
            // tabPage_iohsHeaderInfo
            // 
            this.tabPage_iohsHeaderInfo.Controls.Add(this.dataGridViewIohsHeaderInfo);
            this.tabPage_iohsHeaderInfo.Location = new System.Drawing.Point(4, 22);
            this.tabPage_iohsHeaderInfo.Name = "tabPage_iohsHeaderInfo";
            this.tabPage_iohsHeaderInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_iohsHeaderInfo.Size = new System.Drawing.Size(492, 165);
            this.tabPage_iohsHeaderInfo.TabIndex = 10;
            this.tabPage_iohsHeaderInfo.Tag = "";
            this.tabPage_iohsHeaderInfo.Text = "Hist. ink.orders";
            this.tabPage_iohsHeaderInfo.UseVisualStyleBackColor = true;
            // 
            // dataGridViewIohsHeaderInfo
            // 
            this.dataGridViewIohsHeaderInfo.AllowUserToAddRows = false;
            this.dataGridViewIohsHeaderInfo.AllowUserToDeleteRows = false;
            this.dataGridViewIohsHeaderInfo.AllowUserToOrderColumns = true;
            this.dataGridViewIohsHeaderInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewIohsHeaderInfo.AutoGenerateColumns = false;
            this.dataGridViewIohsHeaderInfo.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewIohsHeaderInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewIohsHeaderInfo.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle34.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle34.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle34.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle34.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle34.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle34.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewIohsHeaderInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle34;
            this.dataGridViewIohsHeaderInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewIohsHeaderInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.iohs_order_nummer,
            this.iohs_referentie,
            this.ikwhoms1DataGridViewTextBoxColumn,
            this.iohs_dat_aanmaak,
            this.iohs_dat_lev,
            this.iohs_memo_header});
            this.dataGridViewIohsHeaderInfo.DataSource = this.bindingSourceIohsHeaderInfo;
            dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle35.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle35.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle35.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle35.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle35.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewIohsHeaderInfo.DefaultCellStyle = dataGridViewCellStyle35;
            this.dataGridViewIohsHeaderInfo.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridViewIohsHeaderInfo.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewIohsHeaderInfo.MultiSelect = false;
            this.dataGridViewIohsHeaderInfo.Name = "dataGridViewIohsHeaderInfo";
            this.dataGridViewIohsHeaderInfo.ReadOnly = true;
            this.dataGridViewIohsHeaderInfo.RowHeadersVisible = false;
            this.dataGridViewIohsHeaderInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewIohsHeaderInfo.Size = new System.Drawing.Size(492, 165);
            this.dataGridViewIohsHeaderInfo.TabIndex = 1;
            this.dataGridViewIohsHeaderInfo.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewIohsHeaderInfo_CellDoubleClick);
            this.dataGridViewIohsHeaderInfo.SelectionChanged += new System.EventHandler(this.dataGridViewIohsHeaderInfo_SelectionChanged);
            this.dataGridViewIohsHeaderInfo.Sorted += new System.EventHandler(this.dataGridView_Sorted);
            // 
            // iohs_order_nummer
            // 
            this.iohs_order_nummer.DataPropertyName = "iohs_order_nummer";
            this.iohs_order_nummer.HeaderText = "Order";
            this.iohs_order_nummer.Name = "iohs_order_nummer";
            this.iohs_order_nummer.ReadOnly = true;
            // 
            // iohs_referentie
            // 
            this.iohs_referentie.DataPropertyName = "iohs_referentie";
            this.iohs_referentie.HeaderText = "Referentie";
            this.iohs_referentie.Name = "iohs_referentie";
            this.iohs_referentie.ReadOnly = true;
            // 
            // ikwhoms1DataGridViewTextBoxColumn
            // 
            this.ikwhoms1DataGridViewTextBoxColumn.DataPropertyName = "ikwh_oms_1";
            this.ikwhoms1DataGridViewTextBoxColumn.HeaderText = "Omschrijving";
            this.ikwhoms1DataGridViewTextBoxColumn.Name = "ikwhoms1DataGridViewTextBoxColumn";
            this.ikwhoms1DataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // iohs_dat_aanmaak
            // 
            this.iohs_dat_aanmaak.DataPropertyName = "iohs_dat_aanmaak";
            dataGridViewCellStyle36.Format = "dd-MM-yyyy";
            dataGridViewCellStyle36.NullValue = null;
            this.iohs_dat_aanmaak.DefaultCellStyle = dataGridViewCellStyle36;
            this.iohs_dat_aanmaak.HeaderText = "Aangemaakt";
            this.iohs_dat_aanmaak.Name = "iohs_dat_aanmaak";
            this.iohs_dat_aanmaak.ReadOnly = true;
            // 
            // iohs_dat_lev
            // 
            this.iohs_dat_lev.DataPropertyName = "iohs_dat_lev";
            dataGridViewCellStyle37.Format = "dd-MM-yyyy";
            this.iohs_dat_lev.DefaultCellStyle = dataGridViewCellStyle37;
            this.iohs_dat_lev.HeaderText = "Leverdatum";
            this.iohs_dat_lev.Name = "iohs_dat_lev";
            this.iohs_dat_lev.ReadOnly = true;
            // 
            // iohs_memo_header
            // 
            this.iohs_memo_header.DataPropertyName = "iohs_memo_header";
            this.iohs_memo_header.HeaderText = "Memo";
            this.iohs_memo_header.Name = "iohs_memo_header";
            this.iohs_memo_header.ReadOnly = true;
            this.iohs_memo_header.Visible = false;
            // 
            // bindingSourceIohsHeaderInfo
            // 
            this.bindingSourceIohsHeaderInfo.DataSource = typeof(FledgeApiModels.Orders.IohsHeaderInfo);
            // 
            // tabPage_popc
            // 
            this.tabPage_popc.Controls.Add(this.dataGridViewPopc);
            this.tabPage_popc.Location = new System.Drawing.Point(4, 22);
            this.tabPage_popc.Name = "tabPage_popc";
            this.tabPage_popc.Size = new System.Drawing.Size(492, 165);
            this.tabPage_popc.TabIndex = 14;
            this.tabPage_popc.Text = "Open posten crd.";
            this.tabPage_popc.UseVisualStyleBackColor = true;
            // 
            // dataGridViewPopc
            // 
            this.dataGridViewPopc.AllowUserToAddRows = false;
            this.dataGridViewPopc.AllowUserToDeleteRows = false;
            this.dataGridViewPopc.AllowUserToOrderColumns = true;
            this.dataGridViewPopc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewPopc.AutoGenerateColumns = false;
            this.dataGridViewPopc.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewPopc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewPopc.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle38.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle38.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle38.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle38.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle38.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle38.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle38.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewPopc.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle38;
            this.dataGridViewPopc.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPopc.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.popcboekstukDataGridViewTextBoxColumn,
            this.popcomsDataGridViewTextBoxColumn,
            this.inkooporders,
            this.popcfactnumDataGridViewTextBoxColumn,
            this.popcdatfacDataGridViewTextBoxColumn,
            this.popcdatvervalDataGridViewTextBoxColumn});
            this.dataGridViewPopc.DataSource = this.bindingSourcePopc;
            dataGridViewCellStyle39.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle39.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle39.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle39.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle39.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle39.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle39.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewPopc.DefaultCellStyle = dataGridViewCellStyle39;
            this.dataGridViewPopc.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridViewPopc.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewPopc.MultiSelect = false;
            this.dataGridViewPopc.Name = "dataGridViewPopc";
            this.dataGridViewPopc.ReadOnly = true;
            this.dataGridViewPopc.RowHeadersVisible = false;
            this.dataGridViewPopc.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewPopc.Size = new System.Drawing.Size(492, 165);
            this.dataGridViewPopc.TabIndex = 2;
            this.dataGridViewPopc.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewPopc_CellDoubleClick);
            this.dataGridViewPopc.SelectionChanged += new System.EventHandler(this.dataGridViewPopc_SelectionChanged);
            this.dataGridViewPopc.Sorted += new System.EventHandler(this.dataGridView_Sorted);
            // 
            // popcboekstukDataGridViewTextBoxColumn
            // 
            this.popcboekstukDataGridViewTextBoxColumn.DataPropertyName = "popc_boekstuk";
            this.popcboekstukDataGridViewTextBoxColumn.HeaderText = "Boekstuk";
            this.popcboekstukDataGridViewTextBoxColumn.Name = "popcboekstukDataGridViewTextBoxColumn";
            this.popcboekstukDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // popcomsDataGridViewTextBoxColumn
            // 
            this.popcomsDataGridViewTextBoxColumn.DataPropertyName = "popc_oms";
            this.popcomsDataGridViewTextBoxColumn.HeaderText = "Omschrijving";
            this.popcomsDataGridViewTextBoxColumn.Name = "popcomsDataGridViewTextBoxColumn";
            this.popcomsDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // inkooporders
            // 
            this.inkooporders.DataPropertyName = "inkooporders";
            this.inkooporders.HeaderText = "Inkooporder";
            this.inkooporders.Name = "inkooporders";
            this.inkooporders.ReadOnly = true;
            // 
            // popcfactnumDataGridViewTextBoxColumn
            // 
            this.popcfactnumDataGridViewTextBoxColumn.DataPropertyName = "popc_fact_num";
            this.popcfactnumDataGridViewTextBoxColumn.HeaderText = "FactuurNr";
            this.popcfactnumDataGridViewTextBoxColumn.Name = "popcfactnumDataGridViewTextBoxColumn";
            this.popcfactnumDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // popcdatfacDataGridViewTextBoxColumn
            // 
            this.popcdatfacDataGridViewTextBoxColumn.DataPropertyName = "popc_dat_fac";
            dataGridViewCellStyle40.Format = "dd-MM-yyyy";
            this.popcdatfacDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle40;
            this.popcdatfacDataGridViewTextBoxColumn.HeaderText = "Factuurdatum";
            this.popcdatfacDataGridViewTextBoxColumn.Name = "popcdatfacDataGridViewTextBoxColumn";
            this.popcdatfacDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // popcdatvervalDataGridViewTextBoxColumn
            // 
            this.popcdatvervalDataGridViewTextBoxColumn.DataPropertyName = "popc_dat_verval";
            dataGridViewCellStyle41.Format = "dd-MM-yyyy";
            this.popcdatvervalDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle41;
            this.popcdatvervalDataGridViewTextBoxColumn.HeaderText = "Vervaldatum";
            this.popcdatvervalDataGridViewTextBoxColumn.Name = "popcdatvervalDataGridViewTextBoxColumn";
            this.popcdatvervalDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bindingSourcePopc
            // 
            this.bindingSourcePopc.DataSource = typeof(FledgeApiModels.Financieel.Popc);
            // 
            // tabPage_popd
            // 
            this.tabPage_popd.Controls.Add(this.dataGridViewPopd);
            this.tabPage_popd.Location = new System.Drawing.Point(4, 22);
            this.tabPage_popd.Name = "tabPage_popd";
            this.tabPage_popd.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_popd.Size = new System.Drawing.Size(492, 165);
            this.tabPage_popd.TabIndex = 15;
            this.tabPage_popd.Text = "Open posten deb.";
            this.tabPage_popd.UseVisualStyleBackColor = true;
            // 
            // dataGridViewPopd
            // 
            this.dataGridViewPopd.AllowUserToAddRows = false;
            this.dataGridViewPopd.AllowUserToDeleteRows = false;
            this.dataGridViewPopd.AllowUserToOrderColumns = true;
            this.dataGridViewPopd.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewPopd.AutoGenerateColumns = false;
            this.dataGridViewPopd.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewPopd.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewPopd.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle42.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle42.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle42.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle42.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle42.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle42.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewPopd.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle42;
            this.dataGridViewPopd.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPopd.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.popdboekstukDataGridViewTextBoxColumn,
            this.popdomsDataGridViewTextBoxColumn,
            this.verkooporders,
            this.popddatfacDataGridViewTextBoxColumn,
            this.popddatvervalDataGridViewTextBoxColumn});
            this.dataGridViewPopd.DataSource = this.bindingSourcePopd;
            dataGridViewCellStyle43.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle43.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle43.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle43.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle43.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle43.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle43.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewPopd.DefaultCellStyle = dataGridViewCellStyle43;
            this.dataGridViewPopd.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridViewPopd.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewPopd.MultiSelect = false;
            this.dataGridViewPopd.Name = "dataGridViewPopd";
            this.dataGridViewPopd.ReadOnly = true;
            this.dataGridViewPopd.RowHeadersVisible = false;
            this.dataGridViewPopd.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewPopd.Size = new System.Drawing.Size(492, 165);
            this.dataGridViewPopd.TabIndex = 3;
            this.dataGridViewPopd.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewPopd_CellDoubleClick);
            this.dataGridViewPopd.SelectionChanged += new System.EventHandler(this.dataGridViewPopd_SelectionChanged);
            this.dataGridViewPopd.Sorted += new System.EventHandler(this.dataGridView_Sorted);
            // 
            // popdboekstukDataGridViewTextBoxColumn
            // 
            this.popdboekstukDataGridViewTextBoxColumn.DataPropertyName = "popd_boekstuk";
            this.popdboekstukDataGridViewTextBoxColumn.HeaderText = "Boekstuk";
            this.popdboekstukDataGridViewTextBoxColumn.Name = "popdboekstukDataGridViewTextBoxColumn";
            this.popdboekstukDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // popdomsDataGridViewTextBoxColumn
            // 
            this.popdomsDataGridViewTextBoxColumn.DataPropertyName = "popd_oms";
            this.popdomsDataGridViewTextBoxColumn.HeaderText = "Omschrijving";
            this.popdomsDataGridViewTextBoxColumn.Name = "popdomsDataGridViewTextBoxColumn";
            this.popdomsDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // verkooporders
            // 
            this.verkooporders.DataPropertyName = "verkooporders";
            this.verkooporders.HeaderText = "Verkooporder";
            this.verkooporders.Name = "verkooporders";
            this.verkooporders.ReadOnly = true;
            // 
            // popddatfacDataGridViewTextBoxColumn
            // 
            this.popddatfacDataGridViewTextBoxColumn.DataPropertyName = "popd_dat_fac";
            dataGridViewCellStyle44.Format = "dd-MM-yyyy";
            this.popddatfacDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle44;
            this.popddatfacDataGridViewTextBoxColumn.HeaderText = "Factuurdatum";
            this.popddatfacDataGridViewTextBoxColumn.Name = "popddatfacDataGridViewTextBoxColumn";
            this.popddatfacDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // popddatvervalDataGridViewTextBoxColumn
            // 
            this.popddatvervalDataGridViewTextBoxColumn.DataPropertyName = "popd_dat_verval";
            dataGridViewCellStyle45.Format = "dd-MM-yyyy";
            this.popddatvervalDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle45;
            this.popddatvervalDataGridViewTextBoxColumn.HeaderText = "Vervaldatum";
            this.popddatvervalDataGridViewTextBoxColumn.Name = "popddatvervalDataGridViewTextBoxColumn";
            this.popddatvervalDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bindingSourcePopd
            // 
            this.bindingSourcePopd.DataSource = typeof(FledgeApiModels.Financieel.Popd);
            // 
            // tabPage_iofh
            // 
            this.tabPage_iofh.Controls.Add(this.dataGridViewIofh);
            this.tabPage_iofh.Location = new System.Drawing.Point(4, 22);
            this.tabPage_iofh.Name = "tabPage_iofh";
            this.tabPage_iofh.Size = new System.Drawing.Size(492, 165);
            this.tabPage_iofh.TabIndex = 16;
            this.tabPage_iofh.Text = "Inkoopoffertes";
            this.tabPage_iofh.UseVisualStyleBackColor = true;
            // 
            // dataGridViewIofh
            // 
            this.dataGridViewIofh.AllowUserToAddRows = false;
            this.dataGridViewIofh.AllowUserToDeleteRows = false;
            this.dataGridViewIofh.AllowUserToOrderColumns = true;
            this.dataGridViewIofh.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewIofh.AutoGenerateColumns = false;
            this.dataGridViewIofh.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewIofh.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewIofh.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle46.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle46.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle46.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle46.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle46.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle46.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle46.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewIofh.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle46;
            this.dataGridViewIofh.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewIofh.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.iofhnumDataGridViewTextBoxColumn,
            this.iofhrefDataGridViewTextBoxColumn,
            this.iofhoms1DataGridViewTextBoxColumn,
            this.iofhdataanmaakDataGridViewTextBoxColumn,
            this.iofhdatofferteDataGridViewTextBoxColumn});
            this.dataGridViewIofh.DataSource = this.bindingSourceIofh;
            dataGridViewCellStyle47.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle47.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle47.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle47.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle47.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle47.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle47.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewIofh.DefaultCellStyle = dataGridViewCellStyle47;
            this.dataGridViewIofh.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridViewIofh.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewIofh.MultiSelect = false;
            this.dataGridViewIofh.Name = "dataGridViewIofh";
            this.dataGridViewIofh.ReadOnly = true;
            this.dataGridViewIofh.RowHeadersVisible = false;
            this.dataGridViewIofh.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewIofh.Size = new System.Drawing.Size(492, 165);
            this.dataGridViewIofh.TabIndex = 4;
            this.dataGridViewIofh.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewIofh_CellDoubleClick);
            this.dataGridViewIofh.SelectionChanged += new System.EventHandler(this.dataGridViewIofh_SelectionChanged);
            this.dataGridViewIofh.Sorted += new System.EventHandler(this.dataGridView_Sorted);
            // 
            // iofhnumDataGridViewTextBoxColumn
            // 
            this.iofhnumDataGridViewTextBoxColumn.DataPropertyName = "iofh_num";
            this.iofhnumDataGridViewTextBoxColumn.HeaderText = "Inkoopofferte";
            this.iofhnumDataGridViewTextBoxColumn.Name = "iofhnumDataGridViewTextBoxColumn";
            this.iofhnumDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // iofhrefDataGridViewTextBoxColumn
            // 
            this.iofhrefDataGridViewTextBoxColumn.DataPropertyName = "iofh_ref";
            this.iofhrefDataGridViewTextBoxColumn.HeaderText = "Referentie";
            this.iofhrefDataGridViewTextBoxColumn.Name = "iofhrefDataGridViewTextBoxColumn";
            this.iofhrefDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // iofhoms1DataGridViewTextBoxColumn
            // 
            this.iofhoms1DataGridViewTextBoxColumn.DataPropertyName = "iofh_oms_1";
            this.iofhoms1DataGridViewTextBoxColumn.HeaderText = "Omschrijving";
            this.iofhoms1DataGridViewTextBoxColumn.Name = "iofhoms1DataGridViewTextBoxColumn";
            this.iofhoms1DataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // iofhdataanmaakDataGridViewTextBoxColumn
            // 
            this.iofhdataanmaakDataGridViewTextBoxColumn.DataPropertyName = "iofh_dat_aanmaak";
            this.iofhdataanmaakDataGridViewTextBoxColumn.HeaderText = "Aangemaakt";
            this.iofhdataanmaakDataGridViewTextBoxColumn.Name = "iofhdataanmaakDataGridViewTextBoxColumn";
            this.iofhdataanmaakDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // iofhdatofferteDataGridViewTextBoxColumn
            // 
            this.iofhdatofferteDataGridViewTextBoxColumn.DataPropertyName = "iofh_dat_offerte";
            this.iofhdatofferteDataGridViewTextBoxColumn.HeaderText = "Offertedatum";
            this.iofhdatofferteDataGridViewTextBoxColumn.Name = "iofhdatofferteDataGridViewTextBoxColumn";
            this.iofhdatofferteDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // bindingSourceIofh
            // 
            this.bindingSourceIofh.DataSource = typeof(FledgeApiModels.Orders.Iofh);
            // 
            // tabPage_pmem
            // 
            this.tabPage_pmem.Controls.Add(this.richTextBox_pmem);
            this.tabPage_pmem.Location = new System.Drawing.Point(4, 22);
            this.tabPage_pmem.Name = "tabPage_pmem";
            this.tabPage_pmem.Size = new System.Drawing.Size(492, 165);
            this.tabPage_pmem.TabIndex = 13;
            this.tabPage_pmem.Text = "Info";
            this.tabPage_pmem.UseVisualStyleBackColor = true;
            // 
            // richTextBox_pmem
            // 
            this.richTextBox_pmem.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
        				| System.Windows.Forms.AnchorStyles.Left)
        				| System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBox_pmem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.richTextBox_pmem.Location = new System.Drawing.Point(0, 0);
            this.richTextBox_pmem.Name = "richTextBox_pmem";
            this.richTextBox_pmem.ReadOnly = true;
            this.richTextBox_pmem.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.richTextBox_pmem.Size = new System.Drawing.Size(492, 165);
            this.richTextBox_pmem.TabIndex = 1;
            this.richTextBox_pmem.Text = "";
            // 
            // tabPageAdd
            // 
            this.tabPageAdd.ContextMenuStrip = this.contextMenuStripHiddenTabs;
            this.tabPageAdd.Location = new System.Drawing.Point(4, 22);
            this.tabPageAdd.Name = "tabPageAdd";
            this.tabPageAdd.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAdd.Size = new System.Drawing.Size(492, 165);
            this.tabPageAdd.TabIndex = 11;
            this.tabPageAdd.Text = "＋";
            this.tabPageAdd.UseVisualStyleBackColor = true;
            // 
            // contextMenuStripHiddenTabs
            // 
            this.contextMenuStripHiddenTabs.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemVergrendel,
            this.toolStripSeparator});
            this.contextMenuStripHiddenTabs.Name = "contextMenuStripHiddenTabs";
            this.contextMenuStripHiddenTabs.Size = new System.Drawing.Size(201, 32);
            this.contextMenuStripHiddenTabs.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.contextMenuStripHiddenTabs_Closed);
            this.contextMenuStripHiddenTabs.Opened += new System.EventHandler(this.contextMenuStripHiddenTabs_Opened);
            this.contextMenuStripHiddenTabs.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStripHiddenTabs_ItemClicked);
            // 
            // toolStripMenuItemVergrendel
            // 
            this.toolStripMenuItemVergrendel.CheckOnClick = true;
            this.toolStripMenuItemVergrendel.Name = "toolStripMenuItemVergrendel";
            this.toolStripMenuItemVergrendel.Size = new System.Drawing.Size(200, 22);
            this.toolStripMenuItemVergrendel.Text = "Tabbladen vergrendelen";
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(197, 6);
            // 
            // backgroundWorkerVohsHeaderInfo
            // 
            this.backgroundWorkerVohsHeaderInfo.WorkerSupportsCancellation = true;
            this.backgroundWorkerVohsHeaderInfo.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerVohsHeaderInfo_DoWork);
            this.backgroundWorkerVohsHeaderInfo.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerVohsHeaderInfo_RunWorkerCompleted);
            // 
            // backgroundWorkerPhhs
            // 
            this.backgroundWorkerPhhs.WorkerSupportsCancellation = true;
            this.backgroundWorkerPhhs.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerPhhs_DoWork);
            this.backgroundWorkerPhhs.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerPhhs_RunWorkerCompleted);
            // 
            // backgroundWorkerIohsHeaderInfo
            // 
            this.backgroundWorkerIohsHeaderInfo.WorkerSupportsCancellation = true;
            this.backgroundWorkerIohsHeaderInfo.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerIohsHeaderInfo_DoWork);
            this.backgroundWorkerIohsHeaderInfo.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerIohsHeaderInfo_RunWorkerCompleted);
            // 
            // backgroundWorkerPhda
            // 
            this.backgroundWorkerPhda.WorkerSupportsCancellation = true;
            this.backgroundWorkerPhda.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerPhda_DoWork);
            this.backgroundWorkerPhda.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerPhda_RunWorkerCompleted);
            // 
            // backgroundWorkerPknp
            // 
            this.backgroundWorkerPknp.WorkerSupportsCancellation = true;
            this.backgroundWorkerPknp.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerPknp_DoWork);
            this.backgroundWorkerPknp.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerPknp_RunWorkerCompleted);
            // 
            // backgroundWorkerPmem
            // 
            this.backgroundWorkerPmem.WorkerSupportsCancellation = true;
            this.backgroundWorkerPmem.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerPmem_DoWork);
            this.backgroundWorkerPmem.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerPmem_RunWorkerCompleted);
            // 
            // backgroundWorkerPopc
            // 
            this.backgroundWorkerPopc.WorkerSupportsCancellation = true;
            this.backgroundWorkerPopc.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerPopc_DoWork);
            this.backgroundWorkerPopc.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerPopc_RunWorkerCompleted);
            // 
            // backgroundWorkerPopd
            // 
            this.backgroundWorkerPopd.WorkerSupportsCancellation = true;
            this.backgroundWorkerPopd.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerPopd_DoWork);
            this.backgroundWorkerPopd.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerPopd_RunWorkerCompleted);
            // 
            // backgroundWorkerPart
            // 
            this.backgroundWorkerPart.WorkerSupportsCancellation = true;
            this.backgroundWorkerPart.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerPart_DoWork);
            this.backgroundWorkerPart.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerPart_RunWorkerCompleted);
            // 
            // bindingSourcePmem
            // 
            this.bindingSourcePmem.DataSource = typeof(FledgeApiModels.Relatie.Pmem);
            // 
            // backgroundWorkerIofh
            // 
            this.backgroundWorkerIofh.WorkerSupportsCancellation = true;
            this.backgroundWorkerIofh.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerIofh_DoWork);
            this.backgroundWorkerIofh.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerIofh_RunWorkerCompleted);
            // 
            // backgroundWorkerMdwa
            // 
            this.backgroundWorkerMdwa.WorkerSupportsCancellation = true;
            this.backgroundWorkerMdwa.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerMdwa_DoWork);
            this.backgroundWorkerMdwa.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerMdwa_RunWorkerCompleted);
            // 
            // mdwanumDataGridViewTextBoxColumn
            // 
            this.mdwanumDataGridViewTextBoxColumn.DataPropertyName = "mdwa_num";
            this.mdwanumDataGridViewTextBoxColumn.HeaderText = "Mdw nr";
            this.mdwanumDataGridViewTextBoxColumn.Name = "mdwanumDataGridViewTextBoxColumn";
            this.mdwanumDataGridViewTextBoxColumn.ReadOnly = true;
            this.mdwanumDataGridViewTextBoxColumn.Width = 50;
            // 
            // mdwavoorlettersDataGridViewTextBoxColumn
            // 
            this.mdwavoorlettersDataGridViewTextBoxColumn.DataPropertyName = "mdwa_voorletters";
            this.mdwavoorlettersDataGridViewTextBoxColumn.HeaderText = "Voorletters";
            this.mdwavoorlettersDataGridViewTextBoxColumn.Name = "mdwavoorlettersDataGridViewTextBoxColumn";
            this.mdwavoorlettersDataGridViewTextBoxColumn.ReadOnly = true;
            this.mdwavoorlettersDataGridViewTextBoxColumn.Width = 70;
            // 
            // mdwavoornaamDataGridViewTextBoxColumn
            // 
            this.mdwavoornaamDataGridViewTextBoxColumn.DataPropertyName = "mdwa_voornaam";
            this.mdwavoornaamDataGridViewTextBoxColumn.HeaderText = "Voornaam";
            this.mdwavoornaamDataGridViewTextBoxColumn.Name = "mdwavoornaamDataGridViewTextBoxColumn";
            this.mdwavoornaamDataGridViewTextBoxColumn.ReadOnly = true;
            this.mdwavoornaamDataGridViewTextBoxColumn.Width = 70;
            // 
            // mdwavoorvoegselDataGridViewTextBoxColumn
            // 
            this.mdwavoorvoegselDataGridViewTextBoxColumn.DataPropertyName = "mdwa_voorvoegsel";
            this.mdwavoorvoegselDataGridViewTextBoxColumn.HeaderText = "Voorvoegsel";
            this.mdwavoorvoegselDataGridViewTextBoxColumn.Name = "mdwavoorvoegselDataGridViewTextBoxColumn";
            this.mdwavoorvoegselDataGridViewTextBoxColumn.ReadOnly = true;
            this.mdwavoorvoegselDataGridViewTextBoxColumn.Width = 70;
            // 
            // mdwanaamDataGridViewTextBoxColumn
            // 
            this.mdwanaamDataGridViewTextBoxColumn.DataPropertyName = "mdwa_naam";
            this.mdwanaamDataGridViewTextBoxColumn.HeaderText = "Achternaam";
            this.mdwanaamDataGridViewTextBoxColumn.Name = "mdwanaamDataGridViewTextBoxColumn";
            this.mdwanaamDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // mdwaindienstDataGridViewCheckBoxColumn
            // 
            this.mdwaindienstDataGridViewCheckBoxColumn.DataPropertyName = "mdwa_in_dienst";
            this.mdwaindienstDataGridViewCheckBoxColumn.HeaderText = "In dienst";
            this.mdwaindienstDataGridViewCheckBoxColumn.Name = "mdwaindienstDataGridViewCheckBoxColumn";
            this.mdwaindienstDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // mdwadatumuitdienstDataGridViewTextBoxColumn
            // 
            this.mdwadatumuitdienstDataGridViewTextBoxColumn.DataPropertyName = "mdwa_datum_uit_dienst";
            dataGridViewCellStyle56.Format = "dd-MM-yyyy";
            this.mdwadatumuitdienstDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle56;
            this.mdwadatumuitdienstDataGridViewTextBoxColumn.HeaderText = "Datum uit dienst";
            this.mdwadatumuitdienstDataGridViewTextBoxColumn.Name = "mdwadatumuitdienstDataGridViewTextBoxColumn";
            this.mdwadatumuitdienstDataGridViewTextBoxColumn.ReadOnly = true;
            this.mdwadatumuitdienstDataGridViewTextBoxColumn.Visible = false;
            // 
            // mdwazoeknaamDataGridViewTextBoxColumn
            // 
            this.mdwazoeknaamDataGridViewTextBoxColumn.DataPropertyName = "mdwa_zoeknaam";
            this.mdwazoeknaamDataGridViewTextBoxColumn.HeaderText = "Zoeknaam";
            this.mdwazoeknaamDataGridViewTextBoxColumn.Name = "mdwazoeknaamDataGridViewTextBoxColumn";
            this.mdwazoeknaamDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // ToonPrelGerelateerdeItems
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.panel1);
            this.Name = "ToonPrelGerelateerdeItems";
            this.Size = new System.Drawing.Size(500, 191);
            this.Load += new System.EventHandler(this.ToonPrelGerelateerdeItems_Load);
            this.panel1.ResumeLayout(false);
            this.tabControlItems.ResumeLayout(false);
            this.tabPage_pknp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPknp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourcePknp)).EndInit();
            this.tabPage_vofh.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewVofh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceVofh)).EndInit();
            this.tabPage_vorh.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewVorh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceVorh)).EndInit();
            this.tabPage_ikwh.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewIkwh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceIkwh)).EndInit();
            this.tabPage_torh.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTorh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceTorh)).EndInit();
            this.tabPage_part.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourcePart)).EndInit();
            this.tabPage_phda.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPhda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourcePhda)).EndInit();
            this.tabPage_mdwa.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMdwa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceMdwa)).EndInit();
            this.tabPage_vohsHeaderInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewVohsHeaderInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceVohsHeaderInfo)).EndInit();
            this.tabPage_phhs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPhhs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourcePhhs)).EndInit();
            this.tabPage_iohsHeaderInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewIohsHeaderInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceIohsHeaderInfo)).EndInit();
            this.tabPage_popc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPopc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourcePopc)).EndInit();
            this.tabPage_popd.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPopd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourcePopd)).EndInit();
            this.tabPage_iofh.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewIofh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceIofh)).EndInit();
            this.tabPage_pmem.ResumeLayout(false);
            this.contextMenuStripHiddenTabs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourcePmem)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}

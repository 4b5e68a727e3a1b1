/*
 * A tabbed view of one relation's data within one administration (offers, orders, articles, calls,
 * open items, and more). Each tab is described by a Tabblad entry that ties together its page,
 * background worker, grid, binding source, fetch function and key setter. Reload starts a worker
 * per tab; when it completes, the full result is kept in Tabblad.Alles and bound to the grid.
 * Search then refills the bound list from Alles with the rows that match FilterString, keeping
 * sort order and selection. The selected row of the current tab becomes a DisplayableKdoc through
 * KoppelTarget. Tabs can be hidden, restored from the "+" menu, and reordered by dragging, unless
 * the lock menu item is checked.
 */
using FledgeApiModels.Artikelen;
using FledgeApiModels.Documents;
using FledgeApiModels.Financieel;
using FledgeApiModels.Orders;
using FledgeApiModels.Relatie;
using FledgeApiModels.Sys;
using OutlookConnect.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WebApiClient.Logic.Artikelen;
using WebApiClient.Logic.Financieel;
using WebApiClient.Logic.Orders;
using WebApiClient.Logic.Relatie;

namespace OutlookConnect2.UserControls
{
    /// <summary>
    /// Toont per tabblad de gegevens van een relatie binnen een administratie; de geselecteerde regel is het koppeldoel.
    /// </summary>
    public partial class ToonPrelGerelateerdeItems : UserControl
    {
        /// <summary>
        /// Handlers receive plain EventArgs. Double-clicks pass the DataGridViewCellEventArgs, and
        /// tab changes pass the TabControlEventArgs, which subscribers can cast.
        /// </summary>
        public delegate void CellDoubleClickEventHandler(object sender, EventArgs e);
        public delegate void KoppelObjectChangedEventHandler(object sender, EventArgs e);
        public delegate void TabControlEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Raised only for double-clicks on data rows, never on headers.
        /// </summary>
        public event CellDoubleClickEventHandler celldoubleclicked;
        /// <summary>
        /// Raised when a grid's selection changes and after every tab switch, so the KoppelTarget
        /// may have changed.
        /// </summary>
        public event KoppelObjectChangedEventHandler koppelobjectchanged;
        public event TabControlEventHandler tabchanged;

        /// <summary>
        /// Set by the caller before Search. An empty or null value shows every row.
        /// </summary>
        public string FilterString { get; set; }
        /// <summary>
        /// Read when a load starts, so both must be set before Reload. A null SourceAdmi leaves
        /// every tab empty, and a null SourcePrel loads with relation number 0.
        /// </summary>
        public Admi SourceAdmi { get; set; }
        public Prel SourcePrel { get; set; }

        /// <summary>
        /// Een regel per tabblad: tabelcode (zoals Kdoc.Omschrijving die kent), worker, grid, bron,
        /// ophalen (token, url, admi_num, prel_num) en het zetten van de sleutel van een record in het koppeldoel.
        /// </summary>
        private class Tabblad
        {
            public TabPage Pagina;
            public string Tabel;
            public BackgroundWorker Worker;
            public FledgeDataGridView Grid;
            public BindingSource Bron;
            public Func<string, string, int, int, object> Ophalen;
            public Action<object, DisplayableKdoc> Sleutel;
            /// <summary>
            /// Set when a reload is requested while this tab's worker is still busy; the completion
            /// handler then starts a fresh load instead of showing the stale result.
            /// </summary>
            public bool Herladen;
            /// <summary>
            /// The record that was selected when a column header was pressed, so Sorteren can
            /// select it again after the sort.
            /// </summary>
            public object SelectieVoorSorteren;
            /// <summary>
            /// The unfiltered fetch result. Filteren always rebuilds the bound list from this, so
            /// repeated searches never narrow an already filtered list.
            /// </summary>
            public List<object> Alles = new List<object>();
        }

        private readonly List<Tabblad> tabbladen;
        private readonly List<TabPage> verborgenTabbladen = new List<TabPage>();
        private TabPage sleepTabblad;

        public ToonPrelGerelateerdeItems()
        {
            InitializeComponent();

            // Tabs with a null Sleutel (persons, memos, and sobj, which has no worker at all) can
            // never be a KoppelTarget. The pmem tab has a worker but no grid and shows its data as
            // text.
            tabbladen = new List<Tabblad>
            {
                Tab(tabPage_pknp, "pknp", backgroundWorkerPknp, dataGridViewPknp, bindingSourcePknp, (t, u, a, p) => Lijst(new RelatieLogic(t, u).GetAllPknp(p)), null),
                Tab(tabPage_vofh, "vofh", backgroundWorkerVofh, dataGridViewVofh, bindingSourceVofh, (t, u, a, p) => Lijst(new VofhLogic(t, u).OffertesVanRelatie(a, p)), (r, k) => k.kdoc_cnum_1 = ((Vofh)r).vofh_num),
                Tab(tabPage_vorh, "vorh", backgroundWorkerVorh, dataGridViewVorh, bindingSourceVorh, (t, u, a, p) => Lijst(new VorhLogic(t, u).OrdersVanRelatie(a, p)), (r, k) => k.kdoc_cnum_1 = ((Vorh)r).vorh_num),
                Tab(tabPage_ikwh, "ikwh", backgroundWorkerIkwh, dataGridViewIkwh, bindingSourceIkwh, (t, u, a, p) => Lijst(new IkwhLogic(t, u).OrdersVanRelatie(a, p)), (r, k) => k.kdoc_cnum_1 = ((Ikwh)r).ikwh_num),
                // Zonder relatie (prel_num 0) de voorraad-productieorders, dat zijn die van debiteur 0.
                Tab(tabPage_torh, "torh", backgroundWorkerTorh, dataGridViewTorh, bindingSourceTorh, (t, u, a, p) => Lijst(p == 0 ? new TorhLogic(t, u).OrdersVanDebiteur(a, 0) : new TorhLogic(t, u).OrdersVanRelatie(a, p)), (r, k) => k.kdoc_cnum_1 = ((Torh)r).torh_num),
                Tab(tabPage_part, "part", backgroundWorkerPart, dataGridViewPart, bindingSourcePart, (t, u, a, p) => Lijst(new PartLogic(t, u).ArtikelenVanRelatie(a, p)), (r, k) => k.kdoc_cnum_1 = ((Part)r).part_code),
                Tab(tabPage_sobj, "sobj", null, null, null, null, null),
                Tab(tabPage_phda, "phda", backgroundWorkerPhda, dataGridViewPhda, bindingSourcePhda, (t, u, a, p) => Lijst(new PhdaLogic(t, u).CallsVanRelatie(p)), (r, k) => { k.admi_num = 0; k.kdoc_inum_1 = ((Phda)r).phda_callnr; }),
                Tab(tabPage_mdwa, "mdwa", backgroundWorkerMdwa, dataGridViewMdwa, bindingSourceMdwa, (t, u, a, p) => Lijst(new MdwaLogic(t, u).ReadList(a, null)), (r, k) => k.kdoc_inum_1 = ((Mdwa)r).mdwa_num),
                Tab(tabPage_vohsHeaderInfo, "vohs", backgroundWorkerVohsHeaderInfo, dataGridViewVohsHeaderInfo, bindingSourceVohsHeaderInfo, (t, u, a, p) => Lijst(new VohsLogic(t, u).OrdersVanRelatie(a, p)), (r, k) => k.kdoc_cnum_1 = ((VohsHeaderInfo)r).vohs_order_nummer),
                Tab(tabPage_phhs, "phhs", backgroundWorkerPhhs, dataGridViewPhhs, bindingSourcePhhs, (t, u, a, p) => Lijst(new PhhsLogic(t, u).OrdersVanRelatie(a, p)), (r, k) => k.kdoc_cnum_1 = ((Phhs)r).phhs_num),
                Tab(tabPage_iohsHeaderInfo, "iohs", backgroundWorkerIohsHeaderInfo, dataGridViewIohsHeaderInfo, bindingSourceIohsHeaderInfo, (t, u, a, p) => Lijst(new IohsLogic(t, u).OrdersVanRelatie(a, p)), (r, k) => k.kdoc_cnum_1 = ((IohsHeaderInfo)r).iohs_order_nummer),
                Tab(tabPage_popc, "popc", backgroundWorkerPopc, dataGridViewPopc, bindingSourcePopc, (t, u, a, p) => Lijst(new PopcLogic(t, u).OpenPostenVanRelatie(a, p)), (r, k) => k.kdoc_cnum_1 = ((Popc)r).popc_boekstuk),
                Tab(tabPage_popd, "popd", backgroundWorkerPopd, dataGridViewPopd, bindingSourcePopd, (t, u, a, p) => Lijst(new PopdLogic(t, u).OpenPostenVanRelatie(a, p)), (r, k) => k.kdoc_cnum_1 = ((Popd)r).popd_boekstuk),
                Tab(tabPage_iofh, "iofh", backgroundWorkerIofh, dataGridViewIofh, bindingSourceIofh, (t, u, a, p) => Lijst(new IofhLogic(t, u).InkoopOffertesVanRelatie(a, p)), (r, k) => k.kdoc_cnum_1 = ((Iofh)r).iofh_num),
                Tab(tabPage_pmem, "pmem", backgroundWorkerPmem, null, bindingSourcePmem, (t, u, a, p) => Lijst(new RelatieLogic(t, u).GetAllPmem(p)), null),
            };

            // Een klik op een kolomkop sorteert; de selectie van dat moment wordt na het sorteren teruggezet.
            foreach (var tab in tabbladen.Where(t => t.Grid != null))
            {
                // Header presses have a row index below 0. The record itself is stored, not a row
                // index, because sorting moves rows.
                tab.Grid.CellMouseDown += (s, e) => { if (e.RowIndex < 0) tab.SelectieVoorSorteren = SelectieVan(tab.Grid); };
            }
        }

        #region Publiek

        /// <summary>
        /// Tabelcode van het huidige tabblad, bijvoorbeeld "pknp" voor Personen.
        /// </summary>
        public string CurrentTabGerelateerdeTabel => HuidigTabblad?.Tabel;

        /// <summary>
        /// Het geselecteerde record van het huidige tabblad, of null.
        /// </summary>
        public object SelectedPOCO => SelectieVan(HuidigTabblad?.Grid);

        /// <summary>
        /// Het geselecteerde record als koppeldoel, of null wanneer niets geselecteerd is.
        /// </summary>
        public DisplayableKdoc KoppelTarget
        {
            get
            {
                // Personen en Info zijn geen koppeldoel.
                var tab = HuidigTabblad;
                // The current tab's fetch lambda decides which record type poco is; its Sleutel
                // casts back to that same type.
                var poco = SelectedPOCO;
                if (poco == null || tab.Sleutel == null) return null;

                // The administration and the tab's table code are set here. Sleutel then fills in
                // the record key, and the phda setter also resets admi_num to 0.
                var kdoc = new DisplayableKdoc() { admi_num = SourceAdmi.admi_num, kdoc_gerelateerde_tabel = tab.Tabel };
                tab.Sleutel(poco, kdoc);
                return kdoc;
            }
        }

        /// <summary>
        /// Stopt lopende workers en laadt alle tabbladen opnieuw voor SourcePrel (null: geen relatie) en SourceAdmi.
        /// </summary>
        public void Reload()
        {
            // The memo box is cleared here because it is filled only when the pmem worker
            // completes.
            richTextBox_pmem.Clear();
            foreach (var tab in tabbladen.Where(t => t.Worker != null))
            {
                // Clearing Alles as well stops a search during loading from bringing old rows
                // back.
                tab.Bron.Clear();
                tab.Alles.Clear();
                // Zonder administratie valt er niets te tonen. Een lopende worker start na afloop opnieuw.
                tab.Herladen = SourceAdmi != null;
                // A busy worker is only asked to cancel. Its completion handler sees Herladen and
                // starts the new load, since a BackgroundWorker cannot run twice at once.
                if (tab.Worker.IsBusy) tab.Worker.CancelAsync();
                else if (tab.Herladen) Laden(tab);
            }
        }

        /// <summary>
        /// Toont op het huidige tabblad alleen de regels waarvan een zichtbare kolom FilterString bevat; geeft het aantal getoonde regels.
        /// </summary>
        public int Search()
        {
            var tab = HuidigTabblad;
            // Keeps the current selection if it still passes the filter. Tabs without a grid
            // report 0 rows.
            return tab?.Grid == null ? 0 : Filteren(tab, SelectieVan(tab.Grid));
        }

        public void CloseUserControl()
        {
            foreach (var tab in tabbladen.Where(t => t.Worker != null))
            {
                // Clearing Herladen first keeps cancelled workers from restarting in their
                // completion handler.
                tab.Herladen = false;
                tab.Worker.CancelAsync();
            }
        }

        #endregion

        #region Hulpmethoden

        private static Tabblad Tab(TabPage pagina, string tabel, BackgroundWorker worker, FledgeDataGridView grid, BindingSource bron, Func<string, string, int, int, object> ophalen, Action<object, DisplayableKdoc> sleutel)
        {
            return new Tabblad() { Pagina = pagina, Tabel = tabel, Worker = worker, Grid = grid, Bron = bron, Ophalen = ophalen, Sleutel = sleutel };
        }

        /// <summary>
        /// Wraps the result in a SortableBindingList, the list type that Filteren casts to
        /// IBindingList and sorts again.
        /// </summary>
        private static SortableBindingList<T> Lijst<T>(List<T> lijst)
        {
            // De Logic-klassen geven null bij NotFound.
            return new SortableBindingList<T>(lijst ?? new List<T>());
        }

        /// <summary>
        /// Null when the selected page has no entry in the table, for example when no page is
        /// selected.
        /// </summary>
        private Tabblad HuidigTabblad => tabbladen.FirstOrDefault(t => t.Pagina == tabControlItems.SelectedTab);

        /// <summary>
        /// Only the first selected row counts. Returns null without a grid or a selection.
        /// </summary>
        private static object SelectieVan(DataGridView grid)
        {
            return grid != null && grid.SelectedRows.Count > 0 ? grid.SelectedRows[0].DataBoundItem : null;
        }

        /// <summary>
        /// Needs a non-null SourceAdmi. Both numbers are captured here as the worker argument, so
        /// later changes to the source properties do not affect this fetch.
        /// </summary>
        private void Laden(Tabblad tab)
        {
            tab.Herladen = false;
            tab.Worker.RunWorkerAsync(new[] { SourceAdmi.admi_num, SourcePrel?.prel_num ?? 0 });
        }

        /// <summary>
        /// Runs on the worker thread. The tab is found by its worker, and the token comes from the
        /// add-in, which may renew it during this call.
        /// </summary>
        private void Ophalen(object sender, DoWorkEventArgs e)
        {
            var worker = (BackgroundWorker)sender;
            var bron = (int[])e.Argument;
            e.Result = tabbladen.First(t => t.Worker == worker).Ophalen(Globals.ThisAddIn.GetApiAccessToken(), Globals.ThisAddIn.apiURL, bron[0], bron[1]);
            // The fetch itself cannot be interrupted. A cancel requested during the fetch only
            // marks the finished result to be discarded.
            e.Cancel = worker.CancellationPending;
        }

        /// <summary>
        /// Runs on the UI thread. The order matters: a pending reload replaces the result; an error
        /// is logged; Result is read only when the run was neither failed nor cancelled, because
        /// reading it then would throw.
        /// </summary>
        private void Opgehaald(object sender, RunWorkerCompletedEventArgs e)
        {
            var tab = tabbladen.First(t => t.Worker == sender);
            if (tab.Herladen) Laden(tab);
            else if (e.Error != null) Logger.LogError(e.Error);
            else if (!e.Cancelled)
            {
                tab.Bron.DataSource = e.Result;
                // Bron.DataSource holds the bindable list that Filteren clears and refills in
                // place. Alles keeps a separate copy of every fetched record.
                tab.Alles = ((IList)e.Result).Cast<object>().ToList();
            }
        }

        /// <summary>
        /// Vult de lijst van het tabblad met de records waarvan een zichtbare kolom FilterString bevat (in de volgorde
        /// van de laatste sortering) en selecteert daarna selectie, of anders de eerste regel.
        /// </summary>
        private int Filteren(Tabblad tab, object selectie)
        {
            var lijst = (IBindingList)tab.Bron.List;
            // Change events are paused while the list is rebuilt, so the grid redraws once instead
            // of once per added row.
            tab.Bron.RaiseListChangedEvents = false;
            lijst.Clear();
            // A record passes when any visible column's displayed text contains the filter,
            // ignoring case. Hidden columns never match.
            foreach (var record in tab.Alles.Where(r => string.IsNullOrEmpty(FilterString) || tab.Grid.Columns.Cast<DataGridViewColumn>().Any(c => c.Visible
                && Tekst(r, c).IndexOf(FilterString, StringComparison.CurrentCultureIgnoreCase) >= 0)))
            {
                lijst.Add(record);
            }
            // Sorts the refilled list by the last column the user sorted on, so filtering does not
            // reset the sort.
            if (lijst.IsSorted) lijst.ApplySort(lijst.SortProperty, lijst.SortDirection);
            tab.Bron.RaiseListChangedEvents = true;
            tab.Bron.ResetBindings(false);
            // IndexOf returns -1 when the previous selection was filtered out or was null, so the
            // position falls back to the first row.
            tab.Bron.Position = Math.Max(lijst.IndexOf(selectie), 0);
            return lijst.Count;
        }

        /// <summary>
        /// De waarde van het record in de kolom, zoals de kolom die opmaakt.
        /// </summary>
        private static string Tekst(object record, DataGridViewColumn kolom)
        {
            var waarde = TypeDescriptor.GetProperties(record)[kolom.DataPropertyName]?.GetValue(record);
            // Formattable values use the column's display format with the current culture. For
            // example, with format N2 a value of 1234.5 is searched as its displayed text, such as
            // 1,234.50, rather than as its raw value.
            return (waarde as IFormattable)?.ToString(kolom.DefaultCellStyle.Format, null) ?? waarde?.ToString() ?? "";
        }

        /// <summary>
        /// Returns the page whose header rectangle contains the point, or null when the point is on
        /// no header. Clicks, drags and drop targets all use it.
        /// </summary>
        private TabPage TabOp(Point punt)
        {
            // Mono geeft de weggeschoven tabbladen links een rechthoek op x = -1, dus het laatste passende tabblad is het zichtbare.
            return tabControlItems.TabPages.Cast<TabPage>().Where((t, i) => tabControlItems.GetTabRect(i).Contains(punt)).LastOrDefault();
        }

        private void Sorteren(object sender)
        {
            // Runs after the grid has re-sorted, restoring the row that was selected when the
            // header was pressed. The stored record is cleared so a later programmatic sort does
            // not reuse it.
            var tab = tabbladen.First(t => t.Grid == sender);
            if (tab.SelectieVoorSorteren != null) tab.Bron.Position = tab.Bron.IndexOf(tab.SelectieVoorSorteren);
            tab.SelectieVoorSorteren = null;
        }

        private void KoppelObjectGewijzigd() => koppelobjectchanged?.Invoke(this, EventArgs.Empty);

        private void Dubbelklik(DataGridViewCellEventArgs e)
        {
            // A double-click on a column header has a negative row index and raises nothing.
            if (e.RowIndex >= 0) celldoubleclicked?.Invoke(this, e);
        }

        #endregion

        #region Events

        private void ToonPrelGerelateerdeItems_Load(object sender, EventArgs e)
        {
            // Owner drawing lets DrawItem grey out the label of the tab being dragged.
            tabControlItems.DrawMode = TabDrawMode.OwnerDrawFixed;
        }

        private void backgroundWorkerPknp_DoWork(object sender, DoWorkEventArgs e) => Ophalen(sender, e);
        private void backgroundWorkerVofh_DoWork(object sender, DoWorkEventArgs e) => Ophalen(sender, e);
        private void backgroundWorkerVorh_DoWork(object sender, DoWorkEventArgs e) => Ophalen(sender, e);
        private void backgroundWorkerIkwh_DoWork(object sender, DoWorkEventArgs e) => Ophalen(sender, e);
        private void backgroundWorkerTorh_DoWork(object sender, DoWorkEventArgs e) => Ophalen(sender, e);
        private void backgroundWorkerPart_DoWork(object sender, DoWorkEventArgs e) => Ophalen(sender, e);
        private void backgroundWorkerPhda_DoWork(object sender, DoWorkEventArgs e) => Ophalen(sender, e);
        private void backgroundWorkerMdwa_DoWork(object sender, DoWorkEventArgs e) => Ophalen(sender, e);
        private void backgroundWorkerVohsHeaderInfo_DoWork(object sender, DoWorkEventArgs e) => Ophalen(sender, e);
        private void backgroundWorkerPhhs_DoWork(object sender, DoWorkEventArgs e) => Ophalen(sender, e);
        private void backgroundWorkerIohsHeaderInfo_DoWork(object sender, DoWorkEventArgs e) => Ophalen(sender, e);
        private void backgroundWorkerPopc_DoWork(object sender, DoWorkEventArgs e) => Ophalen(sender, e);
        private void backgroundWorkerPopd_DoWork(object sender, DoWorkEventArgs e) => Ophalen(sender, e);
        private void backgroundWorkerIofh_DoWork(object sender, DoWorkEventArgs e) => Ophalen(sender, e);
        private void backgroundWorkerPmem_DoWork(object sender, DoWorkEventArgs e) => Ophalen(sender, e);

        private void backgroundWorkerPknp_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) => Opgehaald(sender, e);
        private void backgroundWorkerVofh_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) => Opgehaald(sender, e);
        private void backgroundWorkerVorh_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) => Opgehaald(sender, e);
        private void backgroundWorkerIkwh_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) => Opgehaald(sender, e);
        private void backgroundWorkerTorh_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) => Opgehaald(sender, e);
        private void backgroundWorkerPart_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) => Opgehaald(sender, e);
        private void backgroundWorkerPhda_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) => Opgehaald(sender, e);
        private void backgroundWorkerMdwa_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) => Opgehaald(sender, e);
        private void backgroundWorkerVohsHeaderInfo_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) => Opgehaald(sender, e);
        private void backgroundWorkerPhhs_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) => Opgehaald(sender, e);
        private void backgroundWorkerIohsHeaderInfo_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) => Opgehaald(sender, e);
        private void backgroundWorkerPopc_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) => Opgehaald(sender, e);
        private void backgroundWorkerPopd_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) => Opgehaald(sender, e);
        private void backgroundWorkerIofh_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) => Opgehaald(sender, e);

        private void backgroundWorkerPmem_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Opgehaald(sender, e);
            // Runs after Opgehaald has bound the memos. Each memo shows its long text when present
            // and its short memo otherwise, one per line.
            richTextBox_pmem.Text = string.Join(Environment.NewLine, bindingSourcePmem.List.Cast<Pmem>().Select(p => string.IsNullOrEmpty(p.pmem_memo_clob) ? p.pmem_memo : p.pmem_memo_clob));
        }

        private void dataGridViewPknp_SelectionChanged(object sender, EventArgs e) => KoppelObjectGewijzigd();
        private void dataGridViewVofh_SelectionChanged(object sender, EventArgs e) => KoppelObjectGewijzigd();
        private void dataGridViewVorh_SelectionChanged(object sender, EventArgs e) => KoppelObjectGewijzigd();
        private void dataGridViewIkwh_SelectionChanged(object sender, EventArgs e) => KoppelObjectGewijzigd();
        private void dataGridViewTorh_SelectionChanged(object sender, EventArgs e) => KoppelObjectGewijzigd();
        private void dataGridViewPart_SelectionChanged(object sender, EventArgs e) => KoppelObjectGewijzigd();
        private void dataGridViewPhda_SelectionChanged(object sender, EventArgs e) => KoppelObjectGewijzigd();
        private void dataGridViewMdwa_SelectionChanged(object sender, EventArgs e) => KoppelObjectGewijzigd();
        private void dataGridViewVohsHeaderInfo_SelectionChanged(object sender, EventArgs e) => KoppelObjectGewijzigd();
        private void dataGridViewPhhs_SelectionChanged(object sender, EventArgs e) => KoppelObjectGewijzigd();
        private void dataGridViewIohsHeaderInfo_SelectionChanged(object sender, EventArgs e) => KoppelObjectGewijzigd();
        private void dataGridViewPopc_SelectionChanged(object sender, EventArgs e) => KoppelObjectGewijzigd();
        private void dataGridViewPopd_SelectionChanged(object sender, EventArgs e) => KoppelObjectGewijzigd();
        private void dataGridViewIofh_SelectionChanged(object sender, EventArgs e) => KoppelObjectGewijzigd();

        private void dataGridViewPknp_CellDoubleClick(object sender, DataGridViewCellEventArgs e) => Dubbelklik(e);
        private void dataGridViewVofh_CellDoubleClick(object sender, DataGridViewCellEventArgs e) => Dubbelklik(e);
        private void dataGridViewVorh_CellDoubleClick(object sender, DataGridViewCellEventArgs e) => Dubbelklik(e);
        private void dataGridViewIkwh_CellDoubleClick(object sender, DataGridViewCellEventArgs e) => Dubbelklik(e);
        private void dataGridViewTorh_CellDoubleClick(object sender, DataGridViewCellEventArgs e) => Dubbelklik(e);
        private void dataGridViewPart_CellDoubleClick(object sender, DataGridViewCellEventArgs e) => Dubbelklik(e);
        private void dataGridViewPhda_CellDoubleClick(object sender, DataGridViewCellEventArgs e) => Dubbelklik(e);
        private void dataGridViewMdwa_CellDoubleClick(object sender, DataGridViewCellEventArgs e) => Dubbelklik(e);
        private void dataGridViewVohsHeaderInfo_CellDoubleClick(object sender, DataGridViewCellEventArgs e) => Dubbelklik(e);
        private void dataGridViewPhhs_CellDoubleClick(object sender, DataGridViewCellEventArgs e) => Dubbelklik(e);
        private void dataGridViewIohsHeaderInfo_CellDoubleClick(object sender, DataGridViewCellEventArgs e) => Dubbelklik(e);
        private void dataGridViewPopc_CellDoubleClick(object sender, DataGridViewCellEventArgs e) => Dubbelklik(e);
        private void dataGridViewPopd_CellDoubleClick(object sender, DataGridViewCellEventArgs e) => Dubbelklik(e);
        private void dataGridViewIofh_CellDoubleClick(object sender, DataGridViewCellEventArgs e) => Dubbelklik(e);

        private void dataGridView_Sorted(object sender, EventArgs e) => Sorteren(sender);

        private void tabControlItems_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // Het tabblad "+" opent alleen het menu met verborgen tabbladen.
            if (e.TabPage == tabPageAdd) e.Cancel = true;
        }

        private void tabControlItems_Selected(object sender, TabControlEventArgs e)
        {
            // De aanroeper maakt het zoekveld leeg, dus het nieuwe tabblad toont weer alle regels.
            FilterString = null;
            // Search runs before tabchanged is raised, so subscribers see the new tab with all
            // rows shown. KoppelObjectGewijzigd follows because the selected record changed with
            // the tab.
            Search();
            tabchanged?.Invoke(this, e);
            KoppelObjectGewijzigd();
        }

        private void tabControlItems_DrawItem(object sender, DrawItemEventArgs e)
        {
            var pagina = tabControlItems.TabPages[e.Index];
            // The selected tab is filled with the window colour and the others with the control
            // colour, so the active tab stands out.
            e.Graphics.FillRectangle((e.State & DrawItemState.Selected) != 0 ? SystemBrushes.Window : SystemBrushes.Control, e.Bounds);
            TextRenderer.DrawText(e.Graphics, pagina.Text, e.Font, e.Bounds, pagina == sleepTabblad ? SystemColors.GrayText : SystemColors.ControlText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        private void tabControlItems_MouseClick(object sender, MouseEventArgs e)
        {
            // Rechtsklik op een tabblad verbergt het, een klik op "+" toont het menu om het terug te halen.
            var pagina = TabOp(e.Location);
            if (pagina == tabPageAdd)
            {
                contextMenuStripHiddenTabs.Show(tabControlItems, e.Location);
            }
            else if (pagina != null && e.Button == MouseButtons.Right && !toolStripMenuItemVergrendel.Checked && tabControlItems.TabCount > 2)
            {
                tabControlItems.TabPages.Remove(pagina);
                verborgenTabbladen.Add(pagina);
            }
        }

        private void tabControlItems_MouseDown(object sender, MouseEventArgs e)
        {
            var pagina = TabOp(e.Location);
            // A left press on a real tab, with the layout unlocked, makes that tab a drag
            // candidate. Any other press clears it.
            sleepTabblad = e.Button == MouseButtons.Left && pagina != tabPageAdd && !toolStripMenuItemVergrendel.Checked ? pagina : null;
        }

        private void tabControlItems_MouseMove(object sender, MouseEventArgs e)
        {
            if (sleepTabblad != null && e.Button == MouseButtons.Left)
            {
                // DoDragDrop blocks until the drop or a cancel. Afterwards the candidate is
                // cleared and the strip is repainted, so the grey label returns to normal.
                tabControlItems.DoDragDrop(sleepTabblad, DragDropEffects.Move);
                sleepTabblad = null;
                tabControlItems.Invalidate();
            }
        }

        private void tabControlItems_MouseUp(object sender, MouseEventArgs e)
        {
            sleepTabblad = null;
        }

        private void tabControlItems_DragOver(object sender, DragEventArgs e)
        {
            var gesleept = e.Data.GetData(typeof(TabPage)) as TabPage;
            var doel = TabOp(tabControlItems.PointToClient(new Point(e.X, e.Y)));
            // Only a dragged TabPage over a real tab (not "+") allows a move.
            e.Effect = gesleept != null && doel != null && doel != tabPageAdd ? DragDropEffects.Move : DragDropEffects.None;
            if (e.Effect == DragDropEffects.Move && doel != gesleept)
            {
                // The target index is taken before the dragged page is removed. With tabs A,B,C,
                // dragging A over B gives index 1; removing A leaves B,C, and inserting at 1 gives
                // B,A,C. Dragging C over A gives C,A,B.
                int index = tabControlItems.TabPages.IndexOf(doel);
                tabControlItems.TabPages.Remove(gesleept);
                tabControlItems.TabPages.Insert(index, gesleept);
                // Reordering happens live during DragOver, and the dragged page stays selected.
                tabControlItems.SelectedTab = gesleept;
            }
        }

        private void contextMenuStripHiddenTabs_Opened(object sender, EventArgs e)
        {
            foreach (var pagina in verborgenTabbladen)
            {
                // Each hidden page is appended after the fixed items, with the page in its Tag so
                // ItemClicked can restore it.
                contextMenuStripHiddenTabs.Items.Add(pagina.Text).Tag = pagina;
            }
        }

        private void contextMenuStripHiddenTabs_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // Alles na het scheidingsteken zijn de verborgen tabbladen van deze keer.
            while (contextMenuStripHiddenTabs.Items.Count > contextMenuStripHiddenTabs.Items.IndexOf(toolStripSeparator) + 1)
            {
                contextMenuStripHiddenTabs.Items.RemoveAt(contextMenuStripHiddenTabs.Items.Count - 1);
            }
        }

        private void contextMenuStripHiddenTabs_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Tag is TabPage pagina)
            {
                verborgenTabbladen.Remove(pagina);
                // Restored pages go just before "+", so "+" always stays the last tab.
                tabControlItems.TabPages.Insert(tabControlItems.TabPages.IndexOf(tabPageAdd), pagina);
                tabControlItems.SelectedTab = pagina;
            }
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
                // Verborgen tabbladen staan niet meer in de tabcontrol en worden daarmee niet opgeruimd.
                verborgenTabbladen.ForEach(p => p.Dispose());
            }
            base.Dispose(disposing);
        }

        #region Velden

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TabControl tabControlItems;
        private System.Windows.Forms.TabPage tabPage_pknp;
        private System.Windows.Forms.TabPage tabPage_vofh;
        private System.Windows.Forms.TabPage tabPage_vorh;
        private System.Windows.Forms.TabPage tabPage_ikwh;
        private System.Windows.Forms.TabPage tabPage_torh;
        private System.Windows.Forms.TabPage tabPage_part;
        private System.Windows.Forms.TabPage tabPage_sobj;
        private System.Windows.Forms.TabPage tabPage_phda;
        private System.Windows.Forms.TabPage tabPage_mdwa;
        private System.Windows.Forms.TabPage tabPage_vohsHeaderInfo;
        private System.Windows.Forms.TabPage tabPage_phhs;
        private System.Windows.Forms.TabPage tabPage_iohsHeaderInfo;
        private System.Windows.Forms.TabPage tabPage_popc;
        private System.Windows.Forms.TabPage tabPage_popd;
        private System.Windows.Forms.TabPage tabPage_iofh;
        private System.Windows.Forms.TabPage tabPage_pmem;
        /// <summary>
        /// The "+" page: it can never be selected, and clicking it opens the menu of hidden tabs.
        /// </summary>
        private System.Windows.Forms.TabPage tabPageAdd;
        private OutlookConnect2.UserControls.FledgeDataGridView dataGridViewPknp;
        private OutlookConnect2.UserControls.FledgeDataGridView dataGridViewVofh;
        private OutlookConnect2.UserControls.FledgeDataGridView dataGridViewVorh;
        private OutlookConnect2.UserControls.FledgeDataGridView dataGridViewIkwh;
        private OutlookConnect2.UserControls.FledgeDataGridView dataGridViewTorh;
        private OutlookConnect2.UserControls.FledgeDataGridView dataGridViewPart;
        private OutlookConnect2.UserControls.FledgeDataGridView dataGridViewPhda;
        private OutlookConnect2.UserControls.FledgeDataGridView dataGridViewMdwa;
        private OutlookConnect2.UserControls.FledgeDataGridView dataGridViewVohsHeaderInfo;
        private OutlookConnect2.UserControls.FledgeDataGridView dataGridViewPhhs;
        private OutlookConnect2.UserControls.FledgeDataGridView dataGridViewIohsHeaderInfo;
        private OutlookConnect2.UserControls.FledgeDataGridView dataGridViewPopc;
        private OutlookConnect2.UserControls.FledgeDataGridView dataGridViewPopd;
        private OutlookConnect2.UserControls.FledgeDataGridView dataGridViewIofh;
        private System.Windows.Forms.BindingSource bindingSourcePknp;
        private System.Windows.Forms.BindingSource bindingSourceVofh;
        private System.Windows.Forms.BindingSource bindingSourceVorh;
        private System.Windows.Forms.BindingSource bindingSourceIkwh;
        private System.Windows.Forms.BindingSource bindingSourceTorh;
        private System.Windows.Forms.BindingSource bindingSourcePart;
        private System.Windows.Forms.BindingSource bindingSourcePhda;
        private System.Windows.Forms.BindingSource bindingSourceMdwa;
        private System.Windows.Forms.BindingSource bindingSourceVohsHeaderInfo;
        private System.Windows.Forms.BindingSource bindingSourcePhhs;
        private System.Windows.Forms.BindingSource bindingSourceIohsHeaderInfo;
        private System.Windows.Forms.BindingSource bindingSourcePopc;
        private System.Windows.Forms.BindingSource bindingSourcePopd;
        private System.Windows.Forms.BindingSource bindingSourceIofh;
        private System.Windows.Forms.BindingSource bindingSourcePmem;
        private System.ComponentModel.BackgroundWorker backgroundWorkerVofh;
        private System.ComponentModel.BackgroundWorker backgroundWorkerVorh;
        private System.ComponentModel.BackgroundWorker backgroundWorkerTorh;
        private System.ComponentModel.BackgroundWorker backgroundWorkerIkwh;
        private System.ComponentModel.BackgroundWorker backgroundWorkerVohsHeaderInfo;
        private System.ComponentModel.BackgroundWorker backgroundWorkerPhhs;
        private System.ComponentModel.BackgroundWorker backgroundWorkerIohsHeaderInfo;
        private System.ComponentModel.BackgroundWorker backgroundWorkerPhda;
        private System.ComponentModel.BackgroundWorker backgroundWorkerPknp;
        private System.ComponentModel.BackgroundWorker backgroundWorkerPmem;
        private System.ComponentModel.BackgroundWorker backgroundWorkerPopc;
        private System.ComponentModel.BackgroundWorker backgroundWorkerPopd;
        private System.ComponentModel.BackgroundWorker backgroundWorkerPart;
        private System.ComponentModel.BackgroundWorker backgroundWorkerIofh;
        private System.ComponentModel.BackgroundWorker backgroundWorkerMdwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn Naam;
        private System.Windows.Forms.DataGridViewTextBoxColumn pknpemailDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pknptelefoonDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pknptelmobielDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn vofh_num;
        private System.Windows.Forms.DataGridViewTextBoxColumn vofh_dat_aanmaak;
        private System.Windows.Forms.DataGridViewTextBoxColumn vofh_dat_geldig;
        private System.Windows.Forms.DataGridViewTextBoxColumn vofh_oms;
        private System.Windows.Forms.DataGridViewTextBoxColumn vofh_ref_onze;
        private System.Windows.Forms.DataGridViewTextBoxColumn vofh_ref_uw;
        private System.Windows.Forms.DataGridViewTextBoxColumn vorh_num;
        private System.Windows.Forms.DataGridViewTextBoxColumn vorh_oms;
        private System.Windows.Forms.DataGridViewTextBoxColumn vorh_dat_aanmaak;
        private System.Windows.Forms.DataGridViewTextBoxColumn vorh_dat_plan;
        private System.Windows.Forms.DataGridViewTextBoxColumn vorh_ref_uw;
        private System.Windows.Forms.DataGridViewTextBoxColumn vorh_ref_onze;
        private System.Windows.Forms.DataGridViewTextBoxColumn ikwh_num;
        private System.Windows.Forms.DataGridViewTextBoxColumn ikwh_oms_1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ikwh_dat_aanmaak;
        private System.Windows.Forms.DataGridViewTextBoxColumn ikwh_dat_lev;
        private System.Windows.Forms.DataGridViewTextBoxColumn ikwh_ref;
        private System.Windows.Forms.DataGridViewTextBoxColumn torh_num;
        private System.Windows.Forms.DataGridViewTextBoxColumn torh_oms;
        private System.Windows.Forms.DataGridViewTextBoxColumn torh_dat_aanmaak;
        private System.Windows.Forms.DataGridViewTextBoxColumn torh_dat_plan;
        private System.Windows.Forms.DataGridViewTextBoxColumn torh_ref_uw;
        private System.Windows.Forms.DataGridViewTextBoxColumn torh_ref_onze;
        private System.Windows.Forms.DataGridViewTextBoxColumn partcodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn part_zoeknaam;
        private System.Windows.Forms.DataGridViewTextBoxColumn partoms1DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn partoms2DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn partoms3DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn part_teknr;
        private System.Windows.Forms.DataGridViewTextBoxColumn partmemoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn phdacallnrDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn phdadatinDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn phdaomsDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn phdamemoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn vohs_order_nummer;
        private System.Windows.Forms.DataGridViewTextBoxColumn vohs_oms_header;
        private System.Windows.Forms.DataGridViewTextBoxColumn vohs_dat_aanmaak;
        private System.Windows.Forms.DataGridViewTextBoxColumn vohs_dat_planning;
        private System.Windows.Forms.DataGridViewTextBoxColumn vohs_ref_uw;
        private System.Windows.Forms.DataGridViewTextBoxColumn vohs_ref_onze;
        private System.Windows.Forms.DataGridViewTextBoxColumn vohs_memo_alg;
        private System.Windows.Forms.DataGridViewTextBoxColumn phhs_num;
        private System.Windows.Forms.DataGridViewTextBoxColumn phhs_oms;
        private System.Windows.Forms.DataGridViewTextBoxColumn phhs_oms_2;
        private System.Windows.Forms.DataGridViewTextBoxColumn phhs_oms_3;
        private System.Windows.Forms.DataGridViewTextBoxColumn phhs_dat_aanmaak;
        private System.Windows.Forms.DataGridViewTextBoxColumn phhs_dat_plan;
        private System.Windows.Forms.DataGridViewTextBoxColumn phhs_ref_uw;
        private System.Windows.Forms.DataGridViewTextBoxColumn phhs_ref_onze;
        private System.Windows.Forms.DataGridViewTextBoxColumn phhs_part;
        private System.Windows.Forms.DataGridViewTextBoxColumn phhs_teknr;
        private System.Windows.Forms.DataGridViewTextBoxColumn phhs_memo;
        private System.Windows.Forms.DataGridViewTextBoxColumn iohs_order_nummer;
        private System.Windows.Forms.DataGridViewTextBoxColumn iohs_referentie;
        private System.Windows.Forms.DataGridViewTextBoxColumn ikwhoms1DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn iohs_dat_aanmaak;
        private System.Windows.Forms.DataGridViewTextBoxColumn iohs_dat_lev;
        private System.Windows.Forms.DataGridViewTextBoxColumn iohs_memo_header;
        private System.Windows.Forms.DataGridViewTextBoxColumn popcboekstukDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn popcomsDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn inkooporders;
        private System.Windows.Forms.DataGridViewTextBoxColumn popcfactnumDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn popcdatfacDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn popcdatvervalDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn popdboekstukDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn popdomsDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn verkooporders;
        private System.Windows.Forms.DataGridViewTextBoxColumn popddatfacDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn popddatvervalDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn iofhnumDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn iofhrefDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn iofhoms1DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn iofhdataanmaakDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn iofhdatofferteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mdwanumDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mdwavoorlettersDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mdwavoornaamDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mdwavoorvoegselDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mdwanaamDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mdwadatumuitdienstDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mdwazoeknaamDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn mdwaindienstDataGridViewCheckBoxColumn;
        private System.Windows.Forms.RichTextBox richTextBox_pmem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripHiddenTabs;
        /// <summary>
        /// When checked, tabs can be neither hidden nor dragged.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemVergrendel;
        /// <summary>
        /// Marks the end of the fixed menu items. Everything after it is rebuilt on each opening.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;

        #endregion
    }
}

/*
 * Drives the add-in's mail region and relation search form through their own controls. AddInHost
 * opens a region for a sample mail, controls are looked up by name, and user actions are imitated
 * by calling the controls' protected On... handlers through reflection, or by AddInHost.Klik with
 * a callback that answers each dialog. Grids load asynchronously, so the tests poll with
 * AddInHost.Wachten before asserting. Results are read back from labels, grids, the stored
 * settings and the list of commands the host's server recorded as sent to the ERP.
 */
using FledgeApiModels.Relatie;
using OutlookConnect2.Forms;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using WebApiClient.Logic.Relatie;
using Xunit;

namespace OutlookConnect2.Tests
{
    /// <summary>
    /// A relation searched by hand, the related items filtered and their tabs arranged, the ERP
    /// asked to open what is chosen, and the administration and category kept for the next mail.
    /// </summary>
    public class RelatieEnGerelateerdeItemsTests : IDisposable
    {
        /// <summary>
        /// The sample mail that most tests open; its relation already has contact persons and
        /// related items.
        /// </summary>
        private const string Aanvraag = "Inbox/01 Aanvraag offerte met tekeningen.eml";
        /// <summary>
        /// xUnit creates a new instance for every test, so each test gets its own host, and Dispose
        /// releases it afterwards.
        /// </summary>
        private readonly AddInHost host = new AddInHost();

        public void Dispose()
        {
            host.Dispose();
        }

        /// <summary>Raises the control's protected On... method, as the user's mouse or choice does.</summary>
        private static void Raise(Control control, string methode, EventArgs e)
        {
            // GetMethod matches on the exact runtime type of e, so a handler taking a base type of
            // e is not found. In that case GetMethod returns null and Invoke throws a
            // NullReferenceException.
            control.GetType().GetMethod(methode, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        /// <summary>Answers the search dialog: types the term, waits for the result and double-clicks the first row.</summary>
        private static void KiesRelatie(Form venster, string zoekterm)
        {
            // Setting Text starts the search, and the wait lets the asynchronous result fill the
            // grid before the first row is double-clicked to choose it.
            var grid = AddInHost.Find<DataGridView>(venster, "dataGridViewRelaties");
            AddInHost.Find<TextBox>(venster, "textBoxZoek").Text = zoekterm;
            AddInHost.Wachten(() => grid.Rows.Count > 0);
            Raise(grid, "OnCellDoubleClick", new DataGridViewCellEventArgs(0, 0));
        }

        private static void KlikTab(TabControl tabs, MouseButtons knop, string tab)
        {
            // IndexOfKey matches the page's Name; an unknown name gives -1, which makes GetTabRect
            // throw. The click goes to the centre of the tab's rectangle.
            var rect = tabs.GetTabRect(tabs.TabPages.IndexOfKey(tab));
            Raise(tabs, "OnMouseClick", new MouseEventArgs(knop, 1, rect.X + rect.Width / 2, rect.Y + rect.Height / 2, 0));
        }

        private static DataGridView Geladen(Control region, string grid, int rijen)
        {
            var gevonden = AddInHost.Find<DataGridView>(region, grid);
            // Waits for an exact row count, so a grid that is still loading is not checked too
            // early.
            AddInHost.Wachten(() => gevonden.Rows.Count == rijen);
            return gevonden;
        }

        [Fact]
        public void RelatieZoeken_BindtDeRelatieEnMaaktDeAfzenderContactpersoon()
        {
            var region = host.OpenRegion("Inbox/04 Vraag van onbekende afzender.eml");

            // Klik returns the texts of the windows shown. The search form gets the term, and any
            // other window, here the question about adding the sender as contact person, is
            // answered with its Yes button.
            var vensters = AddInHost.Klik(region, "buttonZoekRelatie", f =>
            {
                if (f is FormZoekRelatie) KiesRelatie(f, "jansen");
                else f.Controls.OfType<Button>().Single(b => b.Text == "Yes").PerformClick();
            });

            Assert.Equal("1001", AddInHost.Find<Label>(region, "labelRelatieNummer").Text);
            // The second window is the contact-person question, which follows the search form.
            Assert.StartsWith("Afzender toevoegen als contactpersoon?", vensters[1]);
            // Reads back through the API that the unknown sender was stored as a contact person of
            // relation 1001, found by the sender's address.
            var pknp = new RelatieLogic(Globals.ThisAddIn.GetApiAccessToken(), host.Url).GetAllPknp(1001, null, "lisa@onbekend-bedrijf.nl");
            Assert.Equal("Lisa Smit", pknp.Single().pknp_naampers_1);
        }

        [Fact]
        public void RelatieZoeken_NaEenGekozenRelatie_BiedtDeAfzenderNietAan()
        {
            var region = host.OpenRegion(Aanvraag);

            var vensters = AddInHost.Klik(region, "buttonZoekRelatie", f => KiesRelatie(f, "hendriks"));

            Assert.Equal("1003", AddInHost.Find<Label>(region, "labelRelatieNummer").Text);
            // Only the search form was shown, so no contact-person question follows when the
            // relation is chosen for this mail.
            Assert.Single(vensters);
        }

        [Theory]
        [InlineData(true, "1001")]
        [InlineData(false, "1001 1004")]
        public void RelatieZoeken_WachtOpHetTypenEnFiltertActieveRelaties(bool alleenActief, string prel_nums)
        {
            using (var venster = new FormZoekRelatie())
            {
                venster.Show();
                var grid = AddInHost.Find<DataGridView>(venster, "dataGridViewRelaties");
                // The filter is set before typing, so the first search already uses it: active
                // only gives 1001, all relations gives 1001 and 1004.
                AddInHost.Find<CheckBox>(venster, "checkBoxActieveRelaties").Checked = alleenActief;
                // Taken just before typing, so the elapsed time measures the delay between typing
                // and the search.
                var begin = DateTime.Now;
                AddInHost.Find<TextBox>(venster, "textBoxZoek").Text = "jansen";

                AddInHost.Wachten(() => grid.Rows.Count > 0);

                // At least 600 ms must pass before rows appear, which shows the search waits after
                // typing instead of running at each keystroke.
                Assert.True(DateTime.Now - begin >= TimeSpan.FromMilliseconds(600));
                Assert.Equal(prel_nums, string.Join(" ", grid.Rows.Cast<DataGridViewRow>().Select(r => ((Prel)r.DataBoundItem).prel_num)));
            }
        }

        [Fact]
        public void RelatieZoeken_ApiOnbereikbaar_StoptHetZoekenZonderRelaties()
        {
            // Port 0 lets the system pick a free port; stopping the listener right after leaves
            // nothing listening there, so every API call is refused.
            var vrij = new TcpListener(IPAddress.Loopback, 0);
            vrij.Start();
            // apiURL is a field on the shared add-in, so every later call in this test goes to the
            // closed port.
            Globals.ThisAddIn.apiURL = "http://127.0.0.1:" + ((IPEndPoint)vrij.LocalEndpoint).Port;
            vrij.Stop();
            using (var venster = new FormZoekRelatie())
            {
                venster.Show();
                var animatie = AddInHost.Find<Control>(venster, "loadingCircleZoek");
                var begin = DateTime.Now;
                AddInHost.Find<TextBox>(venster, "textBoxZoek").Text = "jansen";

                // The two-second condition keeps the wait from ending before the delayed search
                // has even started its animation; the test then requires the animation hidden and
                // no rows.
                AddInHost.Wachten(() => DateTime.Now - begin > TimeSpan.FromSeconds(2) && !animatie.Visible);

                Assert.False(animatie.Visible);
                Assert.Equal(0, AddInHost.Find<DataGridView>(venster, "dataGridViewRelaties").Rows.Count);
            }
        }

        [Fact]
        public void GerelateerdeItems_ZoekenNeemtOnvindbareTekensTerugEnWisselenMaaktHetLeeg()
        {
            var region = host.OpenRegion(Aanvraag);
            var personen = Geladen(region, "dataGridViewPknp", 3);
            var zoek = AddInHost.Find<TextBox>(region, "textBoxSearch");
            var tabs = AddInHost.Find<TabControl>(region, "tabControlItems");

            // "sanqx" is cut back to "san": typed characters that no longer match anything are
            // removed, and one of the three persons still matches.
            zoek.Text = "sanqx";
            Assert.Equal("san", zoek.Text);
            Assert.Equal(1, personen.Rows.Count);

            // Switching to another tab clears the search text, and switching back shows all three
            // persons again.
            tabs.SelectedTab = tabs.TabPages["tabPage_vofh"];
            Assert.Equal("", zoek.Text);
            tabs.SelectedTab = tabs.TabPages["tabPage_pknp"];
            Assert.Equal(3, personen.Rows.Count);
        }

        [Fact]
        public void Tabbladen_VerplaatsenVerbergenEnTerughalen()
        {
            var region = host.OpenRegion(Aanvraag);
            var tabs = AddInHost.Find<TabControl>(region, "tabControlItems");
            var inkooporders = tabs.TabPages["tabPage_ikwh"];
            var verkooporders = tabs.TabPages["tabPage_vorh"];

            var personen = tabs.GetTabRect(0);
            // DragEventArgs takes screen coordinates, so the centre of the first tab is converted
            // from the tab control's client coordinates.
            var punt = tabs.PointToScreen(new System.Drawing.Point(personen.X + personen.Width / 2, personen.Y + personen.Height / 2));
            // Dragging the purchase-order page over the first tab must move that page to index 0.
            Raise(tabs, "OnDragOver", new DragEventArgs(new DataObject(inkooporders), 1, punt.X, punt.Y, DragDropEffects.Move, DragDropEffects.None));
            Assert.Same(inkooporders, tabs.TabPages[0]);

            // A right click on a tab hides it from the strip.
            KlikTab(tabs, MouseButtons.Right, "tabPage_vorh");
            Assert.DoesNotContain(verkooporders, tabs.TabPages.Cast<TabPage>());

            // The strip scrolled to its end with its right arrow, as the user does to reach "+".
            for (int i = 0; i < tabs.TabCount; i++)
            {
                // Each press and release scrolls one step; repeating it TabCount times is enough
                // steps to reach the end of the strip.
                Raise(tabs, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, tabs.Width - 8, 8, 0));
                Raise(tabs, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, tabs.Width - 8, 8, 0));
            }
            // Clicking the add tab opens the menu of hidden tabs, which is a private field and is
            // read through reflection.
            KlikTab(tabs, MouseButtons.Left, "tabPageAdd");
            var menu = (ContextMenuStrip)typeof(UserControls.ToonPrelGerelateerdeItems).GetField("contextMenuStripHiddenTabs", BindingFlags.NonPublic | BindingFlags.Instance)
                .GetValue(AddInHost.Find<UserControls.ToonPrelGerelateerdeItems>(region, "toonPrelGerelateerdeItems"));
            // Choosing the hidden sales-order page from the menu brings it back and selects it.
            Raise(menu, "OnItemClicked", new ToolStripItemClickedEventArgs(menu.Items.Cast<ToolStripItem>().Single(i => i.Text == "Verk.orders")));
            Assert.Same(verkooporders, tabs.SelectedTab);
            // The restored page is placed second to last, in front of the last page of the strip.
            Assert.Equal(tabs.TabCount - 2, tabs.SelectedIndex);
        }

        [Fact]
        public void CrmInfoEnDubbelklik_VragenHetErpTeOpenen()
        {
            string eml = Path.Combine(host.Mailbox, "jan@mijnbedrijf.nl", Aanvraag);
            // Prepends an X-BillingInformation header to the .eml on disk before the region is
            // opened, so the mail carries the link "1:7001" that the link list shows.
            File.WriteAllText(eml, "X-BillingInformation: 1:7001\r\n" + File.ReadAllText(eml));
            var region = host.OpenRegion(Aanvraag);
            var offertes = Geladen(region, "dataGridViewVofh", 2);
            var tabs = AddInHost.Find<TabControl>(region, "tabControlItems");
            tabs.SelectedTab = tabs.TabPages["tabPage_vofh"];
            var koppelingen = AddInHost.Find<ListBox>(region, "listBoxKoppelingen");

            // The server records pushes in order, so the expected array also fixes the order in
            // which these four actions sent their commands.
            AddInHost.Klik(region, "buttonCRM");
            AddInHost.Klik(region, "buttonInfo");
            // Row 1 is made current before the double-click, so the handler opens that row and not
            // the first one.
            offertes.CurrentCell = offertes.Rows[1].Cells[0];
            Raise(offertes, "OnCellDoubleClick", new DataGridViewCellEventArgs(0, 1));
            koppelingen.SelectedIndex = 0;
            var rect = koppelingen.GetItemRectangle(0);
            Raise(koppelingen, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, rect.X + 1, rect.Y + 1, 0));

            Assert.Equal(new[] { "OpenCRM/1001", "OpenVofhW/1/24002", "OpenVofhW/1/24001", "OpenCRM/1001" }, host.Server.Pushes);
        }

        [Theory]
        [InlineData("vorh", "OpenVorhW/1/24101")]
        [InlineData("ikwh", "OpenIkwhW/1/24303")]
        [InlineData("torh", "OpenTorhW/1/24401")]
        [InlineData("part", null)]
        public void Dubbelklik_OpentAlleenOrdersEnInkooporders(string tabel, string push)
        {
            var region = host.OpenRegion(Aanvraag);
            // The grid name is built from the table code, for example "vorh" gives
            // "dataGridViewVorh"; the parts grid holds three rows, the others one.
            var grid = Geladen(region, "dataGridView" + char.ToUpper(tabel[0]) + tabel.Substring(1), tabel == "part" ? 3 : 1);
            var tabs = AddInHost.Find<TabControl>(region, "tabControlItems");
            tabs.SelectedTab = tabs.TabPages["tabPage_" + tabel];

            Raise(grid, "OnCellDoubleClick", new DataGridViewCellEventArgs(0, 0));

            // SingleOrDefault gives null when nothing was pushed, as the parts grid expects, and
            // throws if a double-click pushed more than once.
            Assert.Equal(push, host.Server.Pushes.SingleOrDefault());
        }

        [Fact]
        public void AdministratieEnCategorie_BlijvenVoorDeVolgendeMail()
        {
            var region = host.OpenRegion(Aanvraag);
            var administraties = AddInHost.Find<ComboBox>(region, "comboBoxAdministraties");
            var categorie = AddInHost.Find<ComboBox>(region, "comboBoxCategorie");

            // Setting SelectedIndex from code does not raise SelectionChangeCommitted, so the
            // event is raised by hand as a user's choice would be.
            administraties.SelectedIndex = 1;
            Raise(administraties, "OnSelectionChangeCommitted", EventArgs.Empty);
            categorie.SelectedIndex = 2;
            Raise(categorie, "OnSelectionChangeCommitted", EventArgs.Empty);

            var volgende = host.OpenRegion("Inbox/03 Factuur F-88231.eml");
            // Index 1 holds administration 2 and index 2 holds category VERK, and the region of
            // the next mail must start with both.
            Assert.Equal(2, AddInHost.Find<ComboBox>(volgende, "comboBoxAdministraties").SelectedValue);
            Assert.Equal("VERK", AddInHost.Find<ComboBox>(volgende, "comboBoxCategorie").SelectedValue);
        }

        [Theory]
        [InlineData(0, "")]
        [InlineData(9, "XYZ")]
        public void OnbekendeKeuze_DeEersteWordtGekozenEnBewaard(int admi_num, string dcat_code)
        {
            // Properties.Settings.Default is shared by all tests, so values left here carry over
            // into whatever test runs next.
            Properties.Settings.Default.admi_num = admi_num;
            Properties.Settings.Default.dcat_code = dcat_code;

            host.OpenRegion(Aanvraag);

            // Unknown stored values, 0 with an empty code or 9 with "XYZ", are replaced by the
            // first entries, 1 and ALG, and written back into the settings.
            Assert.Equal(1, Properties.Settings.Default.admi_num);
            Assert.Equal("ALG", Properties.Settings.Default.dcat_code);
        }
    }
}

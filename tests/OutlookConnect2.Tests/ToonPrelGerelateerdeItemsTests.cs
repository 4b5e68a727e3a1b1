/*
 * Drives the ToonPrelGerelateerdeItems user control inside a shown Form against a local ApiServer
 * loaded from data.json, and checks what its grids, memo box and link target hold after loading.
 * Each test gets a new server, form and control from the constructor, and Dispose tears them down
 * again. Laden sets the source administration and relation, calls Reload and then pumps the
 * message loop until every private BackgroundWorker of the control is idle, so assertions run only
 * after the asynchronous loads have filled the binding sources. The helpers find child controls by
 * name, so renaming a grid or tab page breaks these lookups.
 */
using FledgeApiModels.Orders;
using FledgeApiModels.Relatie;
using FledgeApiModels.Sys;
using OutlookConnect2.UserControls;
using StandIn;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// WinForms under Mono does not survive two UI threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OutlookConnect2.Tests
{
    /// <summary>
    /// The related-items control on a form, loading as user jan in administration 1 from the API stand-in.
    /// </summary>
    public class ToonPrelGerelateerdeItemsTests : IDisposable
    {
        private readonly ApiServer server;
        private readonly Form form = new Form();
        private readonly ToonPrelGerelateerdeItems items = new ToonPrelGerelateerdeItems();

        public ToonPrelGerelateerdeItemsTests()
        {
            // Binding to port 0 makes the OS choose a free loopback port, and the listener is
            // stopped at once so the ApiServer can take that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            server = new ApiServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json")).Start(url + "/");

            // The settings and the apiURL are in place before the control is added to the form and
            // the form is shown.
            Properties.Settings.Default.Gebruikersnaam = "jan";
            Properties.Settings.Default.Wachtwoord = "welkom01";
            // Only the apiURL initializer is used here, and the ThisAddIn instance itself is not
            // kept.
            new ThisAddIn { apiURL = url };
            form.Controls.Add(items);
            form.Show();
        }

        public void Dispose()
        {
            items.CloseUserControl();
            form.Dispose();
            server.Stop();
        }

        private void Laden(int prel_num)
        {
            items.SourceAdmi = new Admi { admi_num = 1 };
            items.SourcePrel = new Prel { prel_num = prel_num };
            items.Reload();
            // Reflection collects every non-public instance field that holds a BackgroundWorker,
            // so a worker added to the control later is also waited for without changing this
            // helper.
            var workers = typeof(ToonPrelGerelateerdeItems).GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                .Select(f => f.GetValue(items)).OfType<BackgroundWorker>().ToList();
            // The wait is capped at 60 seconds. On timeout the method returns anyway, and the test
            // fails on its assertions instead of hanging.
            var eind = DateTime.Now.AddSeconds(60);
            while (workers.Any(w => w.IsBusy) && DateTime.Now < eind)
            {
                // IsBusy clears only when the posted completion callback runs on this UI thread,
                // so the message loop has to be pumped here.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        private T Control<T>(string naam) where T : Control
        {
            // Searches all descendants, and Single throws if the name is missing or occurs twice.
            return (T)items.Controls.Find(naam, true).Single();
        }

        private DataGridView Grid(string tabel)
        {
            // The grid name is built by upper-casing the first letter, so "vofh" gives
            // "dataGridViewVofh" and "vohsHeaderInfo" gives "dataGridViewVohsHeaderInfo". An empty
            // table name throws on tabel[0].
            return Control<DataGridView>("dataGridView" + char.ToUpper(tabel[0]) + tabel.Substring(1));
        }

        private BindingSource Bron(string tabel)
        {
            // The cast requires every grid to be bound through a BindingSource, and its Count is
            // what the tests read as the number of rows.
            return (BindingSource)Grid(tabel).DataSource;
        }

        private void KiesTab(string tabel)
        {
            var tabs = Control<TabControl>("tabControlItems");
            // Tab pages are keyed "tabPage_" plus the table name. DoEvents lets the
            // selection-change handlers run before the test goes on.
            tabs.SelectedTab = tabs.TabPages["tabPage_" + tabel];
            Application.DoEvents();
        }

        [Fact]
        public void Reload_VultElkTabbladMetDeGegevensVanDeRelatie()
        {
            Laden(1001);

            string[] tabellen = { "pknp", "vofh", "vorh", "ikwh", "torh", "part", "phda", "mdwa", "vohsHeaderInfo", "phhs", "iohsHeaderInfo", "popc", "popd", "iofh" };
            // The counts are those of relation 1001 in data.json. Joining them into one string
            // shows every mismatching table in a single failure message.
            Assert.Equal("pknp 3, vofh 2, vorh 1, ikwh 1, torh 1, part 3, phda 1, mdwa 3, vohsHeaderInfo 1, phhs 2, iohsHeaderInfo 0, popc 0, popd 1, iofh 0",
                string.Join(", ", tabellen.Select(t => t + " " + Bron(t).Count)));
            Assert.StartsWith("Leveren op werkdagen", Control<RichTextBox>("richTextBox_pmem").Text);
        }

        [Theory]
        [InlineData("vofh", 1, "Offerte: 24001", 1)]
        [InlineData("pknp", 2, null, 0)]
        public void RegelKiezen_GeeftKoppeldoelEnMeldtHet(string tabel, int rij, string omschrijving, int admi_num)
        {
            Laden(1001);
            KiesTab(tabel);
            int meldingen = 0;
            // The handler is attached after KiesTab, so only notifications caused by the row
            // selection below are counted.
            items.koppelobjectchanged += (s, e) => meldingen++;

            Grid(tabel).CurrentCell = Grid(tabel).Rows[rij].Cells[0];

            Assert.True(meldingen > 0);
            Assert.Equal(tabel, items.CurrentTabGerelateerdeTabel);
            Assert.Equal(omschrijving, items.KoppelTarget?.Omschrijving);
            // The pknp case expects no target, so ?? 0 turns the missing admi_num into 0 to match
            // the InlineData.
            Assert.Equal(admi_num, items.KoppelTarget?.admi_num ?? 0);
        }

        [Theory]
        [InlineData("trappenhuis", 1)]
        [InlineData("rfq-1", 2)]
        [InlineData("10-01-2025", 1)]
        [InlineData("bestaat niet", 0)]
        public void Search_TeltDeRegelsDieDeTekstTonen(string filter, int aantal)
        {
            Laden(1001);
            KiesTab("vofh");

            // Search returns the number of rows that remain and leaves the binding source filtered
            // to that same count.
            items.FilterString = filter;
            Assert.Equal(aantal, items.Search());
            Assert.Equal(aantal, Bron("vofh").Count);

            // An empty filter brings back both vofh rows of relation 1001.
            items.FilterString = "";
            Assert.Equal(2, items.Search());
        }

        [Fact]
        public void Reload_ZonderRelatie_ToontDeVoorraadProductieorders()
        {
            // prel_num 0 means that no relation is chosen, and the torh grid then lists only
            // 24402.
            Laden(0);

            Assert.Equal(new[] { "24402" }, Bron("torh").List.Cast<Torh>().Select(t => t.torh_num));
        }
    }
}

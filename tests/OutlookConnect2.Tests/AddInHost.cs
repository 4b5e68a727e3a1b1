using Microsoft.Office.Interop.Outlook;
using StandIn;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace OutlookConnect2.Tests
{
    /// <summary>
    /// The add-in as the host joins it: the API stand-in on a free loopback port, a copy of the sample mailbox, the
    /// add-in started as user jan, and form regions created by the add-in's factory in a shown window.
    /// </summary>
    internal sealed class AddInHost : IDisposable
    {
        public ApiServer Server { get; }
        public string Url { get; }
        public string Mailbox { get; } = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        public Microsoft.Office.Interop.Outlook.Application Outlook { get; }
        public ThisAddIn AddIn { get; }
        private readonly List<Form> vensters = new List<Form>();

        public AddInHost(string wachtwoord = "welkom01")
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Url = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Server = new ApiServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json")).Start(Url + "/");

            string bron = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "mailbox");
            foreach (string bestand in Directory.GetFiles(bron, "*", SearchOption.AllDirectories))
            {
                string doel = Mailbox + bestand.Substring(bron.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(doel));
                File.Copy(bestand, doel);
            }
            Properties.Settings.Default.ApiURL = Url;
            Properties.Settings.Default.Gebruikersnaam = "jan";
            Properties.Settings.Default.Wachtwoord = wachtwoord;
            Properties.Settings.Default.admi_num = 0;
            Properties.Settings.Default.dcat_code = "";
            Properties.Settings.Default.Signatures = "";
            Outlook = new Microsoft.Office.Interop.Outlook.Application(Mailbox, "jan@mijnbedrijf.nl");
            AddIn = new ThisAddIn { Application = Outlook };
            AddIn.Start();
        }

        public void Dispose()
        {
            vensters.ForEach(v => v.Dispose());
            // Under Mono a window closed while a message box is modal stays open (e.g. the add-in's notifications).
            System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList().ForEach(v => v.Dispose());
            AddIn.Stop();
            Server.Stop();
            Directory.Delete(Mailbox, true);
        }

        /// <summary>The region for a mail of the primary mailbox (or of storeId), shown in a window, once it is ready (or shows its error panel).</summary>
        public FormRegionReadMail OpenRegion(string entryId, string storeId = null)
        {
            MailItem mail = Outlook.Session.GetItemFromID(entryId, storeId);
            var region = (FormRegionReadMail)new FormRegionReadMail.FormRegionReadMailFactory().CreateFormRegion(new FormRegion { Item = mail, FormRegionMode = OlFormRegionMode.olFormRegionRead });
            region.Dock = DockStyle.Fill;
            var venster = new Form { Size = new System.Drawing.Size(1000, 300) };
            vensters.Add(venster);
            venster.Controls.Add(region);
            venster.Show();
            region.RaiseFormRegionShowing();
            Wachten(() => !Find<Control>(region, "panelConfigured").Visible
                || Find<Control>(region, "labelLoading").Visible == false && Find<Control>(region, "labelRelatieNummer").Text != "relatienr");
            return region;
        }

        /// <summary>Lets the window's messages run until the condition holds (at most a minute).</summary>
        public static void Wachten(Func<bool> klaar)
        {
            var eind = DateTime.Now.AddSeconds(60);
            while (!klaar() && DateTime.Now < eind)
            {
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static T Find<T>(Control root, string naam) where T : Control
        {
            return (T)root.Controls.Find(naam, true).Single();
        }

        /// <summary>
        /// Clicks the button; each window that opens meanwhile (a dialog or message box) is handed to beantwoord,
        /// which answers it. Returns the texts of the windows that opened.
        /// </summary>
        public static List<string> Klik(Control root, string button, Action<Form> beantwoord = null)
        {
            return Klik(Find<Button>(root, button).PerformClick, beantwoord);
        }

        /// <summary>As Klik above, for a click that is not a button of a control, e.g. a ribbon button's PerformClick.</summary>
        public static List<string> Klik(Action klik, Action<Form> beantwoord = null)
        {
            var bekend = new HashSet<Form>(System.Windows.Forms.Application.OpenForms.Cast<Form>());
            var geopend = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form venster in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.Visible && bekend.Add(f)).ToList())
                {
                    geopend.Add(venster.Text + ": " + string.Join(" ", venster.Controls.Cast<Control>().Select(c => c.Text)));
                    (beantwoord ?? (f => f.Close()))(venster);
                }
            };
            timer.Start();
            klik();
            timer.Stop();
            return geopend;
        }
    }
}

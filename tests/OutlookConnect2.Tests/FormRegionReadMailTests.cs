using Microsoft.Office.Interop.Outlook;
using StandIn;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace OutlookConnect2.Tests
{
    /// <summary>
    /// The add-in as the host joins it: started against the API stand-in, its form region created by its factory for a
    /// mail of the sample mailbox, shown in a window.
    /// </summary>
    public class FormRegionReadMailTests : IDisposable
    {
        private readonly ApiServer server;
        private readonly string mailbox = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly Microsoft.Office.Interop.Outlook.Application outlook;
        private readonly ThisAddIn addIn;
        private readonly Form venster = new Form();

        public FormRegionReadMailTests()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            server = new ApiServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json")).Start(url + "/");

            foreach (string bestand in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "mailbox"), "*", SearchOption.AllDirectories))
            {
                string doel = mailbox + bestand.Substring(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "mailbox").Length);
                Directory.CreateDirectory(Path.GetDirectoryName(doel));
                File.Copy(bestand, doel);
            }
            Properties.Settings.Default.ApiURL = url;
            Properties.Settings.Default.Gebruikersnaam = "jan";
            Properties.Settings.Default.Wachtwoord = "welkom01";
            Properties.Settings.Default.admi_num = 0; Properties.Settings.Default.dcat_code = "";
            outlook = new Microsoft.Office.Interop.Outlook.Application(mailbox, "jan@mijnbedrijf.nl");
            addIn = new ThisAddIn { Application = outlook };
            addIn.Start();
        }

        public void Dispose()
        {
            venster.Dispose();
            addIn.Stop();
            server.Stop();
            Directory.Delete(mailbox, true);
        }

        private FormRegionReadMail Openen(string entryId)
        {
            MailItem mail = outlook.Session.GetItemFromID(entryId);
            var region = (FormRegionReadMail)new FormRegionReadMail.FormRegionReadMailFactory().CreateFormRegion(new FormRegion { Item = mail, FormRegionMode = OlFormRegionMode.olFormRegionRead });
            region.Dock = DockStyle.Fill;
            venster.Size = new System.Drawing.Size(1000, 300);
            venster.Controls.Add(region);
            venster.Show();
            region.RaiseFormRegionShowing();
            return region;
        }

        private static void Wachten(Func<bool> klaar)
        {
            var eind = DateTime.Now.AddSeconds(60);
            while (!klaar() && DateTime.Now < eind)
            {
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        private static string Tekst(Control region, string naam)
        {
            return region.Controls.Find(naam, true).Single().Text;
        }

        [Fact]
        public void MailVanBekendeRelatie_ToontDeRelatie()
        {
            var region = Openen("Inbox/01 Aanvraag offerte met tekeningen.eml");
            Wachten(() => Tekst(region, "labelRelatieNummer") == "1001");
            Assert.Equal("1001", Tekst(region, "labelRelatieNummer"));
            Assert.Equal("Metaalbouw Jansen B.V.", Tekst(region, "labelRelatieNaam"));
            Assert.Equal("Apeldoorn", Tekst(region, "labelRelatiePlaats"));
        }
    }
}

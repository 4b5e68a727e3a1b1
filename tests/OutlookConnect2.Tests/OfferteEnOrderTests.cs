using FledgeApiModels.Documents;
using FledgeApiModels.Orders;
using MimeKit;
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace OutlookConnect2.Tests
{
    /// <summary>
    /// A new sales order and a new quotation from a mail, as relation 1001 (debtor 10001) in administration 1.
    /// </summary>
    public class OfferteEnOrderTests : IDisposable
    {
        private readonly AddInHost host = new AddInHost();
        private readonly string upload = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public OfferteEnOrderTests()
        {
            host.AddIn.Setting_UploadDirDocumenten = upload;
        }

        public void Dispose()
        {
            host.Dispose();
            if (Directory.Exists(upload)) Directory.Delete(upload, true);
        }

        [Fact]
        public void NieuweOrder_AangemaaktGekoppeldEnGeopend()
        {
            var region = host.OpenRegion("Inbox/02 Order PO-4711 (EDI).eml");
            Assert.Contains("Order aangemaakt: Yes No", AddInHost.Klik(region, "buttonNieuweOrder", Antwoord("Yes")));
            Assert.Equal(10001, host.Server.Records<Vorh>().Single(v => v.vorh_num == "24103").pdeb_deb_num);
            Assert.Equal("vorh: mail.eml", Bestanden("24103"));
            Assert.Equal(new[] { "OpenVorhW/1/24103" }, host.Server.Pushes);
        }

        [Theory]
        [InlineData(2, "Debiteur niet gevonden")]
        [InlineData(1, "Debiteur is geblokkeerd")]
        public void NieuweOrder_ZonderOfGeblokkeerdeDebiteur_NietsAangemaakt(int admi_num, string melding)
        {
            Properties.Settings.Default.admi_num = admi_num;
            var region = host.OpenRegion("Sent Items/01 Offerte beugels.eml");   // relatie 1003
            Assert.StartsWith(melding, Assert.Single(AddInHost.Klik(region, "buttonNieuweOrder")));
            Assert.Equal(2, host.Server.Records<Vorh>().Count);
            Assert.Equal(3, host.Server.Records<Kdoc>().Count);
        }

        [Fact]
        public void NieuweOfferte_RegelsUitBijlagenBestandenAanRegelOfKop()
        {
            var region = host.OpenRegion("Inbox/01 Aanvraag offerte met tekeningen.eml");
            Assert.Contains("Offerte aangemaakt: Yes No", AddInHost.Klik(region, "buttonNieuweOfferte", Antwoord("Yes")));
            // PLT-10.pdf is read as order (its text holds article PLT-10); BRK-200 gets a line with its drawing.
            Assert.Equal("PLT-10/ /BRK-200", Regels());
            Assert.Equal("vofh: mail.eml PLT-10.pdf | vofr 2: BRK-200.dwg BRK-200.pdf", Bestanden("24003"));
            Assert.Equal(new[] { "OpenVofhW/1/24003" }, host.Server.Pushes);
        }

        [Theory]
        // Het EDI-bestand gaat voor zijn PDF; de tekening hoort bij de regel met dat tekeningnummer, voorwaarden nergens.
        [InlineData("PLT-10.pdf=PO-4711.pdf,PO-4711.edi,BRK-200.pdf,BRK-200.dwg,PLT-10.pdf=Algemene voorwaarden.pdf",
            "PLT-10/ BRK-200/ MJ-9999/BRK-200", "vofh: PO-4711.edi PO-4711.pdf | vofr 3: BRK-200.dwg BRK-200.pdf")]
        // Zonder CAD-bestand in de mail zijn de PDF's de order: regels via de debiteurartikelen, de PDF's aan de kop.
        [InlineData("PLT-10.pdf,BRK-200.pdf", "PLT-10/ BRK-200/", "vofh: BRK-200.pdf PLT-10.pdf")]
        // Een bijlage die na het weghalen van "PurchaseOrder" geen naam overhoudt, hoort bij de kop.
        [InlineData("PLT-10.pdf=PurchaseOrder.pdf,BRK-200.pdf,BRK-200.dwg", "PLT-10/ /BRK-200", "vofh: PurchaseOrder.pdf | vofr 2: BRK-200.dwg BRK-200.pdf")]
        // Een PDF uit een CAD-programma maakt zijn bundel een tekening, ook met een gewone PDF van dezelfde naam erna.
        [InlineData("BRK-200.pdf=4711.pdf=AUTOCAD,PLT-10.pdf=PurchaseOrder 4711.pdf,BRK-200.pdf,BRK-200.dwg", "PLT-10/ /4711 /BRK-200",
            "vofh: | vofr 2: 4711.pdf PurchaseOrder 4711.pdf | vofr 3: BRK-200.dwg BRK-200.pdf")]
        public void NieuweOfferte_RegelsEnBestanden(string bijlagen, string regels, string bestanden)
        {
            var region = host.OpenRegion(Mail(bijlagen.Split(',')));
            AddInHost.Klik(region, "buttonNieuweOfferte", Antwoord("No"));
            Assert.Equal(regels, Regels());
            Assert.Equal(bestanden, Bestanden("24003").Replace(" mail.eml", ""));
            Assert.Empty(host.Server.Pushes);
        }

        [Fact]
        public void OrderInboxDeelnemer_ConceptOfferte()
        {
            Properties.Settings.Default.Gebruikersnaam = "kees";
            Properties.Settings.Default.Wachtwoord = "welkom02";
            host.AddIn.ThisAddIn_Startup(null, null);
            host.AddIn.Setting_UploadDirDocumenten = upload;
            var region = host.OpenRegion("Inbox/02 Order PO-4711 (EDI).eml");
            AddInHost.Klik(region, "buttonNieuweOfferte", Antwoord("No"));
            var vofh = host.Server.Records<Vofh>().Single(v => v.vofh_num == "24003");
            Assert.True(vofh.vofh_concept);
            Assert.Equal("PROJ-7", vofh.vofh_ref_uw);
            Assert.Equal(3, host.Server.Records<Vofr>().Count(r => r.vofh_num == "24003"));
        }

        /// <summary>Clicks the button with this text in a message box; closes any other window.</summary>
        private static Action<Form> Antwoord(string antwoord)
        {
            return venster =>
            {
                var knop = venster.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Contains(antwoord));
                if (knop != null) knop.PerformClick(); else venster.Close();
            };
        }

        /// <summary>The lines of the new quotation as order code/drawing.</summary>
        private string Regels()
        {
            return string.Join(" ", host.Server.Records<Vofr>().Where(r => r.vofh_num == "24003").Select(r => r.vofr_bestelkode + "/" + r.vofr_teknr));
        }

        /// <summary>Files linked to the order or quotation num and its lines, e.g. "vofh: a.pdf | vofr 2: b.dwg"; the mail is "mail".</summary>
        private string Bestanden(string num)
        {
            var docus = host.Server.Records<Docu>().ToDictionary(d => d.docu_num, d => Regex.Replace(d.docu_bestandsnaam, @"^\d{8}_\d{6}_.*\.", "mail."));
            return string.Join(" | ", host.Server.Records<Kdoc>().Where(k => k.kdoc_cnum_1 == num)
                .GroupBy(k => k.kdoc_gerelateerde_tabel + (k.kdoc_gerelateerde_tabel == "vofr" ? " " + k.kdoc_inum_1 : ""))
                .Select(g => g.Key + ": " + string.Join(" ", g.Select(k => docus[k.docu_num]).OrderBy(n => n))));
        }

        /// <summary>
        /// A mail from the relation in the inbox, with attachments of the sample mails ("name", "name=new name", or
        /// "name=new name=program" for a PDF made by that program).
        /// </summary>
        private string Mail(params string[] bijlagen)
        {
            string inbox = Path.Combine(host.Mailbox, "jan@mijnbedrijf.nl", "Inbox");
            var body = new Multipart("mixed") { new TextPart("plain") { Text = "Zie de bijlagen." } };
            foreach (var namen in bijlagen.Select(b => b.Split('=')))
            {
                var bijlage = Directory.GetFiles(inbox, "0*.eml").SelectMany(m => MimeMessage.Load(m).Attachments.OfType<MimePart>()).First(b => b.FileName == namen[0]);
                bijlage.FileName = namen[Math.Min(1, namen.Length - 1)];
                if (namen.Length > 2)
                {
                    var inhoud = new MemoryStream();
                    bijlage.Content.DecodeTo(inhoud);
                    var maker = System.Text.Encoding.ASCII.GetBytes("/Creator (" + namen[2] + ")\n");
                    inhoud.Write(maker, 0, maker.Length);
                    bijlage.Content = new MimeContent(new MemoryStream(inhoud.ToArray()));
                }
                body.Add(bijlage);
            }
            new MimeMessage(new[] { new MailboxAddress("Piet Jansen", "inkoop@metaalbouw-jansen.nl") }, new[] { new MailboxAddress("Jan", "jan@mijnbedrijf.nl") }, "Order", body)
                .WriteTo(Path.Combine(inbox, "99 Order.eml"));
            return "Inbox/99 Order.eml";
        }
    }
}

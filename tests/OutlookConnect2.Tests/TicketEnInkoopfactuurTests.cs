/*
 * Tests the ticket and purchase-invoice buttons of the mail region against the server's tables.
 * Mail writes a test message with generated PDF attachments into the inbox, and Klik opens its
 * region, points uploads at a per-test folder and clicks a button, returning the texts of the
 * windows shown. Results are read as JObject rows through Tabel, and Gekoppeld joins Kdoc link
 * rows to Docu rows whose file exists on disk.
 */
using MimeKit;
using Newtonsoft.Json.Linq;
using StandIn;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using Xunit;

namespace OutlookConnect2.Tests
{
    /// <summary>
    /// A ticket or ticket reaction from the helpdesk mailbox, and a purchase-invoice proposal for a creditor.
    /// </summary>
    public class TicketEnInkoopfactuurTests : IDisposable
    {
        private readonly AddInHost host = new AddInHost();
        /// <summary>
        /// Only deleted in Dispose when a test actually created it.
        /// </summary>
        private readonly string upload = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public void Dispose()
        {
            host.Dispose();
            if (Directory.Exists(upload)) Directory.Delete(upload, true);
        }

        private List<JObject> Tabel(string naam)
        {
            return host.Server.Tabel(naam);
        }

        private List<string> Klik(string entryId, string button, Action<Form> beantwoord = null)
        {
            var region = host.OpenRegion(entryId);
            // Set before the click, so files the action writes land in the per-test folder that
            // Dispose removes.
            host.AddIn.Setting_UploadDirDocumenten = upload;
            return AddInHost.Klik(region, button, beantwoord);
        }

        /// <summary>The files on disk linked to the target; the mail's own files (date_time_subject) as "mail".</summary>
        private string Gekoppeld(string tabel, int nummer)
        {
            // A link matches on its table and on either its numeric or its text number. Single
            // throws if a link has no document row, and only documents with a file on disk count.
            return string.Join(" ", Tabel("Kdoc").Where(k => (string)k["kdoc_gerelateerde_tabel"] == tabel && ((int)k["kdoc_inum_1"] == nummer || (string)k["kdoc_cnum_1"] == nummer.ToString()))
                .Select(k => Tabel("Docu").Single(d => (int)d["docu_num"] == (int)k["docu_num"])).Where(d => File.Exists((string)d["docu_rapport"]))
                .Select(d => Regex.Replace((string)d["docu_bestandsnaam"], @"^\d{8}_\d{6}_.*(?=\.)", "mail")));
        }

        /// <summary>A mail in the inbox; a "scan" PDF holds no text, another PDF a small invoice.</summary>
        private string Mail(string van, string onderwerp, string bijlagen = "")
        {
            var body = new BodyBuilder { TextBody = "Zie bijlage." };
            // Empty entries are dropped, so the default empty string adds no attachments.
            foreach (string naam in bijlagen.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var builder = new PdfDocumentBuilder();
                var pagina = builder.AddPage(PageSize.A4);
                // A name containing "scan" gives an empty page; any other gets two lines of text,
                // with the file name as the invoice number and a total.
                if (!naam.Contains("scan"))
                {
                    var font = builder.AddStandard14Font(Standard14Font.Helvetica);
                    pagina.AddText("Factuurnummer: " + naam, 10, new PdfPoint(50, 780), font);
                    pagina.AddText("Totaal te betalen: EUR 121,00", 10, new PdfPoint(50, 760), font);
                }
                body.Attachments.Add(naam, builder.Build());
            }
            var mail = new MimeMessage(new[] { MailboxAddress.Parse(van) }, new[] { MailboxAddress.Parse("jan@mijnbedrijf.nl") }, onderwerp, body.ToMessageBody());
            // Always the same file name, so a test has at most one generated mail.
            mail.WriteTo(Path.Combine(host.Mailbox, "jan@mijnbedrijf.nl", "Inbox", "test.eml"));
            return "Inbox/test.eml";
        }

        [Theory]
        [InlineData("Inbox/06 Storing machine (ticket).eml", 5003, "Ticket aangemaakt", "Phda", "phda_memo", "foutmelding E42. Kunnen jullie iemand sturen?\n\nSanne")]
        [InlineData("Inbox/07 RE Ticket 5001 (reactie).eml", 5001, "Ticketreactie aangemaakt", "Phdo", "phdo_memo_extern", "de zetbank werkt weer.\n\nSanne")]
        public void TicketMail_MaaktTicketOfReactieEnKoppeltDeMail(string entryId, int callnr, string melding, string tabel, string memo, string einde)
        {
            // The window shown after the click must report the created ticket or reaction with ":
            // OK".
            Assert.Contains(melding + ": OK", Klik(entryId, "buttonNieuweCall"));

            var nieuw = Tabel(tabel).Last();
            Assert.Equal(callnr, (int)nieuw["phda_callnr"]);
            Assert.EndsWith(einde, (string)nieuw[memo]);   // een reactie zonder het geciteerde bericht
            // The mail itself is linked to the ticket, to the new one or to the one reacted on.
            Assert.Equal("mail.eml", Gekoppeld("phda", callnr));
        }

        [Fact]
        public void MailboxBuitenHetHelpdeskdomein_GeenTicketknop()
        {
            // The setting is changed on the server, and the add-in is stopped and started again so
            // it reads the new value.
            Tabel("Inis").Single(i => (string)i["inis_entry"] == "HelpdeskEmailDomein")["inis_waarde"] = "helpdesk.nl";
            host.AddIn.ThisAddIn_Shutdown(null, null);
            host.AddIn.ThisAddIn_Startup(null, null);

            Assert.False(AddInHost.Find<Button>(host.OpenRegion("Inbox/06 Storing machine (ticket).eml"), "buttonNieuweCall").Visible);
        }

        [Fact]
        public void NieuwTicket_ContactpersoonUitDienst_EersteActieveContactpersoon()
        {
            Klik(Mail("h.jansen@metaalbouw-jansen.nl", "Storing"), "buttonNieuweCall");

            var phda = Tabel("Phda").Last();
            // The sender's department maps to relation 1001, and contact person 1 is expected.
            Assert.Equal((1001, 1), ((int)phda["prel_num"], (int)phda["pknp_num"]));
        }

        [Theory]
        [InlineData("Call: 5001 storing")]
        [InlineData("RE: Ticket 5002: vraag - Ticket 5001: storing")]   // de laatste telt
        public void Onderwerp_MetTicketnummer_ReactieOpDatTicket(string onderwerp)
        {
            Klik(Mail("planning@metaalbouw-jansen.nl", onderwerp), "buttonNieuweCall");

            // The reaction goes to ticket 5001, and the ticket count stays at 2, so no new ticket
            // was made.
            Assert.Equal(5001, (int)Tabel("Phdo").Last()["phda_callnr"]);
            Assert.Equal(2, Tabel("Phda").Count);
        }

        [Fact]
        public void Inkoopfactuur_MaaktBoekingsvoorstelMetRegelsEnKoppeltBestandenEnMail()
        {
            // Yes is clicked only when the window has that button; windows without one are left as
            // they are.
            Klik("Inbox/03 Factuur F-88231.eml", "buttonBoekingsvoorstel", f => f.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Yes")?.PerformClick());

            var ifbh = Tabel("Ifbh").Single();
            Assert.Equal("30002 F-88231 175.5 EUR 09-12-2026", $"{ifbh["ifbh_crd_num"]} {ifbh["ifbh_fac_lev"]} {ifbh["ifch_bdr_betaal"]} {ifbh["ifch_pvlk_kode"]} {ifbh["ifbh_dat_factuur"]:dd-MM-yyyy}");
            // Only the line for order 24301 is kept, since the other order is unknown.
            Assert.Equal(new[] { "24301" }, Tabel("Ifbr").Select(r => (string)r["ifcr_order_num"]));   // order 99999 is onbekend
            Assert.Equal("F-88231.xml F-88231.pdf mail.eml mail.txt", Gekoppeld("ifbh", 1));
            // The proposal is opened in the ERP with one push, for administration 1 and proposal
            // 1.
            Assert.Equal(new[] { "OpenInkBoekW/1/1" }, host.Server.Pushes);
        }

        [Theory]
        [InlineData("F-1.pdf,CMR_7.pdf,F-1_AGB.pdf,Algemene voorwaarden.pdf,foto.jpg,notities.txt", "F-1.pdf mail.eml mail.txt CMR_7.pdf F-1_AGB.pdf Algemene voorwaarden.pdf foto.jpg")]
        [InlineData("scan.pdf,F-1.pdf", "F-1.pdf mail.eml mail.txt scan.pdf")]   // de scan gaat mee als overige bijlage
        [InlineData("scan.pdf,scan 2.pdf", "scan.pdf mail.eml mail.txt | scan 2.pdf mail.eml")]   // alleen scans: elk een voorstel
        public void Bijlagen_FacturenKrijgenElkEenVoorstelDeOverigeGaanMetHetEerste(string bijlagen, string voorstellen)
        {
            Klik(Mail("info@staalhandel-devries.nl", "Facturen", bijlagen), "buttonBoekingsvoorstel");

            // Every PDF with text gets its own proposal, and the first one takes the mail and the
            // other attachments. With only scans, each scan gets a proposal, and only the first
            // one also gets the mail text.
            Assert.Equal(voorstellen, string.Join(" | ", Tabel("Ifbh").Select(i => Gekoppeld("ifbh", (int)i["ifbh_num"]))));
        }

        [Theory]
        [InlineData("Inbox/06 Storing machine (ticket).eml", "Crediteur niet gevonden")]   // 1001 is geen crediteur in administratie 2
        [InlineData("Inbox/03 Factuur F-88231.eml", "Crediteur is geblokkeerd")]
        public void CrediteurOntbreektOfGeblokkeerd_MeldingEnGeenVoorstel(string entryId, string melding)
        {
            // Administration 2 is chosen before the region opens, so the creditor is looked up
            // there.
            Properties.Settings.Default.admi_num = 2;

            // A warning starting with the expected text is shown, and no proposal is stored.
            Assert.Contains(Klik(entryId, "buttonBoekingsvoorstel"), v => v.StartsWith(melding));
            Assert.Empty(Tabel("Ifbh"));
        }
    }
}

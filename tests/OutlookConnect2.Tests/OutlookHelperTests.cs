/*
 * Tests OutlookHelper's link finding in plain text, its conversion of an Outlook mail item to a
 * MimeKit message, its reading of a mail's internet headers, and a country list read through the
 * web API with one optional argument. The mail tests open sample messages from a mailbox folder
 * next to the test binaries through an Outlook.Application built on that folder. The conversion
 * test parses the same .eml file directly with MimeKit and compares the two results, so both sides
 * must come from one file on disk.
 */
using MimeKit;
using OutlookConnect2.Helpers;
using System;
using System.IO;
using System.Linq;
using WebApiClient.Logic.Sys;
using Xunit;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookConnect2.Tests
{
    /// <summary>
    /// OutlookHelper on mails of the sample mailbox, and the country list asked with one argument.
    /// </summary>
    public class OutlookHelperTests
    {
        /// <summary>
        /// Resolved against the application base directory rather than the working directory, so
        /// the sample mailbox is found however the test runner is started.
        /// </summary>
        private static readonly string mailbox = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "mailbox");

        private static Outlook.MailItem Mail(string entryId, string store = null)
        {
            // Each call builds a fresh Application over the mailbox folder, and entry ids are
            // paths relative to the account folder. A null store reads from the default account,
            // while a named store reads another mailbox, as the header test does.
            return new Outlook.Application(mailbox, "jan@mijnbedrijf.nl").Session.GetItemFromID(entryId, store);
        }

        /// <summary>
        /// Returns the attachment's file name followed by its decoded bytes in base64, so a name
        /// and its content are compared as one string; an attachment that is not a MimePart makes
        /// the cast throw InvalidCastException.
        /// </summary>
        private static string Inhoud(MimeEntity bijlage)
        {
            // DecodeTo undoes the transfer encoding, so base64 and quoted-printable attachments
            // with the same bytes give the same string.
            var inhoud = new MemoryStream();
            ((MimePart)bijlage).Content.DecodeTo(inhoud);
            return ((MimePart)bijlage).FileName + " " + Convert.ToBase64String(inhoud.ToArray());
        }

        [Theory]
        [InlineData("Zie https://downloads.mijnbedrijf.nl/setup.msi.", "https://downloads.mijnbedrijf.nl/setup.msi")]
        [InlineData("Info (www.mijnbedrijf.nl), of http://localhost/a?b=1!", "www.mijnbedrijf.nl|http://localhost/a?b=1")]
        [InlineData("Versie 2.1.0.0", "")]
        [InlineData(null, "")]
        public void CreateLinks_UrlZonderLeestekenErna(string tekst, string links)
        {
            // The data rows expect trailing punctuation such as ".", ")" or "!" to be left out of
            // a link, a dotted version number to give no link, and null text to give an empty
            // list.
            var gevonden = OutlookHelper.CreateLinksForLinkLabelText(tekst);
            Assert.Equal(links, string.Join("|", gevonden.Select(l => l.LinkData)));
            // Checks that Start and Length point at exactly the link text in the input; with null
            // input the list must be empty, since Substring on null would throw and Assert.All
            // over an empty list checks nothing.
            Assert.All(gevonden, l => Assert.Equal(l.LinkData, tekst.Substring(l.Start, l.Length)));
        }

        [Fact]
        public void ConvertMailItem_AdressenBijlagenEnKoppelinfo()
        {
            Outlook.MailItem mail = Mail("Inbox/03 Factuur F-88231.eml");
            // Set before conversion so the value can be read back from the converted message as
            // KoppelInfoBestaand.
            mail.BillingInformation = "1:7001";
            var bericht = OutlookHelper.ConvertMailItemToRFC822(mail);
            var origineel = MimeMessage.Load(Path.Combine(mailbox, "jan@mijnbedrijf.nl", "Inbox", "03 Factuur F-88231.eml"));

            // The three address lists are joined into one string, so a single assert covers
            // sender, recipients and reply address.
            Assert.Equal(origineel.From.ToString() + origineel.To + origineel.ReplyTo, bericht.From.ToString() + bericht.To + bericht.ReplyTo);
            Assert.Equal("Factuur F-88231", bericht.Subject);
            Assert.Equal(origineel.Attachments.Select(Inhoud), bericht.Attachments.Select(Inhoud));
            Assert.Equal("1:7001", bericht.KoppelInfoBestaand);
            // A mail with no billing information set must give null, not an empty string.
            Assert.Null(OutlookHelper.ConvertMailItemToRFC822(Mail("Inbox/04 Vraag van onbekende afzender.eml")).KoppelInfoBestaand);
        }

        [Fact]
        public void GetInternetHeaders_VervolgregelAchterDeHeader()
        {
            var headers = OutlookHelper.GetInternetHeaders(Mail("Inbox/01 Bestelling.eml", "verkoop@mijnbedrijf.nl"));
            // The expected value is one line, so a folded Received header must come back with its
            // continuation line joined onto it.
            Assert.Equal("Received: from mail.example by mx.mijnbedrijf.nl; Wed, 09 Dec 2026 11:00:00 +0100", headers[0]);
            Assert.Contains("Subject: Bestelling hoeken", headers);
        }

        [Theory]
        [InlineData(2, "BE")]
        [InlineData(null, "NL BE DE")]
        public void PlnkReadList_MetEenArgument(int? plnk_num, string landen)
        {
            using (var host = new AddInHost())
            {
                // Argument 2 returns only that one country; null returns all three, in the order
                // NL, BE, DE.
                var plnks = new PlnkLogic(host.AddIn.GetApiAccessToken(), host.Url).ReadList(plnk_num);
                Assert.Equal(landen, string.Join(" ", plnks.Select(p => p.plnk_iso_code)));
            }
        }
    }
}

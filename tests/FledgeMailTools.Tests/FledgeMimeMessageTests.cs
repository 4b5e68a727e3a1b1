/*
 * Tests FledgeMimeMessage, a MimeKit message with header-backed properties, saving to file,
 * deferred disposal, body selection and attachment filtering. MaakBericht parses raw MIME text
 * with MimeEntity.Load and installs it as the body. Bijlagen is a multipart/mixed fixture with a
 * text body and four attachments of different kinds.
 */
using System.IO;
using System.Linq;
using System.Text;
using FledgeMailTools;
using MimeKit;
using Xunit;

namespace FledgeMailTools.Tests
{
    public class FledgeMimeMessageTests
    {
        /// <summary>
        /// Only a.pdf and b.xml count as real attachments (checked at 198). The plain-text c.txt
        /// and the embedded message d.eml are left out. The PDF part is base64-encoded, which the
        /// save test relies on.
        /// </summary>
        private const string Bijlagen =
            "Content-Type: multipart/mixed; boundary=\"b\"\r\n\r\n" +
            "--b\r\nContent-Type: text/plain\r\n\r\nTekst\r\n" +
            "--b\r\nContent-Type: application/pdf\r\nContent-Disposition: attachment; filename=a.pdf\r\nContent-Transfer-Encoding: base64\r\n\r\naGFsbG8=\r\n" +
            "--b\r\nContent-Type: text/xml\r\nContent-Disposition: attachment; filename=b.xml\r\n\r\n<b/>\r\n" +
            "--b\r\nContent-Type: text/plain\r\nContent-Disposition: attachment; filename=c.txt\r\n\r\nc\r\n" +
            "--b\r\nContent-Type: message/rfc822\r\nContent-Disposition: attachment; filename=d.eml\r\n\r\nSubject: d\r\n\r\nd\r\n" +
            "--b--\r\n";

        private static FledgeMimeMessage MaakBericht(string body)
        {
            var message = new FledgeMimeMessage();
            message.Body = MimeEntity.Load(new MemoryStream(Encoding.ASCII.GetBytes(body)));
            return message;
        }

        [Fact]
        public void KoppelInfo_ZettenVervangenEnLeegVerwijdert()
        {
            var message = new FledgeMimeMessage();
            message.KoppelInfoBestaand = "1:10";
            // Setting the property again replaces the header value instead of adding a second
            // X-Fledge-LinkedTo header.
            message.KoppelInfoBestaand = "1:10;2:20";
            Assert.Equal("1:10;2:20", message.Headers["X-Fledge-LinkedTo"]);
            Assert.Single(message.Headers, h => h.Field == "X-Fledge-LinkedTo");

            message.KoppelInfoNieuw = "vofh";
            Assert.Equal("vofh", message.Headers["X-Fledge-LinkTarget"]);
            // A whitespace-only value removes the header. An empty string does the same for
            // X-Unsent.
            message.KoppelInfoNieuw = " ";
            Assert.False(message.Headers.Contains("X-Fledge-LinkTarget"));

            message.X_Unsent_Header = "1";
            message.X_Unsent_Header = "";
            Assert.False(message.Headers.Contains("X-Unsent"));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void OpslaanAls_SchrijftZonderXUnsentEnHerstelt(bool stripUnsentHeader)
        {
            var message = MaakBericht("Content-Type: text/plain\r\n\r\nTekst\r\n");
            message.X_Unsent_Header = "1";
            string pad = Path.GetTempFileName();

            // The stripUnsentHeader flag only affects what is written to the file. Afterwards the
            // property reads "1" in both cases, so the header is restored on the object.
            message.OpslaanAls(pad, stripUnsentHeader);

            Assert.Equal(!stripUnsentHeader, File.ReadAllText(pad).Contains("X-Unsent: 1"));
            Assert.Equal("1", message.X_Unsent_Header);
            File.Delete(pad);
        }

        [Fact]
        public void Dispose_WachtTijdensDoNotDisposeTotNaOpslaanAls()
        {
            var inhoud = new MemoryStream(Encoding.ASCII.GetBytes("Tekst"));
            var message = new FledgeMimeMessage();
            message.Body = new MimePart("text", "plain") { Content = new MimeContent(inhoud) };
            string pad = Path.GetTempFileName();
            // With DoNotDispose set, Dispose must leave the content stream open. The stream is
            // closed only after OpslaanAls has written the file.
            message.DoNotDispose = true;

            message.Dispose();
            Assert.True(inhoud.CanRead);
            message.OpslaanAls(pad);

            Assert.Contains("Tekst", File.ReadAllText(pad));
            Assert.False(inhoud.CanRead);
            File.Delete(pad);
        }

        [Theory]
        [InlineData("<p>Html</p>", "<p>Html</p>")]
        [InlineData(" ", "Tekst")]
        public void GetHtmlOrTextBody_HtmlTenzijLeeg(string html, string verwacht)
        {
            var message = MaakBericht(
                "Content-Type: multipart/alternative; boundary=\"b\"\r\n\r\n" +
                "--b\r\nContent-Type: text/plain\r\n\r\nTekst\r\n" +
                "--b\r\nContent-Type: text/html\r\n\r\n" + html + "\r\n--b--\r\n");

            // The HTML part is returned unless it is whitespace only, in which case the plain-text
            // part is used. TrimEnd removes the part's trailing line break before the comparison.
            Assert.Equal(verwacht, message.GetHtmlOrTextBody(suppressException: false).TrimEnd());
        }

        [Fact]
        public void EchteAttachments_AlleenBestandenEnXml()
        {
            var message = MaakBericht(Bijlagen);

            Assert.Equal(new[] { "a.pdf", "b.xml" }, message.EchteAttachments.Select(a => a.FileName));
        }

        [Fact]
        public void BijlageOpslaanAls_SchrijftGedecodeerdeInhoud()
        {
            MimePart bijlage = MaakBericht(Bijlagen).EchteAttachments.First();
            string pad = Path.GetTempFileName();

            // The saved file holds the decoded content ("hallo"), not the base64 text from the
            // MIME part.
            bijlage.OpslaanAls(pad);

            Assert.Equal("hallo", File.ReadAllText(pad));
            File.Delete(pad);
        }
    }
}

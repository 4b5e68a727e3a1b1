/*
 * Unit tests for the static Helper methods and SortableBindingList that need no server. They cover
 * link-info strings, parsing of quoted replies, safe cutting and wrapping of strings, unique file
 * names, remote desktop client paths and skipping duplicate link targets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using FledgeApiModels.Documents;
using Xunit;

namespace OutlookConnect.Common.Tests
{
    public class CommonHelperTests
    {
        [Fact]
        public void Koppelinfo_WordtTeruggelezenZoalsGeschreven()
        {
            // Adding 1:10 again after 2:20 returns the same string, so a pair that is already
            // present is skipped. The parsed pairs keep their insertion order.
            string info = Helper.AddDocumentParameter(null, 1, 10);
            info = Helper.AddDocumentParameter(info, 2, 20);
            Assert.Equal(info, Helper.AddDocumentParameter(info, 1, 10));
            Assert.Equal(new[] { "1:10", "2:20" }, Helper.GetDocumentParameters(info).Select(d => d.admi_num + ":" + d.docu_num));
            // Both whitespace and text without link info parse to an empty sequence, not to null.
            Assert.Empty(Helper.GetDocumentParameters(" "));
            Assert.Empty(Helper.GetDocumentParameters("geen koppelinfo"));
        }

        [Theory]
        [InlineData("<html><head><style>p {color:red}</style></head><body><p>Zie hieronder</p><div><p><b>Van:</b> Jan Jansen &lt;jan@klant.nl&gt;<br><b>Verzonden:</b> maandag</p></div></body></html>", "jan@klant.nl")]
        [InlineData("Ter info\r\n\r\n-----Original Message-----\r\nFrom: Piet [mailto:piet@leverancier.com]\r\nSent: Monday", "piet@leverancier.com")]
        [InlineData("Mail gerust naar info@bedrijf.nl", null)]
        public void FindOriginalSender_LeestDeVanRegelVanHetCitaat(string body, string verwacht)
        {
            // The sender is taken from the From or Van line of the quoted block. In HTML the angle
            // brackets are encoded, and in plain text the address follows mailto. An address in
            // the body itself, outside a quote header, gives null.
            Assert.Equal(verwacht, Helper.FindOriginalSender(body));
        }

        [Theory]
        [InlineData("<html><body><div>Akkoord,<br>Jan</div><div><b>From:</b> Piet &lt;piet@x.nl&gt;</div><p>Oude vraag</p></body></html>", "Akkoord,\nJan")]
        [InlineData("Bedankt!\r\n\r\nOp 1 jan. 2024 schreef Jan <jan@x.nl>:\r\n> Oude vraag", "Bedankt!")]
        public void StripReply_LaatGeciteerdeBerichtenWeg(string body, string verwacht)
        {
            // Only the text above the quote header is kept. In the HTML case <br> becomes a
            // newline, and the test trims the leftover whitespace.
            Assert.Equal(verwacht, Helper.StripReply(body).Trim());
        }

        [Theory]
        [InlineData("abc", 1, 10, "bc")]
        [InlineData("abc", 5, 2, "")]
        [InlineData("", 0, -1, "")]
        public void SafeSubstring_KniptZonderFout(string s, int start, int length, string verwacht)
        {
            // Values out of range are clamped instead of throwing. Start 1 with length 10 on "abc"
            // gives "bc", and a start past the end or a negative length gives "".
            Assert.Equal(verwacht, Helper.SafeSubstring(s, start, length));
        }

        [Fact]
        public void Wrap_BreektOpWoordgrenzenEnHoudtRegeleinden()
        {
            // Width 9 fits "een twee" (8 characters) but not "een twee drie". The existing CRLF
            // still puts "vijf" on its own line. The output is split on Environment.NewLine.
            string[] regels = Helper.Wrap("een twee drie vier\r\nvijf", 9).Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            Assert.Equal(new[] { "een twee", "drie vier", "vijf" }, regels);
        }

        [Fact]
        public void SetUniekeBestandsNaam_NeemtVolgendeNaamAlsDeEersteBezetIs()
        {
            // A random folder with a mail subfolder. The trailing separator lets file names be
            // appended by plain concatenation.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "mail") + Path.DirectorySeparatorChar;
            // CreateDirectoryStructure is given a file path and has to create that file's folder.
            Helper.CreateDirectoryStructure(Path.Combine(dir, "bijlage.pdf"));
            DateTime datum = new DateTime(2024, 1, 2, 3, 4, 5);
            try
            {
                string eerste = Helper.SetUniekeBestandsNaam(dir, datum, "RE: offerte 1/2?", ".eml");
                // The name is the timestamp as yyyyMMdd_HHmmss, then the subject with ':', '/' and
                // '?' each replaced by '_', then the extension.
                Assert.Equal("20240102_030405_RE_ offerte 1_2_.eml", eerste);
                File.WriteAllText(dir + eerste, "");
                // Once the first name exists on disk, the next call must pick a different name
                // that is still unused.
                string tweede = Helper.SetUniekeBestandsNaam(dir, datum, "RE: offerte 1/2?", ".eml");
                Assert.NotEqual(eerste, tweede);
                Assert.False(File.Exists(dir + tweede));
            }
            finally
            {
                // GetDirectoryName on a path ending in a separator gives the mail folder, and the
                // second call gives its random parent, which is removed with everything in it.
                Directory.Delete(Path.GetDirectoryName(Path.GetDirectoryName(dir)), true);
            }
        }

        [Theory]
        [InlineData(@"\\tsclient\C\Documenten\a.pdf", @"C:\Documenten\a.pdf")]
        [InlineData(@"\\server\tsclient\C\a.pdf", @"\\server\tsclient\C\a.pdf")]
        [InlineData(@"\\tsclient\Data\a.pdf", @"\\tsclient\Data\a.pdf")]
        public void ConvertTsClientUNCToLocal_AlleenClientSchijf(string pad, string verwacht)
        {
            // Only a path of the form \\tsclient\X\ with a one-letter drive becomes X:\. Paths
            // with tsclient deeper in a server path, or with a longer share name, stay unchanged.
            Assert.Equal(verwacht, pad.ConvertTsClientUNCToLocal());
        }

        [Fact]
        public void AddToListIfUnique_SlaatBestaandKoppeldoelOver()
        {
            var lijst = new BindingList<DisplayableKdoc>();
            Helper.AddToListIfUnique(lijst, new DisplayableKdoc() { kdoc_gerelateerde_tabel = "prel", kdoc_inum_1 = 5 });
            Helper.AddToListIfUnique(lijst, new List<Kdoc>()
            {
                new Kdoc() { kdoc_gerelateerde_tabel = "prel", kdoc_inum_1 = 5, docu_num = 7 },
                new Kdoc() { kdoc_gerelateerde_tabel = "vofh", kdoc_cnum_1 = "O1" },
            });
            Helper.AddToListIfUnique(lijst, (List<Kdoc>)null);
            // The Kdoc with the same table and key as the first entry is skipped even though it
            // carries a docu_num, and a null list adds nothing. Omschrijving shows a label
            // followed by the key.
            Assert.Equal(new[] { "Relatie: 5", "Offerte: O1" }, lijst.Select(k => k.Omschrijving));
        }

        [Fact]
        public void SortableBindingList_SorteertOpKolom()
        {
            IBindingList lijst = new SortableBindingList<Kdoc>(new[] { 3, 1, 2 }.Select(i => new Kdoc() { kdoc_inum_1 = i }));
            PropertyDescriptor kolom = TypeDescriptor.GetProperties(typeof(Kdoc))["kdoc_inum_1"];
            // ApplySort through IBindingList with a PropertyDescriptor is the same route a
            // DataGridView column sort takes.
            lijst.ApplySort(kolom, ListSortDirection.Ascending);
            Assert.Equal(new[] { 1, 2, 3 }, lijst.Cast<Kdoc>().Select(k => k.kdoc_inum_1));
            lijst.ApplySort(kolom, ListSortDirection.Descending);
            Assert.Equal(new[] { 3, 2, 1 }, lijst.Cast<Kdoc>().Select(k => k.kdoc_inum_1));
            // IsSorted stays true after sorting again in descending order.
            Assert.True(lijst.IsSorted);
        }
    }
}

/*
 * Tests RelatieLogic searching relations, fetching one and adding contact persons, and DocuLogic
 * linking a document to targets, comparing those targets, checking read access and deleting. Every
 * test runs against the ApiServer started by ApiTest, so data created here disappears with that
 * server.
 */
using System.Linq;
using FledgeApiModels.Documents;
using FledgeApiModels.Relatie;
using WebApiClient.Logic.Documents;
using WebApiClient.Logic.Relatie;
using Xunit;

namespace WebApiClient.Tests
{
    public class RelatieTests : ApiTest
    {
        [Fact]
        public void ZoekRelaties_OpEmailEnOpTekstMetAlleenActieve()
        {
            var logic = new RelatieLogic(token, url);

            // The email search finds exactly one relation. For the text search, the true flag
            // keeps only active relations, which drops 1004.
            Assert.Equal(1001, logic.ZoekRelatiesMetEmail("inkoop@metaalbouw-jansen.nl").Single().prel_num);
            Assert.Equal(new[] { 1001, 1004 }, logic.ZoekRelaties("jansen apeldoorn", false).Select(p => p.prel_num));
            Assert.Equal(new[] { 1001 }, logic.ZoekRelaties("jansen apeldoorn", true).Select(p => p.prel_num));
        }

        [Fact]
        public void Get_GeeftRelatieOfNullBijOnbekend()
        {
            var logic = new RelatieLogic(token, url);

            Assert.Equal("Metaalbouw Jansen B.V.", logic.Get(1001).prel_bnaam_1);
            // An unknown number returns null instead of throwing.
            Assert.Null(logic.Get(9999));
        }

        [Fact]
        public void Contactpersonen_FilterenEnNieuweMaken()
        {
            var logic = new RelatieLogic(token, url);

            // The false argument limits the list to contact persons 1 and 3.
            Assert.Equal(new[] { 1, 3 }, logic.GetAllPknp(1001, false).Select(k => k.pknp_num));

            // The new contact person takes its relation from the first argument and gets the next
            // number, 4. The third GetAllPknp argument then finds it by email, + sign included.
            var nieuw = logic.MaakNieuweContactpersoonVoorRelatie(1001, new Pknp { pknp_naampers_1 = "Mulder", pknp_email = "k+mulder@metaalbouw-jansen.nl" });
            Assert.Equal(1001, nieuw.prel_num);
            Assert.Equal(4, nieuw.pknp_num);
            Assert.Equal(4, logic.GetAllPknp(1001, null, "k+mulder@metaalbouw-jansen.nl").Single().pknp_num);
        }
    }

    public class DocumentTests : ApiTest
    {
        [Fact]
        public void Document_KoppelenUitbreidenLezenEnVerwijderen()
        {
            var logic = new DocuLogic(token, url);
            var doel = new Kdoc { admi_num = 1, kdoc_gerelateerde_tabel = "prel", kdoc_inum_1 = 1002 };

            // KoppelDocument creates the document together with its first link and returns a
            // non-zero docu_num.
            var gekoppeld = logic.KoppelDocument(doel, "factuur F-88240.pdf", "/tmp/mijnbedrijf/documenten/F-88240.pdf", "INKF");
            Assert.NotEqual(0, gekoppeld.docu_num);
            // A second link for the same document, to an ikwh target keyed by a string.
            var extra = logic.CreateKdoc(new Kdoc { admi_num = 1, docu_num = gekoppeld.docu_num, kdoc_gerelateerde_tabel = "ikwh", kdoc_cnum_1 = "24301" });

            var koppelingen = logic.GetKdocAuthorizedList(1, gekoppeld.docu_num);
            // De server geeft lege tekstsleutels terug waar de client null stuurde; dat telt als hetzelfde doel.
            Assert.Equal(new[] { true, false }, koppelingen.Select(k => DocuLogic.IsKoppeldoelGelijk(k, doel)));
            // The comparison looks at the link target, so the ikwh link read back matches the one
            // that was created. Two nulls count as not equal.
            Assert.True(DocuLogic.IsKoppeldoelGelijk(koppelingen[1], extra));
            Assert.False(DocuLogic.IsKoppeldoelGelijk(null, null));

            // After deletion, the link list for that document comes back as null.
            Assert.True(logic.VerwijderDocument(1, gekoppeld.docu_num));
            Assert.Null(logic.GetKdocAuthorizedList(1, gekoppeld.docu_num));
        }

        [Fact]
        public void Document_ZonderLeesrechtGeeft403EnOnbekendDocumentDeValidatie()
        {
            var logic = new DocuLogic(token, url);

            // Reading the links of document 7002 is refused with 403 for this user.
            Assert.Equal(403, Assert.Throws<System.Web.HttpException>(() => logic.GetKdocAuthorizedList(1, 7002)).GetHttpCode());

            var fout = Assert.Throws<System.Web.HttpException>(() => logic.CreateKdoc(new Kdoc { admi_num = 1, docu_num = 9999, kdoc_gerelateerde_tabel = "prel", kdoc_inum_1 = 1001 }));
            Assert.Equal(400, fout.GetHttpCode());
            // The message starts with the status name and a newline, followed by the server's
            // validation text.
            Assert.StartsWith("BadRequest\n", fout.Message);
            Assert.Contains("Docu 9999 bestaat niet", fout.Message);
        }
    }
}

/*
 * Exercises the order-related logic classes against the ApiServer with the token from ApiTest.
 * Each test creates records and reads them back per relation. It checks the numbers the server
 * assigns, the order of the returned lists and how refusals surface as System.Web.HttpException
 * carrying the HTTP status.
 */
using System;
using System.Linq;
using FledgeApiModels.Orders;
using FledgeApiModels.Relatie;
using WebApiClient.Logic.Artikelen;
using WebApiClient.Logic.Orders;
using WebApiClient.Logic.Relatie;
using WebApiClient.Logic.Sys;
using Xunit;

namespace WebApiClient.Tests
{
    public class OrderTests : ApiTest
    {
        [Fact]
        public void Offerte_MetRegelsKomtBovenaanBijDeRelatie()
        {
            var logic = new VofhLogic(token, url);

            // The new record gets the number after the existing 24001 and 24002, and
            // OffertesVanRelatie lists the newest first.
            var vofh = logic.MaakNieuweOfferteVoorRelatie(1, 1001, "RFQ-140", "Graag prijs voor 50 stuks", new DateTime(2025, 2, 12), DateTime.Today, true);
            Assert.Equal("24003", vofh.vofh_num);
            // Each line is created on its own and numbered per vofh_num, starting at 1.
            var regels = new[] { "Plaat S235 10 mm", "Levering franco werf" }
                .Select(oms => logic.MaakNieuweOfferteregel(new Vofr { admi_num = 1, vofh_num = vofh.vofh_num, vofr_aantal = 5, vofr_oms_1 = oms }))
                .ToList();

            Assert.Equal(new[] { 1, 2 }, regels.Select(r => r.vofr_num));
            Assert.All(regels, r => Assert.Equal("24003", r.vofh_num));
            Assert.Equal(new[] { "24003", "24002", "24001" }, logic.OffertesVanRelatie(1, 1001).Select(o => o.vofh_num));
        }

        [Fact]
        public void Verkooporder_VoorDebiteurMaarNietVoorGeblokkeerde()
        {
            var logic = new VorhLogic(token, url);
            var pdebLogic = new PdebLogic(token, url);

            // The order is created from the debtor number looked up for relation 1001 and is
            // listed before the existing 24101.
            var vorh = logic.MaakNieuweOrderVoorDebiteur(1, pdebLogic.DebiteurVanRelatie(1, 1001).pdeb_deb_num);
            Assert.Equal(new[] { vorh.vorh_num, "24101" }, logic.OrdersVanRelatie(1, 1001).Select(o => o.vorh_num));

            var geblokkeerd = pdebLogic.DebiteurVanRelatie(1, 1003);
            Assert.True(geblokkeerd.pdeb_blok_verk);
            // A debtor with pdeb_blok_verk set is refused with status 400, and the message names
            // its debtor number.
            var fout = Assert.Throws<System.Web.HttpException>(() => logic.MaakNieuweOrderVoorDebiteur(1, geblokkeerd.pdeb_deb_num));
            Assert.Equal(400, fout.GetHttpCode());
            Assert.Contains("Pdeb 10003 is geblokkeerd", fout.Message);
        }

        [Fact]
        public void Ticket_MetReactieEnOpenCallsMetTijdstip()
        {
            var logic = new PhdaLogic(token, url);

            // The server assigns phda_callnr. The reaction is linked through that number and gets
            // phdo_num 1 as the first reaction on that call.
            var phda = logic.MaakNieuweCallVoorRelatie(new Phda { prel_num = 1001, pknp_num = 1, phda_oms = "Zetbank maakt geluid", phda_memo = "Zie bijlage.", phda_zichtbaar = true });
            var phdo = logic.MaakNieuweReactieOpCall(new Phdo { phda_callnr = phda.phda_callnr, phdo_memo_extern = "Wij nemen contact op.", phdo_zichtbaar = true });
            Assert.Equal(phda.phda_callnr, phdo.phda_callnr);
            Assert.Equal(1, phdo.phdo_num);

            var calls = logic.CallsVanRelatie(1001);
            // The new call comes first, then the existing 5001, whose phda_dat_in keeps its time
            // of day down to the second.
            Assert.Equal(new[] { phda.phda_callnr, 5001 }, calls.Select(c => c.phda_callnr));
            Assert.Equal(new DateTime(2025, 2, 10, 10, 20, 30), calls[1].phda_dat_in);

            // Een callnummer uit het onderwerp dat niet in een int past wordt 0; die call bestaat niet.
            Assert.Equal(404, Assert.Throws<System.Web.HttpException>(() => logic.MaakNieuweReactieOpCall(new Phdo { phda_callnr = 0 })).GetHttpCode());
        }

        [Fact]
        public void Artikelen_DebiteurArtikelenZonderTerugvalartikelGesorteerd()
        {
            var logic = new PartLogic(token, url);

            // The code passed as third argument is left out whatever its case, and the fourth
            // argument narrows the list to BRK-200.
            Assert.Equal(new[] { "BRK-200", "PLT-10" }, logic.DebiteurArtikelen(1, 10001, "diversen").Select(d => d.part_code));
            Assert.Equal(new[] { "BRK-200" }, logic.DebiteurArtikelen(1, 10001, "DIVERSEN", "MJ-08%").Select(d => d.part_code));
            // ArtikelenVanRelatie does include DIVERSEN, and the codes come back sorted.
            Assert.Equal(new[] { "BRK-200", "DIVERSEN", "PLT-10" }, logic.ArtikelenVanRelatie(1, 1001).Select(p => p.part_code));
        }

        [Fact]
        public void Inkooporders_VanDeCrediteurVanDeRelatie()
        {
            // The creditor of relation 1002 supplies both plnk_num for the country lookup and the
            // creditor number for its orders, which are listed newest first.
            var pcrd = new PcrdLogic(token, url).CrediteurVanRelatie(1, 1002);

            Assert.Equal("NL", new PlnkLogic(token, url).ReadList(pcrd.plnk_num, null).Single().plnk_iso_code);
            Assert.Equal(new[] { "24302", "24301" }, new IkwhLogic(token, url).OrdersVanCrediteur(1, pcrd.pcrd_crd_num).Select(o => o.ikwh_num));
        }
    }
}

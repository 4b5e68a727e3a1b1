/*
 * Exercises the client logic classes against the test server provided by ApiTest, through its
 * token, url and server fields. Each test builds one logic object, calls one method, and then
 * checks one of three things: the returned data, the pushes the server recorded, or the
 * HttpException that was thrown. FoutTests covers how the clients handle error statuses. An error
 * can surface as an exception with its HTTP code, or as a null result.
 */
using System.Collections.Generic;
using System.Linq;
using FledgeApiModels.Relatie;
using FledgeApiModels.Sys;
using WebApiClient.Logic.ApiInfo;
using WebApiClient.Logic.Orders;
using WebApiClient.Logic.Relatie;
using WebApiClient.Logic.Sys;
using Xunit;

namespace WebApiClient.Tests
{
    public class SysTests : ApiTest
    {
        [Fact]
        public void Medewerkers_InDienstEnAlleGesorteerdOpNaam()
        {
            var logic = new MdwaLogic(token, url);

            Assert.Equal(new[] { "Bakker", "Boer" }, logic.ReadList(1, true).Select(m => m.mdwa_naam));
            // Passing true returns only Bakker and Boer. Passing null also includes Smit, and the
            // order by name is kept.
            Assert.Equal(new[] { "Bakker", "Boer", "Smit" }, logic.ReadList(1, null).Select(m => m.mdwa_naam));
        }

        [Fact]
        public void Push_WordtDoorgegevenEnGeeftFalseZonderToken()
        {
            Assert.True(new PushLogic(token, url).OpenVorhW(1, "24101"));
            Assert.False(new PushLogic(null, url).OpenCRM(1001));

            // Only the call made with a token reaches the server, recorded as method and arguments
            // joined by slashes. The OpenCRM call without a token returned false and left no
            // record.
            Assert.Equal(new[] { "OpenVorhW/1/24101" }, server.Pushes);
        }

        [Fact]
        public void Inis_UitCacheEnStandaardwaardeBijOntbrekend()
        {
            var logic = new InisLogic(token, url);
            // The cache starts empty. The first lookup adds exactly one entry, which Single on the
            // next line depends on.
            var cache = new List<InisCacheEntry>();

            Assert.Equal("mijnbedrijf.nl", logic.GetString(cache, "ALG", "Mailkoppeling", "HelpdeskEmailDomein", null));
            // Changing the cached value shows that the second lookup is answered from the list
            // rather than by the server.
            cache.Single().inis_waarde = "uit de cache";
            Assert.Equal("uit de cache", logic.GetString(cache, "ALG", "Mailkoppeling", "HelpdeskEmailDomein", null));

            // An unknown setting returns the supplied default and adds nothing to the cache, as
            // the Single check below confirms.
            Assert.Equal("standaard", logic.GetString(cache, "kees", "Mailkoppeling", "ToestaanMakenBoekingsvoorstelInkoopfactuur", "standaard"));
            Assert.Single(cache);
        }

        [Theory]
        [InlineData("2.1.0.0", OutlookConnectVersionStatus.OK, "2.1.0.0", null)]
        [InlineData("2.0.5", OutlookConnectVersionStatus.NewerVersionAvailable, "2.1.0.0", "Versie 2.1.0.0 is beschikbaar")]
        [InlineData("1.9", OutlookConnectVersionStatus.TooOld, "2.1.0.0", "Versie 1.9 wordt niet meer ondersteund. Installeer versie 2.1.0.0")]
        [InlineData("twee", OutlookConnectVersionStatus.Error, null, "400 BadRequest")]
        public void Versiecontrole_StatusEnBoodschap(string versie, OutlookConnectVersionStatus status, string laatste, string boodschap)
        {
            var resultaat = new ApiInfoLogic(token, url).VerifyOutlookConnectVersion(versie);

            // Item1 holds the status and Item2 holds the details. For the unparsable "twee", the
            // server's 400 becomes Error with no latest version.
            Assert.Equal(status, resultaat.Item1);
            Assert.Equal(laatste, resultaat.Item2.latest_version);
            // The trailing period is trimmed so the data rows can leave it out. A null message
            // stays null through the conditional access.
            Assert.Equal(boodschap, resultaat.Item2.message?.TrimEnd('.'));
        }
    }

    public class FoutTests : ApiTest
    {
        [Fact]
        public void ZonderToken_401()
        {
            // A missing token makes the call throw, carrying the 401 as its HTTP code, rather than
            // returning null.
            Assert.Equal(401, Assert.Throws<System.Web.HttpException>(() => new RelatieLogic(null, url).Get(1001)).GetHttpCode());
        }

        [Fact]
        public void Lijst_404GeeftNull()
        {
            // A 404 on a list request yields null instead of throwing.
            Assert.Null(new VorhLogic(token, url).OrdersVanRelatie(99, 1001));
        }

        [Fact]
        public void Aanmaken_ZonderVerplichtVeldGooitMetValidatie()
        {
            var fout = Assert.Throws<System.Web.HttpException>(() => new RelatieLogic(token, url).MaakNieuweContactpersoonVoorRelatie(1001, new Pknp { pknp_email = "iemand@metaalbouw-jansen.nl" }));

            Assert.Equal(400, fout.GetHttpCode());
            // The validation message names the missing required field in JSON quotes.
            Assert.Contains("\"pknp_naampers_1\"", fout.Message);
        }
    }
}

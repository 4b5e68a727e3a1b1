/*
 * Tests WebApiClient.GetToken in three cases. A valid login fills the OAuthToken and the raw
 * response, and a rejected one returns its status while leaving both null. An unreachable host
 * throws after as many attempts as the constructor argument allows, and the test counts those
 * attempts in the shared log file.
 */
using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;
using Client = WebApiClient.WebApiClient;
using Logger = OutlookConnect.Common.Logger;

namespace WebApiClient.Tests
{
    public class TokenTests : ApiTest
    {
        [Fact]
        public void GetToken_GoedeGegevensGevenTokenDatNaExpiresInVerloopt()
        {
            string antwoord = "";
            var voor = DateTime.Now;
            var status = new Client(1).GetToken(url, "jan", "welkom01", out OAuthToken oauthToken, ref antwoord);

            Assert.Equal(HttpStatusCode.OK, status);
            Assert.Equal("jan", oauthToken.userName);
            Assert.Contains(oauthToken.access_token, antwoord);
            // The expiry must lie between the start time and now, each plus expires_in. So it is
            // derived from the local clock at the moment of the call.
            Assert.InRange(oauthToken.expires, voor.AddSeconds(oauthToken.expires_in), DateTime.Now.AddSeconds(oauthToken.expires_in));
        }

        [Fact]
        public void GetToken_FoutWachtwoordGeeftGeenTokenMaarWelDeStatus()
        {
            string antwoord = null;
            var status = new Client(1).GetToken(url, "jan", "fout", out OAuthToken oauthToken, ref antwoord);

            Assert.Equal(HttpStatusCode.BadRequest, status);
            Assert.Null(oauthToken);
            // Because the response was null on entry, this shows a rejected login does not write
            // to it.
            Assert.Null(antwoord);
        }

        [Fact]
        public void GetToken_OnbereikbareHostGooitNaMaxRetriesPogingen()
        {
            string host = "http://127.0.0.1:" + VrijePoort();
            // The log's current length is noted so that only lines written by this call are
            // counted.
            long begin = File.Exists(Logger.LogBestand) ? new FileInfo(Logger.LogBestand).Length : 0;
            string antwoord = null;

            Assert.ThrowsAny<Exception>(() => new Client(2).GetToken(host, "jan", "welkom01", out OAuthToken oauthToken, ref antwoord));

            string log;
            // FileShare.ReadWrite allows reading while the logger may still hold the file open for
            // writing.
            using (var stream = new FileStream(Logger.LogBestand, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = new StreamReader(stream))
            {
                stream.Seek(begin, SeekOrigin.Begin);
                log = reader.ReadToEnd();
            }
            // A constructor argument of 2 means two attempts, and each one logs one exception
            // line.
            Assert.Equal(2, Regex.Matches(log, "GetToken exception").Count);
        }
    }
}

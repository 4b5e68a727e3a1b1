/*
 * Base class for the API client tests. Each test instance starts an ApiServer on data.json at a
 * free loopback port and logs in once to get an access token. Derived tests pass that token,
 * together with url, to every logic class. Dispose stops the server, so the next test starts on a
 * new server loaded from data.json.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using StandIn;
using Client = WebApiClient.WebApiClient;

namespace WebApiClient.Tests
{
    /// <summary>
    /// Start per test de stand-in van de web-API op een vrije loopbackpoort en haalt een token voor jan.
    /// </summary>
    public abstract class ApiTest : IDisposable
    {
        protected readonly ApiServer server;
        protected readonly string url;
        protected readonly string token;

        protected ApiTest()
        {
            url = "http://127.0.0.1:" + VrijePoort();
            server = new ApiServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json")).Start(url + "/");
            string antwoord = null;
            new Client(1).GetToken(url, "jan", "welkom01", out OAuthToken oauthToken, ref antwoord);
            token = oauthToken.access_token;
        }

        protected static int VrijePoort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int poort = ((IPEndPoint)listener.LocalEndpoint).Port;
            // The port is released before it is returned, so the server can bind it.
            listener.Stop();
            return poort;
        }

        public void Dispose()
        {
            server.Stop();
        }
    }
}

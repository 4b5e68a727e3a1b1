/*
 * Wraps HttpClient for a web API that uses OAuth bearer tokens. GetToken posts a password grant to
 * host plus /Token and turns the JSON reply into a token with a local expiry time; Get, Post, Put
 * and Delete then send requests carrying that token. Each call builds its own handler and client,
 * tags the client with a user agent cached per instance, and also rewrites process-wide
 * ServicePointManager settings. All five calls share one retry pattern: only thrown exceptions are
 * retried, and any HTTP status, error codes included, is returned to the caller.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Security;
using System.Reflection;
using System.Security.Authentication;
using System.Text;
using System.Threading.Tasks;
using Common = OutlookConnect.Common;

namespace WebApiClient
{
    public class WebApiClient
    {
        /// <summary>
        /// Joined to host by plain string concatenation, so a host ending in "/" produces a
        /// "//Token" path.
        /// </summary>
        const string tokenEndpoint = "/Token";
        const bool ignoreSSLerrors = true;

        /// <summary>
        /// Cache for the UserAgent property; null until the first request on this instance builds
        /// it.
        /// </summary>
        private ProductInfoHeaderValue _UserAgent = null;
        /// <summary>
        /// Built once per instance and then reused, so every client created by this instance sends
        /// the same product token.
        /// </summary>
        private ProductInfoHeaderValue UserAgent
        {
            get
            {
                if (this._UserAgent == null)
                {
                    // The version part comes from the file version resource of the assembly file
                    // that holds this code, read from its location on disk.
                    Assembly thisAssembly = Assembly.GetExecutingAssembly();
                    FileVersionInfo fileVersion = FileVersionInfo.GetVersionInfo(thisAssembly.Location);

                    var product = new ProductHeaderValue(
                        "Fledge_OutlookConnect",
                        fileVersion.FileVersion);

                    this._UserAgent = new ProductInfoHeaderValue(product);
                }
                return this._UserAgent;
            }
        }

        /// <summary>
        /// Number of attempts per request, including the first; 3 unless the constructor is given
        /// another value.
        /// </summary>
        private int maxRetries = 3;

        /// <summary>
        /// A value of 0 or less still gives exactly one attempt, because the loops decrement before
        /// trying and only repeat while the counter stays above zero.
        /// </summary>
        public WebApiClient(int maxRetries = 3)
        {
            this.maxRetries = maxRetries;
        }

        /// <summary>
        /// Returns the HTTP status of the token request and sets token to null whenever the body is
        /// not a usable token. Exceptions are thrown only when every attempt fails with an
        /// exception.
        /// </summary>
        public HttpStatusCode GetToken(string host, string userName, string password, out OAuthToken token, ref string httpResponse)
        {
            HttpStatusCode status = HttpStatusCode.ServiceUnavailable;

            using var handler = new WebRequestHandler();
            // ServicePointManager is process-wide, so this replaces the callback for all
            // ServicePoint-based connections in the process each time any method here runs. It
            // accepts a certificate only when there are no policy errors.
            ServicePointManager.ServerCertificateValidationCallback = (sender, cert, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;
            // The |= keeps whatever protocols the handler already allows and adds TLS 1.0, 1.1 and
            // 1.2.
            handler.SslProtocols |= SslProtocols.Tls | SslProtocols.Tls11 | SslProtocols.Tls12;
            // The handler gets its own callback with the same rule, so this client's connections
            // are checked the same way.
            handler.ServerCertificateValidationCallback += (sender, cert, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;

            // Revocation checking is turned off both for this handler and, on the next line,
            // globally.
            handler.CheckCertificateRevocationList = false;
            ServicePointManager.CheckCertificateRevocationList = false;

            // Sets the default per-endpoint connection limit to 32 for the whole process, not just
            // this client.
            ServicePointManager.DefaultConnectionLimit = 32;

            using HttpClient client = new HttpClient(handler);

            // Each new HttpClient starts with empty default headers, so the user agent must be
            // added every time.
            SetUserAgent(client);

            // Form-encoded body for the OAuth password grant. HttpClient disposes a sent content,
            // so each retry sends a new one.
            var pairs = new List<KeyValuePair<string, string>>
                {
                    new KeyValuePair<string, string>( "grant_type", "password" ),
                    new KeyValuePair<string, string>( "username", userName ),
                    new KeyValuePair<string, string>("Password", password )
                };
            // This is the content for the first attempt; the catch block replaces it before any
            // retry.
            var content = new FormUrlEncodedContent(pairs);

            // Trace with maxRetries 3: the counter is 2, 1 and then 0 at the three attempts. The
            // first two failures are logged with 2 and 1 remaining, and the third failure is
            // rethrown.
            int tryCounter = this.maxRetries;
            string resultContent = null;
            HttpResponseMessage response;
            do
            {
                try
                {
                    tryCounter--;

                    // Result blocks until the request finishes. Network or timeout failures
                    // surface as an AggregateException that the catch below handles. A response
                    // with an error status does not throw and leaves the loop like a success.
                    using (response = client.PostAsync(host + tokenEndpoint, content).Result)
                    {
                        resultContent = response.Content.ReadAsStringAsync().Result;
                        status = response.StatusCode;
                    }

                    tryCounter = 0; // maak op dit moment deze loop stuk
                }
                catch (Exception exc)
                {
                    Common.Logger.LogError(exc);
                    Common.Logger.Log(String.Format("HttpClient GetToken exception, probeer nog {0} keer...", tryCounter));
                    content = new FormUrlEncodedContent(pairs);

                    // When no attempts remain, the original exception is rethrown to the caller
                    // after it has been logged.
                    if (tryCounter <= 0)
                        throw;
                }
            } while (tryCounter > 0);

            // The reply body is copied back only when the caller passed a non-null string, so
            // callers must pass a non-null string to receive it.
            if (httpResponse != null)
                httpResponse = resultContent;

            try
            {
                // The body is read first as flat string pairs to detect an OAuth error reply. A
                // body with nested JSON values fails here and ends in the catch, giving a null
                // token.
                var result = JsonConvert.DeserializeObject<Dictionary<string, string>>(resultContent);
                if (result != null)
                {
                    var errorMessage = result.FirstOrDefault(t => t.Key == "error");
                    // Only the invalid_grant error code is singled out. Other error bodies fall
                    // through to the token parse below.
                    if (errorMessage.Key != null && errorMessage.Value == "invalid_grant")
                        throw new Exception("Wrong username/password");
                }

                // If the body is the JSON literal null, token stays null and no exception occurs,
                // so the status is returned with a null token.
                token = JsonConvert.DeserializeObject<OAuthToken>(resultContent);
                if (token != null)
                {
                    if (token.access_token == null)
                        throw new Exception("No access token received");

                    // expires_in is a count of seconds from receipt. For example, 3600 gives a
                    // local expiry one hour after this line runs.
                    token.expires = DateTime.Now.AddSeconds(token.expires_in);
                }
            }
            catch (Exception)
            {
                // Catches every exception from the parsing block, including the two thrown above.
                // The caller therefore sees only a null token plus the HTTP status, never those
                // messages.
                token = null;
                return status;
            }

            return status;
        }

        /// <summary>
        /// Adds the cached product token to the client's User-Agent header collection.
        /// </summary>
        private void SetUserAgent(HttpClient client)
        {
            client.DefaultRequestHeaders.UserAgent.Add(this.UserAgent);
        }

        /// <summary>
        /// Sends a GET and returns its status, with the body in httpResponse. It retries only on
        /// exceptions and rethrows after the last failed attempt.
        /// </summary>
        public HttpStatusCode Get(string token, string url, out string httpResponse)
        {
            HttpStatusCode status = HttpStatusCode.ServiceUnavailable;

            using (var handler = new WebRequestHandler())
            {
                ServicePointManager.ServerCertificateValidationCallback = (sender, cert, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;
                handler.SslProtocols |= SslProtocols.Tls | SslProtocols.Tls11 | SslProtocols.Tls12;
                handler.ServerCertificateValidationCallback += (sender, cert, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;

                handler.CheckCertificateRevocationList = false;
                ServicePointManager.CheckCertificateRevocationList = false;

                ServicePointManager.DefaultConnectionLimit = 32;

                using (var client = new HttpClient(handler))
                {
                    SetUserAgent(client);

                    // With a null or empty token the request goes out without an Authorization
                    // header.
                    if (!string.IsNullOrEmpty(token))
                        client.DefaultRequestHeaders.Authorization
                                = new AuthenticationHeaderValue("Bearer", token);

                    int tryCounter = this.maxRetries;
                    // Cleared before the loop, so an out value never holds a body from an earlier
                    // call.
                    httpResponse = null;
                    do
                    {
                        try
                        {
                            tryCounter--;

                            // Unlike in GetToken, the response is read without a using block. The
                            // status and body are taken from the last attempt that did not throw.
                            HttpResponseMessage response = client.GetAsync(url).Result;
                            status = response.StatusCode;
                            httpResponse = response.Content.ReadAsStringAsync().Result;

                            tryCounter = 0; // maak op dit moment deze loop stuk
                        }
                        catch (Exception exc)
                        {
                            Common.Logger.LogError(exc);
                            Common.Logger.Log(String.Format("HttpClient Get exception, probeer nog {0} keer...", tryCounter));

                            if (tryCounter <= 0)
                                throw;
                        }
                    } while (tryCounter > 0);

                    return status;
                }
            }


        }

        /// <summary>
        /// Same flow as Get, but the data object is serialized to JSON by PostAsJsonAsync below. A
        /// GET has no body, so nothing needs rebuilding between attempts.
        /// </summary>
        public HttpStatusCode Post(string token, string url, object data, out string httpResponse)
        {
            HttpStatusCode status = HttpStatusCode.ServiceUnavailable;

            using (var handler = new WebRequestHandler())
            {
                ServicePointManager.ServerCertificateValidationCallback = (sender, cert, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;
                handler.SslProtocols |= SslProtocols.Tls | SslProtocols.Tls11 | SslProtocols.Tls12;
                handler.ServerCertificateValidationCallback += (sender, cert, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;

                handler.CheckCertificateRevocationList = false;
                ServicePointManager.CheckCertificateRevocationList = false;

                ServicePointManager.DefaultConnectionLimit = 32;

                using (var client = new HttpClient(handler))
                {
                    SetUserAgent(client);

                    if (!string.IsNullOrEmpty(token))
                        client.DefaultRequestHeaders.Authorization
                            = new AuthenticationHeaderValue("Bearer", token);

                    int tryCounter = this.maxRetries;
                    httpResponse = null;
                    do
                    {
                        try
                        {
                            tryCounter--;

                            // A fresh JSON content is created inside the extension method on every
                            // attempt, so retries never reuse a sent body.
                            HttpResponseMessage response = client.PostAsJsonAsync(url, data).Result;
                            status = response.StatusCode;
                            httpResponse = response.Content.ReadAsStringAsync().Result;

                            tryCounter = 0; // maak op dit moment deze loop stuk
                        }
                        catch (Exception exc)
                        {
                            Common.Logger.LogError(exc);
                            Common.Logger.Log(String.Format("HttpClient Post exception, probeer nog {0} keer...", tryCounter));

                            if (tryCounter <= 0)
                                throw;
                        }
                    } while (tryCounter > 0);

                    return status;
                }
            }
        }

        /// <summary>
        /// Same flow as Post, sending the JSON body with PUT.
        /// </summary>
        public HttpStatusCode Put(string token, string url, object data, out string httpResponse)
        {
            HttpStatusCode status = HttpStatusCode.ServiceUnavailable;

            using (var handler = new WebRequestHandler())
            {
                ServicePointManager.ServerCertificateValidationCallback = (sender, cert, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;
                handler.SslProtocols |= SslProtocols.Tls | SslProtocols.Tls11 | SslProtocols.Tls12;
                handler.ServerCertificateValidationCallback += (sender, cert, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;

                handler.CheckCertificateRevocationList = false;
                ServicePointManager.CheckCertificateRevocationList = false;

                ServicePointManager.DefaultConnectionLimit = 32;

                using (var client = new HttpClient(handler))
                {
                    SetUserAgent(client);

                    if (!string.IsNullOrEmpty(token))
                        client.DefaultRequestHeaders.Authorization
                                = new AuthenticationHeaderValue("Bearer", token);

                    int tryCounter = this.maxRetries;
                    httpResponse = null;
                    do
                    {
                        try
                        {
                            tryCounter--;

                            HttpResponseMessage response = client.PutAsJsonAsync(url, data).Result;
                            status = response.StatusCode;
                            httpResponse = response.Content.ReadAsStringAsync().Result;

                            tryCounter = 0; // maak op dit moment deze loop stuk
                        }
                        catch (Exception exc)
                        {
                            Common.Logger.LogError(exc);
                            Common.Logger.Log(String.Format("HttpClient Put exception, probeer nog {0} keer...", tryCounter));

                            if (tryCounter <= 0)
                                throw;
                        }
                    } while (tryCounter > 0);

                    return status;
                }
            }
        }

        /// <summary>
        /// Same flow as Post, but the JSON body goes with a DELETE request through
        /// DeleteAsJsonAsync.
        /// </summary>
        public HttpStatusCode Delete(string token, string url, object data, out string httpResponse)
        {
            HttpStatusCode status = HttpStatusCode.ServiceUnavailable;

            using (var handler = new WebRequestHandler())
            {
                ServicePointManager.ServerCertificateValidationCallback = (sender, cert, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;
                handler.SslProtocols |= SslProtocols.Tls | SslProtocols.Tls11 | SslProtocols.Tls12;
                handler.ServerCertificateValidationCallback += (sender, cert, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;

                handler.CheckCertificateRevocationList = false;
                ServicePointManager.CheckCertificateRevocationList = false;

                ServicePointManager.DefaultConnectionLimit = 32;

                using (var client = new HttpClient(handler))
                {
                    SetUserAgent(client);

                    if (!string.IsNullOrEmpty(token))
                        client.DefaultRequestHeaders.Authorization
                                = new AuthenticationHeaderValue("Bearer", token);


                    int tryCounter = this.maxRetries;
                    httpResponse = null;
                    do
                    {
                        try
                        {
                            tryCounter--;

                            // Each attempt builds a new request message, because a request message
                            // can be sent only once.
                            HttpResponseMessage response = client.DeleteAsJsonAsync(url, data).Result;
                            status = response.StatusCode;
                            httpResponse = response.Content.ReadAsStringAsync().Result;

                            tryCounter = 0; // maak op dit moment deze loop stuk
                        }
                        catch (Exception exc)
                        {
                            Common.Logger.LogError(exc);
                            Common.Logger.Log(String.Format("HttpClient Delete exception, probeer nog {0} keer...", tryCounter));

                            if (tryCounter <= 0)
                                throw;
                        }
                    } while (tryCounter > 0);

                    return status;
                }
            }
        }
    }

    /// <summary>
    /// JSON helpers used by Post, Put and Delete. Each serializes the model with Newtonsoft.Json
    /// and sends it as UTF-8 application/json content. A null model is sent as the text null.
    /// </summary>
    public static class WebApiClientExtensionMethods
    {
        public static Task<HttpResponseMessage> PostAsJsonAsync<TModel>(this HttpClient client, string requestUrl, TModel model)
        {
            string jsonString = JsonConvert.SerializeObject(model);

            var content = new StringContent(jsonString, Encoding.UTF8, "application/json");
            // Reading ContentLength makes StringContent compute its byte length, and assigning it
            // back stores that value explicitly on the content headers.
            content.Headers.ContentLength = content.Headers.ContentLength;

            return client.PostAsync(requestUrl, content);
        }

        public static Task<HttpResponseMessage> PutAsJsonAsync<TModel>(this HttpClient client, string requestUrl, TModel model)
        {
            string jsonString = JsonConvert.SerializeObject(model);

            var content = new StringContent(jsonString, Encoding.UTF8, "application/json");
            content.Headers.ContentLength = content.Headers.ContentLength;

            return client.PutAsync(requestUrl, content);
        }

        public static Task<HttpResponseMessage> DeleteAsJsonAsync<TModel>(this HttpClient client, string requestUrl, TModel model)
        {
            string jsonString = JsonConvert.SerializeObject(model);

            var content = new StringContent(jsonString, Encoding.UTF8, "application/json");
            content.Headers.ContentLength = content.Headers.ContentLength;

            // HttpClient has no DeleteAsync overload that takes content, so the DELETE is built as
            // a request message with the body attached and sent with SendAsync.
            var request = new HttpRequestMessage(HttpMethod.Delete, requestUrl);
            request.Content = content;

            return client.SendAsync(request);
        }

    }
}

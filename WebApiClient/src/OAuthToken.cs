/*
 * Holds the fields of an OAuth token response: the access token, its type, its lifetime in
 * seconds, the user name and the expiry time.
 */
using System;

namespace WebApiClient
{
    public class OAuthToken
    {
        public string access_token { get; set; }
        public string token_type { get; set; }
        public int expires_in { get; set; }
        public string userName { get; set; }
        public DateTime expires { get; set; }
    }
}

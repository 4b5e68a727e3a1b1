/*
 * Fetches the user record from the CurrentUser endpoint. The URL names no user, so the request
 * itself decides which user is returned.
 */
using FledgeApiModels.Sys;
using System.Net;
using System.Web;

namespace WebApiClient.Logic.Sys
{
    public class GebrLogic : BaseLogic
    {
        public GebrLogic(string access_token, string api_BaseUrl) : base(access_token, api_BaseUrl)
        {
        }

        /// <summary>
        /// Haal de gebruiker op met behulp van 'identity'
        /// </summary>
        /// <returns></returns>
        public Gebr GetCurrentUser()
        {
            string url = "/api/Sys/Users/CurrentUser";
            Gebr resultItem;


            HttpStatusCode statuscode = base.GetFromApi<Gebr>(url, out resultItem);


            // NotFound is not an error here; the item is returned as GetFromApi left it, and other
            // statuses throw.
            if (statuscode == HttpStatusCode.OK || statuscode == HttpStatusCode.NotFound)
            {
                return resultItem;
            }
            else
            {
                throw new HttpException((int)statuscode, statuscode.ToString());
            }
        }
    }
}

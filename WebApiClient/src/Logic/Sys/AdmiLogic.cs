/*
 * Fetches the list of administrations from the Sys endpoint with no parameters. On OK or NotFound
 * it returns whatever list GetFromApi produced, which may be null. Any other status throws an
 * HttpException named after the status.
 */
using FledgeApiModels.Sys;
using System.Collections.Generic;
using System.Net;
using System.Web;

namespace WebApiClient.Logic.Sys
{
    public class AdmiLogic : BaseLogic
    {
        public AdmiLogic(string access_token, string api_BaseUrl) : base(access_token, api_BaseUrl)
        {
        }

        public List<Admi> ReadList()
        {
            string url = "/api/Sys/Administrations";
            List<Admi> resultList;

            HttpStatusCode statuscode = base.GetFromApi<List<Admi>>(url, out resultList);


            if (statuscode == HttpStatusCode.OK || statuscode == HttpStatusCode.NotFound)
            {
                return resultList;
            }
            else
            {
                throw new HttpException((int)statuscode, statuscode.ToString());
            }
        }
    }
}

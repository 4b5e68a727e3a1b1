/*
 * Lists Plnk records from /api/Plnk, optionally filtered by number and ISO code sent as query
 * parameters, and throws an HttpException for any status other than OK or NotFound.
 */
using FledgeApiModels.Sys;
using System.Collections.Generic;
using System.Net;
using System.Web;

namespace WebApiClient.Logic.Sys
{
    public class PlnkLogic : BaseLogic
    {
        public PlnkLogic(string access_token, string api_BaseUrl) : base(access_token, api_BaseUrl)
        {
        }

        public List<Plnk> ReadList(int? plnk_num, string plnk_iso_code = null)
        {
            string url = "/api/Plnk";

            // Query parameters:
            string queryString = "";

            // Each filter is added only when it is given, the first with ? and the next with &.
            // Number 3 and code NL give ?plnk_num=3&plnk_iso_code=NL, and neither gives the bare
            // endpoint.
            if (plnk_num != null)
            {
                queryString += string.IsNullOrEmpty(queryString) ? "?" : "&";
                queryString += string.Format("plnk_num={0}", plnk_num ?? 0);
            }

            if (!string.IsNullOrWhiteSpace(plnk_iso_code))
            {
                queryString += string.IsNullOrEmpty(queryString) ? "?" : "&";
                // The ISO code is inserted as it is, without URL encoding.
                queryString += string.Format("plnk_iso_code={0}", plnk_iso_code);
            }

            // QueryString appenden:
            if(!string.IsNullOrEmpty(queryString))
            {
                url += queryString;
            }

            List<Plnk> resultList;

            HttpStatusCode statuscode = base.GetFromApi<List<Plnk>>(url, out resultList);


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

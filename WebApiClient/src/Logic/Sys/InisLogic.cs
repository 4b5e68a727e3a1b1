/*
 * Reads per-user settings keyed by user code, section and entry, using a list owned by the caller
 * as a cache. GetString looks in that list first and calls the API only on a miss. It adds a
 * timestamped copy of each setting it fetched successfully, so later lookups with the same list
 * skip the request. NotFound falls back to the supplied default, and any other failing status
 * throws an HttpException.
 */
using FledgeApiModels.Sys;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web;
using WebApiClient.Helper;

namespace WebApiClient.Logic.Sys
{
    public class InisLogic : BaseLogic
    {
        public InisLogic(string access_token, string api_BaseUrl) : base(access_token, api_BaseUrl)
        {
        }

        private HttpStatusCode ReadSingle(string gebr_code, string inis_sectie, string inis_entry, out Inis result)
        {
            // The three keys are joined as path segments without escaping, so a value containing /
            // or ? changes the URL.
            string url = "/api/Sys/Inis/" + gebr_code + "/" + inis_sectie + "/" + inis_entry;

            return base.GetFromApi<Inis>(url, out result);
        }



        /// <summary>
        /// Searches InisCache for value. If value is not present, then tries to retrieve it and stores it in InisCache. Returns default_value if not found.
        /// </summary>
        /// <param name="gebr_code"></param>
        /// <param name="inis_sectie"></param>
        /// <param name="inis_entry"></param>
        /// <returns></returns>
        public string GetString(List<InisCacheEntry> inisCache, string gebr_code, string inis_sectie, string inis_entry, string default_value)
        {
            // If several cached entries share the same three keys, the one with the latest
            // timestamp wins. The cache list must not be null.
            Inis result = inisCache.Where(inis => inis.gebr_code == gebr_code && inis.inis_sectie == inis_sectie && inis.inis_entry == inis_entry).OrderByDescending(inis => inis.timestamp).FirstOrDefault();
            
            HttpStatusCode statuscode;

            if (result != null)
            {
                statuscode = HttpStatusCode.OK;
            }
            else
            {
                statuscode = ReadSingle(gebr_code, inis_sectie, inis_entry, out result);

                if (statuscode == HttpStatusCode.OK)
                {
                    // The copy is an InisCacheEntry so it can carry a timestamp; the value
                    // returned still comes from result. This method never removes or refreshes
                    // entries, so a cached value stays until the caller changes the list.
                    var newCacheItem = LogicHelper.BufferCopy<InisCacheEntry>(result);

                    newCacheItem.timestamp = System.DateTime.Now;

                    inisCache.Add(newCacheItem);
                }
            }
            
            if (statuscode == HttpStatusCode.OK)
            {

                return result.inis_waarde;
            }
            else if (statuscode == HttpStatusCode.NotFound)
            {
                // A NotFound answer is not cached, so every lookup of a missing setting calls the
                // API again.
                return default_value;
            }
            else
            {
                throw new HttpException((int)statuscode, statuscode.ToString());
            }
        }
        
    }
}

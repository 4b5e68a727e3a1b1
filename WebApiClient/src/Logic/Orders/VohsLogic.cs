/*
 * Fetches VohsHeaderInfo records for one admi_num and prel_num from the HeaderInfo path. It sorts
 * them newest first, accepts OK or NotFound, and throws an HttpException for any other status.
 */
using FledgeApiModels.Orders;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web;

namespace WebApiClient.Logic.Orders
{
    public class VohsLogic : BaseLogic
    {
        public VohsLogic(string access_token, string api_BaseUrl) : base(access_token, api_BaseUrl)
        {
        }

        public List< VohsHeaderInfo > OrdersVanRelatie(int admi_num, int prel_num)
        {
            string url = string.Format( "/api/Vohs/{0}/HeaderInfo?prel_num={1}" , admi_num , prel_num );
            var status_code = GetFromApi< List<VohsHeaderInfo> >( url, out var result );

            if ( status_code == HttpStatusCode.OK || status_code == HttpStatusCode.NotFound )
            {
                // Ties on vohs_dat_aanmaak are broken by the higher vohs_order_nummer. A null
                // result skips the sort.
                if ( result != null ) result = result.OrderByDescending( vohs => vohs.vohs_dat_aanmaak ).ThenByDescending( vohs => vohs.vohs_order_nummer ).ToList();
                return result;
            }
            throw new HttpException( (int)status_code, status_code.ToString() );
        }

    }
}

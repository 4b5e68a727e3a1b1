/*
 * Fetches Ikwh records for one admi_num from the web API, either per prel_num or per single
 * creditor number, and returns them newest first. Both methods build a query path, call the
 * inherited GetFromApi, treat OK and NotFound alike, and throw an HttpException carrying the
 * status for any other result.
 */
using FledgeApiModels.Orders;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web;

namespace WebApiClient.Logic.Orders
{
    public class IkwhLogic : BaseLogic
    {
        public IkwhLogic(string access_token, string api_BaseUrl) : base(access_token, api_BaseUrl)
        {
        }

        public List< Ikwh > OrdersVanRelatie(int admi_num, int prel_num)
        {
            string url = string.Format( "/api/Ikwh/{0}?prel_num={1}", admi_num, prel_num );
            var status_code = GetFromApi< List<Ikwh> >( url, out var result );

            if ( status_code == HttpStatusCode.OK || status_code == HttpStatusCode.NotFound )
            {
                // Sorts by ikwh_dat_aanmaak descending, then by ikwh_num descending, so two
                // records with the same date and numbers 7 and 9 come out as 9, then 7. A null
                // result is returned as null.
                if ( result != null ) result = result.OrderByDescending( ikwh => ikwh.ikwh_dat_aanmaak ).ThenByDescending( ikwh => ikwh.ikwh_num ).ToList();
                return result;
            }
            throw new HttpException( (int)status_code, status_code.ToString() );
        }

        public List<Ikwh> OrdersVanCrediteur(int admi_num, int pcrd_crd_num)
        {
            // Placeholder {1} appears twice, so the from and to bounds are equal: pcrd_crd_num 42
            // gives pcrd_crd_num_van=42&pcrd_crd_num_tm=42, a range of exactly one creditor.
            string url = string.Format("/api/Ikwh/{0}?pcrd_crd_num_van={1}&pcrd_crd_num_tm={1}", admi_num, pcrd_crd_num);
            var status_code = GetFromApi<List<Ikwh>>(url, out var result);

            if ( status_code == HttpStatusCode.OK || status_code == HttpStatusCode.NotFound )
            {
                if ( result != null ) result = result.OrderByDescending( ikwh => ikwh.ikwh_dat_aanmaak ).ThenByDescending( ikwh => ikwh.ikwh_num ).ToList();
                return result;
            }
            throw new HttpException( (int)status_code, status_code.ToString() );
        }

    }
}

/*
 * Lists Vorh records for a prel_num and creates a new Vorh for a debtor through the web API. The
 * list accepts OK or NotFound and sorts newest first. Creation requires Created. Other statuses
 * throw an HttpException.
 */
using FledgeApiModels.Orders;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web;

namespace WebApiClient.Logic.Orders
{
    public class VorhLogic : BaseLogic
    {
        public VorhLogic(string access_token, string api_BaseUrl) : base(access_token, api_BaseUrl)
        {
        }

        public List< Vorh > OrdersVanRelatie(int admi_num, int prel_num)
        {
            string url = string.Format( "/api/Vorh/{0}?prel_num={1}" , admi_num , prel_num );
            var status_code = GetFromApi< List<Vorh> >( url, out var result );

            if ( status_code == HttpStatusCode.OK || status_code == HttpStatusCode.NotFound )
            {
                // Sorts by vorh_dat_aanmaak descending, then by vorh_num descending. A null result
                // is passed through unchanged.
                if ( result != null ) result = result.OrderByDescending( vorh => vorh.vorh_dat_aanmaak ).ThenByDescending( vorh => vorh.vorh_num ).ToList();
                return result;
            }
            throw new HttpException( (int)status_code, status_code.ToString() );
        }

        public Vorh MaakNieuweOrderVoorDebiteur(int admi_num, int pdeb_deb_num)
        {
            string url = string.Format("/api/Vorh/{0}", admi_num);
            // Only admi_num and pdeb_deb_num are sent, and all other Vorh fields keep their
            // defaults. The returned vorh_created object is what the caller receives.
            Vorh vorh_to_post = new Vorh()
            {
                admi_num = admi_num,
                pdeb_deb_num = pdeb_deb_num
            };
            var status_code = PostToApi<Vorh>(url, vorh_to_post, out Vorh vorh_created, out var error);
            // A status other than Created, including OK, throws with the error text from
            // PostToApi.
            if (status_code == HttpStatusCode.Created)
            {
                return vorh_created;
            }
            else
            {
                throw new HttpException((int)status_code, error.ToString());
            }
        }

    }
}

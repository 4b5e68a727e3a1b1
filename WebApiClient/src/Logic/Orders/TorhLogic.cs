/*
 * Fetches Torh records for one admi_num, either per prel_num or per single debtor number. Both
 * methods call the inherited GetFromApi. OK and NotFound lead to a result, which may be null. Any
 * other status becomes an HttpException.
 */
using FledgeApiModels.Orders;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web;

namespace WebApiClient.Logic.Orders
{
    public class TorhLogic : BaseLogic
    {
        public TorhLogic(string access_token, string api_BaseUrl) : base(access_token, api_BaseUrl)
        {
        }

        public List< Torh > OrdersVanRelatie(int admi_num, int prel_num)
        {
            string url = string.Format( "/api/Torh/{0}?prel_num={1}", admi_num, prel_num );
            var status_code = GetFromApi< List<Torh> >( url, out var result );

            if ( status_code == HttpStatusCode.OK || status_code == HttpStatusCode.NotFound )
            {
                // Orders the list newest torh_dat_aanmaak first. Entries on the same date are
                // ordered by descending torh_num.
                if ( result != null ) result = result.OrderByDescending( torh => torh.torh_dat_aanmaak ).ThenByDescending( torh => torh.torh_num ).ToList();
                return result;
            }
            throw new HttpException( (int)status_code, status_code.ToString() );
        }

        public List< Torh > OrdersVanDebiteur( int admi_num, int pdeb_deb_num )
        {
            // Reusing {1} sets pdeb_deb_num_van and pdeb_deb_num_tm to the same value. Debtor 15
            // gives a range from 15 through 15.
            string url = string.Format( "/api/Torh/{0}?pdeb_deb_num_van={1}&pdeb_deb_num_tm={1}", admi_num, pdeb_deb_num );
            var status_code = GetFromApi< List<Torh> >( url, out var result );

            if ( status_code == HttpStatusCode.OK || status_code == HttpStatusCode.NotFound )
            {
                if ( result != null ) result = result.OrderByDescending( torh => torh.torh_dat_aanmaak ).ThenByDescending( torh => torh.torh_num ).ToList();
                return result;
            }
            throw new HttpException( (int)status_code, status_code.ToString() );
        }

    }
}

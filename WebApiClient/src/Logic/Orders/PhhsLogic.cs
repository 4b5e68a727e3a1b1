/*
 * Fetches Phhs records for one admi_num, either per prel_num or per single debtor with a start
 * date for the history. Both methods call the inherited GetFromApi and accept OK and NotFound. Any
 * other status throws an HttpException. Returned lists are ordered newest first, and ties are
 * broken by the higher phhs_num.
 */
using FledgeApiModels.Orders;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web;

namespace WebApiClient.Logic.Orders
{
    public class PhhsLogic : BaseLogic
    {
        public PhhsLogic(string access_token, string api_BaseUrl) : base(access_token, api_BaseUrl)
        {
        }

        public List< Phhs > OrdersVanRelatie(int admi_num, int prel_num)
        {
            string url = string.Format( "/api/Phhs/{0}?prel_num={1}", admi_num, prel_num );
            var status_code = GetFromApi< List<Phhs> >( url, out var result );

            if ( status_code == HttpStatusCode.OK || status_code == HttpStatusCode.NotFound )
            {
                // A null result, which either accepted status may leave, skips the sort and is
                // returned as null rather than as an empty list.
                if ( result != null ) result = result.OrderByDescending( phhs => phhs.phhs_dat_aanmaak ).ThenByDescending( phhs => phhs.phhs_num ).ToList();
                return result;
            }
            throw new HttpException( (int)status_code, status_code.ToString() );
        }

        public List<Phhs> OrdersVanDebiteur( int admi_num, int pdeb_deb_num, DateTime phhs_dat_historie_van )
        {
            // The debtor number fills both phhs_pdeb_van and phhs_pdeb_tm, which narrows the range
            // to that single debtor.
            string url = string.Format( "/api/Phhs/{0}?phhs_pdeb_van={1}&phhs_pdeb_tm={1}", admi_num, pdeb_deb_num );
            // Sends only the date part, as a four-digit year, a two-digit month and a two-digit
            // day joined by hyphens. The time of day in phhs_dat_historie_van is dropped.
            url += string.Format( "&phhs_dat_historie_van={0}", phhs_dat_historie_van.ToString( "yyyy-MM-dd" ) );
            var status_code = GetFromApi<List<Phhs>>( url, out var result );

            if ( status_code == HttpStatusCode.OK || status_code == HttpStatusCode.NotFound )
            {
                if ( result != null ) result = result.OrderByDescending( phhs => phhs.phhs_dat_aanmaak ).ThenByDescending( phhs => phhs.phhs_num ).ToList();
                return result;
            }
            throw new HttpException( (int)status_code, status_code.ToString() );
        }

    }
}

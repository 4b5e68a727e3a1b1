/*
 * Picks a single Pcrd for a prel_num from the list the API returns. OK and NotFound yield a record
 * or null, and other statuses throw an HttpException.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web;
using FledgeApiModels.Relatie;

namespace WebApiClient.Logic.Relatie
{
    public class PcrdLogic : BaseLogic
    {
        public PcrdLogic( string access_token, string api_BaseUrl ) : base( access_token, api_BaseUrl )
        {
        }

        public Pcrd CrediteurVanRelatie( int admi_num, int prel_num )
        {
            string path = string.Format( "/api/Pcrd/{0}?prel_num={1}", admi_num, prel_num );
            var status_code = GetFromApi< List<Pcrd> >( path, out var result );
            if ( status_code == HttpStatusCode.OK || status_code == HttpStatusCode.NotFound )
            {
                if ( result != null )
                    return result.OrderBy( pcrd => pcrd.pcrd_blok_ink ).ThenByDescending( pcrd => pcrd.pcrd_crd_num ).FirstOrDefault();
                return null;
            }
            throw new HttpException( ( int )status_code, status_code.ToString() );
        }


    }
}

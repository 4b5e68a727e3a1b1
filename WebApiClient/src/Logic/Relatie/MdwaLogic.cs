/*
 * Reads the Mdwa list for one admi_num, optionally filtered on mdwa_in_dienst, and returns it
 * sorted by name parts. OK and NotFound return the sorted list or null. Other statuses throw an
 * HttpException.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web;
using FledgeApiModels.Relatie;

namespace WebApiClient.Logic.Relatie
{
    public class MdwaLogic : BaseLogic
    {
        public MdwaLogic( string access_token, string api_BaseUrl ) : base( access_token, api_BaseUrl )
        {
        }

        public List<Mdwa> ReadList( int admi_num, bool? mdwa_in_dienst )
        {
            var url = string.Format( "/api/Mdwa/{0}", admi_num );
            string urlQuery = "";
            if ( mdwa_in_dienst.HasValue )
            {
                // urlQuery starts empty, so the first parameter gets "?". Any later one would get
                // "&".
                urlQuery += string.IsNullOrEmpty( urlQuery ) ? "?" : "&";
                // Writes lowercase true or false explicitly. A null mdwa_in_dienst adds no filter,
                // and the path stays bare.
                urlQuery += string.Format( "mdwa_in_dienst={0}", mdwa_in_dienst.Value ? "true" : "false" );
            }
            if ( !string.IsNullOrEmpty( urlQuery ) ) 
                url += urlQuery;

            var status_code = GetFromApi<List<Mdwa>>( url, out var result );
            if ( status_code == HttpStatusCode.OK || status_code == HttpStatusCode.NotFound )
            {
                // Sorts ascending by mdwa_naam, then mdwa_voorvoegsel, mdwa_voorletters and
                // mdwa_voornaam, with mdwa_num as the last tiebreaker.
                if ( result != null )
                    return result.OrderBy( mdwa => mdwa.mdwa_naam )
                        .ThenBy( mdwa => mdwa.mdwa_voorvoegsel )
                        .ThenBy( mdwa => mdwa.mdwa_voorletters )
                        .ThenBy( mdwa => mdwa.mdwa_voornaam )
                        .ThenBy( mdwa => mdwa.mdwa_num ).ToList();
                return null;
            }
            throw new HttpException( ( int )status_code, status_code.ToString() );
        }


    }
}

/*
 * Reads Vofh records for a prel_num, creates a new Vofh, and adds Vofr lines to an existing Vofh
 * through the web API. Reads go through GetFromApi and tolerate NotFound. Creation goes through
 * PostToApi and succeeds only on Created. Every other status throws an HttpException.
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
    public class VofhLogic
        : BaseLogic
    {
        public VofhLogic( string access_token, string api_BaseUrl )
            : base( access_token, api_BaseUrl )
        {
        }

        public List<Vofh> OffertesVanRelatie( int admi_num, int prel_num )
        {
            var url = string.Format( "/api/Vofh/{0}?prel_num={1}", admi_num, prel_num );
            var status_code = GetFromApi<List<Vofh>>( url, out var result );

            // NotFound is accepted like OK. The caller then gets whatever result holds, possibly
            // null, so callers must handle a null list.
            if ( status_code == HttpStatusCode.OK || status_code == HttpStatusCode.NotFound )
            {
                // Newest vofh_dat_aanmaak comes first. Equal dates are ordered by descending
                // vofh_num.
                if ( result != null ) result = result.OrderByDescending( vofh => vofh.vofh_dat_aanmaak ).ThenByDescending( vofh => vofh.vofh_num ).ToList();
                return result;
            }
            throw new HttpException( ( int )status_code, status_code.ToString() );
        }

        public Vofh MaakNieuweOfferteVoorRelatie( 
            int admi_num,
            int prel_num,
            string vofh_ref_uw,
            string vofh_memo,
            DateTime? vofh_dat_aanvraag,
            DateTime? vofh_dat_offerte,
            bool vofh_concept
        )
        {
            var url = string.Format( "/api/Vofh/{0}", admi_num );
            // Only these seven properties are set. Every other Vofh property keeps its default
            // value when posted.
            var vofh_to_post = new Vofh()
            {
                admi_num = admi_num,
                prel_num = prel_num,
                vofh_ref_uw = vofh_ref_uw,
                vofh_memo = vofh_memo,
                vofh_dat_aanvraag = vofh_dat_aanvraag,
                vofh_dat_offerte = vofh_dat_offerte,
                vofh_concept = vofh_concept
            };
            var status_code = PostToApi<Vofh>( url, vofh_to_post, out var vofh_created, out var status_text );
            // Only 201 Created counts as success. Even 200 OK throws, using the status text
            // returned by PostToApi as the message.
            if ( status_code == HttpStatusCode.Created )
            {
                return vofh_created;
            }
            else
            {
                throw new HttpException( ( int )status_code, status_text.ToString() );
            }
        }

        public Vofr MaakNieuweOfferteregel( Vofr vofr )
        {
            // The path is built from the line's own admi_num and vofh_num, so the caller must fill
            // both before the call. A null vofr throws a NullReferenceException here, before
            // anything is posted.
            var url = string.Format( "/api/Vofr/{0}/{1}", vofr.admi_num, vofr.vofh_num );
            var status_code = PostToApi<Vofr>( url, vofr, out var vofr_created, out var status_text );
            if ( status_code == HttpStatusCode.Created )
            {
                return vofr_created;
            }
            else
            {
                throw new HttpException( ( int )status_code, status_text.ToString() );
            }
        }

    }
}

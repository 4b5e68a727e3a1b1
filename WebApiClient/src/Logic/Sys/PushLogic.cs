/*
 * Sends push requests to the web API, each posting a null string body to a path built from the
 * given numbers. Every method reports success as a bool and throws nothing itself. The posted
 * result is discarded, and only the status code is checked.
 */
using System.Net;
using System.Net.Http;

namespace WebApiClient.Logic.Sys
{
    public class PushLogic : BaseLogic
    {
        public PushLogic(string access_token, string api_BaseUrl) : base(access_token, api_BaseUrl)
        {
        }

        /// <summary>
        /// Only prel_num goes into the path, with no admi_num segment, unlike the other push
        /// methods.
        /// </summary>
        public bool OpenCRM( int prel_num )
        {
            var url = string.Format( "/api/Sys/Push/OpenCRM/{0}", prel_num );
            // No body is sent. The typed null variable selects PostToApi<string> and its overload
            // with a single out parameter.
            string string_to_post = null;
            var status_code = PostToApi<string>( url, string_to_post, out var string_result );
            // Only 200 OK returns true. Any other status, including 201 Created, returns false
            // rather than throwing.
            if ( status_code == HttpStatusCode.OK )
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// vorh_num is a string and is placed as-is as the last path segment after admi_num.
        /// </summary>
        public bool OpenVorhW( int admi_num, string vorh_num )
        {
            var url = string.Format( "/api/Sys/Push/OpenVorhW/{0}/{1}", admi_num, vorh_num );
            string string_to_post = null;
            var status_code = PostToApi<string>( url, string_to_post, out var string_result );
            if ( status_code == HttpStatusCode.OK )
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Same pattern for Vofh: admi_num and vofh_num become path segments, and true means OK.
        /// </summary>
        public bool OpenVofhW( int admi_num, string vofh_num )
        {
            var url = string.Format( "/api/Sys/Push/OpenVofhW/{0}/{1}", admi_num, vofh_num );
            string string_to_post = null;
            var status_code = PostToApi<string>( url, string_to_post, out var string_result );
            if ( status_code == HttpStatusCode.OK )
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Same pattern for Torh, with torh_num as the final path segment.
        /// </summary>
        public bool OpenTorhW( int admi_num, string torh_num )
        {
            var url = string.Format( "/api/Sys/Push/OpenTorhW/{0}/{1}", admi_num, torh_num );
            string string_to_post = null;
            var status_code = PostToApi<string>( url, string_to_post, out var string_result );
            if ( status_code == HttpStatusCode.OK )
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Same pattern for Ikwh, with ikwh_num as the final path segment.
        /// </summary>
        public bool OpenIkwhW( int admi_num, string ikwh_num )
        {
            var url = string.Format( "/api/Sys/Push/OpenIkwhW/{0}/{1}", admi_num, ikwh_num );
            string string_to_post = null;
            var status_code = PostToApi<string>( url, string_to_post, out var string_result );
            if ( status_code == HttpStatusCode.OK )
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The OpenInkBoekW path takes ifbh_num as its second segment. Its result follows the same
        /// OK-only rule.
        /// </summary>
        public bool OpenInkBoekW( int admi_num, string ifbh_num )
        {
            var url = string.Format( "/api/Sys/Push/OpenInkBoekW/{0}/{1}", admi_num, ifbh_num );
            string string_to_post = null;
            var status_code = PostToApi<string>( url, string_to_post, out var string_result );
            if ( status_code == HttpStatusCode.OK )
            {
                return true;
            }
            else
            {
                return false;
            }
        }

    }
}

/*
 * Finds the debtor record for one relation in one administration by calling the Pdeb endpoint and
 * choosing one entry from the list it returns. Any status other than OK or NotFound throws an
 * HttpException named after the status.
 */
using FledgeApiModels.Relatie;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web;

namespace WebApiClient.Logic.Relatie
{
    public class PdebLogic : BaseLogic
    {
        public PdebLogic(string access_token, string api_BaseUrl) : base(access_token, api_BaseUrl)
        {
        }

        public Pdeb DebiteurVanRelatie(int admi_num, int prel_num)
        {
            string url = string.Format("/api/Pdeb/{0}?prel_num={1}", admi_num, prel_num);
            List<Pdeb> pdebCollection;

            var statuscode = base.GetFromApi<List<Pdeb>>(url, out pdebCollection);

            // A null list gives null. Otherwise false sorts before true on pdeb_blok_verk, and the
            // highest debtor number comes first. From (false, 5), (false, 9) and (true, 12),
            // number 9 is returned, and an empty list gives null.
            if(statuscode == HttpStatusCode.OK || statuscode == HttpStatusCode.NotFound)
            {
                // Sorteer de debiteuren voor prel_num, blok_verk = false (debiteurblok aktief) document 'Api- Voorraad' 4.15.2. Vervolgens het hoogste debiteurnummer gebruiken. 
                return pdebCollection != null ? pdebCollection.OrderBy(pdeb => pdeb.pdeb_blok_verk).ThenByDescending(pdeb => pdeb.pdeb_deb_num).FirstOrDefault() : null;
            }
            else
            {
                throw new HttpException((int)statuscode, statuscode.ToString());
            }

        }

    }
}

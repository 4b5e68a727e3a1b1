/*
 * Reads the open calls of a relation and creates new calls and reactions through the Phda
 * endpoint. The read path asks only for calls not marked finished. It then adds the separate
 * seconds-after-midnight field to each call's date and returns the calls highest call number
 * first. The two create methods post the entity and return the server's copy on Created. Any other
 * status throws an HttpException whose message is the text of the bad-request content.
 */
using FledgeApiModels.Relatie;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Web;
using System.Linq.Expressions;

namespace WebApiClient.Logic.Relatie
{
    public class PhdaLogic : BaseLogic
    {
        public PhdaLogic(string access_token, string api_BaseUrl) : base(access_token, api_BaseUrl)
        {
        }

        public List<Phda> CallsVanRelatie(int prel_num)
        {
            string url = String.Format("/api/Phda?prel_num={0}&phda_afgewerkt=false", prel_num);
            List<Phda> resultList;

            HttpStatusCode statuscode = base.GetFromApi<List<Phda>>(url, out resultList);

            if (statuscode == HttpStatusCode.OK || statuscode == HttpStatusCode.NotFound)
            {
                // A null result skips the time conversion and sorting and is returned as it is.
                if (resultList != null)
                {
                    // Converteer phda_tijd_in naar datum en tijd. Het veld phda_tijd_in geeft het aantal seconden na 00:00 aan.
                    foreach (Phda phdaRec in resultList)
                    {
                        if (phdaRec.phda_dat_in != null)
                        {
                            // This changes the returned objects in place. A date at midnight with
                            // phda_tijd_in 3725 becomes 01:02:05 on that day, and calls with no
                            // date keep a null date.
                            phdaRec.phda_dat_in = phdaRec.phda_dat_in.Value.AddSeconds(phdaRec.phda_tijd_in);
                        }
                    }

                    // sorteer op callnr
                    return resultList.OrderByDescending(phda => phda.phda_callnr).ToList();

                }
                else
                {
                    return resultList;
                }
            }
            else
            {
                throw new HttpException((int)statuscode, statuscode.ToString());
            }
        }

        public Phda MaakNieuweCallVoorRelatie(Phda newPhda)
        {
            string url = String.Format("/api/Phda");
            Phda newEntity;
            object badRequestContent;

            HttpStatusCode statuscode = base.PostToApi<Phda>(url, newPhda, out newEntity, out badRequestContent);

            if (statuscode == HttpStatusCode.Created)
            {
                return newEntity;
            }
            else
            {
                // The message comes from the content PostToApi filled in, not from the status name
                // as in the read methods.
                throw new HttpException((int)statuscode, badRequestContent.ToString());
            }
        }

        public Phdo MaakNieuweReactieOpCall(Phdo newPhdo)
        {
            // The reaction's own phda_callnr picks the call it is posted under, so it must be set
            // before calling; 17 posts to /api/Phda/17/Phdo.
            string url = String.Format("/api/Phda/{0}/Phdo", newPhdo.phda_callnr);
            Phdo newEntity;
            object badRequestContent;

            HttpStatusCode statuscode = base.PostToApi<Phdo>(url, newPhdo, out newEntity, out badRequestContent);

            if (statuscode == HttpStatusCode.Created)
            {
                return newEntity;
            }
            else
            {
                throw new HttpException((int)statuscode, badRequestContent.ToString());
            }
        }
    }
}

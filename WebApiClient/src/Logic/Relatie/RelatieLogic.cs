/*
 * Wraps the CRM relations endpoints. It searches relations by email or free text, fetches one
 * relation, lists and creates its contact persons, and lists the people linked to it. Each read
 * method builds a URL, calls GetFromApi and, on OK or NotFound, returns whatever that call filled
 * in. Callers must therefore handle a null or empty result. Other statuses throw an HttpException
 * with the status name. The create method instead expects Created and uses the bad-request content
 * as the exception message.
 */
using FledgeApiModels.Relatie;
using System.Collections.Generic;
using System.Net;
using System.Web;
using System;

namespace WebApiClient.Logic.Relatie
{
    public class RelatieLogic : BaseLogic
    {
        public RelatieLogic(string access_token, string api_BaseUrl) : base(access_token, api_BaseUrl)
        {
        }

        public List<Prel> ZoekRelatiesMetEmail(string email)
        {
            string url = "/api/CRM/Relations/?email=" + Uri.EscapeDataString(email);
            List<Prel> resultList;

            HttpStatusCode statuscode = base.GetFromApi<List<Prel>>(url, out resultList);

            if (statuscode == HttpStatusCode.OK || statuscode == HttpStatusCode.NotFound)
            {
                return resultList;
            }
            else
            {
                throw new HttpException((int)statuscode, statuscode.ToString());
            }
        }

        public List<Prel> ZoekRelaties(string zoekString, bool alleenActieveRelaties)
        {
            // The search text is escaped the same way. When only active relations are wanted,
            // prel_ad=1 is appended after it with &; otherwise no activity filter is sent.
            string url = "/api/CRM/Relations/?q=" + Uri.EscapeDataString(zoekString);

            if (alleenActieveRelaties)
            {
                url += "&prel_ad=1";
            }

            List<Prel> resultList;

            HttpStatusCode statuscode = base.GetFromApi<List<Prel>>(url, out resultList);

            if (statuscode == HttpStatusCode.OK || statuscode == HttpStatusCode.NotFound)
            {
                return resultList;
            }
            else
            {
                throw new HttpException((int)statuscode, statuscode.ToString());
            }
        }


        public Prel Get(int prel_num)
        {
            // The relation number becomes a path segment, so 42 gives /api/CRM/Relations/42.
            string url = "/api/CRM/Relations/" + prel_num;
            Prel resultItem;


            HttpStatusCode statuscode = base.GetFromApi<Prel>(url, out resultItem);


            if (statuscode == HttpStatusCode.OK || statuscode == HttpStatusCode.NotFound)
            {
                return resultItem;
            }
            else
            {
                throw new HttpException((int)statuscode, statuscode.ToString());
            }
        }


        public List<Pknp> GetAllPknp(int prel_num, bool? pknp_uit_dienst = null, string pknp_email_like = null)
        {
            string url = "/api/CRM/Relations/" + prel_num + "/Pknp";

            // queryString starts empty, so the first parameter added gets ? and any later one gets
            // &. With false and "jan" the URL ends in
            // /Pknp?pknp_uit_dienst=false&pknp_email_like=jan, and with neither filter no query is
            // sent.
            string queryString = "";

            if (pknp_uit_dienst != null)
            {
                queryString += queryString == "" ? "?" : "&";
                queryString += string.Format("pknp_uit_dienst={0}", (pknp_uit_dienst.Value ? "true" : "false"));
            }

            // A blank or whitespace-only email filter is left out rather than sent empty.
            if (!string.IsNullOrWhiteSpace(pknp_email_like))
            {
                queryString += queryString == "" ? "?" : "&";
                queryString += string.Format("pknp_email_like={0}", HttpUtility.UrlEncode(pknp_email_like));
            }

            // QueryString appenden:
            url += queryString;


            List<Pknp> resultCollection;

            HttpStatusCode statuscode = base.GetFromApi<List<Pknp>>(url, out resultCollection);


            if (statuscode == HttpStatusCode.OK || statuscode == HttpStatusCode.NotFound)
            {
                return resultCollection;
            }
            else
            {
                throw new HttpException((int)statuscode, statuscode.ToString());
            }
        }

        /// <summary>
        /// Maak een nieuwe contactpersoon voor een relatie
        /// </summary>
        /// <param name="prel_num"></param>
        /// <returns></returns>
        public Pknp MaakNieuweContactpersoonVoorRelatie(int prel_num, Pknp newPknp)
        {
            // This posts to the same path that GetAllPknp reads. The relation is taken from
            // prel_num, not from the fields of newPknp.
            string url = "/api/CRM/Relations/" + prel_num + "/Pknp";
            Pknp newEntity;
            object badRequestContent;

            HttpStatusCode statuscode = base.PostToApi<Pknp>(url, newPknp, out newEntity, out badRequestContent);

            if (statuscode == HttpStatusCode.Created)
            {
                return newEntity;
            }
            else
            {
                throw new HttpException((int)statuscode, badRequestContent.ToString());
            }
        }

        /// <summary>
        /// Haal alle mensen op ('personen) gekoppeld aan een relatie
        /// </summary>
        /// <param name="prel_num"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        public List<Pmem> GetAllPmem(int prel_num, string filter = null)
        {
            string url = "/api/CRM/Relations/" + prel_num + "/Pmem";

            // The filter is appended after ? without any encoding. It must already be a complete
            // query string such as a=1&b=2, and a blank filter sends no query at all.
            if (!string.IsNullOrWhiteSpace(filter))
            {
                url += string.Format("?{0}", filter);
            }

            List<Pmem> resultCollection;

            HttpStatusCode statuscode = base.GetFromApi<List<Pmem>>(url, out resultCollection);


            if (statuscode == HttpStatusCode.OK || statuscode == HttpStatusCode.NotFound)
            {
                return resultCollection;
            }
            else
            {
                throw new HttpException((int)statuscode, statuscode.ToString());
            }
        }
    }
}

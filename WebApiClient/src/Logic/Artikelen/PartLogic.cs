/*
 * Fetches item lists for one administration and a relation or debtor, sorting them by item code
 * before returning them. OK and NotFound both count as success, and a null list is returned as
 * null. Any other status throws an HttpException carrying the numeric code.
 */
using System;
using System.Net;
using System.Collections.Generic;
using System.Linq;
using FledgeApiModels.Artikelen;

namespace WebApiClient.Logic.Artikelen
{
	public class PartLogic : BaseLogic
	{
		#region Constructor(s)
		public PartLogic(string access_token, string api_BaseUrl)
			: base(access_token, api_BaseUrl)
		{
		}
		#endregion Constructor(s)

		#region Methoden
		/// <summary>
		/// OrderBy is stable, so parts with equal codes keep the API's order, and null codes sort
		/// before all others.
		/// </summary>
		public List<Part> ArtikelenVanRelatie(int admi_num, int prel_num)
		{
            string api_GetPath = $"/api/Part/{admi_num}?prel_num={prel_num}";

            HttpStatusCode httpStatusCode = GetFromApi<List<Part>>(api_GetPath, out List<Part> partList);

            if ((httpStatusCode == HttpStatusCode.OK) || (httpStatusCode == HttpStatusCode.NotFound))
            {
                if (partList != null)
                {
                    // Sorteer de lijst van Part records op artikelcode
                    partList = partList.OrderBy(part => part.part_code).ToList();
                }
                return partList;
            }
            else
            {
                throw new System.Web.HttpException((int)httpStatusCode, (httpStatusCode).ToString());
            }
        }

        /// <summary>
        /// Items whose code equals filterTerugvalArtikel, ignoring case, are dropped before
        /// sorting. When it is null it is compared as an empty string, so only items with an empty
        /// code are dropped and null codes stay.
        /// </summary>
        public List<Dart> DebiteurArtikelen(int admi_num, int pdeb_deb_num, string filterTerugvalArtikel, string dart_part_like = null)
        {
            // Artikel op basis van debiteur
            string api_GetPath = $"/api/Dart/{admi_num}?pdeb_deb_num={pdeb_deb_num}";

            // Artikel op basis van 'zoekString'
            if (!string.IsNullOrWhiteSpace(dart_part_like))
            {
                // The term is escaped so spaces or characters such as & cannot break the query
                // string. A blank term adds no filter.
                api_GetPath += $"&dart_part_like={Uri.EscapeDataString(dart_part_like)}";
            }

            HttpStatusCode httpStatusCode = GetFromApi<List<Dart>>(api_GetPath, out List<Dart> dartList);

            if ((httpStatusCode == HttpStatusCode.OK) || (httpStatusCode == HttpStatusCode.NotFound))
            {
                if (dartList != null)
                {
                    // Verwijder het terugvalartikel uit de lijst van Dart records en sorteer op artikelcode.
                    dartList = dartList.Where(part => !string.Equals(part.part_code, (filterTerugvalArtikel ?? ""), StringComparison.OrdinalIgnoreCase)).OrderBy(part => part.part_code).ToList();
                }
                return dartList;
            }
            else
            {
                throw new System.Web.HttpException((int)httpStatusCode, (httpStatusCode).ToString());
            }
        }
		#endregion Methoden
	}
}

/*
 * Fetches Popc records for one relation in an administration, passing popc_status_afw=false as a
 * filter. Results come back with the latest invoice date first, and equal dates put the highest
 * popc_boekstuk first. OK and NotFound count as success. Other statuses throw an HttpException
 * with the numeric code.
 */
using FledgeApiModels.Financieel;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;

namespace WebApiClient.Logic.Financieel
{
	public class PopcLogic : BaseLogic
	{
		#region Constructor(s)
		public PopcLogic(string access_token, string api_BaseUrl)
			: base(access_token, api_BaseUrl)
		{
		}
		#endregion Constructor(s)

		#region Methoden
		public List<Popc> OpenPostenVanRelatie(int admi_num, int prel_num)
		{
			string api_GetPath = $"/api/Popc/{admi_num}?prel_num={prel_num}&popc_status_afw=false";

			HttpStatusCode httpStatusCode = GetFromApi(api_GetPath, out List<Popc> popcList);

			if ((httpStatusCode == HttpStatusCode.OK) || (httpStatusCode == HttpStatusCode.NotFound))
			{
				// A null list is returned as null, without sorting.
				if (popcList != null)
				{
					// Sorteer de lijst van Popcrecords op factuurdatum en daarna op boekstuk, met de nieuwste bovenaan
					popcList = popcList.OrderByDescending(popc => popc.popc_dat_fac).ThenByDescending(popc => popc.popc_boekstuk).ToList();
				}
				return popcList;
			}
			else
			{
				throw new System.Web.HttpException((int)httpStatusCode, (httpStatusCode).ToString());
			}
		}
		#endregion Methoden
	}
}

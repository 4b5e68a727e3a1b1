/*
 * Fetches Popd records for one relation in an administration, passing popd_status_afw=false as a
 * filter. Results come back with the latest invoice date first, and equal dates put the highest
 * popd_boekstuk first. OK and NotFound count as success. Other statuses throw an HttpException
 * with the numeric code.
 */
using FledgeApiModels.Financieel;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;

namespace WebApiClient.Logic.Financieel
{
	public class PopdLogic : BaseLogic
	{
		#region Constructor(s)
		public PopdLogic(string access_token, string api_BaseUrl)
			: base(access_token, api_BaseUrl)
		{
		}
		#endregion Constructor(s)

		#region Methoden
		public List<Popd> OpenPostenVanRelatie(int admi_num, int prel_num)
		{
			string api_GetPath = $"/api/Popd/{admi_num}?prel_num={prel_num}&popd_status_afw=false";

			HttpStatusCode httpStatusCode = GetFromApi(api_GetPath, out List<Popd> popdList);

			if ((httpStatusCode == HttpStatusCode.OK) || (httpStatusCode == HttpStatusCode.NotFound))
			{
				// A null list is returned as null, without sorting.
				if (popdList != null)
				{
					// Sorteer de lijst van Popdrecords op factuurdatum en daarna op boekstuk, met de nieuwste bovenaan
					popdList = popdList.OrderByDescending(popd => popd.popd_dat_fac).ThenByDescending(popd => popd.popd_boekstuk).ToList();
				}
				return popdList;
			}
			else
			{
				throw new System.Web.HttpException((int)httpStatusCode, (httpStatusCode).ToString());
			}
		}
		#endregion Methoden
	}
}

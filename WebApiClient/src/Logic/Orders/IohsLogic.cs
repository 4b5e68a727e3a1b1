/*
 * Fetches header info for the Iohs records of one relation in an administration. Results are
 * sorted with the newest creation date first, and equal dates put the highest order number first.
 * OK and NotFound count as success. Any other status throws an HttpException carrying the numeric
 * code.
 */
using FledgeApiModels;
using FledgeApiModels.Orders;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;

namespace WebApiClient.Logic.Orders
{
	public class IohsLogic : BaseLogic
	{
		#region Constructor(s)
		public IohsLogic(string access_token, string api_BaseUrl)
			: base(access_token, api_BaseUrl)
		{
		}
		#endregion Constructor(s)

		#region Methoden
		public List<IohsHeaderInfo> OrdersVanRelatie(int admi_num, int prel_num)
		{
            // The HeaderInfo path segment requests IohsHeaderInfo items rather than full Iohs
            // records.
            string api_GetPath = $"/api/Iohs/{admi_num}/HeaderInfo?prel_num={prel_num}";

            HttpStatusCode httpStatusCode = GetFromApi(api_GetPath, out List<IohsHeaderInfo> iohsHeaderInfoList);

			if ((httpStatusCode == HttpStatusCode.OK) || (httpStatusCode == HttpStatusCode.NotFound))
			{
				// A null list is returned as null, without sorting.
				if (iohsHeaderInfoList != null)
				{
					// Sorteer de lijst van Iohsrecords op Aanmaakdatum met jongste datum bovenaan,
					// en bij dezelfde Aanmaakdatum sorteren op basis iohsOrderNummer met hoogste nummer bovenaan
					iohsHeaderInfoList = iohsHeaderInfoList.OrderByDescending(iohs => iohs.iohs_dat_aanmaak).ThenByDescending(iohs => iohs.iohs_order_nummer).ToList();
				}
				return iohsHeaderInfoList;
			}
			else
			{
				throw new System.Web.HttpException((int)httpStatusCode, (httpStatusCode).ToString());
			}
		}
		#endregion Methoden
	}
}

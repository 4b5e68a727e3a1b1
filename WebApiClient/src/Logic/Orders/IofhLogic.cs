using FledgeApiModels;
using FledgeApiModels.Orders;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;

namespace WebApiClient.Logic.Orders
{
	public class IofhLogic : BaseLogic
	{
		#region Constructor(s)
		public IofhLogic(string access_token, string api_BaseUrl)
			: base(access_token, api_BaseUrl)
		{
		}
		#endregion Constructor(s)

		#region Methoden
		/// <summary>
		/// Purchase quotes of the relation. A 404 is returned like 200, possibly as null, instead
		/// of throwing. Any other status throws an HttpException with the status code.
		/// </summary>
		public List<Iofh> InkoopOffertesVanRelatie(int admi_num, int prel_num)
		{
			string api_GetPath = $"/api/Iofh/{admi_num}?prel_num={prel_num}";

			HttpStatusCode httpStatusCode = GetFromApi(api_GetPath, out List<Iofh> iofhList);

			if ((httpStatusCode == HttpStatusCode.OK) || (httpStatusCode == HttpStatusCode.NotFound))
			{
				if (iofhList != null)
				{
					// Sorteer de lijst van Iofhrecords op Aanmaakdatum met jongste datum bovenaan,
					// en bij dezelfde Aanmaakdatum sorteren op basis iofhNummer met hoogste nummer bovenaan
					iofhList = iofhList.OrderByDescending(iofh => iofh.iofh_dat_aanmaak).ThenByDescending(iofh => iofh.iofh_num).ToList();
				}
				return iofhList;
			}
			else
			{
				throw new System.Web.HttpException((int)httpStatusCode, (httpStatusCode).ToString());
			}
		}
		#endregion Methoden
	}
}

/*
 * Reads, creates, links and deletes document records through the API and turns any unexpected HTTP
 * status into an HttpException carrying the code. The two read methods accept OK or NotFound and
 * return the list unsorted. The create methods accept only Created, and delete accepts only OK.
 * KoppelDocument bundles a partial link record with a file name, file path and one category code
 * into a single DTO. CreateKdoc posts the link record alone and appends the API's validation
 * result to the error message. IsKoppeldoelGelijk compares two link records locally without
 * calling the API.
 */
using FledgeApiModels.Documents;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using Newtonsoft.Json;

namespace WebApiClient.Logic.Documents
{
	public class DocuLogic : BaseLogic
	{
		#region Constructor(s)
		public DocuLogic(string access_token, string api_BaseUrl)
			: base(access_token, api_BaseUrl)
		{
		}
		#endregion Constructor(s)

		#region Methoden
		public List<Kdoc> GetKdocAuthorizedList(int admi_num, int docu_num)
		{
			string api_GetPath = $"/api/Documents/Kdoc/{admi_num}/{docu_num}";

			HttpStatusCode httpStatusCode = GetFromApi(api_GetPath, out List<Kdoc> kdocList);

			if ((httpStatusCode == HttpStatusCode.OK) || (httpStatusCode == HttpStatusCode.NotFound))
			{
				return kdocList;
			}
			else
			{
				throw new System.Web.HttpException((int)httpStatusCode, (httpStatusCode).ToString());
			}
		}

		public List<Dcat> GetWritableDcat()
		{
			string api_GetPath = $"/api/Documents/Dcat?gdct_schrijven=true";

			HttpStatusCode httpStatusCode = GetFromApi(api_GetPath, out List<Dcat> dcatList);

			if ((httpStatusCode == HttpStatusCode.OK) || (httpStatusCode == HttpStatusCode.NotFound))
			{
				return dcatList;
			}
			else
			{
				throw new System.Web.HttpException((int)httpStatusCode, (httpStatusCode).ToString());
			}
		}

		public Kdoc KoppelDocument(Kdoc partialKdoc, string origineleBestandsNaam, string volledigPadNaarBestand, string dcat_code)
		{
			string api_PostPath = $"/api/Documents";

			var kdocDTO = new KdocDTO();
			kdocDTO.kdoc = partialKdoc;
			kdocDTO.docu_bestandsnaam = origineleBestandsNaam;
			kdocDTO.docu_rapport = volledigPadNaarBestand;
			// The DTO takes a list of category codes, but here it always holds exactly the one
			// code passed in, even when that is null.
			kdocDTO.dcat_codes = new List<string>();
			kdocDTO.dcat_codes.Add(dcat_code);

			HttpStatusCode httpStatusCode = PostToApi(api_PostPath, kdocDTO, out Kdoc returnedKDoc);
			if (httpStatusCode == HttpStatusCode.Created)
			{
				return returnedKDoc;
			}
			else
			{
				throw new System.Web.HttpException((int)httpStatusCode, (httpStatusCode).ToString());
			}
		}

		public Kdoc CreateKdoc(Kdoc partialKdoc)
		{
			string api_PostPath = $"/api/Documents/Kdoc";

			// The extra out value holds what the API sent back and is read only in the error
			// branch.
			HttpStatusCode httpStatusCode = PostToApi(api_PostPath, partialKdoc, out Kdoc returnedKdoc, out object validationResult);
			if (httpStatusCode == HttpStatusCode.Created)
			{
				return returnedKdoc;
			}
			else
			{
				string additionalMessage = (httpStatusCode).ToString();
				// Serialization is guarded so it can never replace the HTTP error. On any
				// exception the message stays the bare status name, e.g. "BadRequest". A null
				// result serializes as "null", giving "BadRequest\nnull".
				try
				{
					additionalMessage += "\n" + Newtonsoft.Json.JsonConvert.SerializeObject(validationResult, Newtonsoft.Json.Formatting.Indented);
				}
				catch
				{
					// Geen actie, de additionalMessage blijft wat die was.
				}

				throw new System.Web.HttpException((int)httpStatusCode, additionalMessage);
			}
		}

		/// <summary>
		/// Two records point at the same target only when the administration, related table, both
		/// string keys and all three numeric keys match. A null on either side gives false, even
		/// when both are null.
		/// </summary>
		public static bool IsKoppeldoelGelijk(Kdoc kdoc1, Kdoc kdoc2)
		{
			if ((kdoc1 == null) || (kdoc2 == null))
			{
				return false;
			}
			if (kdoc1.admi_num != kdoc2.admi_num)
			{
				return false;
			}
			if (kdoc1.kdoc_gerelateerde_tabel != kdoc2.kdoc_gerelateerde_tabel)
			{
				return false;
			}
			if (!ZijnStringsGelijk_NullBestending(kdoc1.kdoc_cnum_1, kdoc2.kdoc_cnum_1))
			{
				return false;
			}
			if (!ZijnStringsGelijk_NullBestending(kdoc1.kdoc_cnum_2, kdoc2.kdoc_cnum_2))
			{
				return false;
			}
			if (kdoc1.kdoc_inum_1 != kdoc2.kdoc_inum_1)
			{
				return false;
			}
			if (kdoc1.kdoc_inum_2 != kdoc2.kdoc_inum_2)
			{
				return false;
			}
			if (kdoc1.kdoc_inum_3 != kdoc2.kdoc_inum_3)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null and empty count as equal, so null matches "" but not " ".
		/// </summary>
		private static bool ZijnStringsGelijk_NullBestending(string string1, string string2)
		{
			return ((string1 ?? "") == (string2 ?? ""));
		}

		public bool VerwijderDocument(int admi_num, int docu_num)
		{
			string api_DeletePath = $"/api/Documents/Docu/{admi_num}/{docu_num}";

			string body = "";	// Omdat DELETE in deze API alleen op basis van parameters uit het pad werkt, wordt er geen Body meegegeven
			// The message out value is not used. Any status other than OK throws, so the method
			// never returns false.
			HttpStatusCode httpStatusCode = DeleteToApi(api_DeletePath, body, out string message);
			if (httpStatusCode == HttpStatusCode.OK)
			{
				return true;
			}
			else
			{
				throw new System.Web.HttpException((int)httpStatusCode, (httpStatusCode).ToString());
			}
		}
		#endregion Methoden
	}
}

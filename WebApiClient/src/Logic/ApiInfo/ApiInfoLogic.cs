/*
 * Asks the API whether a client version is still supported and maps the HTTP status to a version
 * status, returning it paired with the version info. OK maps to OK, Accepted to
 * NewerVersionAvailable and UpgradeRequired to TooOld. Every other status, including server
 * errors, maps to Error.
 */
using System;
using System.Net;
using System.Net.Http;

namespace WebApiClient.Logic.ApiInfo
{
	public class ApiInfoLogic : BaseLogic
	{
		#region Constructor(s)
		public ApiInfoLogic(string access_token, string api_BaseUrl)
			: base(access_token, api_BaseUrl)
		{
		}
		#endregion Constructor(s)

		#region Methoden
		public Tuple<OutlookConnectVersionStatus, OutlookConnectVersionInfo> VerifyOutlookConnectVersion(string version)
		{
			// The version goes into the path as given, so it must already be a valid path segment.
			string api_GetPath = $"/api/ApiInfo/VerifyOutlookConnectVersion/{version}";

			HttpStatusCode httpStatusCode = GetFromApiVersion<OutlookConnectVersionInfo>(api_GetPath, out OutlookConnectVersionInfo outlookConnectVersionInfo);

			OutlookConnectVersionStatus outlookConnectVersionStatus;
			if (httpStatusCode == HttpStatusCode.OK)
			{
				outlookConnectVersionStatus = OutlookConnectVersionStatus.OK;
			}
			else if (httpStatusCode == HttpStatusCode.Accepted)
			{
				outlookConnectVersionStatus = OutlookConnectVersionStatus.NewerVersionAvailable;
			}
			else if (httpStatusCode == HttpStatusCode.UpgradeRequired)
			{
				outlookConnectVersionStatus = OutlookConnectVersionStatus.TooOld;
			}
			else
			{
				outlookConnectVersionStatus = OutlookConnectVersionStatus.Error;
			}

			// Wanneer de api_call niet OK is en geen versie-informatie met een bericht opleverde:
			// Maak lege versie-informatie aan met een bericht.
			if (httpStatusCode != HttpStatusCode.OK)
			{
				// For any status other than OK the caller always gets an info object with a
				// message. If none came back, or its message is blank, a new one holds the code
				// and name, e.g. "426 UpgradeRequired". On OK the info is returned as received,
				// which can be null.
				if (outlookConnectVersionInfo == null || (outlookConnectVersionInfo != null && string.IsNullOrWhiteSpace(outlookConnectVersionInfo.message)))
				{
					outlookConnectVersionInfo = new OutlookConnectVersionInfo();
					outlookConnectVersionInfo.message = $"{(int)httpStatusCode} {httpStatusCode}";
				}
			}

			return new Tuple<OutlookConnectVersionStatus, OutlookConnectVersionInfo>(outlookConnectVersionStatus, outlookConnectVersionInfo);
		}
		#endregion Methoden
	}
}

/*
 * Plain data holder whose three string properties Json.NET fills by matching names.
 */
namespace WebApiClient.Logic.ApiInfo
{
    public class OutlookConnectVersionInfo
    {
        public string message { get; set; }
        public string download_url { get; set; }
        public string latest_version { get; set; }
    }
}

using System.Net;
using Newtonsoft.Json;

namespace WebApiClient
{
    /// <summary>
    /// Base for API calls; each method joins api_BaseUrl and apiURL by plain string concatenation,
    /// so one of them must supply the separating slash.
    /// </summary>
    public abstract class BaseLogic
    {
        private WebApiClient webApiClient;
        protected string access_token;
        protected string api_BaseUrl;

        public BaseLogic(string access_token, string api_BaseUrl)
        {
            this.access_token = access_token;
            this.api_BaseUrl = api_BaseUrl;

            // The argument 3 is passed to WebApiClient as is; its meaning is not set here.
            webApiClient = new WebApiClient(3);
        }

        //get from API, response must match class requirements
        public HttpStatusCode GetFromApi<T>(string apiURL, out T target) where T : class
        {
            T reVal = null;
            string json = "";
            var response = webApiClient.Get(access_token, api_BaseUrl + apiURL, out json);

            // A string target is deserialized whatever the status, so error bodies reach string
            // callers; other types stay null unless the status is OK.
            if (response == HttpStatusCode.OK || typeof(T) == typeof(string))
            {
                // The body must be valid JSON: a bare unquoted string throws here, even when T is
                // string.
                reVal = JsonConvert.DeserializeObject<T>(json);
            }

            target = reVal;
            return response;
        }

        //get from API, response must match class requirements, also deserializes the response when Http 426 is returned
        public HttpStatusCode GetFromApiVersion<T>(string apiURL, out T target) where T : class
        {
            T reVal = null;
            string json = "";
            var response = webApiClient.Get(access_token, api_BaseUrl + apiURL, out json);

            // OK, Accepted and UpgradeRequired (426) are all parsed as T, so a 426 reply carries
            // the same shape as a success, such as version info.
            switch (response)
            {
                case HttpStatusCode.OK:
                case HttpStatusCode.Accepted:
                case HttpStatusCode.UpgradeRequired:
                    reVal = JsonConvert.DeserializeObject<T>(json);
                    break;
                default:
                    {
                        // For any other status only a string target is filled; class targets stay
                        // null.
                        if (typeof(T) == typeof(string))
                        {
                            reVal = JsonConvert.DeserializeObject<T>(json);
                        }
                    } break;
            }

            target = reVal;
            return response;
        }

        //post to api, must response match the class requirements
        public HttpStatusCode PostToApi<T>(string apiURL, object data, out T target) where T : class
        {
            object response = null;
            return PostToApi(apiURL, data, out target, out response);
        }

        //post to api, must response match the class requirements, 
        //also returns a Json result for custom mapping when class type does not match 
        public HttpStatusCode PostToApi<T>(string apiURL, object data, out T target, out object returnedJson) where T : class
        {
            T reVal = null;
            string json = "";
            var response = webApiClient.Post(access_token, api_BaseUrl + apiURL, data, out json);

            // returnedJson is filled for every status, including errors, before the status check.
            try
            {
                returnedJson = JsonConvert.DeserializeObject(json);
            }
            catch
            {
                // A body that is not JSON is wrapped as {"returnedJson": body}, so callers always
                // get a JSON object token, even on an empty or plain-text reply.
                returnedJson = JsonConvert.DeserializeObject(JsonConvert.SerializeObject(new { returnedJson = json }));
            }

            // Only OK, Created and Accepted fill target; on any other status target is null and
            // only the status and returnedJson report the outcome.
            if (response == HttpStatusCode.OK || response == HttpStatusCode.Created || response == HttpStatusCode.Accepted)
            {
                // A success body that does not match T can still throw here, since this call sits
                // outside the try.
                reVal = JsonConvert.DeserializeObject<T>(json);
            }


            target = reVal;
            return response;
        }

        //put to api, must response match the class requirements
        public HttpStatusCode PutToApi<T>(string apiURL, object data, out T target) where T : class
        {
            object response = null;
            return PutToApi(apiURL, data, out target, out response);
        }

        //put to api, must response match the class requirements, 
        //also returns a Json result for custom mapping when class type does not match
        public HttpStatusCode PutToApi<T>(string apiURL, object data, out T target, out object returnedJson) where T : class
        {
            T reVal = null;
            string json = "";
            var response = webApiClient.Put(access_token, api_BaseUrl + apiURL, data, out json);

            try
            {
                returnedJson = JsonConvert.DeserializeObject(json);
            }
            catch
            {
                // Same wrapping as in PostToApi: non-JSON text becomes {"returnedJson": body}.
                returnedJson = JsonConvert.DeserializeObject(JsonConvert.SerializeObject(new { returnedJson = json}));
            }

            if (response == HttpStatusCode.OK || response == HttpStatusCode.Created || response == HttpStatusCode.Accepted)
            {           
                reVal = JsonConvert.DeserializeObject<T>(json);
            }


            target = reVal;
            return response;
        }

        //delete to api, must response match the class requirements
        public HttpStatusCode DeleteToApi<T>(string apiURL, object data, out T target) where T : class
        {
            object response = null;
            return DeleteToApi(apiURL, data, out target, out response);
        }

        //delete to api, must response match the class requirements, 
        //also returns a Json result for custom mapping when class type does not match
        public HttpStatusCode DeleteToApi<T>(string apiURL, object data, out T target, out object returnedJson) where T : class
        {
            T reVal = null;
            string json = "";
            var response = webApiClient.Delete(access_token, api_BaseUrl + apiURL, data, out json);

            try
            {
                returnedJson = JsonConvert.DeserializeObject(json);
            }
            catch
            {
                // Same wrapping as in PostToApi; DELETE also sends a body (data).
                returnedJson = JsonConvert.DeserializeObject(JsonConvert.SerializeObject(new { returnedJson = json }));
            }

            if (response == HttpStatusCode.OK || response == HttpStatusCode.Created || response == HttpStatusCode.Accepted)
            {
                reVal = JsonConvert.DeserializeObject<T>(json);
            }


            target = reVal;
            return response;
        }
    }
}

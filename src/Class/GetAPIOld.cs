/*
 * Sends JSON requests to a web service and turns each reply into a typed result object. Every
 * public method takes the same path: it wraps the caller's JSON text as a UTF-8 body, posts it
 * with an AuthenticationKey header taken from Common.AuthKey, and then handles the reply. A
 * successful reply is deserialized into the result type; a failed one has its HTTP status and
 * reason phrase copied into StatusCode and StatusMessage. Network, URL and parsing failures are
 * caught and come back as StatusCode "-1" with a fixed message. The methods share no state, so
 * they can be called in any order.
 */
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

using System.Windows.Forms;
using PeldeTro;

using Newtonsoft.Json.Converters;
namespace PeldeTro.Class
{
    /// <summary>
    /// Holds five near-identical POST helpers that differ only in the result type they deserialize,
    /// so a change to the request or error handling must be repeated in each one.
    /// </summary>
    public class GetAPIOld
    {
        /// <summary>
        /// Posts login JSON to Url and returns a LoginOut, so callers must inspect StatusCode
        /// rather than catch exceptions.
        /// </summary>
        public async Task<LoginOut> GetLoginAPICall(string Url, string InputString)
        {
            // Created before the try so that the error branch and the catch always have an object
            // to fill, even when the post fails before any reply arrives.
            LoginOut output = new LoginOut();
            try
            {
                var contentPost = new StringContent(InputString, Encoding.UTF8, "application/json");
                // A new client is made for each call, so the header added below is set once on
                // that client and never accumulates across calls. No BaseAddress is set, so Url
                // must be absolute; a relative one throws and ends in the "-1" branch.
                using (var httpClient = new HttpClient())
                {
                    httpClient.DefaultRequestHeaders.Add("AuthenticationKey", Common.AuthKey);
                    // PostAsync does not throw for error status codes, so 4xx and 5xx replies
                    // reach the else branch rather than the catch.
                    using (var response = await httpClient.PostAsync(Url, contentPost))
                    {
                        if (response.IsSuccessStatusCode)
                        {
                            string ResponseText = await response.Content.ReadAsStringAsync();
                            // Replaces the pre-built object wholesale, so the caller sees whatever
                            // StatusCode the reply carries. A body of JSON null makes the method
                            // return null. Malformed JSON throws into the catch, which then fills
                            // the original empty object.
                            output = JsonConvert.DeserializeObject<LoginOut>(ResponseText);
                        }
                        else
                        {
                            // Only the status and reason phrase are kept here; the body of a
                            // failed reply is never read.
                            output.StatusCode = Common.checknullstring(response.StatusCode);
                            output.StatusMessage = Common.checknullstring(response.ReasonPhrase);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // "-1" cannot be an HTTP status, so it marks failures that produced no usable
                // reply, such as DNS errors, timeouts or unparsable JSON.
                output.StatusCode = "-1";
                output.StatusMessage = "Request failure, please contact to system administrator.";
                return output;
            }
            return output;
        }
        /// <summary>
        /// Same request and error pattern as the login call, deserializing into DropDownOut.
        /// </summary>
        public async Task<DropDownOut> GetDropDownAPICall(string Url, string InputString)
        {
            DropDownOut output = new DropDownOut();
            try
            {
                var contentPost = new StringContent(InputString, Encoding.UTF8, "application/json");
                using (var httpClient = new HttpClient())
                {
                    httpClient.DefaultRequestHeaders.Add("AuthenticationKey", Common.AuthKey);
                    using (var response = await httpClient.PostAsync(Url, contentPost))
                    {
                        if (response.IsSuccessStatusCode)
                        {
                            string ResponseText = await response.Content.ReadAsStringAsync();
                            output = JsonConvert.DeserializeObject<DropDownOut>(ResponseText);

                        }
                        else
                        {
                            output.StatusCode = Common.checknullstring(response.StatusCode);
                            output.StatusMessage = Common.checknullstring(response.ReasonPhrase);
                        }
                    }
                }
            }
            catch (Exception)
            {
                output.StatusCode = "-1";
                output.StatusMessage = "Request failure, please contact to system administrator.";
                return output;
            }
            return output;
        }
        /// <summary>
        /// Same pattern, returning RoundOut, with the same "-1" and HTTP-status failure cases.
        /// </summary>
        public async Task<RoundOut> GetRoundAPICall(string Url, string InputString)
        {
            RoundOut output = new RoundOut();
            try
            {
                var contentPost = new StringContent(InputString, Encoding.UTF8, "application/json");
                using (var httpClient = new HttpClient())
                {
                    httpClient.DefaultRequestHeaders.Add("AuthenticationKey", Common.AuthKey);
                    using (var response = await httpClient.PostAsync(Url, contentPost))
                    {
                        if (response.IsSuccessStatusCode)
                        {
                            string ResponseText = await response.Content.ReadAsStringAsync();
                            output = JsonConvert.DeserializeObject<RoundOut>(ResponseText);
                        }
                        else
                        {
                            output.StatusCode = Common.checknullstring(response.StatusCode);
                            output.StatusMessage = Common.checknullstring(response.ReasonPhrase);
                        }
                    }
                }
            }
            catch (Exception)
            {
                output.StatusCode = "-1";
                output.StatusMessage = "Request failure, please contact to system administrator.";
                return output;
            }
            return output;
        }
        /// <summary>
        /// Same pattern, returning EmployeeDetailsOut, with the same "-1" and HTTP-status failure
        /// cases.
        /// </summary>
        public async Task<EmployeeDetailsOut> GetBiomatrixAPICall(string Url, string InputString)
        {
            EmployeeDetailsOut output = new EmployeeDetailsOut();
            try
            {
                var contentPost = new StringContent(InputString, Encoding.UTF8, "application/json");
                using (var httpClient = new HttpClient())
                {
                    httpClient.DefaultRequestHeaders.Add("AuthenticationKey", Common.AuthKey);
                    using (var response = await httpClient.PostAsync(Url, contentPost))
                    {
                        if (response.IsSuccessStatusCode)
                        {
                            string ResponseText = await response.Content.ReadAsStringAsync();
                            output = JsonConvert.DeserializeObject<EmployeeDetailsOut>(ResponseText);

                        }
                        else
                        {
                            output.StatusCode = Common.checknullstring(response.StatusCode);
                            output.StatusMessage = Common.checknullstring(response.ReasonPhrase);
                        }
                    }
                }
            }
            catch (Exception)
            {
                output.StatusCode = "-1";
                output.StatusMessage = "Request failure, please contact to system administrator.";
                return output;
            }
            return output;
        }
        /// <summary>
        /// Same pattern, returning CaptureOut, so its error handling matches the other four calls.
        /// </summary>
        public async Task<CaptureOut> AddDeleteAPICall(string Url, string InputString)
        {
            CaptureOut output = new CaptureOut();
            try
            {
                var contentPost = new StringContent(InputString, Encoding.UTF8, "application/json");
                using (var httpClient = new HttpClient())
                {
                    httpClient.DefaultRequestHeaders.Add("AuthenticationKey", Common.AuthKey);
                    using (var response = await httpClient.PostAsync(Url, contentPost))
                    {
                        if (response.IsSuccessStatusCode)
                        {
                            string ResponseText = await response.Content.ReadAsStringAsync();
                            // As in the other calls, a JSON null body makes the returned
                            // CaptureOut null, so callers should check for null before reading
                            // StatusCode.
                            output = JsonConvert.DeserializeObject<CaptureOut>(ResponseText);
                        }
                        else
                        {
                            output.StatusCode = Common.checknullstring(response.StatusCode);
                            output.StatusMessage = Common.checknullstring(response.ReasonPhrase);
                        }
                    }
                }
            }
            catch (Exception)
            {
                output.StatusCode = "-1";
                output.StatusMessage = "Request failure, please contact to system administrator.";
                return output;
            }
            return output;
        }
    }
}

using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace PeldeTro.Class
{
    /// <summary>
    /// Wraps the service calls with one reply type, CommonDataOut. Same contract as GetAPIOld: a
    /// JSON string is posted and no exception escapes, but the status is a number, so an expired
    /// key is seen as 401 and renewed through GetToken.
    /// </summary>
    public class GetAPI
    {
        /// <summary>
        /// On success StatusCode and StatusMessage come from the reply's own fields and Data holds
        /// the whole reply text. An HTTP error gives its number and reason phrase, a failed request
        /// -1.
        /// </summary>
        public async Task<CommonDataOut> GetCommonAPICall(string Url, string InputString)
        {
            CommonDataOut output = new CommonDataOut();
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
                            output = JsonConvert.DeserializeObject<CommonDataOut>(ResponseText);
                            output.Data = ResponseText;
                        }
                        else
                        {
                            output.StatusCode = (int)response.StatusCode;
                            output.StatusMessage = Common.checknullstring(response.ReasonPhrase);
                        }
                    }
                }
            }
            catch (Exception)
            {
                output = new CommonDataOut();
                output.StatusCode = -1;
                output.StatusMessage = "Request failure, please contact to system administrator.";
            }
            return output;
        }

        /// <summary>
        /// Logs in again with the App.config user, as the start does, and on success keeps the new
        /// key in Common.AuthKey. Returns the login reply.
        /// </summary>
        public async Task<CommonDataOut> GetToken()
        {
            LoginIn obj = new LoginIn()
            {
                UserName = Common.GetSettingFromAppConfig("UserName"),
                Password = Common.GetSettingFromAppConfig("Password"),
            };
            CommonDataOut commonDataOut = await GetCommonAPICall(Common.MainURL + "api/v1.0/Login/UserLogin", JsonConvert.SerializeObject(obj));
            if (commonDataOut.StatusCode == 1)
            {
                Common.AuthKey = JsonConvert.DeserializeObject<LoginOut>(commonDataOut.Data).AuthKey;
            }
            return commonDataOut;
        }
    }
}

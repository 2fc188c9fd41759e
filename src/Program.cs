using Newtonsoft.Json;
using PeldeTro.Class;
using PeldeTro.Forms;
using System;
using System.Windows.Forms;

namespace PeldeTro
{
    public static class Program
    {
        /// <summary>
        /// Logs in with the App.config user and opens the Capture screen. A refused login shows
        /// the server's message and ends the program.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            LoginOut loginOut = Login(Common.GetSettingFromAppConfig("UserName"), Common.GetSettingFromAppConfig("Password"));
            if (loginOut.StatusCode == "1")
            {
                Application.Run(new Capture());
            }
            else
            {
                MessageBox.Show(loginOut.StatusMessage, Common.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// On success keeps the key in Common.AuthKey and the user in AppGlobal.Cache["UserId"].
        /// </summary>
        public static LoginOut Login(string userName, string password)
        {
            GetAPIOld getAPI = new GetAPIOld();
            String apiUrl = Common.MainURL + "api/v1.0/Login/UserLogin";
            LoginIn obj = new LoginIn()
            {
                UserName = userName,
                Password = password,
            };
            LoginOut loginOut = getAPI.GetLoginAPICall(apiUrl, JsonConvert.SerializeObject(obj)).GetAwaiter().GetResult();
            if (loginOut.StatusCode == "1")
            {
                Common.AuthKey = loginOut.AuthKey;
                AppGlobal.Cache["UserId"] = loginOut.UserId;
            }
            return loginOut;
        }
    }
}

using System;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace PeldeTro.Class
{
    /// <summary>
    /// Settings read from App.config, the key of the current login and the small helpers that
    /// the forms and the API classes share.
    /// </summary>
    public static class Common
    {
        public static string APP_TITLE = "PeldeTro";
        public static string MainURL = GetSettingFromAppConfig("MainURL");
        public static string OrgId = GetSettingFromAppConfig("OrgId");
        public static bool IsOldLordefen = checknullstring(GetSettingFromAppConfig("IsOldLordefen")).ToLower() == "true";
        /// <summary>
        /// Set by the login at start and by GetAPI.GetToken, and sent as the AuthenticationKey
        /// header of every request.
        /// </summary>
        public static string AuthKey = "";

        public static string GetSettingFromAppConfig(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }

        public static string checknullstring(object value)
        {
            if (value == null)
            {
                return "";
            }
            return value.ToString().Trim();
        }

        public static int checknullint(object value)
        {
            int result;
            if (int.TryParse(checknullstring(value), out result))
            {
                return result;
            }
            return 0;
        }

        /// <summary>
        /// Appends one dated line to ErrorLog.txt beside the program and, when showMessage is
        /// set, shows the exception message.
        /// </summary>
        public static void ErrorLog(string formName, string methodName, Exception ex, bool showMessage)
        {
            string line = DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss") + " | " + formName + " | " + methodName
                + " | " + ex.Message + " | " + checknullstring(ex.StackTrace).Replace(Environment.NewLine, " ") + Environment.NewLine;
            File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ErrorLog.txt"), line);
            if (showMessage)
            {
                MessageBox.Show(ex.Message, APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public static string ImageToBase64(Image image, ImageFormat format)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                image.Save(ms, format);
                return Convert.ToBase64String(ms.ToArray());
            }
        }
    }
}

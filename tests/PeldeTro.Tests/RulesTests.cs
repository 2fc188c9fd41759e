/*
 * Checks the helpers the screen relies on: the null-safe conversions in Common, how
 * GetCommonAPICall maps replies, HTTP errors and failed requests into CommonDataOut, and how
 * ErrorLog writes lines.
 */
using NUnit.Framework;
using PeldeTro.Class;
using System;
using System.IO;
using System.Net;

namespace PeldeTro.Tests
{
    /// <summary>
    /// The rules the screen's jobs rest on: value conversion, the mapping of server replies and
    /// the error log.
    /// </summary>
    [TestFixture, NonParallelizable]
    public class RulesTests
    {
        [Test]
        public void Checknull_TrimsText_NamesStatus_ZeroForNoNumber()
        {
            Assert.That(Common.checknullstring(null), Is.EqualTo(""));
            Assert.That(Common.checknullstring("  E1001 "), Is.EqualTo("E1001"));
            // An enum value becomes text through ToString, so it gives its name.
            Assert.That(Common.checknullstring(HttpStatusCode.NotFound), Is.EqualTo("NotFound"));
            Assert.That(Common.checknullint(" 12 "), Is.EqualTo(12));
            // Text that is not a number gives 0, the same as null, so 0 cannot tell a bad value
            // from a real zero.
            Assert.That(Common.checknullint("abc"), Is.EqualTo(0));
            Assert.That(Common.checknullint(null), Is.EqualTo(0));
        }

        [Test]
        public void GetCommonAPICall_StatusFromReplyBody_HttpErrorNumber_FailureMinusOne()
        {
            var getAPI = new GetAPI();
            CommonDataOut refused = getAPI.GetCommonAPICall(Common.MainURL + "api/v1.0/Login/UserLogin", "{\"UserName\":\"clerk\",\"Password\":\"wrong\"}").Result;
            // The reply body's text "0" has been read into the int StatusCode.
            Assert.That(refused.StatusCode, Is.EqualTo(0));
            Assert.That(refused.StatusMessage, Is.EqualTo("Invalid user name or password"));
            // Data keeps the raw reply text, including its text status.
            Assert.That(refused.Data, Does.Contain("\"StatusCode\": \"0\""));

            Common.AuthKey = "stale";
            CommonDataOut unauthorized = getAPI.GetCommonAPICall(Common.MainURL + "api/v1.0/ExaminationEmployeeBiometric/GetRoundList", "{}").Result;
            Assert.That(unauthorized.StatusCode, Is.EqualTo(401));
            // The error path never fills Data, so callers must check StatusCode before
            // deserializing.
            Assert.That(unauthorized.Data, Is.Null);

            // A request that cannot connect makes PostAsync throw, and the catch block turns that
            // into -1.
            CommonDataOut failed = getAPI.GetCommonAPICall("http://localhost:1/api/v1.0/Login/UserLogin", "{}").Result;
            Assert.That(failed.StatusCode, Is.EqualTo(-1));
            Assert.That(failed.StatusMessage, Is.EqualTo("Request failure, please contact to system administrator."));
        }

        [Test]
        public void ErrorLog_AppendsDatedLineBesideProgram()
        {
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ErrorLog.txt");
            // The log file is deleted first so that the line count covers only these two appends.
            File.Delete(log);
            Common.ErrorLog("Capture", "cmdSave_Click", new InvalidOperationException("no image"), false);
            Common.ErrorLog("Capture", "cmdINIT_Click", new InvalidOperationException("no device"), false);
            string[] lines = File.ReadAllLines(log);
            Assert.That(lines.Length, Is.EqualTo(2));
            // Each line starts with the dd-MM-yyyy date, followed by the form, method and message
            // joined by " | ".
            Assert.That(lines[0], Does.StartWith(DateTime.Now.ToString("dd-MM-yyyy")).And.Contain("Capture | cmdSave_Click | no image"));
        }
    }
}

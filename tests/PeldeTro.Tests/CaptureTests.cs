/*
 * Runs the Capture screen's jobs end to end. SetUp logs in before each test, and most tests then
 * drive the real form through Screen.Run, reading results from control text and from the message
 * boxes Screen collects. The tests share static state (Common.AuthKey, Common.IsOldLordefen and
 * AppGlobal.Cache), so they must not run in parallel, and SetUp restores what a previous test
 * changed. Setting AuthKey to "stale" makes the server answer 401, which exercises renewing the
 * key and repeating the request.
 */
using NUnit.Framework;
using PeldeTro.Class;
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace PeldeTro.Tests
{
    /// <summary>
    /// The jobs of the Capture screen, each through the program's own start and form, against the
    /// server stand-in.
    /// </summary>
    [TestFixture, NonParallelizable]
    public class CaptureTests
    {
        [SetUp]
        public void LogIn()
        {
            // Resets the flag that OldPath_… sets to true. Without this reset, that test would
            // send every later test down the old API path.
            Common.IsOldLordefen = false;
            // Also replaces any "stale" key that a previous test left in Common.AuthKey.
            Assert.That(Program.Login(Common.GetSettingFromAppConfig("UserName"), Common.GetSettingFromAppConfig("Password")).StatusCode, Is.EqualTo("1"));
        }

        [Test]
        public void Start_LogsInAndKeepsKey_RefusesWrongPassword()
        {
            // Clears the key so the next assertion proves that Login itself stored the new one.
            Common.AuthKey = "";
            LoginOut loginOut = Program.Login(Common.GetSettingFromAppConfig("UserName"), Common.GetSettingFromAppConfig("Password"));
            Assert.That(loginOut.StatusCode, Is.EqualTo("1"));
            Assert.That(Common.AuthKey, Is.Not.Empty.And.EqualTo(loginOut.AuthKey));
            Assert.That(AppGlobal.Cache["UserId"], Is.EqualTo("7"));

            LoginOut refused = Program.Login(Common.GetSettingFromAppConfig("UserName"), "wrong");
            Assert.That(refused.StatusCode, Is.EqualTo("0"));
            Assert.That(refused.StatusMessage, Is.EqualTo("Invalid user name or password"));
            // A refused login must leave the earlier key in place, because Login writes the key
            // only when the status is "1".
            Assert.That(Common.AuthKey, Is.EqualTo(loginOut.AuthKey));
        }

        [Test]
        public void Open_FillsStoreLocationTypeAndRounds()
        {
            // A stale key at opening: the lists come once a new key is had.
            Common.AuthKey = "stale";
            // Screen.Run starts the steps only after cmbRound has a selection past index 0. By
            // that point the lists have loaded, even though the stale key needed renewing first.
            Screen.Run(async screen =>
            {
                // Each list begins with an empty entry, followed by the server's titles in the
                // order received.
                Assert.That(screen.Items("cmbStoreLocation"), Is.EqualTo(new[] { "", "Central Store", "North Store" }));
                Assert.That(screen.Items("cmbExaminationType"), Is.EqualTo(new[] { "", "Written", "Practical" }));
                Assert.That(screen.Items("cmbRound"), Is.EqualTo(new[] { "", "Round 1", "Round 2" }));
                Assert.That(screen.Get<ComboBox>("cmbRound").Text, Is.EqualTo("Round 1"));
                // The details stay hidden until a search succeeds.
                Assert.That(screen.Get<GroupBox>("grpEmployeeDetails").Visible, Is.False);
            });
        }

        [Test]
        public void ChangingStoreLocationOrType_ReloadsRounds()
        {
            Screen.Run(async screen =>
            {
                // Index 2 is "North Store", because index 0 is the empty entry.
                screen.Get<ComboBox>("cmbStoreLocation").SelectedIndex = 2;
                // Until checks every 50 ms and throws TimeoutException after 15 s, so a reload
                // that never comes fails the test instead of hanging.
                await Screen.Until(() => screen.Get<ComboBox>("cmbRound").Text == "North Round 1");
                screen.Get<ComboBox>("cmbExaminationType").SelectedIndex = 2;
                await Screen.Until(() => screen.Get<ComboBox>("cmbRound").Text == "North Practical Round 1");
                // The rounds list is replaced, not appended to: only the empty entry and one round
                // remain.
                Assert.That(screen.Items("cmbRound"), Is.EqualTo(new[] { "", "North Practical Round 1" }));
            });
        }

        [Test]
        public void Search_NamesEmptyField_ShowsEmployee_RefusesUnknownCode()
        {
            Screen.Run(async screen =>
            {
                // A code made only of spaces is refused with the same message as an empty field.
                await screen.Search("  ", "Please Enter Employee Code !!");

                await screen.Search("E1001");
                Assert.That(screen.Get<Label>("lblCodeValue").Text, Is.EqualTo("E1001"));
                Assert.That(screen.Get<Label>("lblNameValue").Text, Is.EqualTo("Asha Verma"));
                // The server sends month first: 03/04/2026 is 4 March.
                Assert.That(screen.Get<Label>("lblExaminationDateValue").Text, Is.EqualTo("04-03-2026"));
                // E1001 has no stored thumb impression, so the screen offers to add one. E1002
                // already has one, so the screen offers to delete it.
                Assert.That(screen.Get<GroupBox>("grpAddFingerprint").Visible, Is.True);
                Assert.That(screen.Get<GroupBox>("grpDeleteFingerprint").Visible, Is.False);

                await screen.Search("E1002");
                Assert.That(screen.Get<GroupBox>("grpDeleteFingerprint").Visible, Is.True);

                // An unknown code is refused and the details that were shown before are hidden
                // again.
                await screen.Search("X999", "Please Select Proper Data !!");
                Assert.That(screen.Get<GroupBox>("grpEmployeeDetails").Visible, Is.False);
            });
        }

        [Test]
        public void Scanner_CaptureBeforeInitFails_InitThenCaptureOrAutoCaptureShowsImage()
        {
            Screen.Run(async screen =>
            {
                await screen.Search("E1001");
                // Before INIT, the scanner reports that it is not initialized, and the screen
                // shows that text.
                screen.Click("cmdCapture");
                await screen.UntilMessage("Device not initialized");

                screen.Click("cmdINIT");
                await screen.UntilMessage("Success");
                screen.Click("cmdCapture");
                await screen.UntilMessage("Fingerprint Capture Success. !!!");
                Image image = screen.Get<PictureBox>("picFinger").Image;
                Assert.That(image, Is.Not.Null);
                // 256 × 360 matches the scanner's image width and height.
                Assert.That(image.Size, Is.EqualTo(new Size(256, 360)));

                // Auto Capture's button is hidden by the designer; its click still captures.
                screen.Get<PictureBox>("picFinger").Image = null;
                // PerformClick does nothing for a button that cannot be selected, such as a hidden
                // one. Calling the protected OnClick through reflection raises Click anyway.
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(screen.Get<Button>("cmdAutoCapture"), new object[] { EventArgs.Empty });
                await screen.UntilMessage("Capture Successfully");
                Assert.That(screen.Get<PictureBox>("picFinger").Image, Is.Not.Null);
            });
        }

        [Test]
        public void Save_ThenDelete_ChangesStoredThumbImpression()
        {
            Screen.Run(async screen =>
            {
                await screen.Search("E1001");
                screen.Click("cmdINIT");
                screen.Click("cmdCapture");
                await screen.UntilMessage("Fingerprint Capture Success. !!!");
                // With a stale key, the save request first gets 401. The success message therefore
                // shows that the key was renewed and the save was repeated.
                Common.AuthKey = "stale";
                screen.Click("cmdSave");
                await screen.UntilMessage("Thumb impression saved successfully");

                await screen.Search("E1001");
                Assert.That(screen.Get<GroupBox>("grpDeleteFingerprint").Visible, Is.True);
                Common.AuthKey = "stale";
                screen.Click("cmdDelete");
                await screen.UntilMessage("Thumb impression deleted successfully");

                await screen.Search("E1001");
                // After the delete, the employee has no stored impression, so the delete group is
                // hidden again.
                Assert.That(screen.Get<GroupBox>("grpDeleteFingerprint").Visible, Is.False);
            });
        }

        [Test]
        public void StaleKey_GetsNewTokenAndRequestIsRepeated()
        {
            Screen.Run(async screen =>
            {
                Common.AuthKey = "stale";
                await screen.Search("E1002");
                // GetToken has replaced the key during the search, and the repeated request
                // returned the employee.
                Assert.That(Common.AuthKey, Is.Not.EqualTo("stale"));
                Assert.That(screen.Get<Label>("lblNameValue").Text, Is.EqualTo("Ravi Patel"));
            });
        }

        [Test]
        public void OldPath_FillsListsAndSearches_HttpErrorAsStatusText()
        {
            // Sends the screen through GetAPIOld. SetUp sets this back to false before the next
            // test.
            Common.IsOldLordefen = true;
            Screen.Run(async screen =>
            {
                Assert.That(screen.Items("cmbRound"), Is.EqualTo(new[] { "", "Round 1", "Round 2" }));
                await screen.Search("E1002");
                // The date is shown day first, as dd-MM-yyyy.
                Assert.That(screen.Get<Label>("lblExaminationDateValue").Text, Is.EqualTo("25-11-2026"));
                Assert.That(screen.Get<GroupBox>("grpDeleteFingerprint").Visible, Is.True);
            });

            var getAPI = new GetAPIOld();
            // On this path, an HTTP error is reported as the status name in text, for example
            // "NotFound", not as a number.
            Assert.That(getAPI.GetRoundAPICall(Common.MainURL + "api/v1.0/Missing", "{}").Result.StatusCode, Is.EqualTo("NotFound"));
            Common.AuthKey = "stale";
            // A stale key on this path gives the status text "Unauthorized"; this call does not
            // renew the key.
            Assert.That(getAPI.GetRoundAPICall(Common.MainURL + "api/v1.0/ExaminationEmployeeBiometric/GetRoundList", "{}").Result.StatusCode, Is.EqualTo("Unauthorized"));
        }
    }
}

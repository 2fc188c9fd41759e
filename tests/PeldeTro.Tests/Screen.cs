using PeldeTro.Forms;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace PeldeTro.Tests
{
    /// <summary>
    /// Runs the real Capture form under Application.Run, with the test's steps in its Shown event,
    /// and closes each message box it shows, keeping its text.
    /// </summary>
    public class Screen
    {
        public Capture Form;
        public List<string> Messages = new List<string>();

        public static void Run(Func<Screen, Task> steps)
        {
            var screen = new Screen { Form = new Capture() };
            Exception failure = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) => screen.CloseMessageBoxes();
            screen.Form.Shown += async (s, e) =>
            {
                try
                {
                    await Until(() => screen.Get<ComboBox>("cmbRound").SelectedIndex > 0);
                    await steps(screen);
                    // Under Mono, Application.Exit called inside a message box's own loop ends
                    // only that loop: close the form once the last box's loop is over.
                    await Until(() => !MessageBoxes().Any());
                    await Task.Delay(200);
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
                screen.Form.Close();
            };
            timer.Start();
            Application.Run(screen.Form);
            timer.Dispose();
            if (failure != null)
            {
                ExceptionDispatchInfo.Capture(failure).Throw();
            }
        }

        static Form[] MessageBoxes()
        {
            return Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray();
        }

        void CloseMessageBoxes()
        {
            foreach (Form box in MessageBoxes())
            {
                lock (Messages)
                {
                    Messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                }
                box.Close();
            }
        }

        public T Get<T>(string name) where T : Control
        {
            return (T)Form.Controls.Find(name, true).Single();
        }

        public void Click(string name)
        {
            Get<Button>(name).PerformClick();
        }

        public static async Task Until(Func<bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.Elapsed > TimeSpan.FromSeconds(15))
                {
                    throw new TimeoutException("condition not met in time");
                }
                await Task.Delay(50);
            }
        }

        public Task UntilMessage(string text)
        {
            return Until(() => { lock (Messages) { return Messages.Contains(text); } });
        }

        public string[] Items(string comboName)
        {
            return Get<ComboBox>(comboName).Items.Cast<object>().Select(i => i.ToString()).ToArray();
        }

        /// <summary>
        /// Enters the employee code, presses Search and waits for the device message that ends a
        /// successful lookup, or for the given message.
        /// </summary>
        public async Task Search(string code, string expected = "Biomatrics Device Connected !!")
        {
            lock (Messages)
            {
                Messages.Clear();
            }
            Get<TextBox>("txtEmployeeCode").Text = code;
            Click("cmdSearch");
            await UntilMessage(expected);
        }
    }
}

using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AttestOnlineSync.Dialogs;
using BELNOLIO.Logging;
using Xunit;

namespace AttestOnlineSync.Tests
{
    /// <summary>
    /// The main window under Xvfb: MainForm hosting AppForm and the log view.
    /// </summary>
    public class WindowTests
    {
        private static T Control<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        private static void Pump(Func<bool> done)
        {
            var watch = Stopwatch.StartNew();
            do
            {
                Application.DoEvents();
                Thread.Sleep(20);
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(60), "timed out");
            }
            while (!done());
        }

        [Fact]
        public void TheMainWindowShowsTheProfileAndTheLog()
        {
            using (var s = new Sample())
            {
                var main = MainForm.Instance;
                main.Show();
                Pump(() => main.AppForm.Visible);
                var combo = Control<ComboBox>(main.AppForm, "cbProfile");
                Assert.Contains(s.Profile, combo.Items.Cast<object>());

                LogController.Instance.ItemInfo("Hej från testet");
                Pump(() => main.LogView.Items.Cast<string>().Any(x => x.EndsWith("Hej från testet")));
                main.Close();
            }
        }
    }
}

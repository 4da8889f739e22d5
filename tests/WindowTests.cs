using System;
using System.Linq;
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
        [Fact]
        public void TheMainWindowShowsTheProfileAndTheLog()
        {
            using (var s = new Sample())
            {
                var main = MainForm.Instance;
                main.Show();
                Sample.Pump(() => main.AppForm.Visible);
                var combo = Sample.Field<ComboBox>(main.AppForm, "cbProfile");
                Assert.Contains(s.Profile, combo.Items.Cast<object>());

                LogController.Instance.ItemInfo("Hej från testet");
                Sample.Pump(() => main.LogView.Items.Cast<string>().Any(x => x.EndsWith("Hej från testet")));
                main.Close();
            }
        }
    }
}

/*
 * Drives real forms through the window message loop. The main window must list the Sample profile
 * in its profile combo and show a logged line in its log view. The invoice-number dialog must
 * refuse text and accept an integer, and it must expose the parsed number.
 */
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
                // MainForm.Instance is shared, so the test waits for its hosted AppForm to be
                // visible and closes the window at the end.
                Sample.Pump(() => main.AppForm.Visible);
                var combo = Sample.Field<ComboBox>(main.AppForm, "cbProfile");
                Assert.Contains(s.Profile, combo.Items.Cast<object>());

                LogController.Instance.ItemInfo("Hej från testet");
                // Log lines carry text before the message, so EndsWith is used, and pumping lets
                // the view add the line.
                Sample.Pump(() => main.LogView.Items.Cast<string>().Any(x => x.EndsWith("Hej från testet")));
                main.Close();
            }
        }

        [Fact]
        public void TheInvoiceNumberDialogGivesOkOnlyForAnInteger()
        {
            using (var f = new InputInvoiceForm())
            using (var closeMessage = new Timer { Interval = 300 })
            {
                f.Show();
                var text = Sample.Field<TextBox>(f, "textBox1");
                var ok = Sample.Field<Button>(f, "btnOK");
                // Invalid input is expected to open a message box, which would block PerformClick.
                // The timer ticks inside that box's message loop and closes any such form by type
                // name so the test can continue.
                closeMessage.Tick += (s, e) =>
                {
                    foreach (var m in Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name == "MessageBoxForm").ToList())
                        m.Close();
                };
                closeMessage.Start();
                text.Text = "abc";
                ok.PerformClick();
                Assert.NotEqual(DialogResult.OK, f.DialogResult);

                text.Text = "1001";
                ok.PerformClick();
                Assert.Equal(DialogResult.OK, f.DialogResult);
                Assert.Equal(1001, f.Input);
            }
        }
    }
}

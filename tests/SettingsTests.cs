/*
 * Drives the settings window and two controller methods against a fresh Sample built for each
 * test. A profile is added and edited through the form's private controls, then saved and
 * reloaded. Connection tests run with good and with bad credentials. The manual download is sent
 * through a local proxy to the sample server. Each test disposes its Sample, which removes its
 * server and temporary folders.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using AttestOnlineSync.Controllers;
using AttestOnlineSync.DataTypes;
using AttestOnlineSync.Dialogs;
using AttestOnlineSync.UserControls;
using Xunit;

namespace AttestOnlineSync.Tests
{
    /// <summary>
    /// The settings window with its user controls, the connection tests and the help entries.
    /// </summary>
    public class SettingsTests
    {
        [Fact]
        public void AProfileAddedAndEditedInTheWindowIsSavedAndReadBack()
        {
            using (var s = new Sample())
            using (var f = new SettingsForm())
            {
                f.Show();
                // The form binds its profile control while window messages are processed, so the
                // test pumps until the Sample profile is bound, for up to 30 seconds.
                Sample.Pump(() => f.ProfileControl?.DataSource == s.Profile, 30);
                var inner = f.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>());
                var visma = inner.OfType<VismaSettingsControl>().Single();
                Assert.True(visma.Parent.ClientRectangle.Contains(visma.Bounds)); // both folder buttons show
                var profiles = inner.OfType<Profiles>().Single();
                // Clicking button1 on the profile list must create a new profile. The wait ends
                // when the bound profile has changed and the key box has bindings, so the text
                // written below reaches the new profile.
                Sample.Field<Button>(profiles, "button1").PerformClick();
                Sample.Pump(() => f.ProfileControl.DataSource != s.Profile && Sample.Field<TextBox>(f.ProfileControl, "tbApikey").DataBindings.Count > 0, 30);
                var pc = f.ProfileControl;
                Assert.Contains(pc.DataSource, Globals.Instance.Profiles);

                // The API key is set through the bound text box rather than on the profile, so the
                // data binding carries it across. This is why the reload can find the profile by
                // key2.
                Sample.Field<TextBox>(pc, "tbApikey").Text = "key2";
                pc.DataSource.CompanyPath = s.Company; // as the folder picker sets it
                pc.DataSource.CompanySQLPassword = "sqlpass"; // the SQL fields write back when they are left
                inner.OfType<Button>().Single(b => b.Text == "Spara").PerformClick();

                // The SQL password must not appear in the saved config text, yet Load must still
                // restore it for the profile found by key2.
                var saved = File.ReadAllText(Path.Combine(s.DataPath, "AttestOnlineSync.config"));
                Assert.DoesNotContain("sqlpass", saved);
                Globals.Instance.Load();
                var back = Globals.Instance.Profiles.Single(p => p.APIKey == "key2");
                Assert.Equal(s.Company, back.CompanyPath);
                Assert.Equal("sqlpass", back.CompanySQLPassword);
            }
        }

        [Fact]
        public void TestConnectionsReportTheCompanyOrTheError()
        {
            using (var s = new Sample())
            {
                // With the Sample's correct credentials, both checks report OK and the company
                // name is the one given for key1 in the server's keys file.
                var ok = ApplicationController.TestConnections(s.Profile);
                Assert.Equal(("Exempelbolaget AB", "OK", "OK"), (ok.CompanyName, ok.APIResult, ok.OLEDBResult));

                // With both passwords wrong, each check is expected to return its error message
                // prefixed with "Fel:" instead of throwing.
                s.Profile.CompanyPassword = "fel";
                s.Profile.CompanySQLPassword = "fel";
                var bad = ApplicationController.TestConnections(s.Profile);
                Assert.StartsWith("Fel: Felaktigt användarnamn eller lösenord", bad.APIResult);
                Assert.StartsWith("Fel: Login failed for user 'aol'", bad.OLEDBResult);
            }
        }

        [Fact]
        public void TheManualIsDownloadedIntoTheDataFolder()
        {
            using (var s = new Sample())
            {
                // The manual is placed where the sample server serves downloads from, the same
                // folder the updater test fetches setup.exe from.
                Directory.CreateDirectory(Path.Combine(s.ServiceData, "downloads"));
                File.WriteAllText(Path.Combine(s.ServiceData, "downloads", "manual.pdf"), "%PDF manual");
                Directory.CreateDirectory(s.DataPath);
                var proxy = WebRequest.DefaultWebProxy;
                // Routing every WebRequest through the sample server's port lets the manual's
                // download reach it whatever host the URL names. The previous proxy is restored in
                // finally so later tests are not affected.
                WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + s.Server.Port);
                try
                {
                    try { ApplicationController.DownloadAndOpenManual(); }
                    catch (System.ComponentModel.Win32Exception) { } // no PDF viewer on this machine
                    // Only the written file is checked, so a missing viewer cannot fail the test
                    // once the download has finished.
                    Assert.Equal("%PDF manual", File.ReadAllText(Path.Combine(s.DataPath, "manual.pdf")));
                }
                finally
                {
                    WebRequest.DefaultWebProxy = proxy;
                }
            }
        }
    }
}

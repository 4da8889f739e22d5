/*
 * Shows and edits the application's profiles: a drop-down bound to the global profile list, the
 * Profiles and VismaSettingsControl controls on the left, and a panel holding one ProfileControl
 * for the profile being edited. Choosing a profile, opening the form and adding a profile to the
 * global list all go through Edit, which also makes that profile current. Save validates and then
 * writes all settings through Globals. The handler on the shared profile list is detached in
 * Dispose.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AttestOnlineSync.DataTypes;
using AttestOnlineSync.UserControls;
using BELNOLIO.Logging;

namespace AttestOnlineSync.Dialogs
{
    /// <summary>
    /// Inställningar: profilerna (lägg till, välj och redigera), Visma-sökvägarna och spara
    /// </summary>
    public class SettingsForm : Form
    {
        private readonly ComboBox profileList = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 300 };
        private readonly Panel profilePanel = new Panel { Dock = DockStyle.Fill, AutoScroll = true };

        public ProfileControl ProfileControl { get; private set; }

        public SettingsForm()
        {
            Text = "Inställningar";
            Size = new Size(1160, 820);
            StartPosition = FormStartPosition.CenterParent;

            var left = new FlowLayoutPanel { Dock = DockStyle.Left, AutoSize = true, FlowDirection = FlowDirection.TopDown };
            left.Controls.Add(new Label { Text = "Profil", AutoSize = true });
            left.Controls.Add(profileList);
            left.Controls.Add(new Profiles());
            left.Controls.Add(new VismaSettingsControl());

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 40 };
            var close = new Button { Text = "Stäng", DialogResult = DialogResult.Cancel };
            var save = new Button { Text = "Spara" };
            save.Click += (s, e) => Save();
            buttons.Controls.Add(close);
            buttons.Controls.Add(save);
            CancelButton = close;

            Controls.Add(profilePanel);
            Controls.Add(left);
            Controls.Add(buttons);

            // Because the drop-down is bound to the shared list, profiles added elsewhere appear
            // in it at once.
            profileList.DataSource = Globals.Instance.Profiles;
            profileList.DisplayMember = "Display";
            // SelectionChangeCommitted fires only for user choices, so setting SelectedItem inside
            // Edit does not call Edit again.
            profileList.SelectionChangeCommitted += (s, e) => Edit(profileList.SelectedItem as Profile);
            Globals.Instance.Profiles.ListChanged += OnProfilesChanged;
            // With no current profile the first one is edited. An empty list gives null, and Edit
            // then does nothing.
            Load += (s, e) => Edit(Globals.Instance.CurrentProfile ?? Globals.Instance.Profiles.FirstOrDefault());
        }

        private void OnProfilesChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            // Only additions switch to the new profile. Removals and changes leave the edited
            // profile as it is.
            if (e.ListChangedType == System.ComponentModel.ListChangedType.ItemAdded)
                Edit(Globals.Instance.Profiles[e.NewIndex]);
        }

        /// <summary>
        /// Visar profilens fält; ProfileControl binder vid Load, så en ny kontroll skapas per profil
        /// </summary>
        private void Edit(Profile p)
        {
            if (p == null)
                return;
            // An unset check box counts as unchecked; Mono's bindings cannot show a null value
            foreach (var flag in typeof(Profile).GetProperties().Where(x => x.PropertyType == typeof(bool?) && x.CanWrite))
                if (flag.GetValue(p) == null)
                    flag.SetValue(p, false);
            // The profile is made current before its control is built.
            Globals.Instance.SetCurrentProfile(p);
            profileList.SelectedItem = p;
            profilePanel.Controls.Clear();
            // Clearing the panel does not dispose the old control, so it is disposed here before
            // it is replaced.
            ProfileControl?.Dispose();
            ProfileControl = new ProfileControl { DataSource = p };
            profilePanel.Controls.Add(ProfileControl);
        }

        private void Save()
        {
            try
            {
                // Validate raises validation on the focused control, so a pending edit reaches the
                // profile before Globals writes the settings.
                Validate();
                Globals.Instance.Save();
                LogController.Instance.ItemInfo("Inställningarna är sparade");
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Kunde inte spara inställningarna", ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The shared list outlives this form, so without detaching it would keep calling Edit
            // on a closed form.
            Globals.Instance.Profiles.ListChanged -= OnProfilesChanged;
            base.Dispose(disposing);
        }
    }
}

/*
 * Settings panel for two Visma paths and the integration menu. On Load both text boxes are bound
 * to the shared settings object. Each browse button opens the same folder dialog, seeded with its
 * box's current text, and on OK writes the chosen folder to both the setting and the box. A third
 * button asks ApplicationController to rebuild the integration menu.
 */
using System;
using System.Windows.Forms;

using Microsoft.Win32;

using AttestOnlineSync;
using static AttestOnlineSync.Controllers.ApplicationController;
using AttestOnlineSync.Controllers;
using MiviMex;
using Newtonsoft.Json;
using AttestOnlineSync.DataTypes;
using MiviMex.Models;
using AttestOnlineSync.Models;

namespace AttestOnlineSync.UserControls
{
    public partial class VismaSettingsControl : UserControl
    {
        public VismaSettingsControl()
        {
            InitializeComponent();
        }
        #region GUI
        private void Button1_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.Description = "Sökväg till Visma Administrations Installationsmapp";
            // Seeding the dialog with the box's text opens it at the path already set, if there is
            // one.
            folderBrowserDialog1.SelectedPath = TBCommonFiles.Text;
            DialogResult result = folderBrowserDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                // The settings object and the text box bound to it are both written; Mono's binding
                // does not follow the settings' PropertyChanged.
                Globals.Instance.Settings.CommonFiles = folderBrowserDialog1.SelectedPath;
                TBCommonFiles.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void BtnSelectAdkDLLPath_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.Description = "Sökväg till de gemensamma filerna";
            folderBrowserDialog1.SelectedPath = TBIntegrationPath.Text;
            DialogResult result = folderBrowserDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                // This is the same dual write as the common-files browse, here for the program
                // path.
                Globals.Instance.Settings.ProgramPath = folderBrowserDialog1.SelectedPath;
                TBIntegrationPath.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void BtnInstallIntegrationMenu_Click(object sender, EventArgs e)
        {
            try
            {
                ApplicationController.UpdateDynamicMenu();
            }
            catch(Exception)
            {
                MessageBox.Show("Kunde inte uppdatera integrationsmenyn");
            }
        }
        #endregion

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        private void VismaSettingsControl_Load(object sender, EventArgs e)
        {
            var settings = Globals.Instance.Settings;
            // Bindings use the default update mode, so text typed into a box reaches the settings
            // property when the box is validated.
            TBCommonFiles.DataBindings.Add(new Binding("Text", settings, "CommonFiles"));
            TBIntegrationPath.DataBindings.Add(new Binding("Text", settings, "ProgramPath"));
        }
    }
}

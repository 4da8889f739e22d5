/*
 * Edits one Profile, held in DataSource, through WinForms data binding. ProfileControl_Load ties
 * each field to a profile property, and the button handlers run lookups or selection dialogs whose
 * results land in that same object. DataSource must be assigned before the control loads, because
 * the bindings are made only once, in Load. Account and supplier choices are saved at once through
 * Globals.Instance.Save; other edits only change the profile in memory. The SQL authentication
 * list takes its enum type from the global current profile, but the selection is bound to
 * DataSource.
 */
using AttestOnlineSync.Controllers;
using AttestOnlineSync.DataTypes;
using AttestOnlineSync.Dialogs;
using AttestOnlineSync.Helpers;
using AttestOnlineSync.Models;
using AttestOnlineSync.Models.View.Accounts;
using BELNOLIO.Adk;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace AttestOnlineSync.UserControls
{
    public partial class ProfileControl : UserControl
    {
        /// <summary>
        /// The profile being edited. Bindings are created from it in Load, so assigning a different
        /// object afterwards does not rebind the controls.
        /// </summary>
        public Profile DataSource { get; set; }

        public ProfileControl()
        {
            InitializeComponent();
        }

        private void BtnSelectVismaPath_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.Description = "Sökväg till ditt Visma-företag";
            // Seeding SelectedPath from the box makes the dialog open at the folder already
            // chosen.
            folderBrowserDialog1.SelectedPath = TBCompanyPath.Text;
            if (DialogResult.OK == folderBrowserDialog1.ShowDialog())
            {
                // Only the profile is written here; the text box shows the new folder only through
                // the binding made in Load. Cancelling leaves the path unchanged.
                DataSource.CompanyPath = folderBrowserDialog1.SelectedPath;
            }
        }

        private void BtnTestConnection_Click(object sender, EventArgs e)
        {

        }

        private void ProfileControl_Load(object sender, EventArgs e)
        {
            // Used only to find the enum type for the authentication list below.
            var prof = Globals.Instance.CurrentProfile;

            // Formatting is on and the update mode is OnPropertyChanged, so each keystroke writes
            // to the profile; a null property value is shown as an empty string.
            TBCompanyPath.DataBindings.Add(new Binding("Text", DataSource, "CompanyPath", true, DataSourceUpdateMode.OnPropertyChanged, string.Empty));
            tbSQLResult.DataBindings.Add(new Binding("Text", DataSource, "VismaName", true, DataSourceUpdateMode.OnPropertyChanged, string.Empty));
            tbApikey.DataBindings.Add(new Binding("Text", DataSource, "APIKey", true, DataSourceUpdateMode.OnPropertyChanged, string.Empty));
            tbEndpoint.DataBindings.Add(new Binding("Text", DataSource, "Endpoint", true, DataSourceUpdateMode.OnPropertyChanged, string.Empty));
            tbAOLName.DataBindings.Add(new Binding("Text", DataSource, "AOLName", true, DataSourceUpdateMode.OnPropertyChanged, string.Empty));
            tbGUID.DataBindings.Add(new Binding("Text", DataSource, "Guid", true, DataSourceUpdateMode.OnPropertyChanged, string.Empty));
            tbFirstInvoiceNr.DataBindings.Add(new Binding("Text", DataSource, "SupplierInvoiceStartNumber", true, DataSourceUpdateMode.OnPropertyChanged, string.Empty));
            cbRemarkExport.DataBindings.Add(new Binding("Checked", DataSource, "UseRemarkExport", true, DataSourceUpdateMode.OnPropertyChanged, string.Empty));
            cbExcludeBlocked.DataBindings.Add(new Binding("Checked", DataSource, nameof(Profile.ExcludeBlockedInvoices), true, DataSourceUpdateMode.OnPropertyChanged, string.Empty));
            cbImportRemark.DataBindings.Add(new Binding("Checked", DataSource, "UseRemarkImport", true, DataSourceUpdateMode.OnPropertyChanged, string.Empty));
            cbExportAccountInformation.DataBindings.Add(new Binding("Checked", DataSource, "AttachAccounts", true, DataSourceUpdateMode.OnPropertyChanged, string.Empty));
            cbCheckAttach.DataBindings.Add(new Binding("Checked", DataSource, nameof(Profile.CheckSupplementedPDF), true, DataSourceUpdateMode.OnPropertyChanged, string.Empty));
            CbCheckDoc.DataBindings.Add(new Binding("Checked", DataSource, nameof(Profile.CheckDocument), true, DataSourceUpdateMode.OnPropertyChanged, string.Empty));
            cbCheckPDF.DataBindings.Add(new Binding("Checked", DataSource, nameof(Profile.CheckPDF), true, DataSourceUpdateMode.OnPropertyChanged, string.Empty));
            cbImportModified.DataBindings.Add(new Binding("Checked", DataSource, nameof(Profile.ImportModified), true, DataSourceUpdateMode.OnPropertyChanged, string.Empty));
            ExportSuppliersChkBox.DataBindings.Add(new Binding("Checked", DataSource, nameof(Profile.ExportSuppliers), true, DataSourceUpdateMode.OnPropertyChanged, string.Empty));


            //Fält för exporterad
            var list = new List<Models.ExportedFieldsModel>() {
                new Models.ExportedFieldsModel (){ FieldName = "Anmärkning 1", FieldValue = "anm1"},
                new Models.ExportedFieldsModel (){ FieldName = "Anmärkning 2", FieldValue = "anm2" },
                new Models.ExportedFieldsModel (){ FieldName = "Anmärkning 3", FieldValue = "anm3" },
            };

            // DataSource, DisplayMember and ValueMember are set before the SelectedValue binding
            // so a stored code can be matched to an item; for example, an ExportedField of "anm2"
            // selects "Anmärkning 2".
            cbExportedField.DataSource = list;
            cbExportedField.DisplayMember = "FieldName";
            cbExportedField.ValueMember = "FieldValue";
            cbExportedField.DataBindings.Add(new Binding("SelectedValue",
                DataSource, "ExportedField", true, DataSourceUpdateMode.OnPropertyChanged));

            // SQL
            CBSQLAuthMode.DataSource = Helpers.EnumHelper.ToList(prof.CompanySQLAuthMode.GetType());
            // Items show their Value text, while Key is the value compared with CompanySQLAuthMode
            // through the SelectedValue binding.
            CBSQLAuthMode.DisplayMember = "Value";
            CBSQLAuthMode.ValueMember = "Key";
            // These three bindings use the default update mode, OnValidation, so the profile
            // changes only when the control validates (for example on losing focus), not on every
            // keystroke.
            TBSQLUsername.DataBindings.Add(new Binding("Text", DataSource, nameof(Profile.CompanySQLUsername)));
            TBSQLPassword.DataBindings.Add(new Binding("Text", DataSource, nameof(Profile.CompanySQLPassword)));
            CBSQLAuthMode.DataBindings.Add(new Binding(
                "SelectedValue", DataSource, nameof(Profile.CompanySQLAuthMode)));

        }

        private void Button1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// An async void handler, so exceptions must be caught here. The whole profile is passed,
        /// so the current key and endpoint are used.
        /// </summary>
        private async void btnGetNameAOL_Click(object sender, EventArgs e)
        {
            try
            {
                var aolCompanyName = await ApplicationController.GetCompanyName(DataSource);
                // Setting the text also updates the profile's AOLName through the binding.
                tbAOLName.Text = aolCompanyName;
            }
            catch (UnauthorizedAccessException ex)
            {
                // The exception message is passed as the dialog caption, not appended to the text.
                MessageBox.Show("Kunde inte hämta företagsnamn från AOL eftersom autentiseringen misslyckades", ex.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Kunde inte hämta företagsnamn från AOL, kontrollera inställningarna. Fel: " +  ex.Message);

            }
        }

        private void btnTestConnections_Click(object sender, EventArgs e)
        {
            // Runs synchronously on the UI thread. The designer creates this button hidden.
            TestConnectionsResult result = ApplicationController.TestConnections(DataSource);
            MessageBox.Show($"{result.CompanyName:s} \r\n API-{result.APIResult:s}\r\n OLEDB-{result.OLEDBResult:s}\r\n");
        }

        [Obsolete("Deprectated use get company name via sql instead")]
        private void buttonTESTSQL_Click(object sender, EventArgs e)
        {
            try
            {
                // The button is disabled during the lookup, and finally turns it back on even when
                // a step throws.
                if (sender is Button btn) btn.Enabled = false;


                // Reads directly from the controls. If no authentication mode is selected,
                // unboxing the null SelectedValue throws, and the outer catch reports it.
                AdkUtils.InitDefaultSQLHelper(
                    TBCompanyPath.Text,
                    (IntegrationSqlAuthModes)CBSQLAuthMode.SelectedValue,
                    TBSQLUsername.Text,
                    TBSQLPassword.Text);
                // Stores the current connection string under "ODBC" in EnvInfo before the query
                // runs.
                EnvInfo.Add("ODBC", AdkUtils.GetCurrentCompanyConnectionString(false));

                // The result box is bound to the profile's VismaName, so a failed SQL query is
                // shown in a dialog and not in the box.
                try
                {
                    this.tbSQLResult.Text = AdkUtils.GetCompanyNameFromSQL();
                    // The green colour marks a successful query; nothing here resets it.
                    if (sender is Button btn2) btn2.BackColor = Color.PaleGreen;
                }
                catch (Exception e1)
                {
                    MessageBox.Show("Kunde inte hämta företagsnamn via SQL: " + e1.Message);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Kunde inte hämta företagsnamn via SQL: " + ex.Message);
            }
            finally
            {
                if (sender is Button btn) btn.Enabled = true;
            }


        }

        private void btnSelectAccounts_Click(object sender, EventArgs e)
        {
            // The using declaration disposes the dialog when the method returns.
            using var selectAccountsToExportForm = new SelectAccountsToExportForm();
            selectAccountsToExportForm.Profile = DataSource;
            // Any result other than OK leaves the profile and the saved settings untouched.
            if (selectAccountsToExportForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Replaces the whole Accounts array, keeping only the number and year of each selected
            // account. An empty selection stores an empty array.
            var result = DataSource.Accounts = selectAccountsToExportForm.SelectedAccounts.Select(x => new AccountSetting
            {
                Number = x.AccountNumber,
                YearId = x.YearId
            }).ToArray();


            // Persists the settings immediately, without waiting for any other save of the
            // profile.
            AttestOnlineSync.Globals.Instance.Save();
        }

        private void btnSelectSuppliers_Click(object sender, EventArgs e)
        {
            using var selectSuppliersToExportForm = new SelectSuppliersToExportForm();
            selectSuppliersToExportForm.Profile = DataSource;
            if (selectSuppliersToExportForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            var result = selectSuppliersToExportForm.SelectedSuppliers;   

            // Replaces the profile's supplier list with the dialog's selection before saving.
            DataSource.Suppliers = result;

            AttestOnlineSync.Globals.Instance.Save();

            selectSuppliersToExportForm.Profile.Suppliers = result;
        }
    }
}

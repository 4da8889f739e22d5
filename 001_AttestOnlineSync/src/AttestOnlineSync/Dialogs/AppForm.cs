/*
 * Runs the window that starts a full synchronisation or a single manual export or import, and
 * shows the results of each kind in its own grid or label. The constructor gives every result grid
 * a BindingSource typed to a row view model, so the grid has its columns before any data exists.
 * Each action handler later swaps that source's DataSource for the Rows list returned by
 * ApplicationController. Load makes the first profile in Globals.Instance the current one and
 * binds the header labels and the profile combo to it. Both the combo and OnProfileChanged keep
 * the selection in step with Globals.Instance.CurrentProfile.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MiviMex.Controllers;
using BELNOLIO.Logging;
using AttestOnlineSync.Conf;
using AttestOnlineSync.Controllers;
using AttestOnlineSync.DataTypes;
using AttestOnlineSync.Helpers;
using WeifenLuo.WinFormsUI.Docking;
using AttestOnlineSync.Models.View.Attachments;
using AttestOnlineSync.Services;
using AttestOnlineSync.Models.View.Certifiers;
using AttestOnlineSync.Models.View.SupplierInvoices;
using Enums.AOL;

namespace AttestOnlineSync.Dialogs
{
    public partial class AppForm : DockContent
    {

        /// <summary>
        /// Main form constructor
        /// </summary>
        public AppForm()
        {
            // InitializeComponent must run first, because it creates every grid and binding source
            // that the lines below reassign.
            InitializeComponent();
            this.bsinvoices.DataSource = typeof(Models.View.SupplierInvoice.ViewModelResultsSupplierInvoicesCombinedRow);
            this.dgResultInvoices.DataSource = this.bsinvoices;
            this.bscertified.DataSource = typeof(Models.View.Certify.ViewModelResultsCertifyCombinedRow);
            this.dgResultCertified.DataSource = this.bscertified;
            this.bsattachments.DataSource = typeof(Models.View.Attachments.ViewModelResultsExportAttachmentsRow);
            this.dgResultAttachments.DataSource = this.bsattachments;
            // This replaces the invoice row type that InitializeComponent gives bsprojects.
            // dgResultProject has no designer columns and keeps the default column
            // auto-generation, so its columns come from ViewModelProjectsExportsRow.
            this.bsprojects.DataSource = typeof(Models.View.Projects.ViewModelProjectsExportsRow);
            this.dgResultProject.DataSource = this.bsprojects;
            // The synchronisation grid is typed to ViewModelResultsExportCertifiers, while the
            // manual certifier grid further down uses ViewModelResultsExportCertifiersRow.
            this.bscertifiers.DataSource = typeof(Models.View.Certifiers.ViewModelResultsExportCertifiers);
            this.dgResultCertifiers.DataSource = this.bscertifiers;

            //Manual

            this.bsinvoicesmanual.DataSource = typeof(Models.View.SupplierInvoice.ViewModelResultsSupplierInvoicesCombinedRow);
            // The manual grids get their own binding sources, so a manual run and a full
            // synchronisation show separate results. dgResultInvoicesManual is bound to bsinvoices
            // in the designer and is moved to bsinvoicesmanual here.
            this.dgResultInvoicesManual.DataSource = this.bsinvoicesmanual;

            this.bsattachmentsmanual.DataSource = typeof(Models.View.Attachments.ViewModelResultsExportAttachmentsRow);
            this.dgResultAttachmentsManual.DataSource = this.bsattachmentsmanual;

            this.bscertifiedmanual.DataSource = typeof(Models.View.Certify.ViewModelResultsCertifyCombinedRow);
            this.dgResultCertifiedManual.DataSource = this.bscertifiedmanual;

            this.bsprojectsmanual.DataSource = typeof(Models.View.Projects.ViewModelProjectsExportsRow);
            this.dgExportProjectsManual.DataSource = this.bsprojectsmanual;

            // bscertifiersmanual comes from the field initializer rather than the designer, and
            // field initializers run before the constructor body, so it already exists here.
            this.bscertifiersmanual.DataSource = typeof(Models.View.Certifiers.ViewModelResultsExportCertifiersRow);
            this.dgExportCertifiersManual.DataSource = this.bscertifiersmanual;

        }

        object LicenseRegisterService;

        /// <summary>
        /// This is the only binding source the designer does not declare. It feeds
        /// dgExportCertifiersManual and is refilled by btnAttest_Click_2.
        /// </summary>
        private readonly BindingSource bscertifiersmanual = new BindingSource();

        /// <summary>
        /// This equals the RGB value 29, 90, 150 that the designer uses for text, so grid text and
        /// tab text painted in code match the designer-set labels.
        /// </summary>
        readonly Color ourBlue = ColorTranslator.FromHtml("#1d5a96");

        /// <summary>
        /// On form Load event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void AppForm_Load(object sender, EventArgs e)
        {

            // The title comes from assembly metadata rather than from the resource file.
            AppTitleLabel.Text = AssemblyInfo.Product;

            // With OwnerDrawFixed, the DrawItem handlers subscribed below paint every tab header.
            // Subscribing to DrawItem is what makes the headers appear at all.
            tabControl.DrawMode = TabDrawMode.OwnerDrawFixed;
            tabControl.SizeMode = TabSizeMode.Normal;

            tabControlSynchronize.DrawMode = TabDrawMode.OwnerDrawFixed;
            tabControlSynchronize.SizeMode = TabSizeMode.Normal;

            tabControlManual.DrawMode = TabDrawMode.OwnerDrawFixed;
            tabControlManual.SizeMode = TabSizeMode.Normal;

            tabControl.DrawItem += new DrawItemEventHandler(tabControl1_DrawItem);
            tabControlSynchronize.DrawItem += new DrawItemEventHandler(tabControlSynchronize_DrawItem);
            tabControlManual.DrawItem += new DrawItemEventHandler(tabControlManual_DrawItem);

            // EnableHeadersVisualStyles is set to false so that the header ForeColor takes effect;
            // with visual styles on, the system theme paints the column headers instead.
            dgResultInvoices.DefaultCellStyle.ForeColor = ourBlue;
            dgResultInvoices.ColumnHeadersDefaultCellStyle.ForeColor = ourBlue;
            dgResultInvoices.EnableHeadersVisualStyles = false;
            dgResultInvoices.AllowUserToResizeColumns = true;

            dgResultAttachments.DefaultCellStyle.ForeColor = ourBlue;
            dgResultAttachments.ColumnHeadersDefaultCellStyle.ForeColor = ourBlue;
            dgResultAttachments.EnableHeadersVisualStyles = false;

            dgResultCertified.DefaultCellStyle.ForeColor = ourBlue;
            dgResultCertified.ColumnHeadersDefaultCellStyle.ForeColor = ourBlue;
            dgResultCertified.EnableHeadersVisualStyles = false;

            dgResultProject.DefaultCellStyle.ForeColor = ourBlue;
            dgResultProject.ColumnHeadersDefaultCellStyle.ForeColor = ourBlue;
            dgResultProject.EnableHeadersVisualStyles = false;

            dgResultCertifiers.DefaultCellStyle.ForeColor = ourBlue;
            dgResultCertifiers.ColumnHeadersDefaultCellStyle.ForeColor = ourBlue;
            dgResultCertifiers.EnableHeadersVisualStyles = false;


            dgResultInvoicesManual.DefaultCellStyle.ForeColor = ourBlue;
            dgResultInvoicesManual.ColumnHeadersDefaultCellStyle.ForeColor = ourBlue;
            dgResultInvoicesManual.EnableHeadersVisualStyles = false;

            dgResultAttachmentsManual.DefaultCellStyle.ForeColor = ourBlue;
            dgResultAttachmentsManual.ColumnHeadersDefaultCellStyle.ForeColor = ourBlue;
            dgResultAttachmentsManual.EnableHeadersVisualStyles = false;

            dgResultCertifiedManual.DefaultCellStyle.ForeColor = ourBlue;
            dgResultCertifiedManual.ColumnHeadersDefaultCellStyle.ForeColor = ourBlue;
            dgResultCertifiedManual.EnableHeadersVisualStyles = false;

            dgExportProjectsManual.DefaultCellStyle.ForeColor = ourBlue;
            dgExportProjectsManual.ColumnHeadersDefaultCellStyle.ForeColor = ourBlue;
            dgExportProjectsManual.EnableHeadersVisualStyles = false;

            dgExportCertifiersManual.DefaultCellStyle.ForeColor = ourBlue;
            dgExportCertifiersManual.ColumnHeadersDefaultCellStyle.ForeColor = ourBlue;
            dgExportCertifiersManual.EnableHeadersVisualStyles = false;

            // The match is exact and case-sensitive, because List.Contains compares whole strings.
            // With /nogui, this form and MainForm are hidden, but the rest of Load still runs.
            var Cmdargs = Environment.GetCommandLineArgs().ToList();
            var Nogui = Cmdargs.Contains("/nogui");
            if (Nogui)
            {
                this.Visible = false;
                MainForm.Instance.Visible = false;
            }

            // With no profiles, the error is only logged. The binding block below is skipped, so
            // the header labels keep their designer text and the combo stays empty.
            if (Globals.Instance.Profiles == null || Globals.Instance.Profiles.Count == 0)
            {
                LogController.Instance.ItemError("Ingen profil skapad, skapa under inställningar.");
            }
            if (Globals.Instance.Profiles != null && Globals.Instance.Profiles.Count() > 0)
            {
                // The first profile in the list becomes current every time the form loads.
                Globals.Instance.SetCurrentProfile(Globals.Instance.Profiles.First());

                var profile = Globals.Instance.CurrentProfile;

                bsprof.DataSource = profile;

                // The final argument is the binding's null value, so a label shows N/A while the
                // bound property is null.
                labelAOL.DataBindings.Add("Text", bsprof, "AOLName", true, DataSourceUpdateMode.OnPropertyChanged, "N/A");
                labelVisma.DataBindings.Add("Text", bsprof, "VismaName", true, DataSourceUpdateMode.OnPropertyChanged, "N/A");
                // This label binds to Globals.Instance.Settings rather than to bsprof, so
                // switching profiles does not rebind it.
                labelVismaVersion.DataBindings.Add("Text", Globals.Instance.Settings, "LastLoadedVersion", true, DataSourceUpdateMode.OnPropertyChanged, "N/A");
                labelPath.DataBindings.Add("Text", bsprof, "CompanyPath", true, DataSourceUpdateMode.OnPropertyChanged, "N/A");

                // The combo lists the same profile objects. DisplayMember and ValueMember name the
                // Display and Guid properties of each item.
                cbProfile.DataSource = Globals.Instance.Profiles;
                cbProfile.DisplayMember = "Display";
                cbProfile.ValueMember = "Guid";
                // This subscribes once per Load. The handler moves the combo selection whenever
                // the current profile is changed elsewhere.
                Globals.Instance.ProfileChanged += OnProfileChanged;
            }

        }

        /// <summary>
        /// Paints each header of tabControlManual. It fills the header with beige, or with #cce0cc
        /// when e.Index is the selected tab, then draws the centred page text in ourBlue.
        /// </summary>
        private void tabControlManual_DrawItem(object sender, DrawItemEventArgs e)
        {
            Graphics g = e.Graphics;
            TabPage currenttab = tabControlManual.TabPages[e.Index];

            using StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;

            // The text box is moved down 2 pixels and made 2 shorter, so it still ends at the
            // bottom edge. Bounds of (10, 0, 80, 20) give a text area of (10, 2, 80, 18).
            RectangleF tabtextarea = new RectangleF(e.Bounds.X, e.Bounds.Y + (2), e.Bounds.Width, e.Bounds.Height - (2));
            using SolidBrush forecolor = new SolidBrush(Color.Beige);

            Color TabBackColor = ColorTranslator.FromHtml("#cce0cc");

            if (tabControlManual.SelectedIndex == e.Index)
            {
                forecolor.Color = TabBackColor;
            }

            g.FillRectangle(forecolor, e.Bounds);
            using (var textBrush = new SolidBrush(ourBlue))
                g.DrawString(currenttab.Text, tabControlManual.Font, textBrush, tabtextarea, sf);
        }

        /// <summary>
        /// This matches the manual-tab painter. Its text colour is built locally but equals
        /// ourBlue.
        /// </summary>
        private void tabControlSynchronize_DrawItem(object sender, DrawItemEventArgs e)
        {
            Graphics g = e.Graphics;
            TabPage currenttab = tabControlSynchronize.TabPages[e.Index];

            using StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;

            RectangleF tabtextarea = new RectangleF(e.Bounds.X, e.Bounds.Y + (2), e.Bounds.Width, e.Bounds.Height - (2));
            using SolidBrush forecolor = new SolidBrush(Color.Beige);

            Color TabBarText = ColorTranslator.FromHtml("#1d5a96");
            Color TabBackColor = ColorTranslator.FromHtml("#cce0cc");

            if (tabControlSynchronize.SelectedIndex == e.Index)
            {
                forecolor.Color = TabBackColor;
            }

            g.FillRectangle(forecolor, e.Bounds);
            using (var textBrush = new SolidBrush(TabBarText))
                g.DrawString(currenttab.Text, tabControlSynchronize.Font, textBrush, tabtextarea, sf);
        }

        /// <summary>
        /// The outer tab control marks its selected header with DarkSeaGreen instead of #cce0cc.
        /// </summary>
        private void tabControl1_DrawItem(object sender, DrawItemEventArgs e)
        {
            Graphics g = e.Graphics;
            TabPage currenttab = tabControl.TabPages[e.Index];

            using StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;

            RectangleF tabtextarea = new RectangleF(e.Bounds.X, e.Bounds.Y + (2), e.Bounds.Width, e.Bounds.Height - (2));
            using SolidBrush forecolor = new SolidBrush(Color.Beige);

            Color TabBarText = ColorTranslator.FromHtml("#1d5a96");

            if (tabControl.SelectedIndex == e.Index)
            {
                forecolor.Color = Color.DarkSeaGreen;
            }

            g.FillRectangle(forecolor, e.Bounds);
            using (var textBrush = new SolidBrush(TabBarText))
                g.DrawString(currenttab.Text, tabControl.Font, textBrush, tabtextarea, sf);
            // SizeMode is set back to Normal after every header is painted.
            tabControl.SizeMode = TabSizeMode.Normal;
        }

        /// <summary>
        /// ResumeLayout sits in finally, so layout is resumed whether the export succeeds or
        /// throws.
        /// </summary>
        async void btnSuppInvoice_Click(object sender, EventArgs e)
        {
            try
            {
                SuspendLayout();
                await ApplicationController.ExportSupplierInvoicesAndAttachments();
            }
            catch (Exception exception)
            {
                LogController.Instance.ItemError("Kunde inte exportera fakturor, se loggen för mer information", exception);
            }
            finally
            {
                ResumeLayout();
            }
        }

        /// <summary>
        /// SelectionChangeCommitted fires only on a user's choice, not when code sets SelectedItem.
        /// OnProfileChanged can therefore move the combo without coming back into this handler.
        /// </summary>
        void cbProfile_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                // The as-cast yields null if the selected item is not a Profile, and that null is
                // still passed to SetCurrentProfile.
                var profile = cbProfile.SelectedItem as Profile;

                Globals.Instance.SetCurrentProfile(profile);
                // Pointing bsprof at the new current profile makes the bound header labels show
                // its names and path.
                bsprof.DataSource = Globals.Instance.CurrentProfile;
            }
            catch (Exception ex)
            {

                LogController.Instance.ItemError("Kunde inte byta profil", ex);
                MessageBox.Show("Kunde inte byta profil");
            }
        }

        void linkaol_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                var link = sender as LinkLabel;
                // The target address is read from the LinkLabel's Tag, which the designer sets.
                // Any failure to start it falls to the message below.
                Process.Start((link).Tag.ToString());
            }
            catch
            {
                MessageBox.Show("Kunde inte öppan i webbläsaren, skriv in länk manuellt");
            }
        }

        void pbEnglishLang_Click(object sender, EventArgs e)
        {
            // This changes only the current thread's CurrentCulture, which governs number and date
            // formatting. No controls or resource texts are reloaded here.
            var culture = new System.Globalization.CultureInfo("en-US");
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
        }

        void pbSwedishLang_Click(object sender, EventArgs e)
        {
            var culture = new System.Globalization.CultureInfo("sv-SE");
            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
        }

        void button1_Click(object sender, EventArgs e)
        {
            // Shows the Translator.COMPANY text in a message box.
            MessageBox.Show(Translator.COMPANY);
        }

        async void buttonSycnhronize_click(object sender, EventArgs e)
        {
            try
            {
                // The whole form is disabled while awaiting, so no second run can start. The
                // finally block re-enables it on every path, including the early returns for a
                // cancelled dialog or a null result.
                Enabled = false;
                SuspendLayout();

                Models.View.ViewModelResultSynchronize r;
                // When ShowInvoicesToExport is on, the user picks invoices first. Cancel ends the
                // handler before any controller call is made.
                if (Globals.Instance.Settings.ShowInvoicesToExport)
                {

                    using var f = new SelectInvoicesToExportForm();
                    f.Icon = MainForm.Instance.Icon;
                    if (f.ShowDialog() ==
                        DialogResult.Cancel)
                    {
                        return;
                    }
                    var modelItems = f.SelectedInvoices;

                    // Each selected item is unwrapped through Src into the invoice list that is
                    // passed to Synchronize.
                    var i = new Models.VismaSupplierInvoices()
                    {
                        Invoices = modelItems.Select(x => x.Src).ToList()
                    };

                    r = await ApplicationController.Synchronize(null, i);
                }
                else
                {
                    r = await ApplicationController.Synchronize();
                }

                // A null result leaves every grid and label as it was, and points the user to the
                // log.
                if (r == null)
                {
                    MessageBox.Show("Resultatet är tomt, kolla loggen för fel");
                    return;
                }


                // Replacing DataSource swaps each grid's rows. The columns stay, because each
                // source was typed in the constructor or the designer.
                this.bsattachments.DataSource = r.ExportAttachments.Rows;
                this.bscertified.DataSource = r.ImportCertified.Rows;
                this.bsinvoices.DataSource = r.ExportInvoices.Rows;
                this.bsprojects.DataSource = r.ExportProjects.Rows;
                this.bscertifiers.DataSource = r.ExportCertifiers.Rows;

                // Accounts, BookingYears, and profit centre
                this.lBookingYearResult.Text = EnumHelper.GetDescription(r.ExportBookingYears.Result);
                // EnumHelper.GetDescription turns each result enum value into display text for its
                // label.
                this.lAccountsResult.Text = EnumHelper.GetDescription(r.ExportAccounts.Result);
                this.lProfitCentreResult.Text = EnumHelper.GetDescription(r.ExportProfitCentres.Result);

                // Suppliers
                var ffstr = new System.Text.StringBuilder();
                // Writes one line per supplier result, in the order of ExportSuppliers.
                foreach (Models.View.ViewModelResultExportSuppliers ei in r.ExportSuppliers)
                {
                    ffstr.AppendLine(EnumHelper.GetDescription(ei.Result));
                };
                this.ResultSuppliersTxt.Text = ffstr.ToString();

                // Finds the first supplier result other than NA. It is used only to decide whether
                // the suppliers tab gets focus.
                var actionLesSupplierF = r.ExportSuppliers.Where(x => x.Result != AOLSuppliersResponseResult.NA).FirstOrDefault();
                // END Suppliers

                tabControl.SelectedIndex = tabControl.TabPages.IndexOf(tabPageSynchronize);
                // Picks the sub-tab in this priority: invoices, certified, attachments, projects,
                // certifiers, booking year, accounts, profit centres, suppliers. With 0 invoices,
                // 3 certified and 2 attachment rows, tabImportCerfied is chosen. If nothing
                // matches, the sub-tab selection is left unchanged.
                if (r.ExportInvoices.Rows != null && r.ExportInvoices.Rows.Count > 0)
                {
                    tabControlSynchronize.SelectedIndex = tabControlSynchronize.TabPages.IndexOf(tabExportInvoices);
                }
                else if (r.ImportCertified.Rows != null && r.ImportCertified.Rows.Count > 0)
                {
                    tabControlSynchronize.SelectedIndex = tabControlSynchronize.TabPages.IndexOf(tabImportCerfied);
                }
                else if (r.ExportAttachments.Rows != null && r.ExportAttachments.Rows.Count > 0)
                {
                    tabControlSynchronize.SelectedIndex = tabControlSynchronize.TabPages.IndexOf(tabExportAttachments);
                }
                else if (r.ExportProjects.Rows != null && r.ExportProjects.Rows.Count > 0)
                {
                    tabControlSynchronize.SelectedIndex = tabControlSynchronize.TabPages.IndexOf(tabExportProjects);
                }
                else if (r.ExportCertifiers.Rows != null && r.ExportCertifiers.Rows.Count > 0)
                {
                    tabControlSynchronize.SelectedIndex = tabControlSynchronize.TabPages.IndexOf(tabExportCertifiers);
                }
                else if (r.ExportBookingYears.Result != AOLBookingYearResponseResults.NA)
                {
                    tabControlSynchronize.SelectedIndex = tabControlSynchronize.TabPages.IndexOf(tabBookingYear);
                }
                else if (r.ExportAccounts.Result != AOLAccountsResponseResults.NA)
                {
                    tabControlSynchronize.SelectedIndex = tabControlSynchronize.TabPages.IndexOf(tabAccounts);
                }
                else if (r.ExportProfitCentres.Result != AOLProfitCentresResponseResults.NA)
                {
                    tabControlSynchronize.SelectedIndex = tabControlSynchronize.TabPages.IndexOf(tabProfitCentres);
                }
                else if (actionLesSupplierF != null)
                {
                    tabControlSynchronize.SelectedIndex = tabControlSynchronize.TabPages.IndexOf(tabSuppliers);
                }

                // The current profile is read after synchronising and supplies the key and
                // endpoint for the uploads below.
                var p = Globals.Instance.CurrentProfile;

                // The log upload is skipped when the DisableUploadingOfLogs setting is true.
                if (!Globals.Instance.Settings.DisableUploadingOfLogs)
                {
                    // Upload log files to S3
                    var logUploader = new S3LogUploaderService();
                    await logUploader.Handle(p);
                }

                // Upload current client version
                var clientVersionController = new ClientVersionControllerV1();
                // The client version is sent on every run that reaches this line. If it throws,
                // the failure is logged like a synchronisation error, even though the grids are
                // already filled.
                await clientVersionController.Put(p.APIKey, p.Endpoint);

            }
            catch (Exception exception)
            {
                // Failures are only logged here; the null-result case is the only one that shows a
                // dialog.
                LogController.Instance.ItemError("Kunde inte synkronisera, se loggen för mer information", exception);
            }
            finally
            {
                Enabled = true;
                ResumeLayout();
            }
        }

        async void button6_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = false;
                SuspendLayout();

                // A run from the manual tab writes back safely, unlike a full synchronisation.
                var r = await ApplicationController.ImportCertified(safe: true);

                // The result rows replace the contents of the manual certified grid only; the
                // synchronisation grids are left alone.
                this.bscertifiedmanual.DataSource = r.Rows;
            }
            catch (Exception err)
            {
                LogController.Instance.ItemError("Kunde inte exportera bilagor, se loggen för mer information", err);
            }
            finally
            {
                Enabled = true;
                ResumeLayout();
            }
        }

        async void btnExportInvoices_click(object sender, EventArgs e)
        {
            try
            {
                SuspendLayout();
                Enabled = false;

                // This uses the same ShowInvoicesToExport setting as the full synchronisation.
                // Cancel returns at once, and finally restores the form.
                if (Globals.Instance.Settings.ShowInvoicesToExport)
                {

                    using var f = new SelectInvoicesToExportForm();
                    if (f.ShowDialog() ==
                        DialogResult.Cancel)
                    {
                        return;
                    }
                    var modelItems = f.SelectedInvoices;

                    var i = new Models.VismaSupplierInvoices()
                    {
                        Invoices = modelItems.Select(x => x.Src).ToList()
                    };
                    // The second argument, true, marks the invoices as exported the safe way.
                    var r = await ApplicationController.ExportSupplierInvoices(null, true, i);
                    this.bsinvoicesmanual.DataSource = r.Rows;
                }
                else
                {
                    // Only safe is named, so every other parameter of ExportSupplierInvoices keeps
                    // its default.
                    var r = await ApplicationController.ExportSupplierInvoices(safe: true);
                    this.bsinvoicesmanual.DataSource = r.Rows;
                }


            }
            catch (Exception err)
            {
                LogController.Instance.ItemError("Kunde inte exportera fakturor, se loggen för mer information", err);
            }
            finally
            {
                Enabled = true;
                ResumeLayout();
            }
        }

        async void buttonExportMarkedAttachments_Click(object sender, EventArgs e)
        {
            try
            {
                Enabled = false;
                SuspendLayout();
                using var f = new SelectAttachmentsToExportForm();
                f.Icon = MainForm.Instance.Icon;
                // The dialog's result is ignored. Cancelling is detected only through a null or
                // empty SelectedInvoices.
                f.ShowDialog(this);
                var l = f.SelectedInvoices;
                if (l == null || l.Length == 0)
                {
                    return;
                }

                // Only the document numbers of the chosen rows are passed on. The debug flag comes
                // from the cbExportAttDebug checkbox.
                var r = await ApplicationController.ExportAttachments(invs: l.Select(x => x.DocumentNumber).ToArray(), debug: cbExportAttDebug.Checked);
                this.bsattachmentsmanual.DataSource = r.Rows;
            }
            catch (Exception err)
            {
                LogController.Instance.ItemError("Kunde inte exportera bilagor, se loggen för mer information", err);
                // Unlike the other handlers, this one also shows a message box after logging.
                MessageBox.Show("Kunde inte exportera bilagor");
            }
            finally
            {
                Enabled = true;
                ResumeLayout();
            }
        }

        async void btnProjects_Click_1(object sender, EventArgs e)
        {
            try
            {
                Enabled = false;
                SuspendLayout();
                // Projects are exported with no selection step; the returned rows fill the manual
                // projects grid.
                var r = await ApplicationController.ExportProjects();
                this.bsprojectsmanual.DataSource = r.Rows;

            }
            catch (Exception exception)
            {
                LogController.Instance.ItemError("Kunde inte exportera projekt, se loggen för mer information", exception);

            }
            finally
            {
                Enabled = true;
                ResumeLayout();
            }
        }

        async void btnAttest_Click_2(object sender, EventArgs e)
        {
            try
            {
                Enabled = false;
                SuspendLayout();
                // The returned rows go to bscertifiersmanual, the binding source created by the
                // field initializer.
                var r = await ApplicationController.ExportCertifiers();
                this.bscertifiersmanual.DataSource = r.Rows;
            }
            catch (Exception exception)
            {
                LogController.Instance.ItemError("Kunde inte exportera projekt, se loggen för mer information", exception);
            }
            finally
            {
                Enabled = true;
                ResumeLayout();
            }
        }



        /// <summary>
        /// Handle profil changed
        /// </summary>
        /// <param name="sender">the one that sent</param>
        /// <param name="args">event arguments</param>
        void OnProfileChanged(object sender, EventArgs args)
        {
            try
            {
                // Setting SelectedItem selects the matching profile object in the bound list. Any
                // exception, such as one raised during form teardown, is swallowed so that a
                // profile change elsewhere never fails because of this form.
                cbProfile.SelectedItem = Globals.Instance.CurrentProfile;
            }
            catch
            { }
        }
    }
}

/*
 * Static entry points that resolve a profile and hand the work to ExportController,
 * ImportController, VismaController and related controllers, logging failures in Swedish through
 * LogController. Most entry points pass their optional profile through ProfileHelper.GetProfile,
 * log any failure and rethrow it, so callers still see the exception. GetInvoicesToExport does
 * more than delegate: it annotates each listed invoice with its attachment letters and a
 * missing-attachment count, and it stores the required attachment types in shared static state
 * that PossibleAttachmentTypes then returns. Synchronize runs the export and import steps in a
 * fixed order. It carries on past most step failures but stops on UnauthorizedAccessException.
 */
using AttestOnlineSync.DataTypes;
using AttestOnlineSync.Exceptions;
using AttestOnlineSync.Helpers;
using AttestOnlineSync.Models;
using AttestOnlineSync.Models.View;
using AttestOnlineSync.Models.View.Attachments;
using AttestOnlineSync.Models.View.Certifiers;
using AttestOnlineSync.Models.View.Certify;
using AttestOnlineSync.Models.View.Projects;
using AttestOnlineSync.Models.View.SupplierInvoice;
using AttestOnlineSync.Models.View.SupplierInvoices;
using BELNOLIO.Helpers;
using BELNOLIO.Logging;
using Enums.AOL;
using Enums.Visma;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;

namespace AttestOnlineSync.Controllers
{
    /// <summary>
    /// Has only static members, so every caller shares the attachmentTypes state below.
    /// </summary>
    public class ApplicationController
    {
        /// <summary>
        /// Null until the first GetInvoicesToExport call. Each later call replaces it, so it
        /// reflects the profile used in the most recent listing.
        /// </summary>
        private static HashSet<VismaAttachmentTypes> attachmentTypes;

        /// <summary>
        /// Returns the stored set itself rather than a copy, so a caller that changes it changes
        /// what every other caller sees.
        /// </summary>
        public static HashSet<VismaAttachmentTypes> PossibleAttachmentTypes
        {
            get
            {
                return attachmentTypes;
            }
        }

        /// <summary>
        /// Points FilesystemHelper at the folder returned by Globals.GetProfileFolder.
        /// </summary>
        internal static void Init()
        {
            FilesystemHelper.SetWorkFolder(Globals.GetProfileFolder());
        }

        /// <summary>
        /// Loads the exportable invoices and fetches all attachments for their document numbers in
        /// one call. It then indexes both by document number and lets the two helpers write into
        /// the invoice items in place. The items in the dictionary are the same objects as those in
        /// res.Items, so the returned model carries the annotations.
        /// </summary>
        internal async static Task<SelectInvoicesToExportModel> GetInvoicesToExport(Profile p = null)
        {
            try
            {
                p = ProfileHelper.GetProfile(p);

                var res = SelectInvoicesToExportModel.CreateFrom(await ExportController.GetInvoicesToExport(p));

                var attachments = ExportController.GetAttachmentsFor(p, res.Items.Select(x => x.DocumentNumber).ToArray());

                // Grouping before ToDictionary avoids a duplicate-key exception. When a document
                // number appears twice, only its first item is kept here, so only that item gets
                // Attachments and MissingDocument set.
                var dicti = res.Items
                    .GroupBy(x => x.DocumentNumber)
                    .ToDictionary(x => x.Key, x => x.FirstOrDefault());

                // Each document number maps to all of its attachment rows, for example two PDFs
                // and one document for the same invoice.
                var dicta = attachments.Rows.GroupBy(x => x.DocumentNr)
                    .ToDictionary(x => x.Key, x => x.ToArray());

                // Both helpers catch and log their own exceptions, so a failure while annotating
                // never stops the invoice list from being returned.
                CreateAttachmentString(p, dicti, dicta);

                attachmentTypes = CheckForMissingAttachments(p, dicti, dicta);

                return res;
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Kunde inte hämta fakturor att exportera", ex);

                throw;
            }
        }

        /// <summary>
        /// Builds the set of required types from the profile's three check flags. It then sets
        /// MissingDocument on every invoice to the number of required types it lacks. For example,
        /// with PDF and DOCUMENT required, an invoice with only a PDF gets 1 and an invoice with no
        /// attachments gets 2. If an exception occurs, the set built so far is returned, and only
        /// the invoices reached before the failure have their counts set.
        /// </summary>
        private static HashSet<VismaAttachmentTypes> CheckForMissingAttachments(Profile p, Dictionary<int, SelectInvoiceToExportModelItem> dicti, Dictionary<int, AttachmentModel[]> dicta)
        {
            HashSet<VismaAttachmentTypes> vismaAttachmentTypes = new HashSet<VismaAttachmentTypes>();
            try
            {
                // A null flag counts as off, the same as false.
                if (p.CheckSupplementedPDF ?? false)
                    vismaAttachmentTypes.Add(VismaAttachmentTypes.SUPPLEMENTEDPDF);
                if (p.CheckPDF ?? false)
                    vismaAttachmentTypes.Add(VismaAttachmentTypes.PDF);
                if (p.CheckDocument ?? false)
                    vismaAttachmentTypes.Add(VismaAttachmentTypes.DOCUMENT);

                // With no flag set there is nothing to check, so MissingDocument is left at
                // whatever value the model already had.
                if (!vismaAttachmentTypes.Any())
                    return vismaAttachmentTypes;

                // GroupJoin followed by SelectMany with DefaultIfEmpty forms a left outer join, so
                // every invoice appears once, even one with no attachments. Keys in dicta are
                // unique, so each group holds at most one entry. For an invoice with no match, the
                // default KeyValuePair is used, and its Value is null.
                foreach (var item in dicti.GroupJoin(dicta, x => x.Key, y => y.Key, (x, g) => new { x, g })
                    .SelectMany(x => x.g.DefaultIfEmpty(), (x, result) =>
                    {
                        var id = x.x.Key;
                        // A null Value means the invoice has no attachments, which gives an empty
                        // set, so every required type then counts as missing.
                        var am = result.Value != null ? new HashSet<VismaAttachmentTypes>(result.Value?.Select(a => a.Type).Distinct()) : new HashSet<VismaAttachmentTypes>();
                        return new { id, Attachments = am, Value = x.x.Value };
                    }))
                {
                    var missing = vismaAttachmentTypes.Count(x => !item.Attachments.Contains(x));
                    item.Value.MissingDocument = missing;
                }

                return vismaAttachmentTypes;
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Kunde inte kontrollera bilagstyper", ex);
                return vismaAttachmentTypes;
            }
        }

        /// <summary>
        /// For each invoice that has attachments, builds a short code from the first letter, in
        /// upper case, of each attachment type's description. The letters are deduplicated and
        /// sorted, so types described as starting with "p" and "d" give "DP". Two types whose
        /// descriptions share a first letter show as one letter. Invoices without attachments keep
        /// their existing Attachments value. Attachments for document numbers that are not in the
        /// invoice list are ignored.
        /// </summary>
        private static void CreateAttachmentString(Profile p, Dictionary<int, SelectInvoiceToExportModelItem> dicti, Dictionary<int, AttachmentModel[]> dicta)
        {
            try
            {
                foreach (var item in dicta)
                {
                    if (dicti.TryGetValue(item.Key, out SelectInvoiceToExportModelItem val))
                    {
                        // Substring(0, 1) throws on an empty description. The catch below then
                        // ends the loop, and invoices not yet reached keep their old value.
                        var a = item.Value.GroupBy(x => x.Type)
                            .Select(x => EnumHelper.GetDescription(x.Key).Substring(0, 1).ToUpper())
                            .Distinct()
                            .OrderBy(x => x);

                        val.Attachments = string.Join("", a);
                    }
                }
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Kunde inte hämta ut bilagstyper", ex);
            }
        }

        /// <summary>
        /// The Visma call is synchronous, so it runs on a task through Task.Factory.StartNew and
        /// the caller can await it. The result is wrapped in the same model type that the export
        /// list uses.
        /// </summary>
        internal async static Task<SelectInvoicesToExportModel> GetInvoicesToUncertify(Profile p = null)
        {
            try
            {
                p = ProfileHelper.GetProfile(p);

                return SelectInvoicesToExportModel.CreateFrom(await Task.Factory.StartNew(() => VismaController.GetSupplierInvoicesToUncertify(p)));
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Kunde inte hämta fakturor att exportera", ex);

                throw;
            }
        }

        /// <summary>
        /// The safe flag defaults to true here. Synchronize calls ImportController directly with
        /// false instead of going through this method.
        /// </summary>
        internal async static Task<ViewModelResultsCertifyCombined> ImportCertified(Profile p = null, bool safe = true)
        {
            try
            {
                p = ProfileHelper.GetProfile(p);

                return await ImportController.ImportCertified(p, safe);
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Kunde inte importera attest", ex);

                throw;
            }
        }

        internal static Models.ODBC.ODBCAccountsModel[] GetAllAccounts(Profile p = null)
        {
            try
            {
                p = ProfileHelper.GetProfile(p);

                return AccountsController.GetAllAccounts(p);
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Kunde inte hämta ut konton", ex);

                throw;
            }
        }

        /// <summary>
        /// Revokes a single invoice by document number through RevokeInvoiceUnsafe. The profile is
        /// still passed through ProfileHelper.GetProfile.
        /// </summary>
        public static void RemoveInvoiceFromAttest(int documentNumber, Profile p)
        {
            try
            {
                p = ProfileHelper.GetProfile(p);

                VismaController.RevokeInvoiceUnsafe(documentNumber, p);
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Kunde inte ta bort  faktura från flöde", ex);

                throw;
            }
        }

        /// <summary>
        /// The log category is opened before the profile is resolved, so even a profile failure is
        /// logged inside it. The finally block closes the category on success and on failure. The
        /// supplier, profit centre, account and booking year exports follow the same pattern.
        /// </summary>
        internal async static Task<ViewModelProjectsExports> ExportProjects(Profile p = null)
        {
            LogController.Instance.CategoryOpen("Exporterar Projekt - Start");

            try
            {
                p = ProfileHelper.GetProfile(p);

                return await ExportController.ExportProjects(p);
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Kunde inte exportera projekt", ex);

                throw;
            }
            finally
            {
                LogController.Instance.CategoryClose(string.Empty);
            }
        }

        /// <summary>
        /// Makes one ExportController call that covers both invoices and attachments.
        /// ExportSupplierInvoices, by contrast, exports invoices and then marks them as exported in
        /// two separate calls.
        /// </summary>
        internal async static Task<ViewModelExportSupplierInvoicesResult> ExportSupplierInvoicesAndAttachments(Profile p = null)
        {
            try
            {
                p = ProfileHelper.GetProfile(p);

                return await ExportController.ExportInvoicesAndAttachments(p);
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Kunde inte exportera fakturor", ex);

                throw;
            }
        }

        /// <summary>
        /// Authentication failures get their own log message before the general handler. The
        /// category is opened inside the try, and the finally block still closes it.
        /// </summary>
        internal async static Task<ViewModelResultsExportCertifiers> ExportCertifiers(Profile p = null)
        {
            try
            {
                LogController.Instance.CategoryOpen("Export attestanter - Start");

                p = ProfileHelper.GetProfile(p);

                return await ExportController.ExportCertifiers(p);
            }
            catch (UnauthorizedAccessException ex)
            {
                LogController.Instance.ItemError("Autentisering misslyckades", ex);
                throw;
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Kunde inte exportera attestanter", ex);

                throw;
            }
            finally
            {
                LogController.Instance.CategoryClose(string.Empty);
            }
        }

        internal async static Task<string> GetCompanyName(Profile p = null)
        {
            try
            {
                p = ProfileHelper.GetProfile(p);

                // FirstOrDefault gives null when Data is empty.
                return (await CompanyController.GetCompanyName(p)).Data.FirstOrDefault();
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Kunde inte hämta företagsnamn", ex);

                throw;
            }
        }

        /// <summary>
        /// invoicesinput, when given, limits the invoice export to those invoices. Otherwise the
        /// export decides which invoices to send.
        /// </summary>
        internal async static Task<ViewModelResultSynchronize> Synchronize(Profile p = null, VismaSupplierInvoices invoicesinput=null)
        {
            // Runs ten steps in order: booking years, accounts, projects, profit centres,
            // certifier export, import of certified invoices, invoice export, attachment export,
            // suppliers, and remarks on manually certified invoices. Each of the first eight
            // catches its own exceptions and logs that it is continuing, but rethrows
            // UnauthorizedAccessException at once. The last two steps have no recovery, so any
            // failure in them ends the run. A step that fails or is skipped leaves its result
            // property null, except booking years and accounts, which record Failed. Step methods
            // that log their own errors are logged a second time here.
            try
            {
                p = ProfileHelper.GetProfile(p);

                LogController.Instance.CategoryOpen($"Synkronisering av Profil {p.Display} - Start");

                var res = new ViewModelResultSynchronize();

                try
                {
                    // A null Accounts array makes the comparison false, so booking years are
                    // skipped as well as when the array is empty. Accounts use the same test.
                    if (p.Accounts?.Length > 0)
                        res.ExportBookingYears = await ExportBookingYears(p);
                    else
                        LogController.Instance.ItemInfo("Inga konton valda, hoppar bokföringsår");
                }
                catch (UnauthorizedAccessException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    LogController.Instance.ItemError("Fel vid synkronisering av bokföringsår, fortsätter", ex);
                    // Recording an explicit Failed result lets callers tell a failed step from a
                    // skipped one, which stays null.
                    res.ExportBookingYears = new ViewModelResultsExportBookingYear() { Result = AOLBookingYearResponseResults.Failed };
                }

                try
                {
                    if (p.Accounts?.Length > 0)
                        res.ExportAccounts = await ExportAccounts(p);
                    else
                        LogController.Instance.ItemInfo("Inga konto valda, hoppar konton");
                }
                catch (UnauthorizedAccessException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    LogController.Instance.ItemError("Fel vid synkronisering av konton, fortsätter", ex);
                    res.ExportAccounts = new ViewModelResultsExportAccounts() { Result = AOLAccountsResponseResults.Failed };
                }

                try
                {
                    res.ExportProjects = await ExportProjects(p);
                }
                catch (UnauthorizedAccessException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    LogController.Instance.ItemError("Fel vid synkronisering av projekt, fortsätter", ex);
                }

                try
                {
                    res.ExportProfitCentres = await ExportProfitCentres(p);
                }
                catch (UnauthorizedAccessException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    LogController.Instance.ItemError("Fel vid synkronisering av resultatenheter, fortsätter", ex);
                }

                try
                {
                    res.ExportCertifiers = await ExportCertifiers(p);
                }
                catch (UnauthorizedAccessException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    LogController.Instance.ItemError("Fel vid export av attestanter, fortsätter", ex);
                }

                try
                {
                    // Calls ImportController directly with safe set to false, so this method's own
                    // ImportCertified wrapper and its error log are not used.
                    res.ImportCertified = await ImportController.ImportCertified(p, false);
                }
                catch (UnauthorizedAccessException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    LogController.Instance.ItemError("Fel vid import av attesterade fakturor, fortsätter", ex);
                }

                try
                {
                    // Uses safe set to false. The optional invoicesinput limits which invoices are
                    // exported.
                    res.ExportInvoices = await ExportSupplierInvoices(p, false, invoicesinput);
                }
                catch (UnauthorizedAccessException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    LogController.Instance.ItemError("Fel vid export av leverantörsfakturor, fortsätter", ex);
                }

                try
                {
                    // Attachments are exported only for the document numbers in this run's
                    // exported rows. When none were exported, ExportAttachments stays null.
                    var invs = res.ExportInvoices.Rows.Select(x => x.DocumentNumber).ToArray();

                    if (invs.Length == 0)
                    {
                        LogController.Instance.NewMessage("Inga fakturor exporterade, därav inga bilagor att exportera");
                    }
                    else
                    {
                        res.ExportAttachments = await ExportController.ExportAttachments(p, invs, false);
                    }
                }
                catch (UnauthorizedAccessException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    LogController.Instance.ItemError("Fel vid export av bilagor, fortsätter", ex);
                }

                try
                {
                    // An explicit supplier list takes precedence over the flag. For example, three
                    // listed suppliers are exported even when ExportSuppliers is false. With an
                    // empty list and the flag set, null is passed instead. Exceptions from this
                    // step and the next reach the outer handlers and end the synchronization.
                    if (p.ExportSuppliers || p.Suppliers.Count > 0)
                    {
                        if (p.Suppliers.Count > 0)
                            res.ExportSuppliers = await ExportSuppliers(p.Suppliers, p);
                        else if (p.ExportSuppliers)
                            res.ExportSuppliers = await ExportSuppliers(null, p);
                    }

                }
                catch (Exception)
                {
                    throw;
                }

                try
                {
                    // Finds invoices that were certified manually and writes p.ExportedField on
                    // them as a remark. The log reports how many were updated.
                    var items = VismaController.GetSupplierInvoicesWhereCertifiedManually(p);
                    if (items.Any())
                    {
                        LogController.Instance.ItemInfo("Uppdaterar anmärkning " + p.ExportedField + " på fakturorna som är manuellt attesterade");
                        VismaController.UpdateManuallyCertifiedInvoicesWithRemark(items, p);

                        LogController.Instance.ItemInfo($"Info:{p.ExportedField} på {items.Count()} fakturor är uppdaterade");
                    }
                }
                catch (Exception)
                {
                    throw;
                }

                // Properties of steps that failed or were skipped remain null, apart from the
                // Failed markers set above.
                return res;
            }
            catch (UnauthorizedAccessException ex)
            {
                // Authentication, missing-profile and other failures each get their own log
                // message. All three are rethrown.
                LogController.Instance.ItemError("Autentisering misslyckades", ex);
                throw;
            }
            catch (NoProfileSelectedException ex)
            {
                LogController.Instance.ItemError("Ingen profil vald", ex);
                throw;
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Kunde inte synkronisera", ex);

                throw;
            }
            finally
            {
                // Runs on every exit path, so the profile's log category is always closed, even
                // after an exception.
                LogController.Instance.CategoryClose("Synkronisering - Klar");
            }
        }

        /// <summary>
        /// Public, and suppliers may be null. The list is passed to ExportController unchanged.
        /// </summary>
        public async static Task<List<ViewModelResultExportSuppliers>> ExportSuppliers(List<SupplierModel> suppliers, Profile p = null)
        {
            LogController.Instance.CategoryOpen("Exporterar leverantörer - Start");

            try
            {
                p = ProfileHelper.GetProfile(p);

                return await ExportController.ExportSuppliers(p, suppliers);
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Kunde inte exportera leverantörer", ex);

                throw;
            }
            finally
            {
                LogController.Instance.CategoryClose(string.Empty);
            }
        }

        /// <summary>
        /// Private, and only reached from Synchronize. It uses the same category and rethrow
        /// pattern as ExportProjects.
        /// </summary>
        private async static Task<ViewModelResultsExportProfitCentres> ExportProfitCentres(Profile p = null)
        {
            LogController.Instance.CategoryOpen("Exporterar resultatenheter - Start");

            try
            {
                p = ProfileHelper.GetProfile(p);

                return await ExportController.ExportProfitCentres(p);
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Kunde inte exportera resultatenheter", ex);

                throw;
            }
            finally
            {
                LogController.Instance.CategoryClose(string.Empty);
            }
        }

        /// <summary>
        /// Private, and called only from Synchronize, and only when the profile has accounts
        /// selected.
        /// </summary>
        private async static Task<ViewModelResultsExportAccounts> ExportAccounts(Profile p = null)
        {
            LogController.Instance.CategoryOpen("Exporterar Konton - Start");

            try
            {
                p = ProfileHelper.GetProfile(p);

                return await ExportController.ExportAccounts(p);
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Kunde inte exportera konton", ex);

                throw;
            }
            finally
            {
                LogController.Instance.CategoryClose(string.Empty);
            }
        }

        /// <summary>
        /// Private. Synchronize calls it before ExportAccounts, under the same account check.
        /// </summary>
        private async static Task<ViewModelResultsExportBookingYear> ExportBookingYears(Profile p = null)
        {
            LogController.Instance.CategoryOpen("Exporterar Bokföringsår - Start");

            try
            {
                p = ProfileHelper.GetProfile(p);

                return await ExportController.ExportBookingYears(p);
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Kunde inte exportera bokföringsår", ex);

                throw;
            }
            finally
            {
                LogController.Instance.CategoryClose(string.Empty);
            }
        }

        /// <summary>
        /// Passes only the document numbers to the synchronous Visma update, which runs on a task.
        /// Authentication failures are rethrown unchanged. Any other failure is wrapped in a new
        /// Exception with a message pointing to the log, and the original is kept as its inner
        /// exception.
        /// </summary>
        internal async static Task UpdateInvoicesUncertify(SelectInvoiceToExportModelItem[] inv, Profile p = null)
        {
            try
            {
                p = ProfileHelper.GetProfile(p);

                await Task.Factory.StartNew(() => VismaController.UpdateInvoicesAsUnCertifiedUnsafe(p, inv.Select(x => x.DocumentNumber).ToArray()));
            }
            catch (UnauthorizedAccessException ex)
            {
                LogController.Instance.ItemError("Autentisering misslyckades", ex);
                throw;
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Kunde inte uppdatera fakturor som ej attesterade", ex);

                throw new Exception("Kunde inte uppdatera fakturor som ej attesterade, se loggen", ex);
            }
        }

        /// <summary>
        /// Delegates to ExportController and wraps the result in SelectAttachmentsToExportModel.
        /// </summary>
        internal async static Task<SelectAttachmentsToExportModel> GetInvoicesWithAttachments(Profile p = null)
        {
            try
            {
                p = ProfileHelper.GetProfile(p);

                return SelectAttachmentsToExportModel.CreateFrom(await ExportController.GetInvoicesWithAttachments(p));
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Kunde inte hämta fakturor att exportera", ex);

                throw;
            }
        }

        /// <summary>
        /// Tests the API and OLEDB connections independently and uses p as given, without resolving
        /// it. A failing test is logged at debug level and leaves its result at its default. When
        /// both succeed, the OLEDB company name overwrites the one from the API.
        /// </summary>
        internal static TestConnectionsResult TestConnections(Profile p)
        {
            var ret = new TestConnectionsResult();

            try
            {
                try
                {
                    var res = VismaController.TestAPIConnection(p);
                    ret.CompanyName = res.Item1;
                    ret.APIResult = res.Item2;
                }
                catch (Exception ex)
                {
                    LogController.Instance.ItemDebug("Unable to connect via API", ex);
                }

                try
                {
                    var res = VismaController.TestOLEDBConnection(p);
                    ret.CompanyName = res.Item1;
                    ret.OLEDBResult = res.Item2;
                }
                catch (Exception ex)
                {
                    LogController.Instance.ItemDebug("Unable to connect via API", ex);
                }

                return ret;
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Kunde inte testa anslutningar", ex);
                throw ex;
            }
        }

        internal static void UpdateDynamicMenu()
        {
            try
            {
                AttestOnlineSync.Controllers.DynamicMenuController.UpdateDynamicMenu();
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Kunde inte uppdatera integrationsmenyn", ex);
                throw;
            }
        }

        /// <summary>
        /// Uses Globals.Instance.CurrentProfile when p is null, and throws a plain Exception if
        /// there is still no profile.
        /// </summary>
        private static Profile GetProfile(Profile p)
        {
            p = p == null ? Globals.Instance.CurrentProfile : p;

            if (p == null)
                throw new Exception("Ingen profil vald");

            return p;
        }

        /// <summary>
        /// Exports the invoices first, then marks them as exported, applying the safe flag. The
        /// result combines the rows from both steps. An exception from the marking step propagates
        /// after the export has already run, so no combined result is returned.
        /// </summary>
        internal async static Task<ViewModelResultsSupplierInvoicesCombined> ExportSupplierInvoices(Profile p = null, bool safe = true, VismaSupplierInvoices invoicesinput=null)
        {
            try
            {
                p = ProfileHelper.GetProfile(p);

                var resinvexp = await ExportController.ExportInvoices(p, invoicesinput);

                var expstat = await ExportController.SetInvoicesAsExported(p, resinvexp, safe);

                var res = ViewModelResultsSupplierInvoicesCombined.CreateFrom(resinvexp.Rows.ToArray(), expstat.Rows.ToArray());

                return res;
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Kunde inte exportera fakturor", ex);

                throw;
            }
        }

        internal async static Task<ViewModelResultsExportAttachments> ExportAttachments(Profile p = null, int[] invs = null, bool debug = false)
        {
            try
            {
                p = ProfileHelper.GetProfile(p);

                // Null or empty input returns an empty result without calling ExportController.
                if (invs == null || invs.Length == 0)
                {
                    LogController.Instance.NewMessage("Inga fakturor valda därav inga bilagor att exportera");
                    return new ViewModelResultsExportAttachments();
                }

                return await ExportController.ExportAttachments(p, invs, debug);
            }
            catch (UnauthorizedAccessException ex)
            {
                LogController.Instance.ItemError("Autentisering misslyckades", ex);
                throw;
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Kunde inte exportera fakturor", ex);

                throw;
            }
        }

        internal static void OpenInvoiceOnWeb(string documentNumber, Profile p = null)
        {
            try
            {
                p = ProfileHelper.GetProfile(p);

                // Removes hyphens from the organisation number, so "123456-7890" becomes
                // "1234567890".
                var reg = VismaController.GetOrgNr(p)?.Replace("-", "").Trim();

                // Fills the $endpoint$, $loepnr$ and $orgnr$ placeholders in the InvoiceStr
                // setting and passes the result to Process.Start. A null organisation number makes
                // string.Replace remove the $orgnr$ placeholder.
                Process.Start(Properties.Settings.Default.InvoiceStr.Replace("$endpoint$", p.Endpoint).Replace("$loepnr$", documentNumber).Replace("$orgnr$", reg));
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Kunde inte visa faktura", ex);

                throw;
            }
        }

        /// <summary>
        /// Uses the profile chosen by GetAttachmentsFor's default and logs each attachment's type,
        /// document number and file name inside a category.
        /// </summary>
        internal static void ListAttachments(int invnr)
        {
            try
            {
                var res = GetAttachmentsFor(invnr);

                if (res != null && res.Count() > 0)
                {
                    LogController.Instance.CategoryOpen("Bilagor hittade");

                    res.ToList().ForEach(x => LogController.Instance.ItemInfo($"Typ: {AttestOnlineSync.Helpers.EnumHelper.GetDescription(x.Type)}, Löpnr: {x.DocumentNr}, Filnamn: {x.Filename}"));

                    LogController.Instance.CategoryClose(string.Empty);
                }
                else
                {
                    LogController.Instance.ItemInfo("Inga bilagor hittade");
                }
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Kunde inte öppna bilagor", ex);

                throw;
            }
        }

        /// <summary>
        /// Each file is opened separately. A failure on one file is logged, and the remaining files
        /// are still opened.
        /// </summary>
        internal static void OpenAttachments(int invnr)
        {
            try
            {
                var res = GetAttachmentsFor(invnr);

                if (res != null && res.Count() > 0)
                {
                    LogController.Instance.CategoryOpen("Bilagor hittade");

                    foreach (var item in res)
                    {
                        try
                        {
                            Process.Start(item.Path);
                        }
                        catch (Exception ex)
                        {
                            LogController.Instance.ItemError("Kunde inte öppna fil. Kontrollera att du har en pdf-läsare installerad.", ex);
                        }
                    }

                    LogController.Instance.CategoryClose(string.Empty);
                }
                else
                {
                    LogController.Instance.ItemInfo("Inga bilagor hittade");
                }
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Kunde inte öppna bilagor", ex);

                throw;
            }
        }

        /// <summary>
        /// Wraps the single invoice number in an array, because the attachments controller takes a
        /// batch of invoice numbers.
        /// </summary>
        internal static AttachmentModel[] GetAttachmentsFor(int invnr, Profile p = null)
        {
            try
            {
                p = ProfileHelper.GetProfile(p);

                return AttachmentsController.GetAttachmentsForInvoices(p, new int[] { invnr }).Rows.ToArray();
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Kunde inte leta bilagor", ex);

                throw;
            }
        }

        public static void DownloadAndOpenManual()
        {
            try
            {
                // Downloads the manual into the common data directory and opens the path that the
                // download returns.
                Process.Start(ManualDownloadHelper.Download(Globals.Instance.GetCommonDataDir()));
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Kunde inte hämta och öppna manual", ex);
                throw;
            }
        }
    }
}

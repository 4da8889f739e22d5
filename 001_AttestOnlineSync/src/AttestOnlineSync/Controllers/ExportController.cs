/*
 * Exports data to Attest Online: projects, booking years, profit centres, accounts, certifiers,
 * suppliers, supplier invoices and their attachments. Most exports resolve the profile through
 * ProfileHelper.GetProfile, read rows through the data controllers, convert them into the MiviMex
 * request models and post them with the profile's APIKey and Endpoint. Each stage sits in its own
 * try/catch that logs a Swedish message to LogController and rethrows.
 * ExportInvoicesAndAttachments chains the invoice flow: invoices are posted, the accepted ones are
 * flagged as exported in Visma, and attachments for the posted invoices are uploaded through
 * signed URLs and then attached. Dry runs surface as DryRunException, which some methods swallow
 * and others rethrow.
 */
using MiviMex.Controllers;
using MiviMex.Models;
using AttestOnlineSync.DataTypes;
using AttestOnlineSync.Exceptions;
using AttestOnlineSync.Helpers;
using AttestOnlineSync.Models;
using AttestOnlineSync.Models.ODBC;
using AttestOnlineSync.Models.View;
using AttestOnlineSync.Models.View.Attachments;
using AttestOnlineSync.Models.View.Certifiers;
using AttestOnlineSync.Models.View.Projects;
using AttestOnlineSync.Models.View.SupplierInvoice;
using BELNOLIO.Logging;
using Enums.AOL;
using Enums.Visma;
using log4net.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace AttestOnlineSync.Controllers
{
    /// <summary>
    /// Holds no fields and has only static members, so calls share no state here; the state lives
    /// in the profile passed in, the shared LogController instance and the called controllers.
    /// </summary>
    public class ExportController
    {
        /// <summary>
        /// Runs the full invoice pass under one log category: export, then flag in Visma, then
        /// attachments, and merges the three results into one view model. The order matters because
        /// both later steps take their input from the invoice export result.
        /// </summary>
        public static async Task<ViewModelExportSupplierInvoicesResult> ExportInvoicesAndAttachments(Profile p)
        {
            p = ProfileHelper.GetProfile(p);
            // The category brackets all three steps, and each step opens its own nested category
            // inside it, so the finally below must close it even when a step throws.
            LogController.Instance.CategoryOpen("Exporterar fakturor och bilagor");
            try
            {
                // A DryRunException from ExportInvoices is not caught in this method. It reaches
                // the catch below, is logged as an error and rethrown, and the two later steps do
                // not run.
                var vminv = await ExportInvoices(p);
                // Only rows whose result is OK or CertifyflowAlreadyStarted are flagged, and the
                // default safe=true picks the safe Visma update.
                var vmvinv = await SetInvoicesAsExported(p, vminv);
                // Attachments are looked up for every row's Loepnr in the export result, not only
                // for the rows flagged in the previous step.
                var vma = await ExportAttachments(p, vminv);
                return ViewModelExportSupplierInvoicesResult.CreateFrom(vminv, vmvinv, vma);
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Kunde inte exportera fakturor och bilagor", ex);
                throw;
            }
            finally
            {
                LogController.Instance.CategoryClose();
            }
        }

        /// <summary>
        /// Fetches projects from Visma, strips the time of day from the date fields and posts them
        /// all in one request. A null model or an empty Rows list returns an empty view model
        /// without calling the API.
        /// </summary>
        internal static async Task<ViewModelProjectsExports> ExportProjects(Profile p)
        {
            p = ProfileHelper.GetProfile(p);
            ViewModelProjectsExports ret = new ViewModelProjectsExports();
            ODBCProjectsModel projects;
            try
            {
                projects = VismaController.GetProjects(p);
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Kunde inte hämta projekt att exportera", ex);
                throw;
            }
            if (projects == null || projects.Rows.Count == 0)
            {
                LogController.Instance.ItemDebug("Fanns inga projekt att hämta");
                return ret;
            }
            ProjectsRequestModelV1 projreq = new ProjectsRequestModelV1();
            try
            {
                // Each of the three date fields has any hh:mm:ss time removed and is then trimmed,
                // so a value of the form "date 00:00:00" becomes just the date part. EndedX is
                // passed on unchanged. Regex.Replace throws on a null field, and that exception
                // lands in the conversion catch below.
                ProjectRequestModelV1[] projarr = projects.Rows.Select(x => new ProjectRequestModelV1()
                {
                    Responsible = x.ansvarig,
                    Ended = Regex.Replace(x.avslutat, @"\d{2}:\d{2}:\d{2}", "").Trim(),
                    EndedX = x.avslutatx,
                    Start = Regex.Replace(x.boerjan, @"\d{2}:\d{2}:\d{2}", "").Trim(),
                    Name = x.namn,
                    Project = x.projekt,
                    End = Regex.Replace(x.slut, @"\d{2}:\d{2}:\d{2}", "").Trim()
                }).ToArray();
                projreq.Data.AddRange(projarr);
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Kunde inte konvertera projekt att exportera", ex);
                throw;
            }
            ProjectsResponseModelV1 resp = null;
            try
            {
                LogController.Instance.ItemInfo($"Exporterar {projreq.Data.Count} projekt");
                resp = await new ProjectsControllerV1().Post(projreq, p.APIKey, p.Endpoint);
            }
            catch (MiviMex.Exceptions.DryRunException drex)
            {
                // On a dry run resp stays null, and the method still builds its result from that
                // null plus the fetched projects. The other exports throw on a dry run instead.
                LogController.Instance.ItemInfo($"Exporterade inga projekt då inställningen DryRun är aktiverad");
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Kunde inte exportera projekt till Attest Online", ex);
                throw;
            }
            // CreateFrom is called on the existing instance, and its return value replaces ret.
            ret = ret.CreateFrom(resp, projects);
            return ret;
        }

        /// <summary>
        /// Exports all attachments to Attest Online
        /// </summary>
        public static async Task<ViewModelResultsExportAttachments> ExportAttachments(Profile p, ViewModelResultsSupplierInvoice vminv)
        {
            // Collects the Loepnr of every invoice row and hands the numbers to the int[]
            // overload. A DryRunException coming back from there is swallowed, so a dry run
            // returns the empty result created above instead of throwing. vminv and its Rows are
            // read without a null check, so a null there is logged and rethrown by the general
            // catch.
            p = ProfileHelper.GetProfile(p);
            ViewModelResultsExportAttachments vma = new ViewModelResultsExportAttachments();
            try
            {
                var ints = vminv.Rows.Select(x => x.Loepnr).ToArray();
                vma = await ExportAttachments(p, ints);
            }
            catch (DryRunException dre)
            {
                LogController.Instance.ItemInfo("Exporterade inga bilagor då inställningen DryRun är aktiverad");
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Kunde inte exportera bilagor", ex);
                throw;
            }

            return vma;
        }

        #region BilagorEfterskott
        internal static Task<ViewModelResultsSupplierInvoice> ExportInvoicesForced(DataTypes.Profile p, int[] marked)
        {
            return null;
        }
        #endregion

        /// <summary>
        /// Flags in Visma the invoices that Attest Online accepted, and returns the per-row update
        /// results. When there is nothing to flag it returns an empty result before any log
        /// category is opened, so that path needs no CategoryClose.
        /// </summary>
        public static async Task<SetSupplierInvoiceAsExportedResultsModel> SetInvoicesAsExported(Profile p, ViewModelResultsSupplierInvoice vminv, bool safe = true)
        {
            p = ProfileHelper.GetProfile(p);
            SetSupplierInvoiceAsExportedResultsModel upExpInv = new SetSupplierInvoiceAsExportedResultsModel();
            if (vminv == null || vminv.Rows == null || vminv.Rows.Count == 0)
            {
                LogController.Instance.ItemInfo("Inga fakturor att uppdatera som exporterade, avbryter");
                return new SetSupplierInvoiceAsExportedResultsModel();
            }

            try
            {
                LogController.Instance.CategoryOpen("Uppdaterar fakturor som exporterade i Visma - Start");

                if (vminv == null || vminv.Rows == null || vminv.Rows.Count == 0)
                {
                    LogController.Instance.ItemInfo("Inga fakturor att uppdatera, avbryter");
                    return new SetSupplierInvoiceAsExportedResultsModel();
                }

                LogController.Instance.ItemInfo($"Uppdaterar fakturor som exporterade i Visma");
                // Keeps only rows counted as accepted, which includes CertifyflowAlreadyStarted.
                // For example, Loepnr 10, 11 and 12 with results OK, some other result and
                // CertifyflowAlreadyStarted give [10, 12].
                int[] invs = vminv.Rows.Where(x => x.Result == AOLSupplierInvoiceExportResponseResults.OK || x.Result == AOLSupplierInvoiceExportResponseResults.CertifyflowAlreadyStarted).Select(x => x.Loepnr).ToArray();
                // safe chooses between SetInvoicesAsExportedSafe and SetInvoicesAsExportedUnsafe;
                // callers get the safe variant unless they pass false.
                if (safe)
                {
                    upExpInv = VismaController.SetInvoicesAsExportedSafe(p, invs);
                }
                else
                {
                    upExpInv = VismaController.SetInvoicesAsExportedUnsafe(p, invs);
                }

                // Success and failure are counted from the per-row results, and rows with any
                // other VismaExportResults value are in neither count. Both queries are enumerated
                // again on every Count() call.
                var success = upExpInv.Rows.Where(x => x.Result == VismaExportResults.OK);
                var fails = upExpInv.Rows.Where(x => x.Result == VismaExportResults.Error);
                if (success.Count() > 0)
                {
                    LogController.Instance.ItemInfo($"{success.Count()} fakturor uppdaterade som exporterade i Visma");
                }
                if (fails.Count() > 0)
                {
                    LogController.Instance.ItemError($"{fails.Count()} fakturor kunde ej uppdateras som exporterade i Visma");
                }

            }
            catch (DryRunException dre)
            {
                // If the Visma update throws DryRunException, upExpInv is still the empty model
                // made at the start, and that model is returned below.
                LogController.Instance.ItemInfo("Uppdaterade inte Visma eftersom inställningen DryRun är aktiverad");
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Kunde inte uppdatera fakturor som exporterade i Visma", ex);
                throw;
            }
            finally
            {
                // Closes the category opened inside the try on every path, including the inner
                // early return and a rethrown exception.
                LogController.Instance.CategoryClose();
            }


            return upExpInv;
        }

        /// <summary>
        /// Reads all booking years, converts them with ConvertBookingYearsToAOL and posts them in
        /// one request. Each stage logs its own error before rethrowing, and the outer catch logs
        /// again, so one failure produces two error entries.
        /// </summary>
        public static async Task<ViewModelResultsExportBookingYear> ExportBookingYears(Profile p)
        {
            p = ProfileHelper.GetProfile(p);
            try
            {
                BookingYearModel[] acs;
                try
                {
                    LogController.Instance.ItemInfo("Hämtar bokföringsår att exportera");
                    acs = BookingYearController.GetAllBookingYears(p);
                    // Both null and empty return an empty result without contacting Attest Online.
                    // This return passes through the outer try without being logged as an error.
                    if (acs == null || acs.Length == 0)
                    {
                        LogController.Instance.ItemInfo("Inga bokföringsår finns att exportera.");
                        return new ViewModelResultsExportBookingYear();
                    }
                    LogController.Instance.ItemInfo("Bokföringsår hämtade");
                }
                catch (Exception ex)
                {
                    LogController.Instance.ItemError("Kunde inte hämta bokföringsår", ex);
                    throw;
                }
                BookingYearsRequestsModelV1 acreq;
                try
                {
                    LogController.Instance.ItemInfo("Konverterar bokföringsår till AOL");
                    acreq = ConvertBookingYearsToAOL(acs);
                    LogController.Instance.ItemInfo("Bokföringsår konverterade");
                }
                catch (Exception ex)
                {
                    LogController.Instance.ItemError("Kunde inte konvertera bokföringsår", ex);
                    throw;
                }
                BookingYearsResponseModelV1 acresp = new BookingYearsResponseModelV1();
                try
                {
                    LogController.Instance.ItemInfo("Exporterar bokföringsår till AOL");
                    acresp = await new BookingYearControllerV1().Post(acreq, p.APIKey, p.Endpoint);
                }
                catch (MiviMex.Exceptions.DryRunException drex)
                {
                    LogController.Instance.ItemInfo("DryRun, inga bokföringsår exporterade");
                    // The MiviMex dry-run exception is replaced by the unqualified
                    // DryRunException. It then passes through the outer catch, which also logs it
                    // as an error before rethrowing.
                    throw new DryRunException();
                }
                catch (Exception ex)
                {
                    LogController.Instance.ItemError("Kunde inte exportera bokföringsår till Attest Online", ex);
                    throw;
                }
                return ViewModelResultsExportBookingYear.CreateFrom(acresp);
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Ett fel uppstod vid export av bokföringsår till Attest Online", ex);
                throw;
            }
        }

        /// <summary>
        /// Follows the same fetch, convert and post sequence as ExportBookingYears, but for profit
        /// centres. Each model converts itself through its own ConvertToAOL instead of through a
        /// helper in this class.
        /// </summary>
        public static async Task<ViewModelResultsExportProfitCentres> ExportProfitCentres(Profile p)
        {
            p = ProfileHelper.GetProfile(p);
            try
            {
                ProfitCentreModel[] acs;
                try
                {
                    LogController.Instance.ItemInfo("Hämtar resultatenheter att exportera");
                    acs = ProfitCentreController.GetAllProfitCentres(p);
                    if (acs == null || acs.Length == 0)
                    {
                        LogController.Instance.ItemInfo("Inga resultatenheter att exporteras.");
                        return new ViewModelResultsExportProfitCentres();
                    }
                    LogController.Instance.ItemInfo("Resultatenheter hämtade");
                }
                catch (Exception ex)
                {
                    LogController.Instance.ItemError("Kunde inte hämta resultatenheter", ex);
                    throw;
                }
                ProfitCentresRequestModelV1 acreq;
                try
                {
                    LogController.Instance.ItemInfo("Konverterar resultatenheter till AOL");
                    // Data is built as a new list in one pass, so an exception from any single
                    // ConvertToAOL fails the whole request.
                    acreq = new ProfitCentresRequestModelV1()
                    {
                        Data = acs.Select(x => x.ConvertToAOL()).ToList()
                    };
                    LogController.Instance.ItemInfo("Resultatenheter konverterade");
                }
                catch (Exception ex)
                {
                    LogController.Instance.ItemError("Kunde inte resultatenheter konton", ex);
                    throw;
                }
                ProfitCentresResponseModelV1 acresp = new ProfitCentresResponseModelV1();
                try
                {
                    LogController.Instance.ItemInfo("Exporterar resultatenheter till AOL");
                    acresp = await new ProfitCentreControllerV1().Post(acreq, p.APIKey, p.Endpoint);
                }
                catch (MiviMex.Exceptions.DryRunException drex)
                {
                    LogController.Instance.ItemInfo("DryRun, inga resultatenheter exporterade");
                    // Same dry-run translation as for booking years, so the outer catch logs the
                    // dry run as an error too.
                    throw new DryRunException();
                }
                catch (Exception ex)
                {
                    LogController.Instance.ItemError("Kunde inte exportera resultatenheter till AttestOnline", ex);
                    throw;
                }
                return ViewModelResultsExportProfitCentres.CreateFrom(acresp);
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Ett fel uppstod vid export av resultatenheter till Attest Online", ex);
                throw;
            }
        }

        /// <summary>
        /// Posts only the accounts that AccountsController.GetAccountsToExport returns. When none
        /// are returned, the log message points the user to a per-profile selection list and an
        /// empty result is returned.
        /// </summary>
        public static async Task<ViewModelResultsExportAccounts> ExportAccounts(Profile p)
        {
            p = ProfileHelper.GetProfile(p);
            try
            {
                AccountModel[] acs;
                try
                {
                    LogController.Instance.ItemInfo("Hämtar konton att exportera");
                    acs = AccountsController.GetAccountsToExport(p);
                    if (acs == null || acs.Length == 0)
                    {
                        LogController.Instance.ItemInfo("Inga konton valda att exporteras. Välj i listan under respektive profil");
                        return new ViewModelResultsExportAccounts();
                    }
                    LogController.Instance.ItemInfo("Konton hämtade");
                }
                catch (Exception ex)
                {
                    LogController.Instance.ItemError("Kunde inte hämta konton", ex);
                    throw;
                }
                AccountsRequestModelV1 acreq;
                try
                {
                    LogController.Instance.ItemInfo("Konverterar konton till AOL");
                    // By argument type this call resolves to the private AccountModel[] overload
                    // of ConvertAccountsToAOL, not to the public ODBCAccountsModel[] one.
                    acreq = ConvertAccountsToAOL(acs);
                    LogController.Instance.ItemInfo("Konton konverterade");
                }
                catch (Exception ex)
                {
                    LogController.Instance.ItemError("Kunde inte konvertera konton", ex);
                    throw;
                }
                AccountsResponseModelV1 acresp = new AccountsResponseModelV1();
                try
                {
                    LogController.Instance.ItemInfo("Exporterar konton till AOL");
                    acresp = await new AccountsControllerV1().Post(acreq, p.APIKey, p.Endpoint);
                }
                catch (MiviMex.Exceptions.DryRunException drex)
                {
                    LogController.Instance.ItemInfo("DryRun, inga konton exporterade");
                    throw new DryRunException();
                }
                catch (Exception ex)
                {
                    LogController.Instance.ItemError("Kunde inte exportera konton till Attest Online", ex);
                    throw;
                }
                return ViewModelResultsExportAccounts.CreateFrom(acresp);
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Ett fel uppstod vid export av konton till Attest Online", ex);
                throw;
            }
        }

        /// <summary>
        /// Unlike the other exports in this class, this one has no empty check. Whatever
        /// GetCertifiers returns goes straight to conversion, and a null array makes the LINQ
        /// Select throw inside the conversion catch.
        /// </summary>
        public static async Task<ViewModelResultsExportCertifiers> ExportCertifiers(Profile p)
        {
            p = ProfileHelper.GetProfile(p);
            try
            {
                ODBCCertifiersModel[] cs;
                try
                {
                    LogController.Instance.ItemInfo("Hämtar attestanter att exportera");
                    cs = VismaController.GetCertifiers(p);
                    LogController.Instance.ItemInfo("Attestanter hämtade");
                }
                catch (Exception ex)
                {
                    LogController.Instance.ItemError("Kunde inte hämta attestanter", ex);
                    throw;
                }
                CertifiersRequestModelV1 csreq;
                try
                {
                    LogController.Instance.ItemInfo("Konverterar attestanter till AOL");
                    csreq = ConvertCertifiersFromVismaToAOL(cs);
                    LogController.Instance.ItemInfo("Attestanter konverterade");
                }
                catch (Exception ex)
                {
                    LogController.Instance.ItemError("Kunde inte konvertera attestanter", ex);
                    throw;
                }
                CertifiersResponseModelV1 resp = new CertifiersResponseModelV1();
                try
                {
                    LogController.Instance.ItemInfo("Exporterar attestanter till AOL");
                    resp = await new CertifiersControllerV1().Post(csreq, p.APIKey, p.Endpoint);
                    LogController.Instance.ItemInfo("Attestanter exporterade");
                }
                catch (MiviMex.Exceptions.DryRunException drex)
                {
                    LogController.Instance.ItemInfo("DryRun, inga fakturor exporterade");
                    throw new DryRunException();
                }
                catch (Exception ex)
                {
                    LogController.Instance.ItemError("Kunde inte exportera attestanter till Attest Online", ex);
                    throw;
                }
                // The fetched certifiers are passed to CreateFrom along with the response, so the
                // result is built from both.
                return ViewModelResultsExportCertifiers.CreateFrom(resp, cs);

            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Ett fel uppstod vid export av fakturor till Attest Online", ex);
                throw;
            }

        }

        /// <summary>
        /// Exports the given suppliers, or fetches all of them from SuppliersController when the
        /// list is null or empty. Returns one view model per response item; with no suppliers it
        /// logs and returns an empty list.
        /// </summary>
        internal static async Task<List<ViewModelResultExportSuppliers>> ExportSuppliers(Profile p, List<SupplierModel> suppliers)
        {
            List<ViewModelResultExportSuppliers> vm = new List<ViewModelResultExportSuppliers>();

            try
            {
                // Profile resolution happens inside the try here, so a failure in it is logged by
                // the outer catch.
                p = ProfileHelper.GetProfile(p);
                var supreq = new SuppliersRequestModelV1();
                if (suppliers == null || suppliers.Count == 0)
                {
                    LogController.Instance.ItemInfo("Hämtar leverantörer att exportera");
                    suppliers = SuppliersController.GetSuppliers(p);
                }
                if (suppliers.Any())
                {
                    try
                    {
                        LogController.Instance.ItemInfo("Konverterar leverantörer till AOL");
                        // Suppliers missing a number or a name are dropped before conversion, so
                        // the supreq.Data.Count logged below can be lower than suppliers.Count.
                        supreq = ConvertSuppliersToAOL(CreateCandidateSuppliers(suppliers));
                        LogController.Instance.ItemInfo("Leverantörer konverterade");
                    }
                    catch (Exception ex)
                    {
                        LogController.Instance.ItemError("Kunde inte konvertera Leverantörer till AOL", ex);
                        throw;
                    }

                    try
                    {

                        LogController.Instance.ItemInfo($"Exporterar {supreq.Data.Count} leverantör till AOL");
                        // Post returns a sequence of responses, and each one is mapped to its own
                        // view model in the loop.
                        var supresp = await new SuppliersControllerV1().Post(supreq, p.APIKey, p.Endpoint);
                        StringBuilder responseMsgs = new StringBuilder();
                        var viewmod = new ViewModelResultExportSuppliers();
                        foreach (var resp in supresp)
                        {
                            // Only successful responses get their SummarySuppliers logged;
                            // unsuccessful ones are still added to the returned list.
                            if (resp.Success)
                            {
                                LogController.Instance.ItemInfo(resp.SummarySuppliers);
                            }
                            viewmod = ViewModelResultExportSuppliers.CreateFrom(resp);
                            vm.Add(viewmod);
                        }
                        return vm;
                    }
                    catch (Exception ex)
                    {
                        LogController.Instance.ItemError("Ett fel uppstod vid export av leverantor till Attest Online", ex);
                        throw;
                    }
                }
                else
                {
                    // Reached when neither the given list nor the fetched one holds any supplier.
                    // The empty vm list is then returned at the end.
                    LogController.Instance.ItemInfo("Inga leverantörer valda att exporteras. Välj i listan under respektive profil");
                }
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Ett fel uppstod vid export av leverantor till Attest Online", ex);
                throw;
            }
            return vm;
        }

        /// <summary>
        /// Keeps, in their original order, the suppliers that have both a non-empty SupplierNr and
        /// a non-empty SupplierName. For a dropped supplier the warning shows "saknas" for a null
        /// field but an empty text for an empty one, since ?? replaces only null.
        /// </summary>
        private static List<SupplierModel> CreateCandidateSuppliers(List<SupplierModel> suppliers)
        {
            List<SupplierModel> candidates = new List<SupplierModel>();
            try
            {
                foreach (var item in suppliers)
                {
                    if (string.IsNullOrEmpty(item.SupplierNr) || string.IsNullOrEmpty(item.SupplierName))
                    {
                        LogController.Instance.ItemWarning("Tog bort leverantör från listan, saknas krävande fält, Levnr:" + (item.SupplierNr ?? "saknas") + ", Namn:" + (item.SupplierName ?? "saknas"));
                    }
                    else
                    {
                        candidates.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Välj leverantör kandidater att exportera fel: " + ex.Message);
                throw ex;
            }
            return candidates;
        }

        /// <summary>
        /// Maps each supplier field by field into a SuppliersRequestModelV1 entry of the Data list.
        /// Only Data is set on the outer request object.
        /// </summary>
        private static SuppliersRequestModelV1 ConvertSuppliersToAOL(List<SupplierModel> suppliers)
        {
            SuppliersRequestModelV1 ret = new SuppliersRequestModelV1
            {
                Data = suppliers.Select(x => new SuppliersRequestModelV1
                {
                    SupplierNr = x.SupplierNr,
                    SupplierName = x.SupplierName,
                    OrgNr = x.OrgNr,
                    Adress1 = x.Adress1,
                    Adress2 = x.Adress2,
                    ZipCode = x.ZipCode,
                    City = x.City,
                    Country = x.Country,
                    Telephone = x.Telephone,
                    Telephone2 = x.Telephone,
                    Mobile = x.Mobile,
                    PGiro = x.PGiro,
                    BankGiro = x.BankGiro,
                    Email = x.Email,
                    Fax = x.Fax,
                    Inactive = x.Inactive
                }).ToList()
            };
            return ret;
        }

        #region Heart
        /// <summary>
        /// Gets all attachments and saves in objects. Does not post to Attest Online
        /// </summary>
        internal static async Task<AttachmentsModel> GetInvoicesWithAttachments(Profile p)
        {
            // Asks Visma for the exported invoice numbers, removes duplicates, sorts them
            // ascending and loads their attachments on a thread-pool task; for example [7, 3, 7]
            // becomes [3, 7]. No invoices gives an empty AttachmentsModel, and the finally block
            // still closes the log category on that early return.
            LogController.Instance.CategoryOpen("Hämtar fakturor med bilagor - Start");
            int[] inv;
            try
            {
                inv = VismaController.GetExportedInvoices(p);
                if (inv == null || inv.Length == 0) { return new AttachmentsModel(); }

                return await Task.Run<AttachmentsModel>(() => GetAttachmentsFor(p, inv.Distinct().OrderBy(x => x).ToArray()));
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Ett fel uppstod vid export av bilagor till Attest Online", ex);
                throw;
            }
            finally
            {
                LogController.Instance.CategoryClose();
            }
        }
        #endregion


        #region Conversions
        /// <summary>
        /// Copies Year, PeriodStart and PeriodEnd of each booking year into one request. An empty
        /// array gives an empty Data list.
        /// </summary>
        private static BookingYearsRequestsModelV1 ConvertBookingYearsToAOL(BookingYearModel[] am)
        {
            BookingYearsRequestsModelV1 ret = new BookingYearsRequestsModelV1
            {
                Data = am.Select(x => new BookingYearRequestModelV1
                {
                    Year = x.Year,
                    PeriodStart = x.PeriodStart,
                    PeriodEnd = x.PeriodEnd
                }).ToList()
            };
            return ret;
        }
        /// <summary>
        /// Maps each account one to one: AccountNumber becomes Number, and the two profit centre
        /// flags and two project flags are copied unchanged.
        /// </summary>
        private static AccountsRequestModelV1 ConvertAccountsToAOL(AccountModel[] am)
        {
            AccountsRequestModelV1 ret = new AccountsRequestModelV1
            {
                Data = am.Select(x => new AccountRequestModelV1
                {
                    Active = x.Active,
                    Name = x.Name,
                    Number = x.AccountNumber,
                    YearId = x.YearId,
                    ProfitCentreRequired = x.ProfitCentreRequired,
                    ProfitCentreOptional = x.ProfitCentreOptional,
                    ProjectOptional = x.ProjectOptional,
                    ProjectRequired = x.ProjectRequired
                }).ToList()
            };
            return ret;
        }

        /// <summary>
        /// For each certifier row, maps namn to Attest and saeljare to Tag.
        /// </summary>
        private static CertifiersRequestModelV1 ConvertCertifiersFromVismaToAOL(ODBCCertifiersModel[] am)
        {
            CertifiersRequestModelV1 ret = new CertifiersRequestModelV1
            {
                Data = am.Select(x => new CertifierRequestModel
                {
                    Attest = x.namn,
                    Tag = x.saeljare
                }).ToList()
            };
            return ret;
        }

        /// <summary>
        /// Exports supplier invoices, either read fresh from Visma or taken from a Clone() of a
        /// caller-supplied set. Fetching through GetInvoicesToExport also updates the fetched
        /// invoices in Visma before anything is posted. Returns an empty view model when there is
        /// nothing to send. The profile is used as passed, without ProfileHelper.GetProfile.
        /// </summary>
        public static async Task<ViewModelResultsSupplierInvoice> ExportInvoices(Profile p, VismaSupplierInvoices invoicesinput = null)
        {
            ViewModelResultsSupplierInvoice ret = new ViewModelResultsSupplierInvoice();
            try
            {
                VismaSupplierInvoices invtoexp = new VismaSupplierInvoices();
                // The category is opened inside the try, so the finally always closes it,
                // including on the early return for an empty set.
                LogController.Instance.CategoryOpen("Exporterar fakturor - Start");
                if (invoicesinput == null)
                {
                    try
                    {
                        LogController.Instance.ItemInfo($"Hämtar fakturor att exportera");
                        invtoexp = await GetInvoicesToExport(p);
                        LogController.Instance.ItemInfo($"Hämtade {invtoexp.Invoices.Count} fakturor");
                    }
                    catch (Exception ex)
                    {
                        LogController.Instance.ItemError("Kunde inte exportera fakturor", ex);
                        throw;
                    }
                }
                else
                {
                    invtoexp = (VismaSupplierInvoices)invoicesinput.Clone();
                    LogController.Instance.ItemInfo($"Använder tidigare valda fakturor");
                }

                if (invtoexp == null || invtoexp.Invoices.Count == 0)
                {
                    LogController.Instance.ItemInfo($"Fanns inga fakturor att exportera i mängden");
                    return new ViewModelResultsSupplierInvoice();
                }

                // With AttachAccounts the accounts on each invoice's rows go with the invoice.
                var docnrar = (p.AttachAccounts ?? false) ? VismaController.GetAccountsForInvoices(p, invtoexp) : new Dictionary<string, List<ODBCAccountsModel>>();
                // otheraccounts stays null on this path and is passed as null to every invoice's
                // ConvertToAOL.
                ODBCAccountsModel[] otheraccounts = null;

                MiviMex.Models.SupplierInvoicesRequestModelV1 invreq = new MiviMex.Models.SupplierInvoicesRequestModelV1();
                try
                {
                    LogController.Instance.ItemInfo("Konverterar fakturor till AOL");
                    // docnrar is an empty dictionary unless AttachAccounts is true; a null
                    // AttachAccounts counts as false.
                    invreq = ConvertSupplierInvoiceFromVismaToAOL(invtoexp, docnrar, otheraccounts);
                    LogController.Instance.ItemInfo($"{invreq.Data.Count} fakturor konverterade");
                }
                catch (Exception ex)
                {
                    LogController.Instance.ItemError("Kunde inte konvertera fakturor", ex);
                    throw;
                }


                SupplierInvoiceResponseModelV1 siresp = new SupplierInvoiceResponseModelV1();
                try
                {
                    LogController.Instance.ItemInfo("Exporterar fakturor till AOL");
                    siresp = await new SupplierInvoiceControllerV1().Post(invreq, p.APIKey, p.Endpoint);
                    // The logged count is the number of invoices sent, not the number accepted;
                    // the per-invoice results come from siresp through CreateFrom.
                    LogController.Instance.ItemInfo($"{invreq.Data.Count} fakturor exporterade");
                }
                catch (MiviMex.Exceptions.DryRunException drex)
                {
                    LogController.Instance.ItemInfo("DryRun, inga fakturor exporterade");
                    // The dry run is turned into the unqualified DryRunException. The outer catch
                    // logs it as an error and rethrows it, so ExportInvoicesAndAttachments stops
                    // here.
                    throw new DryRunException();
                }
                catch (Exception ex)
                {
                    LogController.Instance.ItemError("Kunde inte exportera fakturor till Attest Online", ex);
                    throw;
                }
                return ViewModelResultsSupplierInvoice.CreateFrom(siresp);
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Ett fel uppstod vid export av fakturor till Attest Online", ex);
                throw;
            }
            finally
            {
                LogController.Instance.CategoryClose();
            }
        }

        /// <summary>
        /// Converts each invoice with its own ConvertToAOL and passes the account dictionary and
        /// the extra accounts through. ToList&lt;ISupplierInvoicesRequestV1&gt; retypes the list so
        /// it can be assigned to Data.
        /// </summary>
        public static MiviMex.Models.SupplierInvoicesRequestModelV1 ConvertSupplierInvoiceFromVismaToAOL(VismaSupplierInvoices vinv, Dictionary<string, List<ODBCAccountsModel>> accdict = null, ODBCAccountsModel[] otheraccounts = null)
        {
            MiviMex.Models.SupplierInvoicesRequestModelV1 ret = new MiviMex.Models.SupplierInvoicesRequestModelV1();
            var si = vinv.Invoices.Select(x => x.ConvertToAOL(accdict, otheraccounts)).ToList();
            ret.Data = si.ToList<MiviMex.Interfaces.ISupplierInvoicesRequestV1>();
            return ret;
        }

        /// <summary>
        /// Public overload for ODBC account rows, each converted by its own ConvertToAOL. It is
        /// separate from the private AccountModel[] overload that ExportAccounts uses.
        /// </summary>
        public static MiviMex.Models.SupplierInvoice.SupplierInvoiceAccountsV1[] ConvertAccountsToAOL(ODBCAccountsModel[] accs)
        {
            return accs.Select(x => x.ConvertToAOL()).ToArray();
        }

        /// <summary>
        /// Reads the invoices to export on a background task. If any were found, it awaits
        /// UpdateInvoicesAsUnCertifiedUnsafe for them before returning and discards that call's
        /// result, so callers receive invoices that have already been updated in Visma.
        /// </summary>
        public static async Task<VismaSupplierInvoices> GetInvoicesToExport(Profile p)
        {
            p = ProfileHelper.GetProfile(p);
            VismaSupplierInvoices invtoexp = await Task.Factory.StartNew<VismaSupplierInvoices>(() => VismaController.GetSupplierInvoicesToExport(p));
            if (invtoexp.Invoices.Any())
            {
                await Task.Factory.StartNew<SetSupplierInvoiceUncertifiedResultModel>(() => VismaController.UpdateInvoicesAsUnCertifiedUnsafe(invtoexp, p));
            }
            return invtoexp;
        }

        /// <summary>
        /// Numbers the attachments in order through the captured counter cnt, so three rows get Tag
        /// "1", "2" and "3". ToList runs the Select once, so the numbering is fixed at this call
        /// and starts again at 1 on the next one.
        /// </summary>
        public static MiviMex.Models.AttachmentsRequestModelV1 ConvertAttachmentsToAOL(AttachmentsModel a)
        {
            int cnt = 1;
            MiviMex.Models.AttachmentsRequestModelV1 ret = new MiviMex.Models.AttachmentsRequestModelV1
            {
                Data = a.Rows.Select(x => new MiviMex.Models.AttachmentRequestModel
                {
                    Data = x.Base64String,
                    Loepnr = x.DocumentNr,
                    Typ = (int)EnumConverter.AttachmentVismaToAOL(x.Type),
                    Filnamn = x.Filename,
                    Tag = (cnt++).ToString()
                }).ToList()
            };
            return ret;
        }


        /// <summary>
        /// Resolves the profile and hands the lookup of attachments for the given invoice numbers
        /// to AttachmentsController.
        /// </summary>
        public static AttachmentsModel GetAttachmentsFor(Profile p, int[] invoices)
        {
            p = ProfileHelper.GetProfile(p);
            return AttachmentsController.GetAttachmentsForInvoices(p, invoices);
        }

        /// <summary>
        /// Uploads attachments in three steps. First it asks Attest Online for a signed upload card
        /// per attachment, then it uploads each file from its local Path to the card's SignedUrl,
        /// and finally it posts all cards to Attach and builds the result from that response.
        /// </summary>
        public static async Task<ViewModelResultsExportAttachments> ExportAttachments(Profile p, AttachmentsModel a)
        {
            p = ProfileHelper.GetProfile(p);
            try
            {
                MiviMex.Models.AttachmentsRequestModelV1 aom = new MiviMex.Models.AttachmentsRequestModelV1
                {
                    Data = a.Rows.Select(x => new MiviMex.Models.AttachmentRequestModel
                    {
                        Data = x.Base64String,
                        Filnamn = x.Filename,
                        Loepnr = x.DocumentNr,
                        Tag = x.Tag,
                        Typ = (int)EnumConverter.AttachmentVismaToAOL(x.Type)
                    }).ToList()
                };

                List<MiviMex.Models.S3.S3ObjectUploadRequest> objectsToCreateUploadUrlsFor = new List<MiviMex.Models.S3.S3ObjectUploadRequest>();
                // Adds one upload request per row, carrying the file name, the numeric type and
                // the document number. The same three values are read back from each card to find
                // the matching row below.
                a.Rows.ForEach(x => objectsToCreateUploadUrlsFor.Add(new MiviMex.Models.S3.S3ObjectUploadRequest() { FileName = x.Filename, Type = (int)x.Type, DocumentNumber = x.DocumentNr }));
                var signedCards = await new MiviMex.Controllers.AttachmentsControllerV1().Post(objectsToCreateUploadUrlsFor, p.APIKey, p.Endpoint);
                // An empty card list is thrown as an exception, which the general catch logs and
                // rethrows.
                if (!signedCards.Any()) { throw new Exception("Kunde inte exportera bilagor"); }

                // Each key joins document number, file name and numeric type; for example
                // DocumentNr 42, Filename "a.pdf" and type value 1 give "42_a.pdf_1". The card
                // side builds the same string, so the card's Type must print as the same number.
                var attachmentDictionary = a.Rows.Distinct(new DistinctItemComparer()).ToDictionary(x => $"{x.DocumentNr}_{x.Filename}_{(int)x.Type}", x => x);
                foreach (var item in signedCards)
                {
                    // A card whose key matches no row makes the dictionary indexer throw
                    // KeyNotFoundException, which ends the whole export through the general catch.
                    // Files uploaded before that point stay uploaded.
                    new MiviMex.Services.AttachmentS3Uploader().UploadObject(item.SignedUrl, attachmentDictionary[$"{item.DocumentNumber}_{item.FileName}_{item.Type}"].Path);

                    // Riktiga ska egentligen åter till AOL
                    item.DocumentNumber = attachmentDictionary[$"{item.DocumentNumber}_{item.FileName}_{item.Type}"].DocumentNr;
                }
                // Attach is called once with all cards, after every upload in the loop has
                // finished.
                return ViewModelResultsExportAttachments.CreateFrom(await new AttachmentsControllerV1().Attach(signedCards,p.APIKey,p.Endpoint));
            }

            catch (MiviMex.Exceptions.DryRunException drex)
            {
                LogController.Instance.ItemInfo("DryRun, inga bilagor exporterade");
                throw new DryRunException();
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Kunde inte exportra bilagor", ex);
                throw;
            }
        }


        /// <summary>
        /// Exports all attachments for the supplier invoices as described by input
        /// </summary>
        public static async Task<ViewModelResultsExportAttachments> ExportAttachments(Profile p, int[] invnr, bool debug = false)
        {
            // Loads the attachments for the given invoice numbers, optionally saves them for
            // debugging, and hands them to the AttachmentsModel overload. Zero attachments returns
            // an empty result without calling Attest Online.
            p = ProfileHelper.GetProfile(p);
            try
            {
                LogController.Instance.CategoryOpen("Exporterar bilagor");
                LogController.Instance.ItemInfo("Hämtar bilagor att exportera");
                AttachmentsModel al = GetAttachmentsFor(p, invnr);

                #region Debug
                // With debug set, each attachment's base64 content is saved under a key made of
                // DocumentNr, an underscore and Type.ToString(). Any failure there is logged at
                // debug level only, and the export carries on.
                if (debug)
                {
                    try
                    {
                        var sv = al.Rows.Select(y => new KeyValuePair<string, string>(y.DocumentNr.ToString() + "_" + y.Type.ToString(), y.Base64String)).ToArray();
                        DebugHelper.SaveBase64String(Globals.Instance.GetBase64Folder(), sv);
                    }
                    catch (Exception dex)
                    {
                        LogController.Instance.ItemDebug("Unable to create base64 files", dex);
                    }
                }
                #endregion

                LogController.Instance.ItemInfo($"{al.Rows.Count} st bilagor hämtade");
                if (al.Rows.Count == 0)
                {
                    LogController.Instance.ItemInfo("Inga bilagor att exportera, avbryter");
                    return new ViewModelResultsExportAttachments();
                }
                LogController.Instance.ItemInfo($"Skickar {al.Rows.Count} st bilagor till Attest Online");
                // The count logged next is the number of rows in the returned view model, which
                // can differ from the number sent.
                ViewModelResultsExportAttachments vmatt = await ExportAttachments(p, al);
                LogController.Instance.ItemInfo($"{vmatt.Rows.Count} st bilagor exporterade");
                return vmatt;
            }
            catch (DryRunException drex)
            {
                // Dry runs are logged and rethrown here; the overload taking the invoice view
                // model is the one that swallows them.
                LogController.Instance.ItemInfo("DryRun, inga bilagor exporterade");
                throw;
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Kunde inte exportera bilagor för leverantörsfakturor", ex);
                throw;
            }
            finally
            {
                // Balances the CategoryOpen above on every path, including the early return and
                // any rethrown exception.
                LogController.Instance.CategoryClose();
            }
        }
        #endregion
    }
}

/*
 * Reads supplier invoices, accounts, projects, certifiers and other base data from the company
 * database through parameterised OLE DB commands, and writes back export, certification and
 * revocation marks. Every read goes through Read, which fills a DataTable via Table and copies
 * string columns onto model properties by name. ReadForInvoices expands {0} into one placeholder
 * per invoice number, and Field puts the profile's remark column into {0} of an SQL text. Writes
 * either run SQL directly through Execute or, when the safe flag is set, go through WriteRemark,
 * which opens one Adk session for the batch, uses it per invoice and disconnects it in a finally
 * block. Each call to Table or Execute first initialises the default SQL helper from the profile,
 * so the profile passed in decides which database is used. WriteRemark and ImportCertifiedInvoice
 * catch failures per invoice, log them and return them as result rows instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using AttestOnlineSync.DataTypes;
using AttestOnlineSync.Helpers;
using AttestOnlineSync.Models;
using AttestOnlineSync.Models.ODBC;
using AttestOnlineSync.Models.View.Certify;
using AttestOnlineSync.Models.Visma;
using BELNOLIO.Adk;
using BELNOLIO.Logging;
using Enums.AOL;
using Enums.Visma;
using Res = AttestOnlineSync.Properties.Resources;
using Settings = AttestOnlineSync.Properties.Settings;

namespace AttestOnlineSync.Controllers
{
    /// <summary>
    /// Läser och skriver Visma Administration: läsning och osäker skrivning direkt med SQL,
    /// säker skrivning en faktura i taget genom programmeringsgränssnittet (Adk).
    /// </summary>
    public static class VismaController
    {
        /// <summary>
        /// The only remark column names Field accepts. The profile's ExportedField is lower-cased
        /// before it is compared with these, so an SQL text can only receive one of these three
        /// names.
        /// </summary>
        private static readonly string[] RemarkFields = { "anm1", "anm2", "anm3" };

        #region Grunddata
        public static IEnumerable<ODBCBookingYearModel> GetAllBookingYears(Profile p)
        {
            return Read<ODBCBookingYearModel>(p, Res.aol_bokfaar_sql);
        }

        public static ODBCProjectsModel GetProjects(Profile p)
        {
            return new ODBCProjectsModel() { Rows = Read<ODBCProjectModel>(p, Res.aol_projects_sql).ToList() };
        }

        public static ODBCCertifiersModel[] GetCertifiers(Profile p)
        {
            return Read<ODBCCertifiersModel>(p, Res.aol_export_certifiers_sql);
        }

        public static ODBCAccountsModel[] GetAccountsUsingFilter(Profile p, VismaAccountFilters filter)
        {
            // Only ALL and SUBACCOUNT have SQL texts. Any other filter value throws
            // ArgumentException instead of returning an empty array.
            switch (filter)
            {
                case VismaAccountFilters.ALL:
                    return Read<ODBCAccountsModel>(p, Res.aol_konton_all_sql);
                case VismaAccountFilters.SUBACCOUNT:
                    return Read<ODBCAccountsModel>(p, Res.aol_konton_subkonto_sql);
                default:
                    throw new ArgumentException("Okänt kontofilter: " + filter);
            }
        }

        /// <summary>
        /// Kontona på fakturornas rader, per löpnummer
        /// </summary>
        public static Dictionary<string, List<ODBCAccountsModel>> GetAccountsForInvoices(Profile p, VismaSupplierInvoices invs)
        {
            // Each head's LOEPNR goes through Convert.ToInt32, and a value that is not a number
            // throws. The rows come back as one flat list and are grouped by their doknr column,
            // so an invoice with no account rows gets no key, and an empty invoice list gives an
            // empty dictionary.
            return ReadForInvoices<ODBCAccountsModel>(p, Res.aol_konto_levfkt_sql, invs.Invoices.Select(x => Convert.ToInt32(x.Head.LOEPNR)))
                .GroupBy(x => x.doknr).ToDictionary(x => x.Key, x => x.ToList());
        }

        public static IEnumerable<ODBCProfitCentresModel> GetAllProfitCentres(Profile p)
        {
            return Read<ODBCProfitCentresModel>(p, Res.resenh_sql);
        }

        public static string GetOrgNr(Profile p)
        {
            // Only the first row's orgnr is used. An empty parameter table gives null.
            return Table(p, Res.aol_prm_sql).Rows.Cast<DataRow>().Select(r => r.GetVal("orgnr")).FirstOrDefault();
        }
        #endregion

        #region Leverantörsfakturor
        /// <summary>
        /// Fakturor från startnumret som inte är makulerade och vars anmärkningsfält inte har något av
        /// programmets nyckelord; spärrade utelämnas när profilen anger det.
        /// </summary>
        public static VismaSupplierInvoices GetSupplierInvoicesToExport(Profile p)
        {
            // The two leading placeholders are the start number (0 when unset) and 1 or 0 for
            // whether blocked invoices are excluded. Invoices appends the five keyword texts after
            // them, so the placeholder order in the SQL must match.
            return Invoices(p, Res.aol_levfkt_sql, p.SupplierInvoiceStartNumber ?? 0, (p.ExcludeBlockedInvoices ?? false) ? 1 : 0);
        }

        public static VismaSupplierInvoices GetSupplierInvoicesToUncertify(Profile p)
        {
            // Only the start number comes before the keywords here, so this SQL text has one
            // leading placeholder fewer than the export query.
            return Invoices(p, Res.aol_levfkt_certified_sql, p.SupplierInvoiceStartNumber ?? 0);
        }

        public static SetSupplierInvoiceUncertifiedResultModel UpdateInvoicesAsUnCertifiedUnsafe(VismaSupplierInvoices invs, Profile p)
        {
            return UpdateInvoicesAsUnCertifiedUnsafe(p, invs.Invoices.Select(x => Convert.ToInt32(x.Head.LOEPNR)).ToArray());
        }

        public static SetSupplierInvoiceUncertifiedResultModel UpdateInvoicesAsUnCertifiedUnsafe(Profile p, int[] documentNumbers)
        {
            // Each document number runs its own UPDATE. Exactly one affected row counts as OK, and
            // zero or several count as Error. Nothing is caught here, so a database exception ends
            // the whole batch.
            return new SetSupplierInvoiceUncertifiedResultModel()
            {
                Rows = documentNumbers.Select(x => new SetSupplierInvoiceUncertifiedResultModelRow()
                {
                    Loepnr = x,
                    Result = Execute(p, Res.aol_levfkt_uncertify_sql, x) == 1 ? VismaUncertifyInvoiceResults.OK : VismaUncertifyInvoiceResults.Error
                }).ToList()
            };
        }

        public static SetSupplierInvoiceAsExportedResultsModel SetInvoicesAsExportedSafe(Profile p, int[] invs)
        {
            // Passes safe as true, so the numbers are marked one at a time in a single Adk
            // session. The export keyword becomes the remark text, which the later queries use to
            // recognise exported invoices.
            return Exported(WriteRemark(p, true, invs, Settings.Default.SupInvExportKeyword));
        }

        public static SetSupplierInvoiceAsExportedResultsModel SetInvoicesAsExportedUnsafe(Profile p, int[] invs)
        {
            // Same marking, but each number is written with a direct SQL UPDATE.
            return Exported(WriteRemark(p, false, invs, Settings.Default.SupInvExportKeyword));
        }

        public static int[] GetExportedInvoices(Profile p)
        {
            // Field fills in the remark column, and the three keywords bind to the three ?
            // placeholders in this order. Each matched row's loepnr is returned as an int.
            return Table(p, Field(p, Res.aol_exported_invoices_sql), Settings.Default.SupInvExportKeyword, Settings.Default.SupInvAttestKeyword, Settings.Default.SupInvAttestWithErrorKeyword)
                .Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["loepnr"])).ToArray();
        }

        public static ODBCSupplierInvoiceCertifyModels GetSupplierInvoicesToCertify(Profile p)
        {
            return new ODBCSupplierInvoiceCertifyModels()
            {
                Rows = Table(p, Field(p, Res.aol_levfkttocertify_sql), Settings.Default.SupInvExportKeyword)
                    .Rows.Cast<DataRow>().Select(ODBCSupplierInvoiceCertifyModel.CreateFrom).ToList()
            };
        }

        /// <summary>
        /// Återrapporterar svaren från AOL: attesterade får attestflagga och nyckelord (och lokal
        /// anmärkning och ändrad kontering enligt profilen), borttagna och makulerade får anmärkningen
        /// rensad. En rad per faktura.
        /// </summary>
        public static ViewModelResultCertifyVisma ImportCertifiedInvoice(Profile p, CertifiedResponsesModel resp, bool safe)
        {
            var ret = new ViewModelResultCertifyVisma();
            foreach (var r in resp.Rows)
            {
                // Every response gets a row that starts as NA with the response's own text, so a
                // result value the switch does not handle is reported as NA instead of being
                // dropped.
                var row = new ViewModelResultCertifyVismaRow() { Loepnr = r.Loepnr, Result = VismaCertifyImportResults.NA, ResultText = r.ResultText };
                try
                {
                    switch (r.Result)
                    {
                        case AOLCertifiedResponseResults.Certified:
                        case AOLCertifiedResponseResults.CertifiedWithComment:
                            Certify(p, r, row, safe);
                            break;
                        // Both of these outcomes clear the remark by writing an empty string,
                        // which takes the invoice out of the export-keyword queries.
                        case AOLCertifiedResponseResults.RemovedFromFlow:
                        case AOLCertifiedResponseResults.Cancelled:
                            var clear = WriteRemark(p, safe, new[] { r.Loepnr }, string.Empty).Rows.First();
                            // WriteRemark returns one row per number, so its first row is this
                            // invoice's result, and only OK there gives OK here.
                            row.Result = clear.Result == VismaClearRemarkResults.OK ? VismaCertifyImportResults.OK : VismaCertifyImportResults.Error;
                            row.ResultText = clear.ResultDisplay;
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // An exception from either path is logged and marks only this invoice's row as
                    // Error, so the remaining responses are still processed.
                    LogController.Instance.ItemError($"Kunde inte återrapportera faktura {r.Loepnr}", ex);
                    row.Result = VismaCertifyImportResults.Error;
                    row.ResultText = ex.Message;
                }
                ret.Rows.Add(row);
            }
            return ret;
        }

        private static void Certify(Profile p, CertifiedResponseModel r, ViewModelResultCertifyVismaRow row, bool safe)
        {
            // Stays NA unless modified rows were imported, which lets the final result tell plain
            // certification apart from certification with row changes.
            var modify = VismaCertifyImportResults.NA;
            if (p.ImportModified == true)
            {
                // CreateFrom is given only this response. A set that fails validation puts its
                // errors in the row text and writes none of its rows.
                foreach (var m in ModifiedSIRows.CreateFrom(new[] { r }))
                {
                    if (!m.Validate())
                    {
                        modify = VismaCertifyImportResults.ErrorModifyValidate;
                        row.ResultText = string.Join(" ", m.LastErrors);
                        continue;
                    }
                    // One UPDATE per modified row, keyed by invoice and row number, with the
                    // affected counts summed. For example, 3 rows with counts 1, 1 and 0 give 2,
                    // which is not 3, so the result is ErrorModifyRow.
                    var changed = m.Rows.Sum(x => Execute(p, Res.aol_updatemodifiedrow_sql, x.AccountCode, x.ProfitCentreCode, x.ProjectCode, x.Text, r.Loepnr, x.VismaRowNr));
                    modify = changed == m.Rows.Count ? VismaCertifyImportResults.SuccessModifyRow : VismaCertifyImportResults.ErrorModifyRow;
                }
            }
            // Either modify error selects the attest-with-error keyword, so the remark shows that
            // the account changes did not fully apply. Otherwise the normal attest keyword is
            // written.
            var keyword = modify == VismaCertifyImportResults.ErrorModifyRow || modify == VismaCertifyImportResults.ErrorModifyValidate
                ? Settings.Default.SupInvAttestWithErrorKeyword : Settings.Default.SupInvAttestKeyword;

            // Because && short-circuits, the attest-flag SQL runs only after the keyword write
            // returned OK, and it counts only when exactly one row was updated.
            bool attest = WriteRemark(p, safe, new[] { r.Loepnr }, keyword).Rows.First().Result == VismaClearRemarkResults.OK
                && Execute(p, Res.aol_importsupplierinvoiceattest_sql, r.Loepnr) == 1;
            var remark = r.ImportData?.LocalRemark;
            // local is true without any write when remark import is off or there is no local
            // remark. ImportData may be null, and that also gives an empty remark.
            bool local = !(p.UseRemarkImport ?? false) || string.IsNullOrEmpty(remark)
                || Execute(p, Res.aol_importsupplierinvoicelocalremark_sql, remark, r.Loepnr) == 1;

            // Any modify outcome takes precedence. Otherwise both steps give OK, attest alone
            // gives OKAttest, the remark alone gives OKLocalRemark, and neither gives Error; for
            // example, attest true and local false gives OKAttest.
            row.Result = modify != VismaCertifyImportResults.NA ? modify
                : attest && local ? VismaCertifyImportResults.OK
                : attest ? VismaCertifyImportResults.OKAttest
                : local ? VismaCertifyImportResults.OKLocalRemark : VismaCertifyImportResults.Error;
        }

        public static void RevokeInvoiceUnsafe(int documentNumber, Profile p)
        {
            // A number that matched no invoice, or an error while writing, is not OK and becomes
            // an exception.
            if (WriteRemark(p, false, new[] { documentNumber }, Settings.Default.RevokeKeyword).Rows.First().Result != VismaClearRemarkResults.OK)
                throw new Exception($"Faktura {documentNumber} hittades inte");
        }

        /// <summary>
        /// Exporterade fakturor som har attesterats direkt i Visma
        /// </summary>
        public static IEnumerable<int> GetSupplierInvoicesWhereCertifiedManually(Profile p)
        {
            // Only the export keyword is bound. Each row's loepnr is returned as an int.
            return Table(p, Field(p, Res.aol_levfkt_manuallycertified), Settings.Default.SupInvExportKeyword)
                .Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["loepnr"])).ToArray();
        }

        public static void UpdateManuallyCertifiedInvoicesWithRemark(IEnumerable<int> items, Profile p)
        {
            // The text comes from the user settings instead of Settings.Default, and the
            // per-invoice results are discarded.
            WriteRemark(p, false, items.ToArray(), Globals.Instance.Settings.ManuallyAttestedSupplierInvoicesText);
        }
        #endregion

        #region Dokument och anslutning
        public static ODBCDocumentModel[] GetDocumentLinksByODBC(Profile p, int[] invoices)
        {
            // A null array is treated as empty, and ReadForInvoices then returns without running
            // any query.
            return ReadForInvoices<ODBCDocumentModel>(p, Res.aol_attachments_documents_sql, invoices ?? new int[0]);
        }

        public static Tuple<string, string> TestAPIConnection(Profile p)
        {
            // Any failure, including during connect, becomes a null name and an error text instead
            // of an exception.
            var db = new AdkUtils(null);
            try
            {
                AdminController.ConnectToAdk(db, Globals.Instance.Settings.CommonFiles, p.CompanyPath, p.CompanyUsername, p.CompanyPassword);
                try
                {
                    // The company name is read through PrmController while the session is open.
                    // The inner finally disconnects even if this read throws.
                    return Tuple.Create(new PrmController().GetCompanyName(), "OK");
                }
                finally
                {
                    AdminController.DisconnectFromAdk(db);
                }
            }
            catch (Exception ex)
            {
                return Tuple.Create((string)null, "Fel: " + ex.Message);
            }
        }

        public static Tuple<string, string> TestOLEDBConnection(Profile p)
        {
            try
            {
                // Runs the same helper initialisation that Table and Execute use, then reads the
                // company name through SQL.
                InitDefaultSQLHelperProfile.InitDefaultSQLHelper(p);
                return Tuple.Create(AdkUtils.GetCompanyNameFromSQL(), "OK");
            }
            catch (Exception ex)
            {
                return Tuple.Create((string)null, "Fel: " + ex.Message);
            }
        }
        #endregion

        #region Hjälpmetoder
        /// <summary>
        /// Skriver text i profilens anmärkningsfält: säkert genom Adk, en faktura i taget, annars med SQL.
        /// </summary>
        private static ClearRemarkResultsModel WriteRemark(Profile p, bool safe, int[] invs, string text)
        {
            var ret = new ClearRemarkResultsModel();
            AdkUtils db = null;
            try
            {
                // A session is opened only on the safe path and only when there is at least one
                // number, so an empty batch returns an empty result without connecting.
                if (safe && invs.Any())
                {
                    db = new AdkUtils(null);
                    AdminController.ConnectToAdk(db, Globals.Instance.Settings.CommonFiles, p.CompanyPath, p.CompanyUsername, p.CompanyPassword);
                }
                foreach (var nr in invs)
                {
                    // Each number gets its own row and try block, so one failing invoice is logged
                    // as Error while the rest are still written.
                    var row = new ClearRemarkResultsModelRow() { DocumentNr = nr };
                    try
                    {
                        // The safe path uses the profile's ExportedFieldVisma, while the SQL path
                        // uses ExportedField through Field.
                        if (safe)
                            db.SetSupplierInvoiceNote(nr, p.ExportedFieldVisma, text);
                        // On the safe path the note call's result is not used, so not throwing
                        // counts as OK. On the SQL path exactly one updated row is OK, and
                        // anything else is NotFound.
                        row.Result = safe || Execute(p, Field(p, Res.aol_updateremark_sql), text, nr) == 1
                            ? VismaClearRemarkResults.OK : VismaClearRemarkResults.NotFound;
                    }
                    catch (Exception ex)
                    {
                        LogController.Instance.ItemError($"Kunde inte uppdatera anmärkning på faktura {nr}", ex);
                        row.Result = VismaClearRemarkResults.Error;
                    }
                    ret.Rows.Add(row);
                }
            }
            finally
            {
                // Disconnects only if a session was created, including when the connect or a write
                // threw.
                if (db != null)
                    AdminController.DisconnectFromAdk(db);
            }
            return ret;
        }

        private static SetSupplierInvoiceAsExportedResultsModel Exported(ClearRemarkResultsModel m)
        {
            // OK stays OK, and NotFound and Error both become Error, with one row per document.
            return new SetSupplierInvoiceAsExportedResultsModel()
            {
                Rows = m.Rows.Select(x => new SetSupplierInvoiceAsExportedResultsModelRow()
                {
                    DocumentNr = x.DocumentNr,
                    Result = x.Result == VismaClearRemarkResults.OK ? VismaExportResults.OK : VismaExportResults.Error
                }).ToList()
            };
        }

        private static VismaSupplierInvoices Invoices(Profile p, string headSql, params object[] args)
        {
            // These five texts are appended after the caller's args, so they fill the last five ?
            // placeholders of the head SQL in this order.
            var keywords = new object[] { Settings.Default.SupInvExportKeyword, Settings.Default.SupInvAttestKeyword, Settings.Default.SupInvAttestWithErrorKeyword,
                Settings.Default.RevokeKeyword, Globals.Instance.Settings.ManuallyAttestedSupplierInvoicesText };
            var ret = new VismaSupplierInvoices();
            foreach (var head in Read<ODBCSupplierInvoiceModel>(p, Field(p, headSql), args.Concat(keywords).ToArray()))
            {
                // Each head's rows come from a separate query keyed by its number.
                var rows = Read<ODBCSupplierInvoiceRowModel>(p, Res.aol_levfktrad_sql, Convert.ToInt32(head.LOEPNR)).ToList();
                // A head without rows is logged and left out, so callers never receive an invoice
                // without rows.
                if (rows.Count == 0)
                {
                    LogController.Instance.ItemWarning($"Faktura {head.LOEPNR} saknar rader och hoppas över");
                    continue;
                }
                var inv = VismaSupplierInvoice.CreateFrom(head);
                // Whether the head's FKT_TYP marks a credit invoice is passed on to the row
                // creation.
                inv.Rows = VismaSupplierInvoiceRow.CreateFrom(rows, head.FKT_TYP.IsCreditInvoice());
                ret.Invoices.Add(inv);
            }
            return ret;
        }

        /// <summary>
        /// SQL-texten med profilens anmärkningsfält (anm1..anm3) insatt för {0}
        /// </summary>
        private static string Field(Profile p, string sql)
        {
            // Null becomes empty and the name is lower-cased, so ANM2 is accepted as anm2, while
            // null or any other name throws before any SQL is built.
            var f = (p.ExportedField ?? "").ToLower();
            if (!RemarkFields.Contains(f))
                throw new ArgumentException("Okänt anmärkningsfält: " + p.ExportedField);
            return string.Format(sql, f);
        }

        private static OleDbCommand Command(BELNOLIO.Helpers.ODBC.ODBCHelper h, string sql, object[] args)
        {
            // OLE DB parameters are positional and the "?" name is ignored, so the order of args
            // must match the order of the ? marks in the SQL. Null is sent as DBNull.
            var cmd = new OleDbCommand(sql, h.Connection);
            foreach (var a in args)
                cmd.Parameters.AddWithValue("?", a ?? DBNull.Value);
            return cmd;
        }

        private static DataTable Table(Profile p, string sql, params object[] args)
        {
            // The helper is initialised from the profile on every call. The helper connection,
            // command and adapter are then created and disposed for this one query.
            InitDefaultSQLHelperProfile.InitDefaultSQLHelper(p);
            using (var h = AdkUtils.GetSQLHelper(true))
            using (var cmd = Command(h, sql, args))
            using (var adapter = new OleDbDataAdapter(cmd))
            {
                var dt = new DataTable();
                // Fill creates the columns from the result set, and Read later matches them to
                // properties by name.
                adapter.Fill(dt);
                return dt;
            }
        }

        private static int Execute(Profile p, string sql, params object[] args)
        {
            InitDefaultSQLHelperProfile.InitDefaultSQLHelper(p);
            using (var h = AdkUtils.GetSQLHelper(true))
            using (var cmd = Command(h, sql, args))
            {
                // Returns the number of affected rows, which callers compare with 1 or add up.
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Raderna för fakturorna: {0} i SQL-texten blir en platshållare per löpnummer; inga löpnummer, inga rader.
        /// </summary>
        private static T[] ReadForInvoices<T>(Profile p, string sql, IEnumerable<int> invoices) where T : new()
        {
            var nrs = invoices.Cast<object>().ToArray();
            if (nrs.Length == 0)
                return new T[0];
            // For three numbers, {0} becomes ?,?,? and the numbers are bound in the same order.
            return Read<T>(p, string.Format(sql, string.Join(",", nrs.Select(x => "?"))), nrs);
        }

        /// <summary>
        /// Raderna som modeller: varje strängegenskap får kolumnen med samma namn, som text.
        /// </summary>
        private static T[] Read<T>(Profile p, string sql, params object[] args) where T : new()
        {
            var dt = Table(p, sql, args);
            // Only writable string properties whose name is also a column are filled, and every
            // other property keeps its default. This list is built once per call and reused for
            // every row.
            var props = typeof(T).GetProperties().Where(x => x.PropertyType == typeof(string) && x.CanWrite && dt.Columns.Contains(x.Name)).ToArray();
            return dt.Rows.Cast<DataRow>().Select(r =>
            {
                var t = new T();
                foreach (var prop in props)
                    prop.SetValue(t, r.GetVal(prop.Name));
                return t;
            }).ToArray();
        }
        #endregion
    }
}

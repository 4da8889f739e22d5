/*
 * Runs the certification round trip. It pulls invoices awaiting certification from Visma, posts
 * their Loepnr values to Attest Online, and reports the returned status back into Visma. The
 * output of each stage is collected in one view model, which is turned into the combined result at
 * the end. ImportCertified drives the stages strictly in order, and ConvertCertifiedFromVismaToAOL
 * performs the Visma-to-request mapping in between. All logging happens inside one log category
 * that is closed in finally. Unexpected failures are logged at the stage and again at the outer
 * level before being rethrown.
 */
using MiviMex.Controllers;
using MiviMex.Models;
using AttestOnlineSync.DataTypes;
using AttestOnlineSync.Helpers;
using AttestOnlineSync.Models;
using AttestOnlineSync.Models.View.Certify;
using BELNOLIO.Logging;
using System;
using System.Threading.Tasks;

namespace AttestOnlineSync.Controllers
{
    public class ImportController
    {
        /// <summary>
        /// Import av attesterad- och attestuppladade fakturor/kreditfakturor.
        /// Återrapporterar attesterad- och attestuppladade fakturor/kreditfakturor till Visma.
        /// </summary>
        /// <returns></returns>
        public static async Task<ViewModelResultsCertifyCombined> ImportCertified(Profile p, bool safe = true)
        {
            // The resolved profile supplies the APIKey and Endpoint for the Attest Online post and
            // is passed to both Visma calls.
            p = ProfileHelper.GetProfile(p);

            var vm = new ViewModelResultsCertify();
            try
            {
                LogController.Instance.CategoryOpen("Import attest - Start");

                //Hämta ej attesterande fakturor (både kredit och leverant) från Visma
                ODBCSupplierInvoiceCertifyModels expVisma = null;
                CertifiedRequestsModelV1 expAOL;
                try
                {
                    LogController.Instance.ItemInfo("Hämtar oattesterade fakturor från Visma");
                    expVisma = VismaController.GetSupplierInvoicesToCertify(p);
                    LogController.Instance.ItemInfo($"{expVisma.Rows.Count} st fakturor hämtade");
                    vm.ExportFromVisma = expVisma;

                }
                catch (Exception ex)
                {
                    LogController.Instance.ItemError("Kunde inte hämta fakturor att attestera", ex);
                    throw;
                }
                // When nothing was fetched, this returns an empty combined result, so no request
                // reaches Attest Online and nothing is reported back to Visma.
                if (expVisma == null || expVisma?.Rows?.Count == 0)
                {
                    LogController.Instance.ItemInfo("Inga fakturor att hämta, avbryter");
                    return new ViewModelResultsCertifyCombined();
                }

                // Starts as an empty response so the report-back step below still runs, with no
                // rows, when the post ends in a dry run or an empty reply.
                CertifiedResponsesModelV1 resp = new CertifiedResponsesModelV1();
                try
                {
                    LogController.Instance.ItemInfo("Konverterar till Attest Online");
                    expAOL = ConvertCertifiedFromVismaToAOL(expVisma);
                    LogController.Instance.ItemInfo("Konvertering klar");

                    LogController.Instance.ItemInfo($"Exporterar {expAOL.Data.Count} st potentiella fakturor till Attest Online");
                    // The post is awaited before the report-back starts, because Visma is updated
                    // from this response.
                    resp = await new CertifiedControllerV1().Post(expAOL, p.APIKey, p.Endpoint);
                    LogController.Instance.ItemInfo($"Export klar");
                    vm.CertifiedAOL = resp;

                }
                catch (MiviMex.Exceptions.DryRunException)
                {
                    // A dry run or an empty reply is treated as normal. resp keeps its empty
                    // value, vm.CertifiedAOL stays unset, and processing continues to the Visma
                    // step.
                    LogController.Instance.ItemInfo($"DryRun, ingen data har skickats");
                }
                catch (MiviMex.Exceptions.NoDataException)
                {
                    LogController.Instance.ItemInfo($"Ingen data skickades till AOL, tomt svar");
                }
                catch (Exception ex)
                {
                    LogController.Instance.ItemError("Kunde inte exportera fakturor som potentiellt ska attesteras till Attest Online", ex);
                    throw;
                }

                try
                {
                    //Återrapportera attestsstatus till Visma

                    LogController.Instance.ItemInfo($"Påbörjar återrapportering av fakturor till Visma");
                    ViewModelResultCertifyVisma impVisma;
                    // The Attest Online response is converted into the local response model before
                    // the Visma import. The safe flag is passed through unchanged.
                    CertifiedResponsesModel certResp = CertifiedResponsesModel.CreateFrom(resp);
                    impVisma = VismaController.ImportCertifiedInvoice(p, certResp, safe);

                    LogController.Instance.ItemInfo($"Återrapportering klar");
                    vm.CertifiedVisma = impVisma;
                }
                catch (Exception ex)
                {
                    LogController.Instance.ItemError("Kunde inte återrappotera till Visma", ex);
                    throw;
                }
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Kunde inte importera attest", ex);
                throw;
            }
            finally
            {
                // Runs on every path, including the early return and every rethrow, so the
                // category opened at the start is always closed.
                LogController.Instance.CategoryClose("");
            }

            // Reached only after all three stages have completed or been skipped as a dry run or
            // empty reply.
            return ViewModelResultsCertifyCombined.CreateFrom(vm);
        }

        /// <summary>
        /// Konverterar en ODBCSupplierInvoiceCertifyModels till en CertifiedRequestsModelV1
        /// CertifiedRequestsModelV1 används i request mot Attest Online
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        public static CertifiedRequestsModelV1 ConvertCertifiedFromVismaToAOL(ODBCSupplierInvoiceCertifyModels m)
        {
            var o = new CertifiedRequestsModelV1();
            foreach (var x in m.Rows)
            {
                // Rows without a Loepnr are logged and skipped instead of failing the batch. For
                // example, rows with Loepnr 1, null and 3 yield request items 1 and 3, and empty
                // m.Rows yields an empty request. Only Loepnr is copied into each item.
                if (!x.Loepnr.HasValue)
                {
                    LogController.Instance.ItemError($"Kunde inte lägga till faktura eftersom den saknar löpnr, konsultera loggen för mer info.");
                    continue;
                }

                o.Data.Add(
                    new CertifiedRequestModelV1
                    {
                        Loepnr = x.Loepnr.Value,
                    }
                );
            }
            return o;
        }
    }
}

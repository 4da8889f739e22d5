/*
 * Holds fixed folder and file names and two Swedish message texts for supplier invoices already
 * attested, or attested manually, in the accounting program. Also holds the enums that name
 * application folders and connection strings.
 */
using System;

namespace AttestOnlineSync
{
    /// <summary>
    /// Konstanter för programmets mappar, filer och texter
    /// </summary>
    public static class Defs
    {
        public const string BASE64FOLDER = "Base64";
        public const string DYNAMICMENUFILE = "DynamicMenu.xml";
        public const string AUTO_INVOICE_FOLDER = "AutoInvoice";
        public const string VISMA_SCANNER_FOLDER = "Scanner";

        public const string alreadyattestedsupplierinvoices = "Följande leverantörsfakturor är redan attesterade i Visma Administration";
        public const string manuallyattestedInvoicesTxt = "attesterad manuellt i visma";

        public enum ApplicationFolders
        {
            Logs,
            Tmp
        }

        public static string GetFolderName(ApplicationFolders folder)
        {
            // The folder name is the enum member's own name, so Logs gives "Logs", and renaming a
            // member changes the name returned.
            return folder.ToString();
        }
    }

    /// <summary>
    /// Namngivna anslutningssträngar
    /// </summary>
    public enum Connections
    {
        Company
    }
}

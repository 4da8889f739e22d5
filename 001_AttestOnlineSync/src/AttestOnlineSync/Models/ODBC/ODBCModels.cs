/*
 * Data holders for rows read from the Visma database, one class per row shape, with every column
 * kept as a string so parsing, culture and null handling fall to the code that reads them. Only
 * the account model adds behaviour: it derives requirement flags from its raw codes through the
 * Helpers extensions and maps itself to the AOL account record. Projects come wrapped in a holder
 * whose row list starts empty.
 */
using System.Collections.Generic;
using AttestOnlineSync.Helpers;
using static MiviMex.Models.SupplierInvoice;

namespace AttestOnlineSync.Models.ODBC
{
    /// <summary>
    /// Leverantörsfakturahuvud (levfkt) som det läses från Visma
    /// </summary>
    public class ODBCSupplierInvoiceModel
    {
        /// <summary>
        /// Amounts, dates and flags of the invoice head are all strings here, so a value such as
        /// TOTAL or FDATUM must be parsed by the caller before use.
        /// </summary>
        public string LOEPNR { get; set; }
        public string LEVNR { get; set; }
        public string NAMN { get; set; }
        public string PGIRO { get; set; }
        public string OCR { get; set; }
        public string BGIRO { get; set; }
        public string FKT_NR { get; set; }
        public string KUNDNR { get; set; }
        public string FDATUM { get; set; }
        public string FFDATUM { get; set; }
        public string VALUTAKOD { get; set; }
        public string VKURS { get; set; }
        public string FKT_TYP { get; set; }
        public string TOTAL { get; set; }
        public string SALDO { get; set; }
        public string PAAVAEG { get; set; }
        public string MOMSBEL { get; set; }
        public string FRAKT { get; set; }
        public string LAGERFOER { get; set; }
        public string FATTEST { get; set; }
        public string ATTEST { get; set; }
        public string MAKUL { get; set; }
        public string PROJEKT { get; set; }
        public string RESENH { get; set; }
        public string ANM1 { get; set; }
        public string ANM2 { get; set; }
        public string ANM3 { get; set; }
        public string VENHET { get; set; }
        public string KOPPL_DOK { get; set; }
        public string DOKUMENT { get; set; }
        public string EDIDOKNR { get; set; }
        public string KOPPL_EDI { get; set; }
        public string KOPPL_SPEC { get; set; }
        public string BETALNING { get; set; }
        public string BILAGA { get; set; }
        public string AUTOGIRO { get; set; }
        public string BETSPAERR { get; set; }
        public string TRANINFO { get; set; }
        public string UTYP { get; set; }
        public string LOKALANM { get; set; }
        public string TAG { get; set; }
    }

    /// <summary>
    /// Leverantörsfakturarad (levfktrad) som den läses från Visma
    /// </summary>
    public class ODBCSupplierInvoiceRowModel
    {
        /// <summary>
        /// Row quantities and amounts, such as ANTAL1 or BELOPP_I, are likewise unparsed strings.
        /// </summary>
        public string DAT { get; set; }
        public string MAKUL { get; set; }
        public string TYP { get; set; }
        public string DOKNR { get; set; }
        public string SIGN { get; set; }
        public string ARTNR { get; set; }
        public string LEVARTNR { get; set; }
        public string ANTUT_FL { get; set; }
        public string ANTAL1 { get; set; }
        public string ANTAL2 { get; set; }
        public string ANTAL3 { get; set; }
        public string PRIS_ST_I { get; set; }
        public string FRAKT_ST_I { get; set; }
        public string PRIS_ST_V { get; set; }
        public string PRIS2 { get; set; }
        public string KREDIT_FL { get; set; }
        public string BELOPP_V { get; set; }
        public string BELOPP_I { get; set; }
        public string KONTO { get; set; }
        public string RESENH { get; set; }
        public string PROJEKT { get; set; }
        public string TXT { get; set; }
        public string ENHET { get; set; }
        public string RADTYP { get; set; }
        public string RADNR { get; set; }
        public string KOPPL_TYP { get; set; }
        public string KOPPL_DOK { get; set; }
        public string KOPPL_RAD { get; set; }
        public string RES_TYP { get; set; }
        public string KOPPL_DOK2 { get; set; }
        public string KOPPL_RAD2 { get; set; }
        public string EDI { get; set; }
    }

    /// <summary>
    /// Konto (konto); projektkrav och resenhkrav är kodade A (alltid), O (ofta), S (sällan), E (ej tillåtet)
    /// </summary>
    public class ODBCAccountsModel
    {
        /// <summary>
        /// Properties here are lower case, unlike the invoice models; konto becomes account in
        /// ConvertToAOL and is parsed to an int only by the export view model.
        /// </summary>
        public string konto { get; set; }
        public string aar_id { get; set; }
        public string ej_aktivt { get; set; }
        public string txt { get; set; }
        public string ar { get; set; }
        public string ktyp { get; set; }
        public string doknr { get; set; }
        /// <summary>
        /// These raw codes feed the four flags below, so a value outside A, O, S and E gets
        /// whatever the Helpers extensions return for it.
        /// </summary>
        public string projektkrav { get; set; }
        public string resenhkrav { get; set; }

        /// <summary>
        /// Each flag calls the Required or Optional extension on the raw code and is recomputed on
        /// every read.
        /// </summary>
        public bool ProjectRequired => projektkrav.Required();
        public bool ProjectOptional => projektkrav.Optional();
        public bool ProfitCentreRequired => resenhkrav.Required();
        public bool ProfitCentreOptional => resenhkrav.Optional();

        /// <summary>
        /// Builds the AOL account record: doknr goes to invoicenumber and aar_id to booking_year.
        /// inactive is true only when ej_aktivt parses as the boolean true, so "True" or "true"
        /// gives true while "1", null or an empty value gives false.
        /// </summary>
        public SupplierInvoiceAccountsV1 ConvertToAOL()
        {
            return new SupplierInvoiceAccountsV1()
            {
                invoicenumber = doknr,
                account = konto,
                name = txt,
                inactive = bool.TryParse(ej_aktivt, out var inactive) && inactive,
                booking_year = aar_id
            };
        }
    }

    /// <summary>
    /// All three values stay unparsed strings; nothing checks their order or format.
    /// </summary>
    public class ODBCBookingYearModel
    {
        public string aar_id { get; set; }
        public string boerjan { get; set; }
        public string slut { get; set; }
    }

    public class ODBCProfitCentresModel
    {
        public string resenh { get; set; }
        public string namn { get; set; }
        public string aar_id { get; set; }
    }

    public class ODBCCertifiersModel
    {
        public string saeljare { get; set; }
        public string namn { get; set; }
    }

    public class ODBCProjectsModel
    {
        /// <summary>
        /// Starts as an empty list, so a holder with no projects can be enumerated or added to
        /// without a null check.
        /// </summary>
        public List<ODBCProjectModel> Rows { get; set; } = new List<ODBCProjectModel>();
    }

    public class ODBCProjectModel
    {
        public string projekt { get; set; }
        public string namn { get; set; }
        public string ansvarig { get; set; }
        public string boerjan { get; set; }
        public string slut { get; set; }
        public string avslutat { get; set; }
        public string avslutatx { get; set; }
    }

    /// <summary>
    /// Dokumentlänk till en leverantörsfaktura; Dokument är filens fullständiga sökväg
    /// </summary>
    public class ODBCDocumentModel
    {
        /// <summary>
        /// Both values are raw strings; nothing here checks that the file at Dokument exists.
        /// </summary>
        public string Loepnr { get; set; }
        public string Dokument { get; set; }
    }
}

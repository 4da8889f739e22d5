/*
 * Holds an invoice head as strings, one property per column, so amounts and dates stay unparsed
 * text. CreateFrom copies every field from an ODBC head. When the helper classes the invoice type
 * as a credit invoice, it then negates the TOTAL and MOMSBEL texts that parse as numbers. Clone
 * makes a field-by-field copy, and because every field is a string, the copy shares no mutable
 * state with the original.
 */
using AttestOnlineSync.Helpers;
using AttestOnlineSync.Models.ODBC;
using System;

namespace AttestOnlineSync.Models
{
    /// <summary>
    /// Every column is a string, including numbers and dates; the only parsing in this class is the
    /// credit negation in CreateFrom.
    /// </summary>
    public class VismaSupplierInvoiceHead : ICloneable
    {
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
        /// <summary>
        /// TAG is copied from the ODBC head, but ConvertToAOL in VismaSupplierInvoice sends LOEPNR
        /// as the outgoing tag instead.
        /// </summary>
        public string TAG { get; set; }

        /// <summary>
        /// Copies all 41 fields unchanged from the ODBC head and only afterwards adjusts credit
        /// invoices, so a non-credit head is an exact copy.
        /// </summary>
        internal static VismaSupplierInvoiceHead CreateFrom(ODBCSupplierInvoiceModel headval)
        {
            VismaSupplierInvoiceHead h = new VismaSupplierInvoiceHead()
            {
                LOEPNR = headval.LOEPNR,
                LEVNR = headval.LEVNR,
                NAMN = headval.NAMN,
                PGIRO = headval.PGIRO,
                OCR = headval.OCR,
                BGIRO = headval.BGIRO,
                FKT_NR = headval.FKT_NR,
                KUNDNR = headval.KUNDNR,
                FDATUM = headval.FDATUM,
                FFDATUM = headval.FFDATUM,
                VALUTAKOD = headval.VALUTAKOD,
                VKURS = headval.VKURS,
                FKT_TYP = headval.FKT_TYP,
                TOTAL = headval.TOTAL,
                SALDO = headval.SALDO,
                PAAVAEG = headval.PAAVAEG,
                MOMSBEL = headval.MOMSBEL,
                FRAKT = headval.FRAKT,
                LAGERFOER = headval.LAGERFOER,
                FATTEST = headval.FATTEST,
                ATTEST = headval.ATTEST,
                MAKUL = headval.MAKUL,
                PROJEKT = headval.PROJEKT,
                RESENH = headval.RESENH,
                ANM1 = headval.ANM1,
                ANM2 = headval.ANM2,
                ANM3 = headval.ANM3,
                VENHET = headval.VENHET,
                KOPPL_DOK = headval.KOPPL_DOK,
                DOKUMENT = headval.DOKUMENT,
                EDIDOKNR = headval.EDIDOKNR,
                KOPPL_EDI = headval.KOPPL_EDI,
                KOPPL_SPEC = headval.KOPPL_SPEC,
                BETALNING = headval.BETALNING,
                BILAGA = headval.BILAGA,
                AUTOGIRO = headval.AUTOGIRO,
                BETSPAERR = headval.BETSPAERR,
                TRANINFO = headval.TRANINFO,
                UTYP = headval.UTYP,
                LOKALANM = headval.LOKALANM,
                TAG = headval.TAG,
            };

            // The credit check reads the ODBC FKT_TYP, which at this point equals h.FKT_TYP.
            if(CreditInvoiceHelper.IsCreditInvoice(headval.FKT_TYP))
            {
                double totalval = 0;
                // double.TryParse here uses the current culture, so the accepted decimal separator
                // depends on the machine. Text that does not parse, such as an empty value, is
                // left as it was.
                if (double.TryParse(h.TOTAL, out totalval))
                {
                    // Example: TOTAL "1250.5" becomes "-1250.50" under a dot-decimal culture. The
                    // "0.00" format pads or rounds to two decimals, and an already negative "-80"
                    // becomes "80.00".
                    h.TOTAL = (totalval * -1.0).ToString("0.00");
                }

                double momsbelval = 0;
                if (double.TryParse(h.MOMSBEL, out momsbelval))
                {
                    // MOMSBEL gets the same negation and formatting on its own, so one amount can
                    // be negated while the other stays as text that did not parse.
                    h.MOMSBEL = (momsbelval * -1.0).ToString("0.00");
                }
            }

            return h;
        }

        /// <summary>
        /// Copies all 41 string fields; a field added to the class must also be added here and in
        /// CreateFrom, or copies will lose it.
        /// </summary>
        public object Clone()
        {
            return new VismaSupplierInvoiceHead()
            {
                LOEPNR = this.LOEPNR,
                LEVNR = this.LEVNR,
                NAMN = this.NAMN,
                PGIRO = this.PGIRO,
                OCR = this.OCR,
                BGIRO = this.BGIRO,
                FKT_NR = this.FKT_NR,
                KUNDNR = this.KUNDNR,
                FDATUM = this.FDATUM,
                FFDATUM = this.FFDATUM,
                VALUTAKOD = this.VALUTAKOD,
                VKURS = this.VKURS,
                FKT_TYP = this.FKT_TYP,
                TOTAL = this.TOTAL,
                SALDO = this.SALDO,
                PAAVAEG = this.PAAVAEG,
                MOMSBEL = this.MOMSBEL,
                FRAKT = this.FRAKT,
                LAGERFOER = this.LAGERFOER,
                FATTEST = this.FATTEST,
                ATTEST = this.ATTEST,
                MAKUL = this.MAKUL,
                PROJEKT = this.PROJEKT,
                RESENH = this.RESENH,
                ANM1 = this.ANM1,
                ANM2 = this.ANM2,
                ANM3 = this.ANM3,
                VENHET = this.VENHET,
                KOPPL_DOK = this.KOPPL_DOK,
                DOKUMENT = this.DOKUMENT,
                EDIDOKNR = this.EDIDOKNR,
                KOPPL_EDI = this.KOPPL_EDI,
                KOPPL_SPEC = this.KOPPL_SPEC,
                BETALNING = this.BETALNING,
                BILAGA = this.BILAGA,
                AUTOGIRO = this.AUTOGIRO,
                BETSPAERR = this.BETSPAERR,
                TRANINFO = this.TRANINFO,
                UTYP = this.UTYP,
                LOKALANM = this.LOKALANM,
                TAG = this.TAG
            };
        }
    }
}

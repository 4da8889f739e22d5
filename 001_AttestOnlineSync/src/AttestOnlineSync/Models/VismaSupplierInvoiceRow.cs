/*
 * Represents one supplier invoice row in Visma's column layout, with every column held as a
 * string. CreateFrom turns rows read over ODBC into these objects by copying each column under the
 * same name, and Clone makes a separate copy of a row. Both methods list every column by hand, so
 * a column added to the class must also be added to both. Otherwise conversion and cloning
 * silently drop it.
 */
using System;
using System.Collections.Generic;
using AttestOnlineSync.Models.ODBC;
using AttestOnlineSync.Models.Visma;

namespace AttestOnlineSync.Models
{
    /// <summary>
    /// Clone returns object because of ICloneable, so callers must cast the result back to
    /// VismaSupplierInvoiceRow.
    /// </summary>
    public class VismaSupplierInvoiceRow:ICloneable
    {
        /// <summary>
        /// Every column keeps the text it arrives with; this class does no parsing, conversion or
        /// validation.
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

        /// <summary>
        /// Konfigurera ett visma leverantörsfaksrad objekt med de inställningar som AttestOnline synkar till Visma
        /// Ta hela fakturarader och gör visma objekt, som är exportklara.
        /// </summary>
        internal static List<VismaSupplierInvoiceRow> CreateFrom(List<ODBCSupplierInvoiceRowModel> headrows, bool iscredit = false)
        {
            // Null or empty input is rejected with ArgumentException instead of returning an empty
            // list, so callers must handle that case before calling.
            if (headrows == null || headrows.Count == 0)
            {
                throw new ArgumentException("Inga rader");
            }

            // Each input row yields exactly one output row, in the same order; for example, three
            // ODBC rows give three Visma rows.
            var rows = new List<VismaSupplierInvoiceRow>();
            foreach (var row in headrows)
            {
                // A new object per row, so the result shares no instance with the ODBC row; later
                // changes to either one leave the other unchanged.
                var visrow = new VismaSupplierInvoiceRow();
                visrow.DAT = row.DAT;
                visrow.MAKUL = row.MAKUL;
                visrow.TYP = row.TYP;
                visrow.DOKNR = row.DOKNR;
                visrow.SIGN = row.SIGN;
                visrow.ARTNR = row.ARTNR;
                visrow.LEVARTNR = row.LEVARTNR;
                visrow.ANTUT_FL = row.ANTUT_FL;
                visrow.ANTAL1 = row.ANTAL1;
                visrow.ANTAL2 = row.ANTAL2;
                visrow.ANTAL3 = row.ANTAL3;
                visrow.PRIS_ST_I = row.PRIS_ST_I;
                visrow.FRAKT_ST_I = row.FRAKT_ST_I;
                visrow.PRIS_ST_V = row.PRIS_ST_V;
                visrow.PRIS2 = row.PRIS2;
                visrow.KREDIT_FL = row.KREDIT_FL;
                visrow.BELOPP_V = row.BELOPP_V;
                visrow.BELOPP_I = row.BELOPP_I;
                visrow.KONTO = row.KONTO;
                visrow.RESENH = row.RESENH;
                visrow.PROJEKT = row.PROJEKT;
                visrow.TXT = row.TXT;
                visrow.ENHET = row.ENHET;
                visrow.RADTYP = row.RADTYP;
                visrow.RADNR = row.RADNR;
                visrow.KOPPL_TYP = row.KOPPL_TYP;
                visrow.KOPPL_DOK = row.KOPPL_DOK;
                visrow.KOPPL_RAD = row.KOPPL_RAD;
                visrow.RES_TYP = row.RES_TYP;
                visrow.KOPPL_DOK2 = row.KOPPL_DOK2;
                visrow.KOPPL_RAD2 = row.KOPPL_RAD2;
                visrow.EDI = row.EDI;
                rows.Add(visrow);

            }
            // The list is newly built on each call and owned by the caller.
            return rows;
        }


        /// <summary>
        /// Memberwise copy of all string columns; strings are immutable, so this shallow copy
        /// behaves as an independent one.
        /// </summary>
        public object Clone()
        {
            return new VismaSupplierInvoiceRow()
            {
                DAT = this.DAT,
                MAKUL = this.MAKUL,
                TYP = this.TYP,
                DOKNR = this.DOKNR,
                SIGN = this.SIGN,
                ARTNR = this.ARTNR,
                LEVARTNR = this.LEVARTNR,
                ANTUT_FL = this.ANTUT_FL,
                ANTAL1 = this.ANTAL1,
                ANTAL2 = this.ANTAL2,
                ANTAL3 = this.ANTAL3,
                PRIS_ST_I = this.PRIS_ST_I,
                FRAKT_ST_I = this.FRAKT_ST_I,
                PRIS_ST_V = this.PRIS_ST_V,
                PRIS2 = this.PRIS2,
                KREDIT_FL = this.KREDIT_FL,
                BELOPP_V = this.BELOPP_V,
                BELOPP_I = this.BELOPP_I,
                KONTO = this.KONTO,
                RESENH = this.RESENH,
                PROJEKT = this.PROJEKT,
                TXT = this.TXT,
                ENHET = this.ENHET,
                RADTYP = this.RADTYP,
                RADNR = this.RADNR,
                KOPPL_TYP = this.KOPPL_TYP,
                KOPPL_DOK = this.KOPPL_DOK,
                KOPPL_RAD = this.KOPPL_RAD,
                RES_TYP = this.RES_TYP,
                KOPPL_DOK2 = this.KOPPL_DOK2,
                KOPPL_RAD2 = this.KOPPL_RAD2,
                EDI = this.EDI
            }; 
        }
    }
 
}

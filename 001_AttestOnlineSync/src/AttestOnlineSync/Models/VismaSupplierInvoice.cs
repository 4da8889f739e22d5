/*
 * Represents supplier invoices as a head plus rows and converts each invoice into the MiviMex
 * SupplierInvoice shape. ConvertToAOL copies head and row fields one to one and then attaches
 * accounts. It first takes the list stored under the invoice's running number in the account
 * dictionary, then adds a shared set of other accounts stamped with that number, keeping one entry
 * per account. The CreateFrom overloads either deep-copy an existing invoice, which the
 * collection's Clone relies on, or start one from an ODBC head with an empty row list.
 */
using AttestOnlineSync.Helpers;
using AttestOnlineSync.Models.ODBC;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AttestOnlineSync.Models
{
    /// <summary>
    /// Clone builds a new list with one new invoice per entry, each made by CreateFrom, which
    /// clones the head and every row.
    /// </summary>
    public class VismaSupplierInvoices : ICloneable
    {
        public VismaSupplierInvoices()
        {
            Invoices = new List<VismaSupplierInvoice>();
        }

        public List<VismaSupplierInvoice> Invoices { get; set; }

        public object Clone()
        {
            return new VismaSupplierInvoices()
            {
                Invoices = Invoices.Select(x =>
                   VismaSupplierInvoice.CreateFrom(x)
                   ).ToList()
            };
        }
    }

    public class VismaSupplierInvoice
    {
        public VismaSupplierInvoice()
        {
            Rows = new List<VismaSupplierInvoiceRow>();
        }

        public VismaSupplierInvoiceHead Head { get; set; }
        public List<VismaSupplierInvoiceRow> Rows { get; set; }
        public string Tag { get; set; }

        /// <summary>
        /// Returns a MiviMex invoice whose head list holds exactly one head. accdict maps a running
        /// number to that invoice's accounts, and otheraccounts is a shared list added to every
        /// invoice; either may be null. Head must not be null, because the head copy reads it
        /// before any check.
        /// </summary>
        internal MiviMex.Models.SupplierInvoice ConvertToAOL(
            Dictionary<string, List<ODBCAccountsModel>> accdict,
            ODBCAccountsModel[] otheraccounts)
        {
            MiviMex.Models.SupplierInvoice h = new MiviMex.Models.SupplierInvoice();
            h.Head = new List<MiviMex.Interfaces.ISupplierInvoiceHeadV1>()
            {
                new MiviMex.Models.SupplierInvoice.SupplierInvoiceHead()
                {
                    // The tag field gets LOEPNR rather than the head's TAG, so the outgoing tag
                    // always equals the running number.
                    loepnr = this.Head.LOEPNR,
                    levnr = this.Head.LEVNR,
                    namn = this.Head.NAMN,
                    pgiro = this.Head.PGIRO,
                    ocr = this.Head.OCR,
                    bgiro = this.Head.BGIRO,
                    fkt_nr = this.Head.FKT_NR,
                    kundnr = this.Head.KUNDNR,
                    fdatum = this.Head.FDATUM,
                    ffdatum = this.Head.FFDATUM,
                    valutakod = this.Head.VALUTAKOD,
                    vkurs = this.Head.VKURS,
                    fkt_typ = this.Head.FKT_TYP,
                    total = this.Head.TOTAL,
                    saldo = this.Head.SALDO,
                    paavaeg = this.Head.PAAVAEG,
                    momsbel = this.Head.MOMSBEL,
                    frakt = this.Head.FRAKT,
                    lagerfoer = this.Head.LAGERFOER,
                    fattest = this.Head.FATTEST,
                    attest = this.Head.ATTEST,
                    makul = this.Head.MAKUL,
                    projekt = this.Head.PROJEKT,
                    resenh = this.Head.RESENH,
                    anm1 = this.Head.ANM1,
                    anm2 = this.Head.ANM2,
                    anm3 = this.Head.ANM3,
                    venhet = this.Head.VENHET,
                    koppl_dok = this.Head.KOPPL_DOK,
                    dokument = this.Head.DOKUMENT,
                    edidoknr = this.Head.EDIDOKNR,
                    koppl_edi = this.Head.KOPPL_EDI,
                    koppl_spec = this.Head.KOPPL_SPEC,
                    betalning = this.Head.BETALNING,
                    bilaga = this.Head.BILAGA,
                    autogiro = this.Head.AUTOGIRO,
                    betspaerr = this.Head.BETSPAERR,
                    traninfo = this.Head.TRANINFO,
                    utyp = this.Head.UTYP,
                    lokalanm = this.Head.LOKALANM,
                    tag = this.Head.LOEPNR
                }
            };

            // Each Visma row is copied field by field into a new MiviMex row, keeping the row
            // order.
            foreach(var row in this.Rows)
            {
                var r = new MiviMex.Models.SupplierInvoice.SupplierInvoiceRow()
                {
                    dat = row.DAT,
                    makul = row.MAKUL,
                    typ = row.TYP,
                    doknr = row.DOKNR,
                    sign = row.SIGN,
                    artnr = row.ARTNR,
                    levartnr = row.LEVARTNR,
                    antut_fl = row.ANTUT_FL,
                    antal1 = row.ANTAL1,
                    antal2 = row.ANTAL2,
                    antal3 = row.ANTAL3,
                    pris_st_i = row.PRIS_ST_I,
                    frakt_st_i = row.FRAKT_ST_I,
                    pris_st_v = row.PRIS_ST_V,
                    pris2 = row.PRIS2,
                    kredit_fl = row.KREDIT_FL,
                    belopp_v = row.BELOPP_V,
                    belopp_i = row.BELOPP_I,
                    konto = row.KONTO,
                    resenh = row.RESENH,
                    projekt = row.PROJEKT,
                    txt = row.TXT,
                    enhet = row.ENHET,
                    radtyp = row.RADTYP,
                    radnr = row.RADNR,
                    koppl_typ = row.KOPPL_TYP,
                    koppl_dok = row.KOPPL_DOK,
                    koppl_rad = row.KOPPL_RAD,
                    res_typ = row.RES_TYP,
                    koppl_dok2 = row.KOPPL_DOK2,
                    koppl_rad2 = row.KOPPL_RAD2,
                    edi = row.EDI
                };

                h.Rows.Add(r);
            }

            // Dictionary accounts are attached only when the dictionary, the head and its running
            // number are present and that number is a key.
            if(accdict != null && this.Head != null && this.Head.LOEPNR != null)
            {
                List<ODBCAccountsModel> d = null;
                if(accdict.TryGetValue(this.Head.LOEPNR, out d))
                {
                    // Each stored account is converted separately, and the resulting list replaces
                    // h.Accounts instead of extending it.
                    h.Accounts = d.Select(x => x.ConvertToAOL()).ToList<MiviMex.Interfaces.ISupplierInvoiceAccountsV1>();
                }
            }

            // The shared accounts are copied into new objects with doknr set to this invoice's
            // running number, so the same input array can serve every invoice without being
            // changed.
            if (otheraccounts != null && otheraccounts.Count() > 0)
            {
                var accountlist = otheraccounts.Select(x => new ODBCAccountsModel()
                {
                    doknr = Head.LOEPNR,
                    ej_aktivt = x.ej_aktivt,
                    konto = x.konto,
                    txt = x.txt
                }).ToArray();

                var accounts = accountlist.Select(x => x.ConvertToAOL()).ToArray();

                // The other accounts go after the dictionary accounts, which decides which entry
                // the grouping below keeps.
                h.Accounts.AddRange(accounts);

                // Grouping by account keeps the first entry per account, so a dictionary account
                // wins over an other account with the same number. Example: dictionary 4010 and
                // 2640 plus others 2640 and 7000 leave 4010, the dictionary's 2640, and 7000. This
                // runs only when other accounts exist, so duplicates within the dictionary list
                // alone are kept.
                h.Accounts = h?.Accounts.GroupBy(x => x.account).Select(X => X.FirstOrDefault()).ToList();
            }

            return h;
        }

        /// <summary>
        /// Deep copy for the collection's Clone: the head and each row are cloned into new objects,
        /// and Tag is carried over. x.Head must not be null.
        /// </summary>
        internal static VismaSupplierInvoice CreateFrom(VismaSupplierInvoice x)
        {
            return new VismaSupplierInvoice()
            {
                Head = (VismaSupplierInvoiceHead)x.Head.Clone(),
                Rows = x.Rows.Select(y => (VismaSupplierInvoiceRow)y.Clone()).ToList(),
                Tag = x.Tag
            };
        }

        /// <summary>
        /// Starts an invoice from an ODBC head only; Rows stays the empty list from the
        /// constructor, and Tag stays null.
        /// </summary>
        internal static VismaSupplierInvoice CreateFrom(ODBCSupplierInvoiceModel x)
        {
            return new VismaSupplierInvoice()
            {
                Head = VismaSupplierInvoiceHead.CreateFrom(x),
            };
        }
    }
}

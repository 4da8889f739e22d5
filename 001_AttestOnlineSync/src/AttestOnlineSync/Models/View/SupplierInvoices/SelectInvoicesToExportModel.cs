/*
 * Wraps Visma supplier invoices as selectable grid items, one per invoice in input order, and
 * keeps each source invoice in Src. Each item is filled from the invoice header, and every
 * conversion runs in its own try. When a conversion fails the item keeps its default, except
 * ExVAT, which falls back to 0. The notifying setters derive the name passed to
 * FirePropertyChanged from the running setter through reflection. One extra column is read by
 * reflection from the header property named by the current profile's ExportedField.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Reflection;
using log4net;
using BELNOLIO.Logging;

namespace AttestOnlineSync.Models.View.SupplierInvoices
{
    public class SelectInvoicesToExportModel
    {
        /// <summary>
        /// Items is private-set, so outside code can change the list's contents but cannot replace
        /// the list.
        /// </summary>
        public List<SelectInvoiceToExportModelItem> Items { get; private set; }

        public SelectInvoicesToExportModel()
        {
            Items = new List<SelectInvoiceToExportModelItem>();
        }

        /// <summary>
        /// inv.Invoices must be non-null, and an empty list gives an empty Items.
        /// </summary>
        internal static SelectInvoicesToExportModel CreateFrom(VismaSupplierInvoices inv)
        {
            var item = inv.Invoices.Select(x => 
            { return SelectInvoiceToExportModelItem.CreateFrom(x); }).ToList();

            return new SelectInvoicesToExportModel()
            {
                Items = item
            };
        }
    }

    public class SelectInvoiceToExportModelItem : INotifyPropertyChanged
    {
        int documentnumber;
        /// <summary>
        /// The nullable fields stay null when CreateFrom cannot convert the matching header value,
        /// and Selected starts null because CreateFrom never sets it.
        /// </summary>
        bool? selected;
        string typeOfInvoice;
        string supplierName;
        string supplierNumber;
        DateTime? invoiceDate;
        DateTime? dueDate;
        decimal? total;
        decimal? exVAT;
        bool? certified;
        string certifier;
        bool? blockedforpayment;
        string attachments;
        string extrainfo;

        [DisplayName("Löpnr")]
        public int DocumentNumber
        {
            get { return documentnumber; }
            // MethodBase.GetCurrentMethod returns this setter, and the helper derives the notified
            // name from it. Every notifying setter below repeats this pattern, so copying it into
            // a new setter needs no hand-written name.
            set { documentnumber = value; FirePropertyChanged(Helpers.PropertyNameHelper.PropertyName(MethodBase.GetCurrentMethod())); }
        }

        [DisplayName("Vald")]
        public bool? Selected
        {
            get { return selected; }
            set { selected = value; FirePropertyChanged(Helpers.PropertyNameHelper.PropertyName(MethodBase.GetCurrentMethod())); }
        }

        [DisplayName("Fakturatyp")]
        public string TypeOfInvoice
        {
            get { return typeOfInvoice; }
            set { typeOfInvoice = value; FirePropertyChanged(Helpers.PropertyNameHelper.PropertyName(MethodBase.GetCurrentMethod())); }
        }

        [DisplayName("Leverantörsnamn")]
        public string SupplierName
        {
            get { return supplierName; }
            set { supplierName = value; FirePropertyChanged(Helpers.PropertyNameHelper.PropertyName(MethodBase.GetCurrentMethod())); }
        }

        [DisplayName("Leverantörsnummer")]
        public string SupplierNumber
        {
            get { return supplierNumber; }
            set { supplierNumber = value; FirePropertyChanged(Helpers.PropertyNameHelper.PropertyName(MethodBase.GetCurrentMethod())); }
        }

        [DisplayName("Fakturadatum")]
        public DateTime? InvoiceDate
        {
            get { return invoiceDate; }
            set { invoiceDate = value; FirePropertyChanged(Helpers.PropertyNameHelper.PropertyName(MethodBase.GetCurrentMethod())); }
        }

        [DisplayName("Förfallodatum")]
        public DateTime? DueDate
        {
            get { return dueDate; }
            set { dueDate = value; FirePropertyChanged(Helpers.PropertyNameHelper.PropertyName(MethodBase.GetCurrentMethod())); }
        }

        [DisplayName("Totalt")]
        public decimal? Total
        {
            get { return total; }
            set { total = value; FirePropertyChanged(Helpers.PropertyNameHelper.PropertyName(MethodBase.GetCurrentMethod())); }
        }

        [DisplayName("Ex. Moms")]
        public decimal? ExVAT
        {
            get { return exVAT; }
            set { exVAT = value; FirePropertyChanged(Helpers.PropertyNameHelper.PropertyName(MethodBase.GetCurrentMethod())); }
        }

        [DisplayName("Attesterad")]
        public bool? Certified
        {
            get { return certified; }
            set { certified = value; FirePropertyChanged(Helpers.PropertyNameHelper.PropertyName(MethodBase.GetCurrentMethod())); }
        }

        [DisplayName("Attesterare")]
        public string Certifier
        {
            get { return certifier; }
            set { certifier = value; FirePropertyChanged(Helpers.PropertyNameHelper.PropertyName(MethodBase.GetCurrentMethod())); }
        }

        [DisplayName("Spärrad för betalning")]
        public bool? BlockedForPayment
        {
            get { return blockedforpayment; }
            set { blockedforpayment = value; FirePropertyChanged(Helpers.PropertyNameHelper.PropertyName(MethodBase.GetCurrentMethod())); }
        }

        [DisplayName("Bilagor")]
        public string Attachments
        {
            get { return attachments; }
            set { attachments = value; FirePropertyChanged(Helpers.PropertyNameHelper.PropertyName(MethodBase.GetCurrentMethod())); }
        }

        [Browsable(false)]
        public int? MissingDocument { get; set; } = 0;

        [DisplayName("Info")]
        public string ExtraInformation
        {
            get { return extrainfo; }
            set { extrainfo = value; FirePropertyChanged(Helpers.PropertyNameHelper.PropertyName(MethodBase.GetCurrentMethod())); }
        }

        #region INotifyPropertyChanged members

        public event PropertyChangedEventHandler PropertyChanged;

        public void FirePropertyChanged(string prop)
        {
            if (PropertyChanged != null)
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(prop));
        }

        #endregion

        public VismaSupplierInvoice Src { get; private set; }

        internal static SelectInvoiceToExportModelItem CreateFrom(VismaSupplierInvoice x)
        {
            // The profile is loaded with a null argument and used only for ExportedField further
            // down. This call sits outside any try, so a failure here fails the whole item.
            var prof = Helpers.ProfileHelper.GetProfile(null);

            var item = new SelectInvoiceToExportModelItem();

            // Each conversion has its own empty catch, so one bad header value leaves only that
            // property at its default and the rest still fill. DocumentNumber defaults to 0, and
            // the other nullable properties stay null.
            try { item.Certified = Convert.ToBoolean(x.Head.ATTEST); }
            catch { }

            item.Certifier = x.Head.FATTEST;
            try { item.DocumentNumber = Convert.ToInt32(x.Head.LOEPNR); }
            catch { }
            item.TypeOfInvoice = x.Head.FKT_TYP;

            try { item.DueDate = Convert.ToDateTime(x.Head.FFDATUM); }
            catch { }

            // ExVAT is TOTAL minus MOMSBEL, so 1250 and 250 give 1000. If either value fails to
            // convert, ExVAT is set to 0 rather than left null, unlike the other fields.
            try { item.ExVAT = Convert.ToDecimal(x.Head.TOTAL) - Convert.ToDecimal(x.Head.MOMSBEL); }
            catch { item.ExVAT = 0; }
            try { item.InvoiceDate = Convert.ToDateTime(x.Head.FDATUM); }
            catch { }
            item.SupplierName = x.Head.NAMN;
            item.SupplierNumber = x.Head.KUNDNR;
            try { item.Total = Convert.ToDecimal(x.Head.TOTAL); } 
            catch { }
            try { item.BlockedForPayment = Convert.ToBoolean(x.Head.BETSPAERR); }
            catch { }

            // Looks up the header property whose name is ExportedField upper-cased and stores its
            // value as text. A null ExportedField, a missing property or a null value throws here,
            // and the exception is swallowed, leaving ExtraInformation null.
            try { item.ExtraInformation = x.Head.GetType().GetProperty(prof.ExportedField.ToUpper()).GetValue(x.Head, null).ToString(); }
            catch { }

            // Keeps a reference to the source invoice, which stays readable through Src but can
            // only be assigned inside this class.
            item.Src = x;

            return item;
        }
    }
}

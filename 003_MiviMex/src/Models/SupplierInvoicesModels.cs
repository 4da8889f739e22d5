/*
 * Supplier invoice and project payloads. The invoice response returns one result row per invoice,
 * keyed by loepnr. The requests hold their rows through interfaces, so any implementation can be
 * added, and Json.NET writes the properties of the runtime object. SupplierInvoice nests row, head
 * and account classes that carry no JsonProperty, so their property names are also their JSON
 * keys; the head list is sent under the key "data".
 */
using MiviMex.Interfaces;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace MiviMex.Models
{
    /// <summary>
    /// Invoice response; each item reports a result code and text for one loepnr.
    /// </summary>
    public class SupplierInvoiceResponseModelV1 : Response<SupplierInvoiceResponseItemV1, SupplierInvoiceResponseModelV1>
    {
        public SupplierInvoiceResponseModelV1() : base()
        {
            Data = new List<SupplierInvoiceResponseItemV1>();
        }
    }

    public class SupplierInvoiceResponseItemV1 : ISupplierInvoicesResponseV1
    {
        public SupplierInvoiceResponseItemV1()
        { }

        [JsonProperty("loepnr")]
        public int Loepnr { get; set; }

        /// <summary>
        /// Key "resultext", as in CertifierResponseModelV1.
        /// </summary>
        [JsonProperty("resultext")]
        public string ResultText { get; set; }

        [JsonProperty("result")]
        public int Result { get; set; }

        [JsonProperty("tag")]
        public string Tag { get; set; }
    }

    /// <summary>
    /// Rows are typed as IProjectRequestV1, so ProjectRequestModelV1 or any other implementation
    /// can be added; ToJson writes whatever properties the runtime object has.
    /// </summary>
    public class ProjectsRequestModelV1 : Request<IProjectRequestV1, ProjectsRequestModelV1>
    {
        public ProjectsRequestModelV1() : base()
        {
            Data = new List<IProjectRequestV1>();
        }
    }

    /// <summary>
    /// One project; every field, dates and the avslutat pair included, is a string written under
    /// the key shown above it, not under its C# name.
    /// </summary>
    public class ProjectRequestModelV1 : IProjectRequestV1
    {
        [JsonProperty("ansvarig")]
        public string Responsible { get; set; }

        [JsonProperty("projekt")]
        public string Project { get; set; }

        [JsonProperty("namn")]
        public string Name { get; set; }

        [JsonProperty("boerjan")]
        public string Start { get; set; }

        [JsonProperty("slut")]
        public string End { get; set; }

        [JsonProperty("avslutat")]
        public string Ended { get; set; }

        [JsonProperty("avslutatx")]
        public string EndedX { get; set; }

    }


    /// <summary>
    /// Invoice batch whose rows are SupplierInvoice objects or other ISupplierInvoicesRequestV1
    /// implementations.
    /// </summary>
    public class SupplierInvoicesRequestModelV1 : Request<ISupplierInvoicesRequestV1, SupplierInvoicesRequestModelV1>
    {
        public SupplierInvoicesRequestModelV1() : base()
        {
            Data = new List<ISupplierInvoicesRequestV1>();
        }
    }

    /// <summary>
    /// One invoice sent as three lists: accounts, rows and head records.
    /// </summary>
    public class SupplierInvoice : ISupplierInvoicesRequestV1
    {
        public SupplierInvoice()
        {
            // Only Rows is created here; Accounts and Head stay null until assigned, and Json.NET
            // writes a null list as null.
            Rows = new List<ISupplierInvoiceRowRequestV1>();
        }

        /// <summary>
        /// Every field is a string, so values are written as quoted JSON text exactly as set; with
        /// no JsonProperty, each property name is also its JSON key.
        /// </summary>
        public class SupplierInvoiceRow : ISupplierInvoiceRowRequestV1
        {
            public string dat { get; set; }
            public string makul { get; set; }
            public string typ { get; set; }
            public string doknr { get; set; }
            public string sign { get; set; }
            public string artnr { get; set; }
            public string levartnr { get; set; }
            public string antut_fl { get; set; }
            public string antal1 { get; set; }
            public string antal2 { get; set; }
            public string antal3 { get; set; }
            public string pris_st_i { get; set; }
            public string frakt_st_i { get; set; }
            public string pris_st_v { get; set; }
            public string pris2 { get; set; }
            public string kredit_fl { get; set; }
            public string belopp_v { get; set; }
            public string belopp_i { get; set; }
            public string konto { get; set; }
            public string resenh { get; set; }
            public string projekt { get; set; }
            public string txt { get; set; }
            public string enhet { get; set; }
            public string radtyp { get; set; }
            public string radnr { get; set; }
            public string koppl_typ { get; set; }
            public string koppl_dok { get; set; }
            public string koppl_rad { get; set; }
            public string res_typ { get; set; }
            public string koppl_dok2 { get; set; }
            public string koppl_rad2 { get; set; }
            public string edi { get; set; }
        }

        /// <summary>
        /// Head record, likewise all strings keyed by property name; instances go into Head, which
        /// is written under "data".
        /// </summary>
        public class SupplierInvoiceHead : ISupplierInvoiceHeadV1
        {
            public string loepnr { get; set; }
            public string levnr { get; set; }
            public string namn { get; set; }
            public string pgiro { get; set; }
            public string ocr { get; set; }
            public string bgiro { get; set; }
            public string fkt_nr { get; set; }
            public string kundnr { get; set; }
            public string fdatum { get; set; }
            public string ffdatum { get; set; }
            public string valutakod { get; set; }
            public string vkurs { get; set; }
            public string fkt_typ { get; set; }
            public string total { get; set; }
            public string saldo { get; set; }
            public string paavaeg { get; set; }
            public string momsbel { get; set; }
            public string frakt { get; set; }
            public string lagerfoer { get; set; }
            public string fattest { get; set; }
            public string attest { get; set; }
            public string makul { get; set; }
            public string projekt { get; set; }
            public string resenh { get; set; }
            public string anm1 { get; set; }
            public string anm2 { get; set; }
            public string anm3 { get; set; }
            public string venhet { get; set; }
            public string koppl_dok { get; set; }
            public string dokument { get; set; }
            public string edidoknr { get; set; }
            public string koppl_edi { get; set; }
            public string koppl_spec { get; set; }
            public string betalning { get; set; }
            public string bilaga { get; set; }
            public string autogiro { get; set; }
            public string betspaerr { get; set; }
            public string traninfo { get; set; }
            public string utyp { get; set; }
            public string lokalanm { get; set; }
            public string tag { get; set; }
        }

        /// <summary>
        /// Account entry of the accounts list; inactive is its only bool, written as true or false
        /// and false unless set.
        /// </summary>
        public class SupplierInvoiceAccountsV1 : ISupplierInvoiceAccountsV1
        {
            public string invoicenumber { get; set; }
            public string account { get; set; }
            public string name { get; set; }
            public bool inactive { get; set; }
            public string booking_year { get; set; }
        }

        [JsonProperty("accounts")]
        public List<ISupplierInvoiceAccountsV1> Accounts { get; set; }

        [JsonProperty("rows")]
        public List<ISupplierInvoiceRowRequestV1> Rows { get; set; }

        /// <summary>
        /// Head is sent under the key "data", not "head".
        /// </summary>
        [JsonProperty("data")]
        public List<ISupplierInvoiceHeadV1> Head { get; set; }
    }
}

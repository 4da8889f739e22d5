/*
 * Defines the request and response payloads for accounts, certifiers, projects, company,
 * attachments and certified items, each property mapped to a JSON key by JsonProperty. Each
 * collection class derives from Request<T,V> or Response<T,V>, where T is the row type held in
 * Data and V is the class itself, so the inherited FromJson returns the right type. Their
 * constructors replace Data with an empty list, so Summary reports zero and ToJson writes an empty
 * array instead of null. AccountsResponseModelV1 replaces FromJson and reads only a top-level
 * status flag.
 */
using MiviMex.Interfaces;
using MiviMex.Json;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MiviMex.Models
{
    /// <summary>
    /// Collection of account rows sent in the data array; the base ToJson writes them together with
    /// the Summary row count.
    /// </summary>
    public class AccountsRequestModelV1  : Request<AccountRequestModelV1, AccountsRequestModelV1>
    {
        public AccountsRequestModelV1() : base()
        {
            Data = new List<AccountRequestModelV1>();
        }
    }
    /// <summary>
    /// One account row; the C# names differ from the JSON keys, so Number is written as "account"
    /// and Name as "description".
    /// </summary>
    public class AccountRequestModelV1 : IAccountsRequestV1
    {
        [JsonProperty("account")]
        public string Number { get; set; }
        
        [JsonProperty("description")]
        public string Name { get; set; }
        
        [JsonProperty("active")]
        public bool Active { get; set; }
        
        /// <summary>
        /// The booking year travels as a string, not a number.
        /// </summary>
        [JsonProperty("booking_year")]
        public string YearId { get; set; }
        
        /// <summary>
        /// The project and profit centre flags are separate required and optional booleans, each
        /// written as false unless set.
        /// </summary>
        [JsonProperty("project_required")]
        public bool ProjectRequired { get; set; }
        
        [JsonProperty("project_optional")]
        public bool ProjectOptional { get; set; }
        
        [JsonProperty("profit_center_required")]
        public bool ProfitCentreRequired { get; set; }
        
        [JsonProperty("profit_center_optional")]
        public bool ProfitCentreOptional { get; set; }
    }

    /// <summary>
    /// Collection of certifier rows, each a tag and attest pair.
    /// </summary>
    public class CertifiersRequestModelV1  : Request<CertifierRequestModel, CertifiersRequestModelV1>
    {
        public CertifiersRequestModelV1() : base()
        {
            Data = new List<CertifierRequestModel>();
        }
    }
    public class CertifierRequestModel : ICertifiersRequestV1
    {

        [JsonProperty("tag")]
        public string Tag { get; set; }

        [JsonProperty("attest")]
        public string Attest { get; set; }

    }

    /// <summary>
    /// Account response whose outcome is carried only in Success; its FromJson does not fill the
    /// rows in Data.
    /// </summary>
    public class AccountsResponseModelV1 : Response<AccountResponseModelV1, AccountsResponseModelV1>
    {
        /// <summary>
        /// Not marked with JsonProperty, so ToJson writes it under its own name "Success".
        /// </summary>
        public bool Success { get; set; }

        public AccountsResponseModelV1() : base()
        {
            Data = new List<AccountResponseModelV1>();
        }

        /// <summary>
        /// Parses only the top-level status field of the reply, ignores any data it holds, and
        /// returns a new instance rather than filling this one.
        /// </summary>
        public override AccountsResponseModelV1 FromJson(string s)
        {
            try
            {
                var restResponse = new AccountsResponseModelV1();
                restResponse.Success = false;

                // The anonymous template gives Json.NET the shape { status: string }; every other
                // key in s is skipped.
                var result = JsonConvert.DeserializeAnonymousType( s, new { status = ""});

                // Upper-casing makes the match ignore case, so "success" or "Success" set Success
                // to true; any other value, such as "ok", leaves it false.
                if (result.status.ToUpper() == "SUCCESS")
                {
                    restResponse.Success = true;
                }
                return restResponse;
            }
            catch (System.Exception ex)
            {
                // Any exception from parsing or from the comparison is logged at Debug with the
                // type and the raw text, then rethrown by the bare throw with its stack kept.
                logger.Debug(string.Format("Unable to convert response from json: {0}. Data: {1}",
                GetType(), s), ex);
                throw;                
            }

        }
    }

    /// <summary>
    /// Row returned per account, read from the keys "number" and "tag".
    /// </summary>
    public class AccountResponseModelV1 : IAccountsResponseV1
    {
        [JsonProperty("number")]
        public string Number { get; set; }

        [JsonProperty("tag")]
        public string Tag { get; set; }
    }


    public class CertifiersResponseModelV1 : Response<CertifierResponseModelV1, CertifiersResponseModelV1>
    {
        public CertifiersResponseModelV1() : base()
        {
            Data = new List<CertifierResponseModelV1>();
        }
    }

    public class CertifierResponseModelV1 : ICertifiersResponseV1
    {
        [JsonProperty("tag")]
        public string Tag { get; set; }

        [JsonProperty("attest")]
        public string Attest { get; set; }

        /// <summary>
        /// Result is an int code and ResultText its text under the key "resultext"; project rows
        /// use "resultText" and attachment rows "resulttext", so each key is kept per class.
        /// </summary>
        [JsonProperty("result")]
        public int Result { get; set; }

        [JsonProperty("resultext")]
        public string ResultText { get; set; }
    }

    public class ProjectsResponseModelV1 : Response<ProjectResponseModelV1, ProjectsResponseModelV1>
    {
        public ProjectsResponseModelV1() :base()
        {
            Data = new List<ProjectResponseModelV1>();
        }
    }

    public class ProjectResponseModelV1 : IProjectResponseV1
    {
        [JsonProperty("project")]
        public string Project { get; set; }

        [JsonProperty("result")]
        public int Result { get; set; }

        [JsonProperty("resultText")]
        public string ResultText { get; set; }

        [JsonProperty("tag")]
        public string Tag { get; set; }
    }

    /// <summary>
    /// Company response and request carry plain strings in Data and implement the company
    /// interfaces directly.
    /// </summary>
    public class CompanyResponseModelV1 : Response<string, CompanyResponseModelV1>, ICompanyResponseV1
    {
        public CompanyResponseModelV1() : base()
        {
            Data = new List<string>();
        }
    }

    public class CompanyRequestModelV1 : Request<string, CompanyRequestModelV1>, ICompanyRequestV1
    {
        public CompanyRequestModelV1() : base()
        {
            Data = new List<string>();
        }
    }

    /// <summary>
    /// Attachment request; each row holds a Data string, a file name in Filnamn, integer Loepnr and
    /// Typ, and a tag.
    /// </summary>
    public class AttachmentsRequestModelV1 : Request<AttachmentRequestModel, AttachmentsRequestModelV1>
    {
        public AttachmentsRequestModelV1() : base()
        {
            Data = new List<AttachmentRequestModel>();
        }
    }

    public class AttachmentRequestModel : IAttachmentRequestV1
    {
        [JsonProperty("data")]
        public string Data { get; set; }

        [JsonProperty("loepnr")]
        public int Loepnr { get; set; }

        [JsonProperty("typ")]
        public int Typ { get; set; }

        [JsonProperty("filnamn")]
        public string Filnamn { get; set; }

        [JsonProperty("tag")]
        public string Tag { get; set; }
    }

    public class CertifiedRequestsModelV1 : Request<CertifiedRequestModelV1, CertifiedRequestsModelV1>
    {
        public CertifiedRequestsModelV1() : base()
        {
            Data = new List<CertifiedRequestModelV1>();
        }
    }

    /// <summary>
    /// Row identified by the int Loepnr and a tag.
    /// </summary>
    public class CertifiedRequestModelV1 : ICertifiedRequestV1 
    {
        [JsonProperty("loepnr")]
        public int Loepnr { get; set; }

        [JsonProperty("tag")]
        public string Tag { get; set; }
    }

    public class AttachmentsResponseModelV1 : Response<AttachmentResponseModel, AttachmentsResponseModelV1>
    {
        public AttachmentsResponseModelV1() : base()
        {
            Data = new List<AttachmentResponseModel>();
        }
    }

    public class AttachmentResponseModel : IAttachmentResponseV1
    {
        [JsonProperty("loepnr")]
        public int Loepnr { get; set; }

        [JsonProperty("typ")]
        public int Typ { get; set; }

        [JsonProperty("result")]
        public int Result { get; set; }

        [JsonProperty("resulttext")]
        public string ResultText { get; set; }

        [JsonProperty("filnamn")]
        public string Filnamn { get; set; }

        [JsonProperty("tag")]
        public string Tag { get; set; }
    }

    public class CertifiedResponsesModelV1 : Response<CertifiedResponseModelV1, CertifiedResponsesModelV1>
    {
        public CertifiedResponsesModelV1() : base()
        {
            Data = new List<CertifiedResponseModelV1>();
        }
    }

    /// <summary>
    /// Result for one certified item, with import data and modified rows attached.
    /// </summary>
    public class CertifiedResponseModelV1 : ICertifiedResponseV1
    {
        [JsonProperty("loepnr")]
        public int Loepnr { get; set; }

        /// <summary>
        /// The JSON key "status" fills Result and "statustext" fills ResultText, unlike the
        /// "result" keys of the other rows.
        /// </summary>
        [JsonProperty("status")]
        public int Result { get; set; }

        [JsonProperty("statustext")]
        public string ResultText { get; set; }

        [JsonProperty("tag")]
        public string Tag { get; set; }

        /// <summary>
        /// The property type is an interface, which Json.NET cannot instantiate by itself; the
        /// converter is given the concrete SupplierInvoiceImportResponseModelV1 to use.
        /// </summary>
        [JsonProperty("importdata")]
        [JsonConverter(typeof(Helpers.ConcreteTypeConverter<SupplierInvoiceImportResponseModelV1>))]
        public ISupplierInvoiceImportResponseV1 ImportData { get; set; }

        /// <summary>
        /// Likewise for the array: the converter receives the concrete array type
        /// SupplierInvoiceImportModifiedResponseModelV1[] so its elements can be created as that
        /// class.
        /// </summary>
        [JsonProperty("modified")]
        [JsonConverter(typeof(Helpers.ConcreteTypeConverter<SupplierInvoiceImportModifiedResponseModelV1[]>))]
        public ISupplierInvoiceModifiedRowResponseV1[] Modified { get; set; }
    }
}

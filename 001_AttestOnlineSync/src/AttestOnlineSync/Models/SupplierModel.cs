/*
 * Maps a supplier record to and from JSON through Newtonsoft attributes. Each C# property is bound
 * to the JSON key named in its attribute, for example OrgNr to corporate_identity_number.
 */
using Newtonsoft.Json;

namespace AttestOnlineSync.Models
{
    public class SupplierModel
    {
        [JsonProperty("id")]
        public string SupplierNr { get; set; }
        [JsonProperty("name")]
        public string SupplierName { get; set; }
        [JsonProperty("corporate_identity_number")]
        public string OrgNr { get; set; }
        [JsonProperty("address1")]
        public string Adress1 { get; set; }
        [JsonProperty("address2")]
        public string Adress2 { get; set; }
        [JsonProperty("postalcode")]
        public string ZipCode { get; set; }
        [JsonProperty("city")]
        public string City { get; set; }
        [JsonProperty("country")]
        public string Country { get; set; }
        [JsonProperty("bgiro")]
        public string BankGiro { get; set; }
        [JsonProperty("pgiro")]
        public string PGiro { get; set; }
        /// <summary>
        /// Inactive is a bool, so deserializing a payload without this key leaves it false.
        /// </summary>
        [JsonProperty("inactive")]
        public bool Inactive { get; set; }
        [JsonProperty("email")]
        public string Email { get; set; }
        [JsonProperty("phone")]
        public string Telephone { get; set; }
        [JsonProperty("phone2")]
        public string Telephone2 { get; set; }
        [JsonProperty("mobile")]
        public string Mobile { get; set; }
        [JsonProperty("fax")]
        public string Fax { get; set; }

        /// <summary>
        /// IsSelected carries no JsonProperty attribute, so Newtonsoft uses the property name
        /// itself as its key and it is not one of the supplier keys mapped above.
        /// </summary>
        public bool IsSelected { get; set; }
    }
}

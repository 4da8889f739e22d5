/*
 * Supplier export request whose class is both the batch and the row type: Request<T,V> is closed
 * over itself, so Data holds further SuppliersRequestModelV1 objects. An outer instance carries
 * the rows in Data, and its own supplier fields, if left unset, are written as null or false
 * beside them.
 */
using MiviMex.Interfaces;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace MiviMex.Models
{
    public class SuppliersRequestModelV1 : Request<SuppliersRequestModelV1, SuppliersRequestModelV1>
    {
        public SuppliersRequestModelV1() : base ()
        {
            // Every instance, rows included, gets its own empty Data, so each serialized row also
            // carries "data": [] and "summary": "Antal rader: 0".
            Data = new List<SuppliersRequestModelV1>();
        }

        [JsonProperty("id")]
        public string SupplierNr { get; set; }

        [JsonProperty("name")]
        public string SupplierName { get; set; }

        /// <summary>
        /// OrgNr is written under "corporate_identity_number".
        /// </summary>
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

    }
}

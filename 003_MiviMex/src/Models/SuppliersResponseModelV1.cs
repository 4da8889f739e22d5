/*
 * Parses a supplier export reply into a success flag and a Swedish summary line, and maps a single
 * supplier id.
 */
using MiviMex.Generics;
using MiviMex.Interfaces;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MiviMex.Models
{
    public class SuppliersResponseModelV1 : Response<SuppliersResponseModelV1, SuppliersResponseModelV1>
    {
        public bool Success { get; set; } = false;
        public string SummarySuppliers { get; set; }
        public SuppliersResponseModelV1()
        {
            Data = new List<SuppliersResponseModelV1>();
        }

        /// <summary>
        /// Returns a new instance rather than filling this one, so the result's Data list stays
        /// empty. Status is matched ignoring case. A missing status, or a missing Summary on
        /// success, throws; the error is logged with the raw text and then rethrown.
        /// </summary>
        override public SuppliersResponseModelV1 FromJson(string s)
        {
            try
            {
                var resp = new SuppliersResponseModelV1();
                resp.Success = false;
                var j = JsonConvert.DeserializeAnonymousType(s, new { status = "", Summary = "" });

                if (j.status.ToUpper() == "SUCCESS")
                {
                    resp.Success = true;
                    if (j.Summary.Contains("Number of rows"))
                    {
                        var splitParams = new[] { ":" };
                        var split = j.Summary.Split(splitParams, StringSplitOptions.None);

                        // For a Summary of "Number of rows: 12", split[1] is " 12", which gives "
                        // 12 leverantörer exporterades till AOL" with the leading space kept.
                        resp.SummarySuppliers = split[1] + " leverantörer exporterades till AOL";
                    }
                }
                return resp;
            }
            catch (Exception e)
            {
                logger.Debug(string.Format("Unable to convert response from json: {0}. Data: {1}", GetType(), s), e);
                throw;
            }
        }

    }

    public class SupplierResponseModelV1 : ISuppliersResponseV1
    {
        public SupplierResponseModelV1()
        {
        }
        [JsonProperty("id")]
        public string SupplierNr { get; set; }
    }
}

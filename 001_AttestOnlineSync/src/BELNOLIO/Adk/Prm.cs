/*
 * Read the first record of the Adk registers prm and prm2 into a dictionary and expose its fields;
 * AdkNavFirst must run before any reader, and Dispose only drops the record.
 */
using System;
using System.Collections.Generic;

namespace BELNOLIO.Adk.Models
{
    /// <summary>
    /// Företagsparametrar (Adk-registret prm); fält 0 är företagsnamnet, fält 1 organisationsnumret
    /// </summary>
    public class Prm : IDisposable
    {
        private static readonly string[] Fields = { "ftgnamn", "orgnr" };
        protected Dictionary<string, object> record;

        public void AdkNavFirst()
        {
            record = AdkNet4Wrapper.Adk.First("prm");
        }

        public string AsString(int field)
        {
            // field indexes Fields, so only 0 and 1 are valid, e.g. AsString(1) reads orgnr; other
            // numbers throw IndexOutOfRangeException.
            return Convert.ToString(record[Fields[field]]);
        }

        public void Dispose()
        {
            record = null;
        }
    }

    /// <summary>
    /// Momssatser (Adk-registret prm2)
    /// </summary>
    public class Prm2 : IDisposable
    {
        private Dictionary<string, object> record;

        public void AdkNavFirst()
        {
            record = AdkNet4Wrapper.Adk.First("prm2");
        }

        /// <summary>
        /// Values come back untyped, as stored in the record.
        /// </summary>
        public object Vat1 => record["moms1"];
        public object Vat2 => record["moms2"];
        public object Vat3 => record["moms3"];
        public object Vat4 => record["moms4"];

        public void Dispose()
        {
            record = null;
        }
    }
}

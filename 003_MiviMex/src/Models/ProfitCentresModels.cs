/*
 * Profit-centre payloads: the request sends number, description and booking year for each centre,
 * and the response, like the accounts one, turns the reply's top-level status into a Success flag.
 */
using MiviMex.Interfaces;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace MiviMex.Models
{
    /// <summary>
    /// Data starts as an empty list, so Summary counts zero and ToJson writes an empty array.
    /// </summary>
    public class ProfitCentresRequestModelV1 : Request<ProfitCentreRequestModelV1, ProfitCentresRequestModelV1>
    {
        public ProfitCentresRequestModelV1() : base()
        {            
            Data = new List<ProfitCentreRequestModelV1>();
        }
    }
    
    public class ProfitCentreRequestModelV1 : IProfitCentreRequestV1
    {
        /// <summary>
        /// Number is written under "profit_center" and Name under "description".
        /// </summary>
        [JsonProperty("profit_center")]
        public string Number { get; set; }

        [JsonProperty("description")]
        public string Name { get; set; }

        [JsonProperty("booking_year")]
        public string YearId { get; set; }                
    }    

    public class ProfitCentresResponseModelV1 : Response<ProfitCentreResponseModelV1, ProfitCentresResponseModelV1>
    {
        public bool Success { get; set; }

        public ProfitCentresResponseModelV1() : base()
        {
            Data = new List<ProfitCentreResponseModelV1>();
        }
       
        /// <summary>
        /// Returns a fresh instance whose Success is true only when status equals SUCCESS in any
        /// case; the reply's data is not read, and failures are logged at Debug and rethrown.
        /// </summary>
        public override ProfitCentresResponseModelV1 FromJson(string s)
        {
            try
            {
                var restResponse = new ProfitCentresResponseModelV1();
                restResponse.Success = false;

                var result = JsonConvert.DeserializeAnonymousType(s, new { status = "" });

                if (result.status.ToUpper() == "SUCCESS")
                {
                    restResponse.Success = true;
                }
                return restResponse;
            }
            catch (System.Exception ex)
            {
                logger.Debug(string.Format("Unable to convert response from json: {0}. Data: {1}",
                GetType(), s), ex);
                throw;
            } 
        }
    }

    /// <summary>
    /// Implements IAccountsResponseV1 and declares no properties.
    /// </summary>
    public class ProfitCentreResponseModelV1 : IAccountsResponseV1
    {}
}

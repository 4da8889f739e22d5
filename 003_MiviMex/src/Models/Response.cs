/*
 * Base class for incoming payloads, mirroring Request: rows in Data, a count-based Summary, and
 * Json.NET conversion that logs failures at Debug and rethrows them.
 */
using MiviMex.Interfaces;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace MiviMex.Models
{
    public class Response<T,V>
    {        
        public static readonly log4net.ILog logger = log4net.LogManager.GetLogger(Defs.LOGNAME);

        public Response()
        { }

        [JsonProperty("data")]
        public List<T> Data { get; set; }

        /// <summary>
        /// The setter discards any value, so a "summary" key in received JSON is accepted and
        /// ignored; the getter always recomputes it from Data.
        /// </summary>
        [JsonProperty("summary")]
        public string Summary
        {
            get
            {
                var count = Data == null ? 0 : Enumerable.Count(Data);
                return string.Format("Antal rader: {0}",count);
            }
            set
            {
                
            }
        }
        /// <summary>
        /// Returns a new V built from s and leaves this instance unchanged; derived classes
        /// override it to read other fields.
        /// </summary>
        public virtual V FromJson(string s)
        {
            try
            {
                return JsonConvert.DeserializeObject<V>(s);
            }
            catch (System.Exception ex)
            {
                logger.Debug(string.Format("Unable to convert response from json: {0}. Data: {1}",
                GetType(), s), ex);
                throw;
            }

        }

        public virtual string ToJson()
        {
            try
            {
                // Writes the runtime type, so members declared on derived classes, such as
                // Success, are included.
                return JsonConvert.SerializeObject(this, Formatting.Indented);
            }
            catch (System.Exception ex)
            {
                logger.Debug(string.Format("Unable to convert response to json: {0}",
                GetType()), ex);
                throw;
            }
        }        
    }
}

/*
 * Base class for outgoing payloads: holds the rows in Data, derives a Summary line from their
 * count, and converts to and from JSON with Json.NET, logging failures at Debug before rethrowing
 * them.
 */
using MiviMex.Interfaces;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace MiviMex.Models
{
    /// <summary>
    /// T is the row type and V the derived type that FromJson returns.
    /// </summary>
    public class Request<T,V> : IConvertJson<V>
    {        
        public static readonly log4net.ILog logger = log4net.LogManager.GetLogger(Defs.LOGNAME);

        public Request()
        {
        }

        [JsonProperty("data")]
        public List<T> Data { get; set; }

        [JsonProperty("summary")]
        public string Summary
        {
            get
            {
                // A null Data counts as zero; three rows give "Antal rader: 3".
                var count = Data == null ? 0 : Enumerable.Count(Data);
                return string.Format("Antal rader: {0}",count);
            }
        }
        public virtual V FromJson(string s)
        {
            try
            {
                return JsonConvert.DeserializeObject<V>(s);
            }
            catch (System.Exception ex)
            {
                logger.Debug(string.Format("Unable to convert from json. {0}. Data {1}",
                typeof(V), s), ex);
                throw;
            }
        }

        public virtual string ToJson()
        {
            try
            {
                // Serializes the runtime object, so properties of derived classes and the
                // read-only Summary are written too, indented.
                return JsonConvert.SerializeObject(this, Formatting.Indented);
            }
            catch (System.Exception ex)
            {
                logger.Debug(string.Format("Unable to convert to json. {0}",
                GetType()), ex);
                throw;
            }
        }

    }
}

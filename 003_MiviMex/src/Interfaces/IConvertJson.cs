using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace MiviMex.Interfaces
{
    /// <summary>
    /// Inteface för jsonify classes
    /// </summary>
    public interface IConvertJson<V>
    {
        string ToJson();
        /// <summary>
        /// Fills an instance from a JSON string and returns it. The controllers call it on a new
        /// instance.
        /// </summary>
        V FromJson(string s);
    }
}

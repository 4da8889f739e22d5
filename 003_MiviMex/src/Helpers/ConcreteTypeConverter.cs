using Newtonsoft.Json;
using System;

namespace MiviMex.Helpers
{
    //https://stackoverflow.com/questions/6206669/deserialize-a-list-of-objects-of-a-base-class-into-a-list-of-corresponding-derive
    public class ConcreteTypeConverter<TConcrete> : JsonConverter
    {
        /// <summary>
        /// Returns true for every type, so this converter must only be attached per property or per
        /// type, never registered globally.
        /// </summary>
        public override bool CanConvert(Type objectType)
        {
            //assume we can convert to anything for now
            return true;
        }

        /// <summary>
        /// Always builds TConcrete, whatever declared type the property has.
        /// </summary>
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            //explicit type, ignoring whatever is passed in
            return serializer.Deserialize<TConcrete>(reader);
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            //writing is fine, so long as they don't use a ContractResolver to ignore the properties on TConcrete
            serializer.Serialize(writer, value);
        }
    }
}

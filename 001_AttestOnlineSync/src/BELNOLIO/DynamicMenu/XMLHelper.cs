using System.IO;
using System.Text;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace BELNOLIO.DynamicMenu
{
    public static class XMLHelper
    {
        /// <summary>
        /// T picks the serializer, not obj's runtime type, so obj must be assignable to T. The
        /// bytes are read as UTF-8 because that is StreamWriter's default encoding.
        /// </summary>
        public static XElement ToXElement<T>(this object obj) // T Generic type to locate T object
        {

            // Instantiating a Memory Stream
            using (MemoryStream memoryStream = new MemoryStream())
            {
                // Instantiating a TextWriter object
                using (TextWriter streamWriter = new StreamWriter(memoryStream))
                {
                    // Instantiating an XmlSerializer with generic type T
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
                    // Serializing to the object with the TextWriter
                    xmlSerializer.Serialize(streamWriter, obj);

                    // Encoding to UTF8 then converted to string
                    return XElement.Parse(Encoding.UTF8.GetString(memoryStream.ToArray()));
                }
            }

        }

        public static T FromXElement<T>(this XElement xElement)
        {
            var xmlSerializer = new XmlSerializer(typeof(T));
            // Inverse of ToXElement. The element must match what XmlSerializer expects for T.
            return (T)xmlSerializer.Deserialize(xElement.CreateReader());
        }
    }
}

using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace SCommTest.Utils
{
    public class XmlHelper
    {
        /// <summary>
        /// Reads the file at path in the given encoding into a T. A missing file or XML that does
        /// not fit T throws.
        /// </summary>
        public static T XmlDeserializeFromFile<T>(string path, Encoding encoding)
        {
            using (StreamReader reader = new StreamReader(path, encoding))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }
    }
}

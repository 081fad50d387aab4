/*
 * Turns an object into an XML string with XmlSerializer and back. Serializing uses the object's
 * runtime type, so a null argument throws. Deserializing builds the serializer for T and casts the
 * result to T.
 */
using System.IO;
using System.Xml.Serialization;

namespace SOLRELIO.Xml
{
    public static class XmlHelper
    {
        #region Sérialisation / désérialisation

        public static string XmlSerialize(object objectToSerialize)
        {
            var xmlser = new XmlSerializer(objectToSerialize.GetType());
            var sw = new StringWriter();
            xmlser.Serialize(sw, objectToSerialize);
            return sw.GetStringBuilder().ToString();
        }

        public static T XmlDeSerialize<T>(string xmlString)
        {
            var xmlSer = new XmlSerializer(typeof (T));
            var sr = new StringReader(xmlString);
            return (T) xmlSer.Deserialize(sr);
        }

        #endregion
    }
}

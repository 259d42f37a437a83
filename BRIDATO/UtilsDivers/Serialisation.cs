/*
 * Converts an object to indented DataContract XML text and back again.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace Bridato.UtilsDivers
{
    public class Serialisation
    {
        public static string Serialiser<T>(T data)
        {
            using (var stream = new MemoryStream())
            {
                var serializer = new DataContractSerializer(typeof(T));
                // Disposing the writer before the seek flushes all the XML into the stream before
                // it is read back.
                using (var writer = XmlWriter.Create(stream, new XmlWriterSettings { Indent = true }))
                    serializer.WriteObject(writer, data);

                stream.Seek(0, SeekOrigin.Begin);

                return new StreamReader(stream, Encoding.UTF8).ReadToEnd();
            }
        }

        public static T Deserialiser<T>(string xml, Type t = null)
            where T : new()
        {
            t = t ?? typeof(T);

            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(xml)))
            {
                var serializer = new DataContractSerializer(t);

                // Malformed XML, a wrong type or a result that cannot be cast to T all yield a new
                // default T rather than an exception.
                try { return (T)serializer.ReadObject(stream); }
                catch (Exception) { return new T(); }
            }
        }
    }
}

/*
 * Base for CRM report readers, holding one deserialized report of type T. Deserialiser opens an
 * existing file and builds that report with XmlSerializer; FileMode.Open throws if the file is
 * missing.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace BRIDATO.PaieExpert.Metier.NetEntreprises {
    internal class RapportBase<T> {
        protected readonly T rapport;

        protected RapportBase(T r) {
            this.rapport = r;
        }

        internal static T Deserialiser(string CheminFichier) {
            using (var fs = new FileStream(CheminFichier, FileMode.Open)) {
                using (var reader = new XmlTextReader(fs)) {
                    var serializer = new XmlSerializer(typeof(T));
                    return (T)serializer.Deserialize(reader);
                }
            }
        }
    }
}

namespace Bridato.UtilsDivers.Teledeclaration.JeDeclare {
    using System;
    using System.IO;
    using System.Text;
    using System.Threading;
    using System.Xml.Serialization;

    /// <summary>
    /// Représente une <a href="http://dev.declaration-ds.net/dsn/index.php/PJ_normalisees">PJ</a> renvoyée notamment dans un accusé de reception
    /// </summary>
    public class PieceJointe {
        /// <summary>
        /// Holds whatever type the content matched, or null; computed once on first access by any
        /// of the typed properties.
        /// </summary>
        private readonly Lazy<object> objetDeserialise;

        internal PieceJointe(string fileName, string contenu) {
            this.NomFichier = fileName;
            // The content is Base64 decoded then read with the shared attachment encoding only on
            // first use, so a bad Base64 string throws from Contenu.Value, not from the
            // constructor.
            this.Contenu = new Lazy<string>(() => { return ConstantesJdc.EncodingLecturePj.GetString(Convert.FromBase64String(contenu)); }, LazyThreadSafetyMode.ExecutionAndPublication);

            // ExecutionAndPublication makes concurrent readers share one deserialisation run.
            this.objetDeserialise = new Lazy<object>(this.GetObjetDeserialise, LazyThreadSafetyMode.ExecutionAndPublication);
        }

        /// <summary>
        /// Nom du fichier de la PJ (sans l'arborescence). L'extension par convention est par la suite de la nature du fichier (nomenclature PEPPOL)
        /// </summary>
        public string NomFichier { get; }

        /// <summary>
        /// Contenu du fichier, (au format définit en fonction de l'extension du fichier : xml pour du xml, edi pour du edi, pdf pour du pdf)
        /// </summary>
        public Lazy<string> Contenu { get; }

        #region helper to deserialize object

        // Pour des raisons de perf (ces objets sont appelés un par un)
        private static readonly XmlSerializer serializerADS = new XmlSerializer(typeof(avisDepotSigne));

        /// <summary>
        /// Serializers are built once per type and reused, since building one is costly and
        /// attachments are handled one at a time.
        /// </summary>
        private static readonly XmlSerializer serializerACS = new XmlSerializer(typeof(avisConformiteSigne));

        private static readonly XmlSerializer serializerARS = new XmlSerializer(typeof(avisReceptionSigne));

        private static readonly XmlSerializer serializerRapport = new XmlSerializer(typeof(Teledeclaration.NetEntreprises.DsnBilanV02R03.rapport));

        private static readonly XmlSerializer serializerEnveloppeAA = new XmlSerializer(typeof(Teledeclaration.NetEntreprises.AgircArrco.enveloppeRoot));

        private static readonly XmlSerializer serializerNeores = new XmlSerializer(typeof(Teledeclaration.NetEntreprises.Neores_2026_1_1.GIPMDS));

        private static readonly XmlSerializer serializerOc = new XmlSerializer(typeof(Teledeclaration.NetEntreprises.OrganismesComplementairesV114.Fichier));

        /// <summary>
        /// Sauvegarde le contenu de la pièce jointe dans un fichier en connaissant l'encoding
        /// </summary>
        /// <param name="fichier">Chemin vers le fichier</param>
        /// <param name="e">Encoding à utiliser</param>
        public void SaveAs(string fichier, Encoding e) {
            // Writing with a different encoding than the one used to decode can change non-ASCII
            // characters.
            File.WriteAllText(fichier, this.Contenu.Value, e);
        }

        /// <summary>
        /// Sauvegarde le contenu de la pièce jointe dans un fichier en utilisant l'encoding connu dans JDC
        /// </summary>
        /// <param name="fichier">Chemin vers le fichier</param>
        public void SaveAs(string fichier) {
            this.SaveAs(fichier, ConstantesJdc.EncodingLecturePj);
        }

        private object GetObjetDeserialise() {
            // Only the extension picks the attempt list; a name without extension or a ".pdf"
            // gives null, so every typed property returns null.
            switch (Path.GetExtension(this.NomFichier).ToLower()) {
                case ".edi":
                    return this.GetObjetDeserialiseEdi();
                case ".xml":
                    return this.GetObjetDeserialiseXml();
                case ".pdf":
                default:
                    return null;
            }
        }

        /// <summary>
        /// Tries each report type in turn and keeps the first that deserialises; order matters if
        /// one document could fit more than one schema.
        /// </summary>
        private object GetObjetDeserialiseEdi() {
            try {
                using (var sr = new StringReader(this.Contenu.Value)) {
                    // Any failure, including a malformed document, is swallowed so the next type
                    // gets a try.
                    return serializerRapport.Deserialize(sr) as Teledeclaration.NetEntreprises.DsnBilanV02R03.rapport;
                }
            } catch {
            }

            try {
                using (var sr = new StringReader(this.Contenu.Value)) {
                    return serializerEnveloppeAA.Deserialize(sr) as Teledeclaration.NetEntreprises.AgircArrco.enveloppeRoot;
                }
            } catch {
            }

            try {
                using (var sr = new StringReader(this.Contenu.Value)) {
                    return serializerNeores.Deserialize(sr) as Teledeclaration.NetEntreprises.Neores_2026_1_1.GIPMDS;
                }
            } catch {
            }

            try {
                using (var sr = new StringReader(this.Contenu.Value)) {
                    return serializerOc.Deserialize(sr) as Teledeclaration.NetEntreprises.OrganismesComplementairesV114.Fichier;
                }
            } catch {
            }

            // Null when no type matched.
            return null;
        }

        /// <summary>
        /// The XML notices are tried in this order: conformity, then reception, then deposit.
        /// </summary>
        private object GetObjetDeserialiseXml() {
            try {
                using (var sr = new StringReader(this.Contenu.Value)) {
                    return serializerACS.Deserialize(sr) as avisConformiteSigne;
                }
            } catch {
            }

            try {
                using (var sr = new StringReader(this.Contenu.Value)) {
                    return serializerARS.Deserialize(sr) as avisReceptionSigne;
                }
            } catch {
            }

            try {
                using (var sr = new StringReader(this.Contenu.Value)) {
                    return serializerADS.Deserialize(sr) as avisDepotSigne;
                }
            } catch {
            }

            // Null when none of the three notices matched.
            return null;
        }

        /// <summary>
        /// Si la pièce jointe est un AvisDepotSigne, cela retourne la désérialization en l'objet.
        /// </summary>
        public avisDepotSigne AvisDepotSigne => this.objetDeserialise.Value as avisDepotSigne;

        /// <summary>
        /// Si la pièce jointe est un AvisConformitSigne, cela retourne la désérialization en l'objet.
        /// </summary>
        public avisConformiteSigne AvisConformiteSigne => this.objetDeserialise.Value as avisConformiteSigne;

        /// <summary>
        /// Si la pièce jointe est un AvisReceptionSigne, cela retourne la désérialization en l'objet.
        /// </summary>
        public avisReceptionSigne AvisReceptionSigne => this.objetDeserialise.Value as avisReceptionSigne;

        /// <summary>
        /// Si la pièce jointe est un rapport DSN, cela retourne la désérialization en l'objet.
        /// </summary>
        public Teledeclaration.NetEntreprises.DsnBilanV02R03.rapport Rapport => this.objetDeserialise.Value as Teledeclaration.NetEntreprises.DsnBilanV02R03.rapport;

        /// <summary>
        /// Si la pièce jointe est un EnveloppeAA, cela retourne la désérialization en l'objet.
        /// </summary>
        public Teledeclaration.NetEntreprises.AgircArrco.enveloppeRoot EnveloppeAA => this.objetDeserialise.Value as Teledeclaration.NetEntreprises.AgircArrco.enveloppeRoot;

        /// <summary>
        /// Si la pièce jointe est un NEORES, cela retourne la désérialization en l'objet.
        /// </summary>
        public Teledeclaration.NetEntreprises.Neores_2026_1_1.GIPMDS Neores => this.objetDeserialise.Value as Teledeclaration.NetEntreprises.Neores_2026_1_1.GIPMDS;

        /// <summary>
        /// Si la pièce jointe est un CRM_OC, cela retourne la désérialization en l'objet.
        /// </summary>
        public Teledeclaration.NetEntreprises.OrganismesComplementairesV114.Fichier CrmOc => this.objetDeserialise.Value as Teledeclaration.NetEntreprises.OrganismesComplementairesV114.Fichier;
        #endregion
    }
}

/*
 * Reads root attributes of a CRM XML file and picks the report reader that matches its version. An
 * unknown version falls back to the newest known reader.
 */
using System;
using System.Xml.Linq;
using BRIDATO.Diagnostics;
using DsnBilanV01R08;
using DsnBilanV02R01;
using DsnBilanV02R02;
using DsnBilanV02R03;

namespace BRIDATO.PaieExpert.Metier.NetEntreprises {
    internal class GestionNE {
        public static string ObtenirVersionFichierCRM(string cheminFichier) {
            return ObtenirAttributFichierCRM(cheminFichier, "version");
        }

        public static string ObtenirNatureFichierCRM(string cheminFichier) {
            // A type of "CRM nominatif", in any letter case, is reported as nature code 94; any
            // other type is returned exactly as read.
            var nature = ObtenirAttributFichierCRM(cheminFichier, "type");
            return nature.ToLower() == "crm nominatif" ? "94" : nature;
        }

        private static string ObtenirAttributFichierCRM(string cheminFichier, string attr) {
            // Each call parses the whole file just to read one root attribute. A missing attribute
            // raises an exception that names both the attribute and the file.
            var attribut = XElement.Load(cheminFichier).Attribute(attr);
            if(attribut == null) throw new Exception($"Impossible de déterminer la propriété \"{attr}\" du CRM \"{cheminFichier}\".");
            return attribut.Value;
        }

        public static IBilanDsn InstancierClasseLectureCRM(string cheminFichier) {
            var versionCrm = ObtenirVersionFichierCRM(cheminFichier);
            switch(versionCrm.ToLower()) {
                case "v01r08":
                    return new RapportV01R08(cheminFichier);
                case "v02r01":
                    return new RapportV02R01(cheminFichier);
                case "v02r02":
                    return new RapportV02R02(cheminFichier);
                case "v02r03":
                    return new RapportV02R03(cheminFichier);
                default:
                    // An unlisted version, for example "v02r04", is tried with the V02R03 reader.
                    // If that constructor throws, a new exception is raised that names the version
                    // and carries the inner message.
                    BridatoTrace.TraceInformation($"Version de CRM \"{versionCrm}\" non gérée, tentative de gestion avec la dernière version connue (\"v02r03\").");
                    try {
                        return new RapportV02R03(cheminFichier);
                    }
                    catch (Exception e) {
                        throw new Exception($"Impossible de lire le CRM  \"{cheminFichier}\", la version \"{versionCrm}\" n'est pas gérée.\n{e.Message}.");
                    }
            }
        }
    }
}

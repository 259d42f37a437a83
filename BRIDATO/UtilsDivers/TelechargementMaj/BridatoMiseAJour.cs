/*
 * Asks the update server which version of a program is available, then downloads it.
 * AsyncTrouverMiseAJour builds a query from the non-blank arguments and sends it through one
 * shared HttpClient. It turns the XML reply into a BridatoVersionProgramme, whose constructor
 * throws when the reply is missing or marks an error. TelechargerProgramme then fetches the file,
 * and optionally its readme, into a directory and returns the local paths.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace Bridato.UtilsDivers.TelechargementMaj
{
    public static class BridatoMiseAJour
    {
        private static readonly Uri UriSuiteExpert = new Uri(BridatoMiseAJourConstantes.HttpSuiteExpert);
        /// <summary>
        /// The trailing slash keeps the awupdate folder in the base, so the relative
        /// "awupdate.php?..." resolves to .../awupdate/awupdate.php.
        /// </summary>
        private static readonly HttpClient clientAwUpdate = new HttpClient { BaseAddress = new Uri(UriSuiteExpert, "awupdate/") };

        public static async Task<BridatoVersionProgramme> AsyncTrouverMiseAJour(string codeClient, string numContrat, string nomProgramme, string numeroLicence, string nomLicence, bool beta = false, string version = "")
        {
            StringBuilder parametres = new StringBuilder();
            Ac("codecli", codeClient, ref parametres);
            Ac("numcontrat", numContrat, ref parametres);
            Ac("awnomupdate", nomProgramme, ref parametres);
            // Beta is sent as 1 when set; otherwise the empty value makes Ac leave the parameter
            // out.
            Ac("beta", beta ? "1" : string.Empty, ref parametres);
            Ac("numlicence", numeroLicence, ref parametres);
            Ac("nomlicence", nomLicence, ref parametres);
            Ac("numversion", version, ref parametres);

            // Each parameter starts with '&', so only the first one's is trimmed:
            // "&codecli=A&numcontrat=B" becomes "codecli=A&numcontrat=B".
            HttpResponseMessage reponse = await clientAwUpdate.GetAsync("awupdate.php?" + parametres.ToString().TrimStart('&'));
            XmlSerializer xs = new XmlSerializer(typeof(AwXml));

            using (Stream stream = await reponse.Content.ReadAsStreamAsync())
            {
                // A body that is not an AwXml gives null, which the constructor rejects; an ERREUR
                // reply throws BridatoMiseAJourException.
                return new BridatoVersionProgramme(nomProgramme, xs.Deserialize(stream) as AwXml);
            }
        }

        public static BridatoVersionProgramme TrouverMiseAJour(string codeClient, string numContrat, string nomProgramme, string numeroLicence, string nomLicence, bool beta = false, string version = "")
        {
            Task<BridatoVersionProgramme> task = AsyncTrouverMiseAJour(codeClient, numContrat, nomProgramme, numeroLicence, nomLicence, beta, version);
            // Wait blocks the caller until the query ends and wraps any exception from it in an
            // AggregateException.
            task.Wait();
            return task.Result;
        }

        public static BridatoVersionProgramme TelechargerProgramme(BridatoVersionProgramme prog, DirectoryInfo directory, bool telechargerLisezMoi = false)
        {
            // Local names come from program name, version and the link's extension: rallevo,
            // version 2.1 and a .pdf readme give rallevo.2.1.Lisezmoi.pdf.
            string cheminFichier = telechargerLisezMoi ? Path.Combine(directory.FullName, prog.NomProgramme + "." + prog.Version + ".Lisezmoi" + Path.GetExtension(prog.CheminLisezMoi)) : string.Empty;
            BridatoVersionProgramme retour = new BridatoVersionProgramme(prog.NomProgramme, prog.Version, Path.Combine(directory.FullName, prog.NomProgramme + "." + prog.Version + Path.GetExtension(prog.CheminFichier)), cheminFichier, prog.Date);

            try
            {
                BridatoFichier.TelechargerFichier(prog.CheminFichier, retour.CheminFichier);
            }
            catch (Exception e)
            {
                throw new BridatoMiseAJourException("Erreur lors du téléchargement de fichier : " + e.Message);
            }

            if (!string.IsNullOrEmpty(cheminFichier))
            {
                // A failed readme download does not fail the call: the program file is kept and
                // the result comes back with an empty readme path.
                try
                {
                    BridatoFichier.TelechargerFichier(prog.CheminLisezMoi, retour.CheminLisezMoi);
                }
                catch { return new BridatoVersionProgramme(retour.NomProgramme, retour.Version, retour.CheminFichier, string.Empty, retour.Date); }
            }
            return retour;
        }

        public static BridatoVersionProgramme TelechargerProgramme(BridatoVersionProgramme prog, string directory, bool telechargerLisezMoi = false) =>
            TelechargerProgramme(prog, new DirectoryInfo(directory), telechargerLisezMoi);

        /// <summary>
        /// Appends "&amp;name=value" with the value URI-escaped, and skips null, empty or
        /// whitespace values entirely.
        /// </summary>
        private static void Ac(string p, string v, ref StringBuilder parametres)
        {
            if (!string.IsNullOrWhiteSpace(v))
            {
                parametres.Append("&" + p + "=" + Uri.EscapeDataString(v));
            }
        }
    }

    /// <summary>
    /// Describes one program version; the two paths are server links when built from a reply and
    /// local file paths after TelechargerProgramme.
    /// </summary>
    public class BridatoVersionProgramme
    {
        public string NomProgramme { get; private set; }
        public string Version { get; private set; }
        public string CheminFichier { get; private set; }
        public string CheminLisezMoi { get; private set; }
        public string Date { get; private set; }

        private void Initialiser(string nomProgramme, string version, string lienTelechargement, string lienLisezMoi, string date)
        {
            NomProgramme = nomProgramme;
            Version = version;
            CheminLisezMoi = lienLisezMoi;
            CheminFichier = lienTelechargement;
            Date = date;
        }

        public BridatoVersionProgramme(string nomProgramme, string version, string lienTelechargement, string lienLisezMoi, string date)
        {
            Initialiser(nomProgramme, version, lienTelechargement, lienLisezMoi, date);
        }

        /// <summary>
        /// Rejects a null reply or one without an AWUPDATE element, and turns an error reply into
        /// an exception carrying the server's MESSAGE.
        /// </summary>
        public BridatoVersionProgramme(string nomProgramme, AwXml aw)
        {
            if(aw == null || aw.Update == null)
            {
                throw new ArgumentNullException();
            }
            if (aw.Update.EstErreur)
            {
                throw new BridatoMiseAJourException(aw);
            }
            Initialiser(nomProgramme, aw.Update.Version, aw.Update.LienTelechargement, aw.Update.LienLisezMoi, aw.Update.Date);
        }
    }

    /// <summary>
    /// Maps the server reply, an AWXML root holding one AWUPDATE element; Date stays the raw
    /// VERS_DATE text.
    /// </summary>
    [Serializable, XmlType("AWXML")]
    public class AwXml
    {
        [XmlElement(ElementName = "AWUPDATE")]
        public AwUpdate Update { get; set; }

        [Serializable, XmlType("AWUPDATE")]
        public class AwUpdate
        {
            public const string FormatDate = "yyyy-MM-dd HH:mm:ss";
            [XmlElement(ElementName = "VERS_VERSION")]
            public string Version { get; set; }

            [XmlElement(ElementName = "VERS_LIEN")]
            public string LienTelechargement { get; set; }

            [XmlElement(ElementName = "VERS_LIENLISEZMOI")]
            public string LienLisezMoi { get; set; }

            [XmlElement(ElementName = "VERS_DATE")]
            public string Date { get; set; }

            [XmlElement(ElementName = "REPONSE")]
            public string Reponse { get; set; }

            [XmlElement(ElementName = "MESSAGE")]
            public string Message { get; set; }

            /// <summary>
            /// Exact, case-sensitive match; any other REPONSE value, including none, counts as
            /// success.
            /// </summary>
            public bool EstErreur => Reponse == "ERREUR";
        }
    }
}

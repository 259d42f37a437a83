using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.Util;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Metier
{
    /// <summary>
    /// Classe de Metier du lieu de travail
    /// </summary>
    public class BRIDATOMetierLieuTravail : BRIDATOMetierPaieExpert
    {
        #region Déclarations
        /// <summary>
        /// Segment identifiers used both to validate the saved codes and to supply the selection
        /// lists, so the choices offered and the values accepted come from the same source.
        /// </summary>
        private const string segmentApet = "S21.G00.85.002";
        private const string segmentPays = "S21.G00.85.006";
        private const string segmentNatureJuridique = "S21.G00.85.010";

        private readonly BRIDATOTableLieu_travail tableLieuTravail;
        #endregion

        #region Constructeur
        /// <summary>
        /// Constructeur du métier du lieu de travail
        /// </summary>
        /// <param name="_cnx">La connexion à la BDD</param>
        public BRIDATOMetierLieuTravail(BRIDATO.DiaClient.Metier.BRIDATOBddDiaClientCnx _cnx) : base(_cnx)
        {
            // Built on the connection handed to the base class, so reads and writes share that
            // connection.
            tableLieuTravail = new BRIDATOTableLieu_travail(cnx);
        }
        #endregion


        #region Method

        private BRIDATOEnrLieu_travail[] RecupererLieuxTravail()
        {
            return tableLieuTravail.RecupererTous();
        }

        /// <summary>
        /// Permet de récupérer les lieux de travail sous forme d'Entites
        /// </summary>
        /// <returns>Un tableau d'Entites des lieux de travail</returns>
        public BRIDATOLieuTravail[] RecupererLieuxTravailEnEntite()
        {
            // Each record is wrapped in an entity; an empty table gives an empty array.
            return RecupererLieuxTravail().Select(enr => new BRIDATOLieuTravail(enr)).ToArray();
        }

        private BRIDATOEnrLieu_travail RecupererLieuTravail(int lieuTravailID)
        {
            return tableLieuTravail.SelectUnEnregistrement(lieuTravailID);
        }

        /// <summary>
        /// Permet de sauvegarder le lieu de travail donné en entrée
        /// </summary>
        /// <param name="lieuTravail">le lieu de travail à sauvegarder</param>
        public void SauvegarderLieuTravail(BRIDATOLieuTravail lieuTravail)
        {
            // A null entity is rejected before any segment lookup, so callers get a
            // BRIDATOException rather than a null dereference.
            if (lieuTravail == null)
            {
                throw new BRIDATOException("Lieu de travail invalide");
            }

            // An empty or null code skips the check and is saved as is; only a non-empty code must
            // exist among the values of its segment.
            if (!string.IsNullOrEmpty(lieuTravail.sApet) && !metierCommon.VerifierValeurDansSegment(segmentApet, lieuTravail.sApet))
            {
                throw new BRIDATOException("Le segment " + segmentApet + " ne possède pas la valeur " + lieuTravail.sApet);
            }
            if (!string.IsNullOrEmpty(lieuTravail.sPays) && !metierCommon.VerifierValeurDansSegment(segmentPays, lieuTravail.sPays))
            {
                throw new BRIDATOException("Le segment " + segmentPays + " ne possède pas la valeur " + lieuTravail.sPays);
            }
            if (!string.IsNullOrEmpty(lieuTravail.sNatureJuridique) && !metierCommon.VerifierValeurDansSegment(segmentNatureJuridique, lieuTravail.sNatureJuridique))
            {
                throw new BRIDATOException("Le segment " + segmentNatureJuridique + " ne possède pas la valeur " + lieuTravail.sNatureJuridique);
            }

            // Reached only after all three codes pass; the first failing code throws and nothing
            // is written.
            tableLieuTravail.Sauvegarder(lieuTravail);
        }

        /// <summary>
        /// Permet de supprimer le lieu de travail dont l'ID est donné en entrée
        /// </summary>
        /// <param name="lieuTravailID">l'ID du lieu de travail à supprimer</param>
        public void SupprimerLieuTravail(int lieuTravailID)
        {
            // The record is fetched by identifier first because deletion works on the record, not
            // on the identifier.
            tableLieuTravail.DeleteEnregistrement(RecupererLieuTravail(lieuTravailID));
        }

        /// <summary>
        /// Permet de récupérer la liste des APET
        /// </summary>
        /// <returns>La liste des APET sous forme de dictionnaire avec comme clé le code APET et la valeur la valeur du code correspondant</returns>
        public Dictionary<string, string> RecupererListeApet()
        {
            // Keys are the codes accepted by SauvegarderLieuTravail for the activity code.
            return metierCommon.RecupererValeursduSegment(segmentApet);
        }

        /// <summary>
        /// Permet de récupérer la liste des pays
        /// </summary>
        /// <returns>La liste des pays sous forme de dictionnaire avec comme clé le code du pays et la valeur la valeur du code correspondant</returns>
        public Dictionary<string, string> RecupererListePays()
        {
            return metierCommon.RecupererValeursduSegment(segmentPays);
        }

        /// <summary>
        /// Permet de récupérer la liste des natures juridiques
        /// </summary>
        /// <returns>La liste des natures juridiques sous forme de dictionnaire avec comme clé le code de nature juridique et la valeur la valeur du code correspondant</returns>
        public Dictionary<string, string> RecupererListeNatureJuridique()
        {
            return metierCommon.RecupererValeursduSegment(segmentNatureJuridique);
        }
        #endregion
    }
}

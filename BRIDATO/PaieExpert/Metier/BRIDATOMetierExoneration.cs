namespace BRIDATO.PaieExpert.Metier
{
    using BRIDATO.DiaClient.Metier;
    using BRIDATO.Diagnostics;
    using BRIDATO.PaieExpert.Gestion;
    using BRIDATO.PaieExpert.Gestion.Dossier;
    using BRIDATO.PaieExpert.Metier.Entites;
    using BRIDATO.SQL;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Classe du métier gérant les exonérations.
    /// </summary>
    public class BRIDATOMetierExoneration : BRIDATOMetierPaieExpert
    {
        private readonly BRIDATOTableExoneration tableExoneration;

        private readonly BRIDATOMetierOrganisme metierOrganisme;

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="BRIDATOMetierExoneration" />
        /// </summary>
        /// <param name="_cnx">La connexion DIA.</param>
        public BRIDATOMetierExoneration(BRIDATOBddDiaClientCnx _cnx) : base(_cnx)
        {
            tableExoneration = new BRIDATOTableExoneration(cnx);
            metierOrganisme = new BRIDATOMetierOrganisme(cnxDia);
        }

        /// <summary>
        /// Vérifie la validité d'une exonération.
        /// </summary>
        /// <param name="exoneration">L'exonération à tester.</param>
        /// <returns>Retourne les erreurs s'il y en a.</returns>
        public List<Erreur> VerifierExoneration(BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrExoneration exoneration)
        {
            List<Erreur> erreurRetour = new List<Erreur>();

            // A null exemption returns a single error at once, and no other check runs.
            if (exoneration == null)
            {
                erreurRetour.Add(new Erreur("Exonération invalide."));
                return erreurRetour;
            }

            // The id may be changed only on records not yet loaded from the database.
            if (exoneration.gestionEnr.bFromBDD && exoneration.isPropertyModifiee("idId"))
            {
                erreurRetour.Add(new Erreur("Impossible de modifier l'ID d'une exonération."));
            }

           // For mode 4 a scale is mandatory. Other modes have no scale check here.
           if(exoneration.iOutreMerDispo == 4)
            {
                if(!exoneration.iOutreMerBarem.HasValue)
                {
                    erreurRetour.Add(new Erreur("Le barème doit être renseigné pour le dispositif Saint-Barthélemy et Saint-Martin"));
                }
            }

            return erreurRetour;
        }

        /// <summary>
        /// Récupérer l'exonération associé à l'id adhésion.
        /// </summary>
        /// <param name="adhId">L'identifiant d'adhésion.</param>
        /// <returns>Retourne l'exonération.</returns>
        public BRIDATOEnrExoneration RecupererExoneration(int adhId)
        {
            return tableExoneration.RecupererParAdhesion(adhId).FirstOrDefault();
        }

        /// <summary>
        /// Récupérer l'exonération associé à l'id établissement urssaf d'un établissement selectionné..
        /// </summary>
        /// <param name="etabId">L'identifiant de l'établissement</param>
        /// <returns>Retourne l'exonération.</returns>
        public BRIDATOExoneration RecupererExonerationUrssafEnEntite(int etabId)
        {
            BRIDATOEnrAdhesion enrAdh = metierOrganisme.RecupererAdhesionUrssaf(etabId);
            // When there is no URSSAF membership, null is returned. Otherwise a wrapper is built
            // even when no exemption row exists.
            return enrAdh == null ? null : new BRIDATOExoneration( RecupererExoneration(enrAdh.idId));
        }

        /// <summary>
        /// Sauvegarde une exonération dans la table exonération.
        /// </summary>
        /// <param name="enr">Enregistrement à récupérer.</param>
        /// <returns>Retourne l'enregistrement sauvegardé.</returns>
        private BRIDATOEnrExoneration ObtenirEnr(BRIDATOEnrExoneration enr)
        {
            if (enr == null)
            {
                throw new BRIDATO.Util.BRIDATOException("Exoneration invalide");
            }

            // An unknown id, including a new record, is saved as passed in. A known id updates the
            // stored row with the fields below only.
            BRIDATOEnrExoneration retour = tableExoneration.SelectUnEnregistrement(enr.idId);
            if (retour == null)
            {
                return enr;
            }

            retour.idId = enr.idId;
            retour.idAdh = enr.idAdh;
            retour.bOutreMer = enr.bOutreMer;
            retour.bZrd = enr.bZrd;
            retour.bZfu = enr.bZfu;
            retour.iOutreMerDispo = enr.iOutreMerDispo;
            retour.iOutreMerBarem = enr.iOutreMerBarem;            
            retour.iTauxZrd = enr.iTauxZrd;
            retour.iTauxZfu = enr.iTauxZfu;

            return retour;
        }

        /// <summary>
        /// Sauvegarder une exonération.
        /// </summary>
        /// <param name="Exoneration">Enregistrement de l'exonération à sauvegarder.</param>
        /// <returns>Retourne l'enregistrement sauvegardé.</returns>
        public BRIDATOEnrExoneration SauvegarderExoneration(BRIDATOEnrExoneration Exoneration)
        {
            if (Exoneration != null)
            {
                List<Erreur> lErreurs = VerifierExoneration(Exoneration);
                // Only the first error is reported in the exception.
                if (lErreurs.Count > 0)
                {
                    throw new BRIDATO.Util.BRIDATOException(lErreurs[0].Message);
                }
                return tableExoneration.SauvegardeEnregistrement(ObtenirEnr(Exoneration));
            }
            // A null input is ignored and returns null without saving.
            return null;
        }
    }
}

/*
 * Manages work-accident rate records tied to adhesions: it imports rates from a CRM 34 file, reads
 * records by adhesion or id, validates and saves them, and deletes them. The import finds each
 * rate's establishment by SIREN and NIC, picks the MSA or Urssaf adhesion from the risk code
 * prefix, then updates the matching record or creates one. Saves made through SauvegarderTauxAT
 * run VerifierAccidentTravail on every record first and write nothing if any record fails. Risk
 * code lists come from the DSN segment held in segmentCodeRisque, through metierCommon.
 */
using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.PaieExpert.Gestion.Dossier;
using System;
using System.Collections.Generic;
using System.Linq;

using Entites = BRIDATO.PaieExpert.Metier.Entites;

namespace BRIDATO.PaieExpert.Metier
{
    public class BRIDATOMetierAccident_travail : BRIDATOMetierPaieExpert
    {
        /// <summary>
        /// DSN segment whose values are the allowed risk codes.
        /// </summary>
        const string segmentCodeRisque = "S21.G00.40.040";
        /// <summary>
        /// Validation requires a zero rate for this escape code and a non-zero rate for every other
        /// code.
        /// </summary>
        const string codeRisqueEchappement = "999ZZ";

        readonly BRIDATOTableAccident_travail tableAccidentTravail;

        readonly BRIDATOMetierEtablissement metierEtablissement;
        readonly BRIDATOMetierAlerte metierAlertes;
        readonly BRIDATOMetierOrganisme metierOrg;

        /// <summary>
        /// The table uses cnx, while the three helper classes are built on cnxDia.
        /// </summary>
        public BRIDATOMetierAccident_travail(BRIDATOBddDiaClientCnx _cnx) : base(_cnx)
        {
            tableAccidentTravail = new BRIDATOTableAccident_travail(cnx);

            metierEtablissement = new BRIDATOMetierEtablissement(cnxDia);
            metierAlertes = new BRIDATOMetierAlerte(cnxDia);
            metierOrg = new BRIDATOMetierOrganisme(cnxDia);
        }

        public void ImporterFichierCRM34(string cheminFichier, bool ajouterAlerte = false)
        {
            // Any file whose nature is not "34" is rejected before it is read.
            if (NetEntreprises.GestionNE.ObtenirNatureFichierCRM(cheminFichier) != "34")
                throw new Exception("Impossible d'importer le fichier spécifié \"" + cheminFichier + "\", car il ne s'agit pas d'un CRM 34.");

            foreach (var tauxAT in NetEntreprises.GestionNE.InstancierClasseLectureCRM(cheminFichier).ObtenirTauxATDepuisFichier())
            {
                BRIDATOEnrEtablissement etablissement = metierEtablissement.RecupererEtablissementSelonSirenEtNIC(tauxAT.SIREN, tauxAT.NIC);
                // A code starting with "RA" selects the MSA adhesion, any other code selects the
                // Urssaf one. A code shorter than two characters makes Substring throw.
                BRIDATOEnrAdhesion adhesion = (tauxAT.CodeRisque.Substring(0, 2) == "RA" ? metierOrg.RecupererAdhesionMSA(etablissement.idId) : metierOrg.RecupererAdhesionUrssaf(etablissement.idId));

                // The first missing adhesion stops the whole import. Rates handled earlier in the
                // loop stay saved, because each one is saved on its own pass.
                if (adhesion == null)
                    throw new Exception("Impossible de trouver l'adhesion dans l'établissement \"$" + etablissement.sLibelle + "\" pour le code risque \"" + tauxAT.CodeRisque + "\"");

                // Records match on risk code plus section within the adhesion. A match only gets
                // the new employer rate; otherwise a new record is built. This path saves without
                // calling VerifierAccidentTravail.
                BRIDATOEnrAccident_travail at = RecupererAccidentsTravailSelonAdhesion(adhesion.idId).FirstOrDefault(t => t.sCodeRisque == tauxAT.CodeRisque && t.sSection == tauxAT.Section);
                if (at != null)
                    at.rTx = tauxAT.TauxPatronal;
                else
                    at = new BRIDATOEnrAccident_travail() { sCodeRisque = tauxAT.CodeRisque, sSection = tauxAT.Section, rTx = tauxAT.TauxPatronal, idAdh = adhesion.idId };

                tableAccidentTravail.SauvegardeEnregistrement(at);

                // One alert is added for each imported rate, even if the stored rate did not
                // change.
                if (ajouterAlerte)
                    metierAlertes.AjouterAlerteNouveauTauxAT(etablissement, adhesion.idId);
            }
        }

        public Entites.BRIDATOAccidentTravail[] RecupererAccidentsTravailSelonAdhesions(IEnumerable<int> idsAdhesions)
        {
            return tableAccidentTravail.RecupererParAdhesions(idsAdhesions).Select(enr => new Entites.BRIDATOAccidentTravail(enr)).ToArray();
        }

        public BRIDATOEnrAccident_travail[] RecupererEnrAccidentsTravailSelonAdhesions(IEnumerable<int> idsAdhesions)
        {
            return tableAccidentTravail.RecupererParAdhesions(idsAdhesions).ToArray();
        }

        public BRIDATOEnrAccident_travail[] RecupererAccidentsTravailSelonAdhesion(int adhesionId)
        {
            return tableAccidentTravail.RecupererParAdhesion(adhesionId);
        }

        public BRIDATOEnrAccident_travail RecupererAccidentTravail(int ATID)
        {
            return tableAccidentTravail.SelectUnEnregistrement(ATID);
        }

        public Dictionary<string, string> RecupererListeCodeRisque()
        {
            return metierCommon.RecupererValeursduSegment(segmentCodeRisque);
        }

        public BRIDATOEnrListe_dsn[] RecupererListeCodeRisqueSelonValeurs(IEnumerable<string> valeurs)
        {
            return metierCommon.RecupererListeDsnDuSegmentSelonValeurs(segmentCodeRisque, valeurs);
        }

        /// <summary>
        /// Collects every failed rule rather than stopping at the first one. Only a null record
        /// returns early, with a single error.
        /// </summary>
        public List<Erreur> VerifierAccidentTravail(BRIDATOEnrAccident_travail AT)
        {
            List<Erreur> erreurs = new List<Erreur>();

            if (AT == null)
            {
                erreurs.Add(new Erreur("Accident de Travail invalide"));
                return erreurs;
            }

            // Changing the id is refused only for records that were loaded from the database.
            if (AT.gestionEnr.bFromBDD && AT.isPropertyModifiee(nameof(BRIDATOEnrAccident_travail.idId)))
                erreurs.Add(new Erreur("Impossible de modifier l'ID d'un contrat"));

            if (string.IsNullOrEmpty(AT.sCodeRisque))
                erreurs.Add(new Erreur("Le code risque est requis pour l'enregistrement"));

            if (string.IsNullOrEmpty(AT.sSection))
                erreurs.Add(new Erreur("La section est requise pour l'enregistrement"));

            // The match ignores case, so "999zz" counts as the escape code. A null code is not the
            // escape code, so a null code with a zero rate gets both the missing-code and the
            // missing-rate errors.
            bool isEchappement = AT.sCodeRisque?.ToUpper() == codeRisqueEchappement;

            if (isEchappement && AT.rTx != 0)
                erreurs.Add(new Erreur($"Le taux AT est interdit si le code risque AT est '{codeRisqueEchappement}'"));
            else if (!isEchappement && AT.rTx == 0)
                erreurs.Add(new Erreur($"Le taux AT est obligatoire si le code risque AT est différent de '{codeRisqueEchappement}'"));

            // The duplicate check runs only when an adhesion is set. The record itself is skipped
            // by comparing ids.
            if (AT.idAdh != 0)
            {
                foreach (BRIDATOEnrAccident_travail item in tableAccidentTravail.RecupererParAdhesion(AT.idAdh))
                {
                    // Each clashing row adds its own error, so two existing duplicates give two
                    // identical messages.
                    if (item.idAdh == AT.idAdh && item.idId != AT.idId && item.sCodeRisque == AT.sCodeRisque && item.sSection == AT.sSection)
                        erreurs.Add(new Erreur("Taux accident de travail déjà présent pour cette adhésion (Même 'Code risque' et 'Section')"));
                }
            }

            return erreurs;
        }

        /// <summary>
        /// Enregistre un seul taux accident de travail en table
        /// </summary>
        public void SauvegarderTauxAT(BRIDATOEnrAccident_travail accidentTravail)
        {
            SauvegarderTauxAT(new BRIDATOEnrAccident_travail[] { accidentTravail });
        }

        /// <summary>
        /// Enregistre plusieurs taux accident de travail en table
        /// </summary>
        public void SauvegarderTauxAT(BRIDATOEnrAccident_travail[] tabAccidentTravail)
        {
            List<Erreur> erreurs = new List<Erreur>();

            foreach (var item in tabAccidentTravail)
                erreurs.AddRange(VerifierAccidentTravail(item));

            // The whole batch is saved only if no record has an error. Otherwise only the first
            // error's message and field are thrown.
            if (erreurs.Count == 0)
                tableAccidentTravail.SauvegardeEnregistrements(tabAccidentTravail);
            else
                throw new Erreur.BRIDATOErreurException(erreurs[0].Message, erreurs[0].Champ);
        }

        /// <summary>
        /// Loads the record by id first, then deletes it through the table as a one-item array.
        /// </summary>
        public void SupprimerAccidentTravail(int accidentTravailID)
        {
            BRIDATOEnrAccident_travail AT = RecupererAccidentTravail(accidentTravailID);

            tableAccidentTravail.DeleteEnregistrements(new BRIDATOEnrAccident_travail[] { AT });
        }

    }
}

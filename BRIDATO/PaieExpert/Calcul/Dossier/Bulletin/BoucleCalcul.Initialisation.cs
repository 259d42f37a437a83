/*
 * Prepares a payslip calculation by choosing the payslip template and by loading the file's data
 * for two calculation interfaces in the Delphi namespace. The template comes from the first
 * non-empty value found, checking the contract, then the establishment, then the dossier
 * parameters, then the firm-level parameters. The preparation interface receives the rules whose
 * dates overlap the calculated month, plus reference, organisation and membership tables, partly
 * reused from fields and partly reloaded through cnx. The bulletin interface receives every grid
 * and grid line.
 */
using System;
using System.Linq;
using Bridato.UtilsDivers;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Gestion.Superviseur;

#pragma warning disable CS0618 // Type ou membre est obsolète

namespace BRIDATO.PaieExpert.Calcul.Dossier.Bulletin
{
    public partial class BoucleCalcul : TraitementBulletin
    {
        #region Modele, Gestion

        /// <summary>
        /// Takes the first non-empty template name in order of precedence: contract, establishment,
        /// dossier parameter, firm parameter. An empty string counts as no value, so an empty
        /// contract template falls through to the establishment.
        /// </summary>
        internal string TrouverModeleBulletin(BRIDATOEnrContrat ctt, BRIDATOEnrEtablissement etab)
        {
            //Priorité Contrat
            if (!string.IsNullOrEmpty(ctt.sModeleBulletin)) return ctt.sModeleBulletin;

            //Puis Etablissement
            if (!string.IsNullOrEmpty(etab.sModeleBulletin)) return etab.sModeleBulletin;

            //Puis Dossier
            var resultDossier = parametresDossier.Value.FirstOrDefault(p => p.sCle == "MODELE_BULLETIN");
            // When no parameter has the key MODELE_BULLETIN, the null-conditional gives null, so a
            // missing parameter and an empty value both move on to the firm level.
            string valeur     = resultDossier?.sValeur;
            if (!string.IsNullOrEmpty(valeur)) return valeur;

            //Dernier recours Cabinet
            var resultCabinet = parametresCabinet.Value.FirstOrDefault(p => p.sCle == "MODELE_BULLETIN");
            // The same variable is reused, so only the firm-level value decides the result at this
            // point.
            valeur      = resultCabinet?.sValeur;
            if (!string.IsNullOrEmpty(valeur)) return valeur;

            // Returned when no level has a non-empty template, so callers must handle null.
            return null;
        }
        #endregion

        /// <summary>
        /// Outils de calcul
        /// </summary>

        #region Préparation

        internal void InitialiserPrepaPaie(Delphi.IAPreparation         iAPreparation,
                                           BRIDATOEnrAvancement_dossier     avanc)
        {
            // This month's start and end bound the rule filter below, which keeps a rule if its
            // dates overlap the month and treats a null date as unbounded. For example, a rule
            // with DateDebut in the following month is dropped. Grid lines are read as of the
            // month's start.
            var periodeCalcul = new Periode(avanc.Periode.Year, avanc.Periode.Month);

            //liste complete des règles contrat DSN
            var listeRegleContratTries = tableRegleContrat.RecupererTous();

            //liste complete des règles
            var listeRegleUtiliser = tableRegle.enregistrements.Where(r => (r.DateDebut <= periodeCalcul.Fin || r.DateDebut == null) &&
                                                                           (r.DateFin   >= periodeCalcul.Debut || r.DateFin == null)).ToList();
            
            //liste des lignes de grille
            var listeLigneGrille = LigneGrilleLienTheme.RecupererLigneGrilleLienTheme(cnx, cnxCommun, periodeCalcul.Debut.Value);

            //Liste des lignes d'adhésions
            var demandeInactive     = tableAdhesionLigne.enregistrements.Where(a => a.bRegul == false);
            // The adhesion lines are split on bRegul into two deferred Where queries, so they are
            // evaluated only when the receiving interface enumerates them.
            var demandeInactiveRegul = tableAdhesionLigne.enregistrements.Where(a => a.bRegul);
            
            //Liste des contrats adhésion
            var listeContratAdhesion = new BRIDATOTableContrat_adhesion_ligne(cnx).enregistrements;
            // The twenty collections are passed by position, so the two adhesion line sequences
            // must stay in their separate slots, twelfth and nineteenth.
            iAPreparation.FournirInfosDossierIAPrepaPaie(listeRegleUtiliser,
                                                         new BRIDATOTableRegle_etablissement(cnx).enregistrements,
                                                         listeRegleContratTries,
                                                         new BRIDATOTableCondition_regle(cnx).enregistrements,
                                                         tableConditionCritere.enregistrements,
                                                         new BRIDATOTableCritere_valeurs(cnx).enregistrements,
                                                         new BRIDATOTableElt_regle_calcul(cnx).enregistrements,
                                                         tableEltComposant.enregistrements,
                                                         new BRIDATOTableReference(cnx).enregistrements,
                                                         tableOrganisme.enregistrements,
                                                         tableAdhesion.enregistrements,
                                                         demandeInactive,
                                                         tableAffiliation.enregistrements,
                                                         tableTauxOrganisme.enregistrements,
                                                         tableRegleOrganisme.enregistrements,
                                                         tableEltRegleParam.enregistrements,
                                                         tableAdhesionEtab.enregistrements,
                                                         listeLigneGrille,
                                                         demandeInactiveRegul,
                                                         listeContratAdhesion);
        }
        #endregion

        /// <summary>
        /// Outils de calcul
        /// </summary>

        #region IACalculBulletin
        internal void InitialiserCalculBulletin(Delphi.IABulletin iABulletin)
        {
            // Both tables are read fresh from cnx on each call, with no period filter.
            var tableGrille      = new BRIDATOTableGrille(cnx);
            var tableLigneGrille = new BRIDATOTableLigne_grille(cnx);
            iABulletin.FournirInfosDossierIAProdBulletin(tableGrille.enregistrements,
                                                         tableLigneGrille.enregistrements);
        }
        #endregion
    }
}

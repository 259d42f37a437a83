using Bridato.UtilsDivers;
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Gestion.Superviseur;
using BRIDATO.PaieExpert.Metier;
using BRIDATO.PaieExpert.Metier.Activite;
using BRIDATO.PaieExpert.Metier.Anciennete;
using BRIDATO.PaieExpert.Metier.Bulletin;
using BRIDATO.SQL;
using BRIDATO.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATOTableVariable = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableVariable;
using BRIDATOTableRegle = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableRegle;
using BRIDATOTableOrganisme = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableOrganisme;
using BRIDATOTableTaux_organisme = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableTaux_organisme;
using BRIDATOTableJour_ferie = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableJour_ferie;
using BRIDATOTableElt_regle_param = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableElt_regle_param;
using BRIDATOTableElt_composant = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableElt_composant;
using BRIDATOTableCondition_critere = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableCondition_critere;
using BRIDATOTableMotif_evt_courrier = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableMotif_evt_courrier;
using BRIDATOTableEvt_acquisition_cp = BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableEvt_acquisition_cp;
using BRIDATOTableEvt_type = BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableEvt_type;

namespace BRIDATO.PaieExpert.Calcul.Dossier.Bulletin
{
    public partial class BoucleCalcul : TraitementBulletin
    {
        #region Consts

        /// <summary>
        /// Famille de rubrique code de contrôle
        /// </summary>
        public const string FAMILLE_CODE_CONTROLE = "CONTROLE";

        /// <summary>
        /// Famille de rubrique exonération
        /// </summary>
        public const string FAMILLE_RUBRIQUE_EXO = "EXONERATION";

        #endregion

        #region Tables

        /// <summary>
        /// table contrat
        /// </summary>
        private readonly BRIDATOTableContrat tableContrat;

        /// <summary>
        /// Le métier salarié.
        /// </summary>
        private readonly BRIDATOMetierSalarie metierSalarie;

        /// <summary>
        /// Le métier contrat
        /// </summary>
        private readonly BRIDATOMetierContrat metierContrat;

        /// <summary>
        /// Le métier Param Evt
        /// </summary>
        private readonly BRIDATOMetierParamEvenement metierParamEvenement;

        /// <summary>
        /// Le métier reference
        /// </summary>
        private readonly BRIDATOMetierReference metierReference;

        /// <summary>
        /// La première initialisation du <see cref="BoucleCalcul.parametresDossier"/>.
        /// </summary>
        private readonly Lazy<BRIDATOEnrParam_dossier[]> parametresDossier;

        /// <summary>
        /// La première initialisation du <see cref="BoucleCalcul.parametresCabinet"/>.
        /// </summary>
        private readonly Lazy<BRIDATOEnrParam_cabinet[]> parametresCabinet;

        /// <summary>
        /// Table des lignes bulletins.
        /// </summary>
        private readonly BRIDATOTableLigne_bulletin tableLigneBulletin;

        /// <summary>
        /// Table bulletins
        /// </summary>
        private readonly BRIDATOTableBulletin tableBulletin;

        /// <summary>
        /// Table rubrique.
        /// </summary>
        private readonly BRIDATOTableRubrique tableRubrique;

        /// <summary>
        /// Table heures effectives
        /// </summary>
        private readonly BRIDATOTableHeures_effectives tableHeuresEffectives;

        /// <summary>
        /// Table ijss percu
        /// </summary>
        private readonly BRIDATOTableIjss_percue tableIJSSPercue;

        /// <summary>
        /// Table des Evenements
        /// </summary>
        private readonly BRIDATOTableEvenements tableEvenements;

        /// <summary>
        /// Table des Evenements Contrat
        /// </summary>
        private readonly BRIDATOTableEvenement_contrat tableEvenementsContrat;

        /// <summary>
        /// Table des evenements traites
        /// </summary>
        private readonly BRIDATOTableEvenement_traite tableEvenementTraite;

        /// <summary>
        /// La table des durées associées aux évènements
        /// </summary>
        private readonly BRIDATOTableEvenement_duree tableEvenementDuree;

        /// <summary>
        /// Table des variables
        /// </summary>
        private readonly BRIDATOTableVariable tableVariable;

        /// <summary>
        /// Table des heures théoriques
        /// </summary>
        private readonly BRIDATOTableHeures_theorique tableHeuresTheoriques;

        /// <summary>
        /// Table des salaires de base
        /// </summary>
        private readonly BRIDATOTableSalaire_de_base tableSalaireDeBase;

        /// <summary>
        /// Table des taux AT
        /// </summary>
        private readonly BRIDATOTableAccident_travail tableTauxAt;

        /// <summary>
        /// Table des régles
        /// </summary>
        private readonly BRIDATOTableRegle tableRegle;

        /// <summary>
        /// Table des régles liées aux contrats
        /// </summary>
        private readonly BRIDATOTableRegle_contrat tableRegleContrat;

        /// <summary>
        /// Table des valeurs de référence.
        /// </summary>
        private readonly BRIDATOTableValeur_reference tableValRef;

        /// <summary>
        /// Table des cumuls saisis
        /// </summary>
        private readonly BRIDATOTableCumuls_saisis tableCumulsSaisis;

        /// <summary>
        /// Table des colonnes de saisie d'éléments variables
        /// </summary>
        private readonly BRIDATOTableColonnes_saisie_cumul_elements tableCumulsSaisieElements;

        /// <summary>
        /// Premiére intialisation de <see cref="BoucleCalcul.memoiresDossier"/>.
        /// </summary>
        private readonly Lazy<IEnumerable<MemoireBulletin>> memoiresDossier;

        /// <summary>
        /// Table des organismes
        /// </summary>
        private readonly BRIDATOTableOrganisme tableOrganisme;

        /// <summary>
        /// Table des adhesions
        /// </summary>
        private readonly BRIDATOTableAdhesion tableAdhesion;

        /// <summary>
        /// Table des adhésions ligne
        /// </summary>
        private readonly BRIDATOTableAdhesion_ligne tableAdhesionLigne;

        /// <summary>
        /// Table des affiliations
        /// </summary>
        private readonly BRIDATOTableAffiliation tableAffiliation;

        /// <summary>
        /// Table des taux des organismes
        /// </summary>
        private readonly BRIDATOTableTaux_organisme tableTauxOrganisme;

        /// <summary>
        /// Table des taux du pas
        /// </summary>
        private readonly BRIDATOTableTaux_pas tableTauxPas;

        /// <summary>
        /// Table des types d'événements
        /// </summary>
        private readonly BRIDATOTableEvt_type tableEvtType;

        /// <summary>
        /// Table des régularisations retro
        /// </summary>
        private readonly BRIDATOTableRegul_rappel_paie tableRegul;

        /// <summary>
        /// Table des Elements de régularisations retro
        /// </summary>
        private readonly BRIDATOTableElement_regul_rappel tableElementRegul;

        /// <summary>
        /// Table des régularisations retro contrat
        /// </summary>
        private readonly BRIDATOTableRegul_rappel_contrat tableRegulContrat;

        /// <summary>
        /// Table des jours fériés
        /// </summary>
        private readonly BRIDATOTableJour_ferie tableJourFerie;

        /// <summary>
        /// Table des versements mobilité
        /// </summary>
        private readonly BRIDATOTableVersement_mobilite tableVersMobilite;

        /// <summary>
        /// Table: Adhesions des établissements
        /// </summary>
        private readonly BRIDATOTableAdhesion_etab tableAdhesionEtab;

        /// <summary>
        /// Table: Heures contingentées
        /// </summary>
        private readonly BRIDATOTableHeures_contingentees tableHeuresContingentees;

        /// <summary>
        /// Table des données mensuelles manuelles
        /// </summary>
        private readonly BRIDATOTableDonnees_mensuelles_manuelles tableDonneesMensuelles;

        /// <summary>
        /// Table des avances sur saisies de salaires
        /// </summary>
        private readonly BRIDATOTableAvance_saisie_salaire tableAvanceSaisieSalaire;

        /// <summary>
        /// Table régles des organismes
        /// </summary>
        private readonly BRIDATOTableRegle_organisme tableRegleOrganisme;

        /// <summary>
        /// Table Elt Règle Paramétrage
        /// </summary>
        private readonly BRIDATOTableElt_regle_param tableEltRegleParam;

        /// <summary>
        /// Table Taxes
        /// </summary>
        private readonly BRIDATOTableTaxe tableTaxe;

        /// <summary>
        /// Table Evenement Période
        /// </summary>
        private readonly BRIDATOTableEvt_periode tableEvtPeriode;

        /// <summary>
        /// Table RTT Suivi
        /// </summary>
        private readonly BRIDATOTableRtt_suivi tableRttSuivi;

        /// <summary>
        /// Table Eléments de calculs des règles
        /// </summary>
        private readonly BRIDATOTableElt_regle_donnees tableEltRegleDonnees;

        /// <summary>
        /// Table heure contrat
        /// </summary>
        private readonly BRIDATOTableHeure_contrat tableHeureContrat;

        /// <summary>
        /// Table heure établissement
        /// </summary>
        private readonly BRIDATOTableHeure_etablissement tableHeureEtablissement;

        /// <summary>
        /// Table HeureParametrage
        /// </summary>
        private readonly BRIDATOTableHeure_parametrage tableHeureParametrage;

        /// <summary>
        /// Table référentiel valeur contrat
        /// </summary>
        private readonly BRIDATOTableReferentiel_valeur_contrat tableReferentielValeurContrat;

        /// <summary>
        /// Table des chèques vacances
        /// </summary>
        private readonly BRIDATOTableCheques_vacances tableChequesVacances;

        /// <summary>
        /// Table des chéques vacances au niveau contrat
        /// </summary>
        private readonly BRIDATOTableCheques_vacances_contrat tableChequesVacancesContrat;

        /// <summary>
        /// Le métier evenement traité
        /// </summary>
        private readonly BRIDATOMetierEvenement_traite metierEvtTraite;

        /// <summary>
        /// La liste des règles à utiliser en priorité pour créer le chéque vacances
        /// </summary>
        private readonly List<BRIDATOEnrRegle_contrat> chequeRegle;

        /// <summary>
        /// Table heures repos additionnel
        /// </summary>
        private readonly BRIDATOTableHeure_repos_additionnel tableHeureReposAdditionnel;

        /// <summary>
        /// Table info contrat période
        /// </summary>
        private readonly BRIDATOTableInfo_contrat_periode tableInfoContratPeriode;

        /// <summary>
        /// Table règles conventionnelles actives sur la période
        /// </summary>
        private readonly BRIDATOTableRegles_conv_actives tableReglesConvActives;

        /// <summary>
        /// Table élément de régul. cotisation spécifique exclusion cataloguée CTRL40
        /// </summary>
        private readonly BRIDATOTableElement_regul_cotisation tableEltRegulCotis;

        /// <summary>
        /// Table des organismes de régularisations retro
        /// </summary>
        private readonly BRIDATOTableRegul_rappel_paie_adhesion tableRegulAdhesion;

        /// <summary>
        /// Table des Valeurs de frais professionnels
        /// </summary>
        private readonly BRIDATOTableValeur_frais_pro_perso tableValFraisProPerso;

        /// <summary>
        /// Métier anciennete
        /// </summary>
        private readonly BRIDATOMetierAnciennete metierAnciennete;

        /// <summary>
        /// Table des effectifs annuels
        /// </summary>
        private readonly BRIDATOTableEffectif_annuel tableEffectifAnnuel;

        /// <summary>
        /// Métier des activités
        /// </summary>
        private readonly BRIDATOMetierActivite metierActivites;

        /// <summary>
        /// Table des paramètres conventionnels
        /// </summary>
        private readonly BRIDATOTableParametre_conventionnel tablePC;

        /// <summary>
        /// Table des variables saisies a posteriori
        /// </summary>
        private readonly BRIDATOTableValeur_anterieure_saisie tableValeurAnterieureSaisie;

        /// <summary>
        /// Table modulation chomage
        /// </summary>
        private readonly BRIDATOTableModulation_chomage tableModulationChomage;

        /// <summary>
        /// Table des données mensuelles exclues
        /// </summary>
        private readonly BRIDATOTableDonnees_mensuelles_adhesions_exclues tableDonneesMensuellesExclues;

        /// <summary>
        /// Table des bulletins précédemment annulés ou oubliés
        /// </summary>
        private readonly BRIDATOTableBulletins_annules_ou_oublies tableBulletinAnnuleOublie;

        /// <summary>
        /// Table des composants
        /// </summary>
        private readonly BRIDATOTableElt_composant tableEltComposant;

        /// <summary>
        /// Table de critères de condition
        /// </summary>
        private readonly BRIDATOTableCondition_critere tableConditionCritere;

        /// <summary>
        /// Table des motifs d'événements
        /// </summary>
        private readonly BRIDATOTableMotif_evt_courrier tableMotifEvtCourrier;

        /// <summary>
        /// Table des évenements d'acquisition des CP
        /// </summary>
        private readonly BRIDATOTableEvt_acquisition_cp tableEvtAcquisitionCP;

        /// <summary>
        /// Table : Horaires contrat
        /// </summary>
        private readonly BRIDATOTableHoraire_contrat tableHoraireContrat;

        /// <summary>
        /// Table : horaires établissement
        /// </summary>
        private readonly BRIDATOTableHoraire_etab tableHoraireEtablissement;

        /// <summary>
        /// Table : Horaires
        /// </summary>
        private readonly BRIDATOTableHoraire tableHoraires;

        /// <summary>
        /// Table horaire heure théoriques
        /// </summary>
        private readonly BRIDATOTableHoraire_heure_theo tableHoraireHeureTheoriques;

        /// <summary>
        /// Table paramétrage règles conventionnelles
        /// </summary>
        private readonly BRIDATOTableParametrage_regle_conv tableParametrageRegleConv;


        #endregion

        #region Calcul RRPaie

        /// <summary>
        /// Enregistrement de regule rappel
        /// </summary>
        private BRIDATOEnrRegul_rappel_paie enregRRPaie;

        /// <summary>
        /// Ce champs prend en compte le fichier bulletin qui a été généré mensuellement puis remodifié pendant le rappel pour mise à jour des zones sociales
        /// </summary>
        private FichierBulletin bulRegularisation;

        /// <summary>
        /// Période traitée pour RR Paie
        /// </summary>
        private string sPeriodeRegule;

        /// <summary>
        /// Liste de toutes les périodes de régularisation
        /// </summary>
        private List<DateTime> listePeriodeRegule;

        #endregion

        /// <summary>
        /// Retourne les alertes d'un bulletin
        /// </summary>
        /// <param name="bulletinEtLignes">Le bulletin à contrôler</param>
        /// <returns>La liste d'erreur du bulletin</returns>
        private List<BRIDATOMetierPaieExpert.Erreur> GetAlertesBulletin(KeyValuePair<BRIDATOEnrBulletin, List<BRIDATOEnrLigne_bulletin>> bulletinEtLignes)
        {
            // The alerts are gathered in a fixed order. All of them are information-level in the
            // methods shown here, so the order only affects how they are listed.
            var erreurs = new List<BRIDATOMetierPaieExpert.Erreur>();
            erreurs.AddRange(this.GetAlertesContingent(bulletinEtLignes));
            erreurs.AddRange(this.GetAlertesComparBulPrec(bulletinEtLignes));
            erreurs.AddRange(this.GetAlertesPresenceTauxAT(bulletinEtLignes));
            erreurs.AddRange(this.GetAlertesBulletinNegatif(bulletinEtLignes));
            erreurs.AddRange(this.GetAlertesConges(bulletinEtLignes));
            erreurs.AddRange(this.GetAlertesIJSSetCourrierReprise(bulletinEtLignes));
            erreurs.AddRange(this.GetAlerteAffectationRetraite(bulletinEtLignes));
            erreurs.AddRange(this.GetAlerteModalitesIndemniteCP(bulletinEtLignes));
            erreurs.AddRange(this.GetAlerteEquivalence(bulletinEtLignes));
            erreurs.AddRange(this.GetAlertesFormOccasPlafond(bulletinEtLignes));

            return erreurs;
        }

        /// <summary>
        /// Retourne les alertes pour un bulletin négatif
        /// </summary>
        /// <param name="bulletinEtLignes">Le bulletin à contrôler</param>
        /// <returns>La liste d'erreur du bulletin</returns>
        private List<BRIDATOMetierPaieExpert.Erreur> GetAlertesBulletinNegatif(KeyValuePair<BRIDATOEnrBulletin, List<BRIDATOEnrLigne_bulletin>> bulletinEtLignes)
        {
            var erreurs = new List<BRIDATOMetierPaieExpert.Erreur>();
            // Rubrique 9011 is the "Trop perçu" line. An alert is raised only when its rMt3 field
            // is strictly positive. A zero or missing line means no carry-over took place.
            var ligneTropPercu = bulletinEtLignes.Value.FirstOrDefault(lb => lb.idRub == 9011);
            if (ligneTropPercu != null && ligneTropPercu.rMt3 > 0)
            {
                erreurs.Add(new BRIDATOMetierPaieExpert.Erreur(BRIDATOMetierPaieExpert.TypeErreur.information, "Afin d’éviter de produire un bulletin négatif, une ligne de bulletin « Trop perçu » a été générée. Ce montant sera reporté sur les bulletins suivants jusqu’à épurement."));
            }

            return erreurs;
        }

        /// <summary>
        /// Retourne les alertes d'un bulletin en comparaison avec le bulletin précédent
        /// </summary>
        /// <param name="bulletinEtLignes">Le bulletin à contrôler</param>
        /// <returns>La liste d'erreur du bulletin</returns>
        private List<BRIDATOMetierPaieExpert.Erreur> GetAlertesComparBulPrec(KeyValuePair<BRIDATOEnrBulletin, List<BRIDATOEnrLigne_bulletin>> bulletinEtLignes)
        {
            var erreurs = new List<BRIDATOMetierPaieExpert.Erreur>();

            var ligneCourant = bulletinEtLignes.Value.FirstOrDefault(lb => lb.idRub == 100); //Indemnité congés payés
            // The previous month is kept as a month-in-year string, because the progress lookup
            // below takes that string. It is turned back into a date to test the periods of the
            // contract's slips.
            var datePeriodeNMoins1 = bulletinEtLignes.Key.DateDebutMois.AddMonths(-1).DateTimeVersDateChaine(BRIDATODate.Format.moisEnAnnee);
            //On ajoute "-1" a la date de debut d'edition car les bulletins sont édités dans le mois précédent
            var bulletinPrecedent = this.tableBulletin.RecupererParContrat(bulletinEtLignes.Key.idCtt)
                .Where(b => new Periode(b.dDateDeb.DateChaineVersDateTime(BRIDATODate.Format.moisEnAnnee), b.dDateFin.DateChaineVersDateTime(BRIDATODate.Format.moisEnAnnee)).Contenir(datePeriodeNMoins1.DateChaineVersDateTime(BRIDATODate.Format.moisEnAnnee)));

            // SelectUnEnregistrement is dereferenced directly, so the contract is expected to
            // exist here, unlike the null-checked read further down.
            var dateSortie = this.tableContrat.SelectUnEnregistrement(bulletinEtLignes.Key.idCtt).DateSortie;

            // The pay period is read again in GetAlertesConges under two names. Both calls return
            // the period used to compare with the exit month.
            var periodePaie = this.RecupererPeriodePaie();

            var avancement = this.MetierSuperviseurPaie.RecupererAvancementDossier(this.cnxDia.adresseEnCours.idId, datePeriodeNMoins1);

            // Every comparison with the previous slip needs both a slip covering the previous
            // month and a progress record for that month on the current file. Without either, this
            // method returns no alerts.
            if (bulletinPrecedent.Any() && avancement != null/*Paie en cours*/)
            {
                // The previous period may match several slips. Their lines are pooled, and only
                // the first matching line is used.
                var ligneBulPrec = this.tableLigneBulletin.RecupererParBulletins(bulletinPrecedent.Select(b => b.idId))
                    .FirstOrDefault(lb => lb.idRub == 100); //Indemnité congés payés

                // First branch: the rMt1 field of the paid-leave line (rubrique 100) went up while
                // the rate (rMt2) stayed the same. In that case rMt1 is checked against the
                // contract hours (rNbHeures) instead of comparing rates. This uses exact equality
                // on floating values.
                if (ligneCourant != null && ligneBulPrec != null && ligneBulPrec.rMt1 < ligneCourant.rMt1 && ligneBulPrec.rMt2 == ligneCourant.rMt2)
                {
                    // "Si état du bulletin augmente ET taux est idem"
                    var contrat = this.tableContrat.SelectUnEnregistrement(bulletinEtLignes.Key.idCtt);
                    // The contract is read again here. A null record skips the hours check instead
                    // of throwing.
                    if (contrat is object && ligneCourant.rMt1 != contrat.rNbHeures)
                    {
                        erreurs.Add(new BRIDATOMetierPaieExpert.Erreur(BRIDATOMetierPaieExpert.TypeErreur.information, "Le nombre d’heures calculées dans le bulletin ne correspond pas au nombre d’heures du contrat."));
                    }
                }
                else if (ligneCourant != null && ligneBulPrec != null && ligneBulPrec.rMt2 != ligneCourant.rMt2)
                {
                    // "Si différence taux horaire"
                    var ecart = (ligneBulPrec.rMt2 - ligneCourant.rMt2) * 100 / ligneBulPrec.rMt2;
                    const int pourcentAlerte = 20;

                    // The threshold is exclusive on both sides: a change of exactly 20% in either
                    // direction raises no alert. The amount in the message is the absolute
                    // difference rounded to 4 decimals, not the percentage.
                    if (ecart < -pourcentAlerte)
                    {
                        erreurs.Add(new BRIDATOMetierPaieExpert.Erreur(BRIDATOMetierPaieExpert.TypeErreur.information, "Le taux horaire du salarié est supérieur de " + Math.Abs(Math.Round(ligneBulPrec.rMt2 - ligneCourant.rMt2, 4)) + "€ par rapport au mois précédent."));
                    }
                    else if (ecart > pourcentAlerte)
                    {
                        erreurs.Add(new BRIDATOMetierPaieExpert.Erreur(BRIDATOMetierPaieExpert.TypeErreur.information, "Le taux horaire du salarié est inférieur de " + Math.Abs(Math.Round(ligneBulPrec.rMt2 - ligneCourant.rMt2, 4)) + "€ par rapport au mois précédent."));
                    }
                }

                var lignecurrentMr = bulletinEtLignes.Value.FirstOrDefault(lb => lb.idRub == 9950); //Net à payer
                var lignePrecedentMr = this.tableLigneBulletin.RecupererParBulletins(bulletinPrecedent.Select(b => b.idId))
                   .FirstOrDefault(lb => lb.idRub == 9950); //Net à payer

                // Compares the rMt7 field of the "Net à payer" lines (rubrique 9950). Slips with
                // no such line on either side raise nothing.
                if (lignecurrentMr != null && lignePrecedentMr != null && lignecurrentMr.rMt7 != lignePrecedentMr.rMt7)
                {
                    // The sign is flipped compared with the hourly-rate check, so here a positive
                    // value means the net pay went up. Example: previous net 2000, current 1500
                    // gives -((2000 - 1500) * 100 / 2000) = -25, so the "lower" alert fires.
                    var ecart = -((lignePrecedentMr.rMt7 - lignecurrentMr.rMt7) * 100 / lignePrecedentMr.rMt7);
                    const int pourcentAlerte = 20;
                    if (ecart < -pourcentAlerte)
                    {
                        erreurs.Add(new BRIDATOMetierPaieExpert.Erreur(BRIDATOMetierPaieExpert.TypeErreur.information, "Le net à payer est inférieur à 20% par rapport au bulletin précédent."));
                    }

                    if (ecart > pourcentAlerte)
                    {
                        // An increase in net pay is not reported when the contract ends in the pay
                        // month, since leaving pay can raise the net. A decrease is reported even
                        // in that month.
                        if(!(dateSortie.HasValue && (periodePaie.Month == dateSortie.Value.Month && periodePaie.Year == dateSortie.Value.Year)))
                            erreurs.Add(new BRIDATOMetierPaieExpert.Erreur(BRIDATOMetierPaieExpert.TypeErreur.information, "Le net à payer est supérieur à 20% par rapport au bulletin précédent."));                        
                    }     
                }
            }

            return erreurs;
        }

        /// <summary>
        /// Retourne les alertes de congés
        /// </summary>
        /// <param name="bulletinEtLignes">Le bulletin à contrôler</param>
        /// <returns>La liste d'erreur du bulletin</returns>
        private List<BRIDATOMetierPaieExpert.Erreur> GetAlertesConges(KeyValuePair<BRIDATOEnrBulletin, List<BRIDATOEnrLigne_bulletin>> bulletinEtLignes)
        {
            var erreurs = new List<BRIDATOMetierPaieExpert.Erreur>();

            // Paid-leave event settings are fetched for type "1" and the contract's establishment.
            // A null result means the closing-month check below is skipped and only the
            // consistency check runs.
            var paramEvtCp = this.metierParamEvenement.RecupererParamEvtSelonTypeEtEtab("1", this.tableContrat.SelectUnEnregistrement(bulletinEtLignes.Key.idCtt).oEtablissement.idId);

            var periodePaie = this.RecupererPeriodePaie();

            var bulletinPrecedent = this.tableBulletin.RecupererParContrat(bulletinEtLignes.Key.idCtt)
                .Where(b => new Periode(b.dDateDeb.DateChaineVersDateTime(BRIDATODate.Format.moisEnAnnee), b.dDateFin.DateChaineVersDateTime(BRIDATODate.Format.moisEnAnnee)).Contenir(bulletinEtLignes.Key.DateDebutMois.AddMonths(-1)));

            var acquisCourant = new CongesPayes(bulletinEtLignes.Value);

            var dateSortie = this.tableContrat.SelectUnEnregistrement(bulletinEtLignes.Key.idCtt).DateSortie;

            var periodePaieAnneeMois = this.RecupererPeriodePaie();


            if (bulletinPrecedent.Any())
            {
                var lignesBulletinPrecedent = this.tableLigneBulletin.RecupererParBulletins(bulletinPrecedent.Select(b => b.idId)).ToList();

                var acquisPrecedent = new CongesPayes(lignesBulletinPrecedent);

                if (paramEvtCp != null)
                {
                    // The pay period right after the closing month of the leave year: any N-1
                    // balance left on the previous slip is reported as removed. In that month the
                    // N-1 consistency check is never made.
                    if (paramEvtCp.iMoisCloture == periodePaie.AddMonths(-1).Month)
                    {
                        // Only a strictly positive balance is reported. A zero or negative N-1
                        // balance gives no alert.
                        if (acquisPrecedent.NMoins1_Solde > 0)
                        {
                            erreurs.Add(new BRIDATOMetierPaieExpert.Erreur(BRIDATOMetierPaieExpert.TypeErreur.information, "Le salarié avait un solde de " + acquisPrecedent.NMoins1_Solde + " jours lors de la clôture de la période. Ces CP ont été supprimés"));
                        }
                    }
                    else if (!(dateSortie.HasValue && (periodePaieAnneeMois.Month == dateSortie.Value.Month && periodePaieAnneeMois.Year == dateSortie.Value.Year)))
                    {
                        if (acquisCourant.NMoins1_Acquis != acquisPrecedent.NMoins1_Acquis)
                        {
                            erreurs.Add(new BRIDATOMetierPaieExpert.Erreur(BRIDATOMetierPaieExpert.TypeErreur.information, "Le solde de CP de la période N-1 est incohérent"));
                        }
                    }
                }
                else
                {
                    // Same consistency rule when no paid-leave settings exist: without a closing
                    // month, the comparison is made every month except the month the contract
                    // ends.
                    if (!(dateSortie.HasValue && (periodePaieAnneeMois.Month == dateSortie.Value.Month && periodePaieAnneeMois.Year == dateSortie.Value.Year)))
                    {
                        if (acquisCourant.NMoins1_Acquis != acquisPrecedent.NMoins1_Acquis)
                        {
                            erreurs.Add(new BRIDATOMetierPaieExpert.Erreur(BRIDATOMetierPaieExpert.TypeErreur.information, "Le solde de CP de la période N-1 est incohérent"));
                        }
                    }
                }
            }

            // The split-leave bonus days on the current period are checked even when there is no
            // previous slip. The message assumes the count is 1 or 2; any value above 1 produces
            // the "two days" text.
            if (acquisCourant.enCours_JoursFractionnement > 0)
            {
                string quantiteJourFraction;
                if (acquisCourant.enCours_JoursFractionnement == 1)
                    quantiteJourFraction = "Un jour de congé payé pour fractionnement a été ajouté";
                else
                    quantiteJourFraction = "Deux jours de congés payés pour fractionnement ont été ajoutés";

                erreurs.Add(new BRIDATOMetierPaieExpert.Erreur(BRIDATOMetierPaieExpert.TypeErreur.information, "Compteur congés payés : " + quantiteJourFraction + " automatiquement au nombre de jours acquis sur la période N."));
            }

            return erreurs;
        }

        /// <summary>
        /// Retourne les alertes pour la présence de taux AT
        /// </summary>
        /// <param name="bulletinEtLignes">Le bulletin à contrôler</param>
        /// <returns>La liste d'erreur du bulletin</returns>
        private List<BRIDATOMetierPaieExpert.Erreur> GetAlertesPresenceTauxAT(KeyValuePair<BRIDATOEnrBulletin, List<BRIDATOEnrLigne_bulletin>> bulletinEtLignes)
        {
            var erreurs = new List<BRIDATOMetierPaieExpert.Erreur>();

            // Any rubrique from 2140 to 2149 inclusive counts as a work-accident line. Only the
            // first one found is checked, so an empty rate on it raises the alert even if another
            // line in the range has a rate.
            var ligneTauxAt = bulletinEtLignes.Value.FirstOrDefault(lb => lb.idRub >= 2140 && lb.idRub <= 2149);

            // A missing line and a zero rate (rMt5) are treated the same way. The test for zero is
            // an exact floating-point equality.
            if (ligneTauxAt == null || (ligneTauxAt != null && ligneTauxAt.rMt5 == 0.0))
            {
                erreurs.Add(new BRIDATOMetierPaieExpert.Erreur(BRIDATOMetierPaieExpert.TypeErreur.information, "Vous devez renseigner un taux pour l’accident du travail."));
            }

            return erreurs;
        }
    }
}

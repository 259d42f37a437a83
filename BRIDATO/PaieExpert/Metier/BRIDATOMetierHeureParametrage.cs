using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Entites;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Metier
{
    /// <summary>
    /// La classe metier de gestion des heures paramétrage
    /// </summary>
    public class BRIDATOMetierHeureParametrage : BRIDATOMetierPaieExpert
    {
        /// <summary>
        /// Static cache of hour types shared by every instance and every connection. It is loaded
        /// once by RecupererHeureType and never refreshed afterwards, so type changes made while
        /// the process runs are not seen here.
        /// </summary>
        private static Gestion.Commun.BRIDATOEnrHeure_type[] HeuresTypes;
        private readonly BRIDATOTableHeure_parametrage tableHeureParam;
        private readonly BRIDATOTableHeure_etablissement tableHeureEtab;
        private readonly BRIDATOTableHeure_contrat tableHeureCtt;
        private readonly BRIDATOTableHeure_type tableHeureType;
        private readonly BRIDATOTableHeure_famille tableHeureFamille;
        private readonly BRIDATOTableHeures_contingentees tableHeuresContingentees;
        private readonly BRIDATOMetierVariables metierVariable;
        private readonly BRIDATOTableEtablissement tableEtab;
        private readonly BRIDATOTableHeure_contrat tableHeureContrat;
        const int ID_HEURE_PUBLIC_FRAGILE = 6;
        const int ETAB_COMMUN = 0;
        const int FAMILLE_HEURES_SUPP = 1;

        public BRIDATOMetierHeureParametrage(BRIDATOBddDiaClientCnx _cnx) : base(_cnx)
        {
            tableHeureParam = new BRIDATOTableHeure_parametrage(cnx);
            tableHeureEtab = new BRIDATOTableHeure_etablissement(cnx);
            tableHeureCtt = new BRIDATOTableHeure_contrat(cnx);
            tableHeureType = new BRIDATOTableHeure_type(cnxCommun);
            tableHeureFamille = new BRIDATOTableHeure_famille(cnxCommun);
            tableHeureContrat = new BRIDATOTableHeure_contrat(cnx);
            tableEtab = new BRIDATOTableEtablissement(cnx);
            tableHeuresContingentees = new BRIDATOTableHeures_contingentees(cnx);
            metierVariable = new BRIDATOMetierVariables(cnxDia);
        }

        /// <summary>
        /// Récupère la liste des enregistrements des paramètres des heures
        /// </summary>
        /// <param name="idHrParams">Tableau des ids HeureParamétrage</param>
        /// <returns>La liste des enregistrements des paramètres des heures</returns>
        public BRIDATOEnrHeure_parametrage[] RecupererParamHeures(int[] idHrParams)
        {
            return tableHeureParam.RecupererParListeCles(idHrParams);
        }

        /// <summary>
        /// Récupère la liste des paramètres des heures selon une liste d'ids en paramètre
        /// </summary>
        /// <param name="idHrParams">Tableau des Ids HeureParamétrage</param>
        /// <returns>Un tableau de paramètre des heures selon des Ids</returns>
        public BRIDATOHeureParam[] RecupererHeuresParamSelonIds(int[] idHrParams)
        {
            return ConvertirEnrsHeureParamVersHeureParam(RecupererParamHeures(idHrParams), ETAB_COMMUN);
        }

        /// <summary>
        /// Récupère la liste des paramètres des heures du dossier
        /// </summary>
        /// <returns>La liste des paramètres des heures du dossier</returns>
        public BRIDATOHeureParam[] RecupererParamHeuresDossier()
        {
            BRIDATOEnrHeure_type[] heuresType = RecupererHeureType();
            BRIDATOEnrHeure_etablissement[] heuresEtab = RecupererHeureEtablissements();
            BRIDATOEnrHeure_parametrage[] enrParams = tableHeureParam.RecupererTous();

            List<BRIDATOHeureParam> hParams = new List<BRIDATOHeureParam>();

            foreach (BRIDATOEnrHeure_parametrage param in enrParams)
            {
                // Only parameters linked to at least one establishment produce items below, so
                // every item built here gets true for this flag.
                bool lie = heuresEtab.Any(he => he.idHp == param.idId);
                BRIDATOEnrHeure_type typeHeure = heuresType.FirstOrDefault(ht => ht.idId == param.idHt);
                // One item per establishment link. A parameter with no link is left out, and one
                // shared by several establishments appears once per establishment.
                hParams.AddRange(heuresEtab.Where(he => he.idHp == param.idId).Select(he => new BRIDATOHeureParam(param, he.idEtab, lie, typeHeure.idHf)));
            }

            // Sorted by hour type so the grid shows types in a stable order whatever order the
            // table returns.
            return hParams.OrderBy(hp => hp.IdHt).ToArray();
        }

        /// <summary>
        /// Récupère la liste des paramètres des heures selon les types des heures
        /// </summary>
        /// <param name="codesTypes">Les types des heures recherchés</param>
        /// <returns></returns>
        public BRIDATOEnrHeure_parametrage[] RecupererParamHeureSelonTypeHeure(int[] codesTypes)
        {
            return tableHeureParam.RecupererTous()
                .Where(hp => codesTypes.Contains(hp.idHt))
                .ToArray();
        }

        /// <summary>
        /// Copies the editable fields of the incoming record onto the stored one, so that columns
        /// not listed here keep their stored values when it is saved. A record with no stored match
        /// is returned unchanged.
        /// </summary>
        private BRIDATOEnrHeure_parametrage ObtenirEnr(BRIDATOEnrHeure_parametrage enr)
        {
            if (enr == null)
                throw new Util.BRIDATOException("Paramétrage heure invalide");

            BRIDATOEnrHeure_parametrage enrBase = tableHeureParam.SelectUnEnregistrement(enr.idId);

            if (enrBase == null)
                return enr;

            enrBase.idId = enr.idId;
            enrBase.idHt = enr.idHt;
            enrBase.rMajoration = enr.rMajoration;
            enrBase.sLibelleBul = enr.sLibelleBul;
            enrBase.rContingent = enr.rContingent;
            enrBase.iBaseCalcul = enr.iBaseCalcul;
            enrBase.iChoixRepos = enr.iChoixRepos;
            enrBase.iVentil = enr.iVentil;
            enrBase.rHeuresVentil = enr.rHeuresVentil;
            enrBase.bInclusCalcul = enr.bInclusCalcul;
            enrBase.bAlimProvision = enr.bAlimProvision;
            enrBase.bAlimAbsMaintien = enr.bAlimAbsMaintien;

            return enrBase;
        }

        internal BRIDATOEnrHeure_etablissement[] RecupererHeureEtablissements()
        {
            return tableHeureEtab.RecupererTous();
        }

        /// <summary>
        /// Récupère la liste des Enregistrements de la table Heure_etablissements d'un établissement
        /// </summary>
        /// <param name="idEtab">Un identifiant d'établissement</param>
        /// <returns>La liste des Enregistrements de la table Heure_etablissements selon un établissement</returns>
        internal BRIDATOEnrHeure_etablissement[] RecupererParEtablissement(int idEtab)
        {
            return tableHeureEtab.RecupererParEtablissement(idEtab);
        }

        /// <summary>
        /// Récupère la liste des Enregistrements de la table Heure_etablissements d'un établissement
        /// </summary>
        /// <param name="idEtab">Un identifiant d'établissement</param>
        /// <returns>La liste des Enregistrements de la table Heure_etablissements selon un établissement, et si établissement spécifique, celle de l'établissement commun, sinon rien</returns>
        internal BRIDATOEnrHeure_etablissement[] RecupererHeureEtablissementSpecifiqueOuCommunPourColonnes(int idEtab)
        {
            List<BRIDATOEnrHeure_parametrage> paramList = RecupererParametrageHeureSpecifiqueEtCommunSelonEtab(idEtab);
            return tableHeureEtab.RecupererParHeure_parametrages(paramList.Select(hp => hp.idId));
        }

        internal BRIDATOEnrHeure_etablissement[] RecupererHeureEtablissementAvecIdRefSurEtab(int idEtab)
        {
            return tableHeureEtab.RecupererParEtablissement(idEtab).Where(he => he.idRef != 0).ToArray();
        }

        /// <summary>
        /// Sauvegarde les heures de l'établissement
        /// </summary>
        /// <param name="enr">Les enregistrements contenant les parametres des heures de l'établissement</param>
        internal void SauvegarderHeuresEtablissement(BRIDATOEnrHeure_etablissement[] enr)
        {
            if (enr == null)
                throw new Util.BRIDATOException("Sauvegarde impossible, colonne invalide");

            tableHeureEtab.SauvegardeEnregistrements(enr);
        }

        /// <summary>
        /// Vérifie si la valeur saisie dans la grille dépasse le maximum autorisé pour les heures d'avenant
        /// </summary>
        /// <param name="idHp">L'identifiant du paramètre heure</param>
        /// <param name="idCtt">L'identifiant du contrat</param>
        /// <param name="valeurSaisie">La valeur saisie</param>
        /// <returns>Vrai si le maximum est dépassé</returns>
        public bool VerifierHeureSaisieGrilleEstDepassee(int idHp, int idCtt, double? valeurSaisie)
        {
            if (idHp <= 0 || idCtt <= 0)
                return false;

            BRIDATOEnrHeure_parametrage heureParam = tableHeureParam.SelectUnEnregistrement(idHp);
            if (heureParam == null)
                return false;

            // Only the first establishment link of the parameter decides which establishment's
            // convention is consulted.
            BRIDATOEnrHeure_etablissement heureEtab = tableHeureEtab.RecupererParHeure_parametrage(idHp).FirstOrDefault();
            if (heureEtab == null)
                return false;

            // The type id is cast straight to the enum. Only the two contract-amendment types are
            // ever checked against a maximum; every other type returns false.
            BRIDATOEnrHeure_parametrage.TypeHeureVar typeHeure = (BRIDATOEnrHeure_parametrage.TypeHeureVar)heureParam.idHt;
            return (typeHeure == BRIDATOEnrHeure_parametrage.TypeHeureVar.HeuresAvenant || typeHeure == BRIDATOEnrHeure_parametrage.TypeHeureVar.HeuresAvenantMajorees)
                && VerifierHeuresAvenantDepasseMaxSaisie(heureParam, idCtt, heureEtab.idEtab, valeurSaisie);
        }

        /// <summary>
        /// Vérifie si le cumul annuel des heures d'avenant du contrat avec la valeur saisie dépasse le maximum
        /// </summary>
        /// <param name="heureParam">Le paramètre heure</param>
        /// <param name="idCtt">L'identifiant du contrat</param>
        /// <param name="idEtab">L'identifiant de l'établissement</param>
        /// <param name="valeurSaisie">La valeur saisie</param>
        /// <returns>Vrai si le maximum est dépassé</returns>
        public bool VerifierHeuresAvenantDepasseMaxSaisie(BRIDATOEnrHeure_parametrage heureParam, int idCtt, int idEtab, double? valeurSaisie)
        {
            DateTime periodeEnCours = RecupererPeriodePaie();
            // Only the first convention value returned for variable code 46 is used; the others
            // are ignored.
            BRIDATOVariableConv valeurConv = RecupererValeursConvEtab(new int[] { 46 }, idEtab, periodeEnCours).FirstOrDefault();
            bool estMajoration = heureParam.idHt == (int)BRIDATOEnrHeure_parametrage.TypeHeureVar.HeuresAvenantMajorees;

            double? maximum;
            if (valeurConv != null)
            {
                double? valeurConvention = estMajoration ? valeurConv.TxSal : valeurConv.MtSal;
                double? valeurParam = estMajoration ? heureParam.rMajoration : heureParam.rContingent;
                // The convention value becomes the maximum only when the parameter itself has no
                // value. When the parameter has a value, that value is the maximum.
                maximum = valeurParam ?? valeurConvention;
            }
            else
            {
                // With no convention value, the parameter alone gives the maximum: the rate for
                // increased contract-amendment hours, the quota otherwise.
                maximum = estMajoration ? heureParam.rMajoration : heureParam.rContingent;
            }

            // Counts from 1 January of the current pay period's year up to and including the
            // current period, using periods stored as year-month strings.
            DateTime dateJanvierPeriode = new DateTime(periodeEnCours.Year, 1, 1);
            double? totalHeures = tableHeureContrat.RecupererParContrat(idCtt)
                .Where(hc => Util.BRIDATODate.DateChaineVersDateTime(hc.sPeriode, Util.BRIDATODate.Format.AAAAMM) >= dateJanvierPeriode
                          && Util.BRIDATODate.DateChaineVersDateTime(hc.sPeriode, Util.BRIDATODate.Format.AAAAMM) <= periodeEnCours)
                .Sum(hc => hc.rNbHeures);

            // Example: 30 hours already recorded, 5 entered and a maximum of 32 gives 35 > 32, so
            // true. A null entered value makes the lifted sum null, and the comparison is then
            // false.
            if (maximum.HasValue)
                return totalHeures + valeurSaisie > maximum;

            return false;
        }

        internal BRIDATOEnrHeure_contrat[] RecupererHeureContratSelonContrats(int[] idCtt)
        {
            return tableHeureCtt.RecupererParContrats(idCtt);
        }

        internal BRIDATOEnrHeure_contrat RecupererParPeriodeCttEtHrEtab(int idCtt, int idHe, string periode)
        {
            return tableHeureCtt.RecupererParPeriodeCttEtHrEtab(idCtt, idHe, periode);
        }

        internal void SauvegarderHeuresContrats(BRIDATOEnrHeure_contrat[] enrsHrsCtts)
        {
            tableHeureCtt.SauvegardeEnregistrements(enrsHrsCtts);
        }

        /// <summary>
        /// Sauvegarde un paramètre de heure avec un établissement
        /// </summary>
        /// <param name="paramHeure">Le paramètre de heure de l'établissement</param>
        /// <returns>Le paramètre de l'heure sauvegardée</returns>
        private BRIDATOEnrHeure_parametrage SauvegarderParamHeureAvecEtab(BRIDATOEnrHeure_parametrage paramHeure, int idEtab)
        {
            // Must be read before saving, because after the save the record is no longer
            // recognised as new.
            bool isNouveauParam = paramHeure.idId == 0;

            BRIDATOEnrHeure_parametrage enr = tableHeureParam.SauvegardeEnregistrement(paramHeure);

            if (isNouveauParam)
            {
                // The link uses paramHeure.idId after the save, so it relies on the save writing
                // the new key back into the record that was passed in.
                BRIDATOEnrHeure_etablissement nEnr = new BRIDATOEnrHeure_etablissement
                {
                    idHp = paramHeure.idId,
                    idEtab = idEtab,
                    bVisible = true
                };
                tableHeureEtab.SauvegardeEnregistrement(nEnr);
            }

            return enr;
        }

        /// <summary>
        /// Convertit les paramètres heures en Heures contingentees et les sauvegarde
        /// </summary>
        /// <param name="heuresParam">Les paramètres heures à convertir</param>
        /// <param name="bAccordDepass">La valeur de la case à cocher "Avec accord de dépassement" sur la page des heures contingentées</param>
        /// <param name="rContingent">La valeur saisie pour le text du Contingentement</param>
        /// <param name="idEtab">L'Id de l'établissement</param>
        public void SauvegarderParamHeuresVersHeuresContingentees(BRIDATOHeureParam[] heuresParam, bool bAccordDepass, double? rContingent, int idEtab)
        {
            // Only these hour type ids cause rates and maximums to be copied into the quota
            // record.
            List<int> listeTypeHS = new List<int> { 1, 2, 3, 7, 8, 9 };
            IEnumerable<BRIDATOHeureParam> enrsHeureSupp = heuresParam.Where(hp => listeTypeHS.Contains(hp.IdHt));

            //On rajoute les heures supp de l'établissement dans Heures contingentees
            BRIDATOEnrHeures_contingentees enrHrsContingentes = tableHeuresContingentees.RecupererParEtablissement(idEtab).FirstOrDefault();

            if (enrHrsContingentes == null)
            {
                enrHrsContingentes = new BRIDATOEnrHeures_contingentees();
                enrHrsContingentes.idEtab = idEtab;
            }

            // Quota and overrun approval are always written, even when none of the listed types
            // are present.
            enrHrsContingentes.rContingent = rContingent;
            enrHrsContingentes.bAccordDepass = bAccordDepass;

            if (enrsHeureSupp.Any())
            {
                // Types 3, 7, 8 and 9 carry only a rate; types 1 and 2 also carry a maximum number
                // of hours. A missing type leaves the stored value of its field unchanged.
                BRIDATOHeureParam T1HS = heuresParam.FirstOrDefault(hp => hp.IdHt == 1);
                if (T1HS != null)
                {
                    enrHrsContingentes.rT1hsTaux = T1HS.Majoration;
                    enrHrsContingentes.rT1hsNbmax = T1HS.Maximum;
                }
                BRIDATOHeureParam T2HS = heuresParam.FirstOrDefault(hp => hp.IdHt == 2);
                if (T2HS != null)
                {
                    enrHrsContingentes.rT2hsTaux = T2HS.Majoration;
                    enrHrsContingentes.rT2hsNbmax = T2HS.Maximum;
                }
                BRIDATOHeureParam T3HS = heuresParam.FirstOrDefault(hp => hp.IdHt == 3);
                if (T3HS != null)
                {
                    enrHrsContingentes.rT3hsTaux = T3HS.Majoration;
                }
                BRIDATOHeureParam T1HC = heuresParam.FirstOrDefault(hp => hp.IdHt == 7);
                if (T1HC != null)
                {
                    enrHrsContingentes.rT1hcTaux = T1HC.Majoration;
                }
                BRIDATOHeureParam T2HC = heuresParam.FirstOrDefault(hp => hp.IdHt == 8);
                if (T2HC != null)
                {
                    enrHrsContingentes.rT2hcTaux = T2HC.Majoration;
                }
                BRIDATOHeureParam AV = heuresParam.FirstOrDefault(hp => hp.IdHt == 9);
                if (AV != null)
                {
                    enrHrsContingentes.rAvenant = AV.Majoration;
                }
            }

            tableHeuresContingentees.SauvegardeEnregistrement(enrHrsContingentes);
        }

        /// <summary>
        /// Supprimer les heures contigentees liées aux établissements
        /// </summary>
        /// <param name="idsEtab">La liste d'établissements</param>
        public void SupprimerHeuresContingenteesLieesSelonEtab(int[] idsEtab)
        {
            //quand pas de spécifique, n'est pas dans cette liste
            int[] idsEtablissements = idsEtab.Where(e => e != ETAB_COMMUN).ToArray();

            // The common establishment never has its own quota record here, so nothing is deleted
            // when it is the only id given.
            if (!idsEtablissements.Any())
                return;

            BRIDATOEnrHeures_contingentees[] hrsContingentees = tableHeuresContingentees.RecupererParEtablissements(idsEtablissements);

            if (hrsContingentees.Any())
                tableHeuresContingentees.DeleteEnregistrements(hrsContingentees);
        }

        /// <summary>
        /// Sauvegarde l'ancien paramétrage heure public fragile ou crée la liaison avec l'établissement commun / tous si deux établissements
        /// </summary>
        /// <param name="etabs">La liste des établissements</param>
        public void MettreAJourAncienParametrageHeurePublicFragile(BRIDATOEtablissement[] etabs = null)
        {
            // With no establishments given, every establishment in the table is processed.
            int[] idsEtabs = etabs?.Select(e => e.idId).ToArray() ?? tableEtab.RecupererTous().Select(e => e.idId).ToArray();

            if (!idsEtabs.Any())
                return;

            //on récupère les établissements avec paramétrages public fragile
            int[] famillesHeureDroit = new int[] { ID_HEURE_PUBLIC_FRAGILE };
            int[] idsEtabsPF = RecupererEtablissementsPourParametrageSpecifique(famillesHeureDroit, etabs).Select(e => e.idId).ToArray();

            //si un des établissements n'en fait pas partie, alors on doit supprimer la liaison pour ces établissements, car y aura reprise du commun
            int[] idsEtabNonPF = idsEtabs.Where(iEtab => !idsEtabsPF.Contains(iEtab)).ToArray();
            // Establishments whose convention has no public fragile handling lose their specific
            // settings, so they fall back to the common settings.
            if (idsEtabNonPF.Any())
                SupprimerParametrageHeureFamilleSpecifiqueSelonEtab(idsEtabNonPF, famillesHeureDroit);

            //si 1 établissement alors on crée la liaison
            bool estUnSeulEtab = idsEtabs.Length == 1;
            // Safe because the empty case returned above. The element is used only when there is
            // exactly one establishment.
            int idEtabSeul = idsEtabs[0];
            // A specific copy is created only when there is exactly one establishment and its
            // convention handles public fragile.
            if (estUnSeulEtab && idsEtabsPF.Any() && idsEtabsPF.Contains(idEtabSeul))
            {
                BRIDATOEnrHeure_parametrage[] paramPFEtabSeul = RecupererParametrageHeureFamilleSelonEtab(new int[] { idEtabSeul }, famillesHeureDroit);

                //on ne crée que si n'est pas déjà liées
                if (!paramPFEtabSeul.Any())
                    CreerParametrageHeureFamilleSpecifiqueSurEtab(idEtabSeul, famillesHeureDroit);
            }
        }

        /// <summary>
        /// Sauvegarde le paramétrage heures par défaut, sauf public fragile
        /// </summary>
        /// <param name="etabs">Des établissements / un établissement</param>
        public void CreerParametrageHeureParDefaut(BRIDATOEtablissement[] etabs = null)
        {
            // The common defaults are always ensured first, because specific creation copies from
            // the common records.
            CreerParametrageHeureParDefautEtablissement();

            //l'établissement ne peut être que tous ou l'établissement lui-même
            //les établissements secondaires n'existe pas au niveau paramétrage heures

            etabs = etabs ?? new BRIDATOMetierEtablissement(cnxDia).RecupererEtablissementsEnObjetBRIDATO(false);
            // Establishment-specific defaults are created only when the folder has a single
            // establishment.
            if (etabs.Length == 1)
            {
                int idEtab = etabs.Select(e => e.idId).FirstOrDefault();
                CreerParametrageHeureParDefautEtablissement(idEtab);
            }

            MettreAJourAncienParametrageHeurePublicFragile(etabs);
        }

        /// <summary>
        /// Ajoute le paramétrage heures par défaut pour l'établissement ou si commun pour l'établissement spécifique
        /// </summary>
        /// <param name="idEtab">Le numéro de l'établissement</param>
        public void CreerParametrageHeureParDefautEtablissement(int idEtab = ETAB_COMMUN)
        {
            BRIDATOEnrHeure_etablissement[] heuresEtablissements = RecupererParEtablissement(idEtab);

            // Does nothing once the establishment has any link, so repeated calls never create
            // duplicates.
            if (heuresEtablissements.Any())
                return;

            //création des enregistrements avec valeurs par défaut
            List<BRIDATOEnrHeure_parametrage> enrsParam = RecupererHeureType()                
                .Select(ht => new BRIDATOEnrHeure_parametrage { idHt = ht.idId}).ToList();

            // Sorting by type id makes iOrdre run from 1 in type order, which is the order used by
            // the grid.
            List<BRIDATOEnrHeure_parametrage> enrsResultat = tableHeureParam.SauvegardeEnregistrements(enrsParam.ToArray())
                .OrderBy(hp => hp.idHt).ToList(); // afin de préserver l'ordre de tri dans la grille

            int iOrdre = 1;
            BRIDATOEnrHeure_etablissement[] enrsHrsEtab = enrsResultat.Select(hp => new BRIDATOEnrHeure_etablissement
            {
                idHp = hp.idId, //on prend la cle de heure_parametrage
                idEtab = idEtab,
                bVisible = true,
                iOrdre = iOrdre++
            }).ToArray();

            // les colonnes sont liées à l'établissement ciblé
            tableHeureEtab.SauvegardeEnregistrements(enrsHrsEtab);
        }

        /// <summary>
        /// Copie les paramètres communs et les rattache à l'établissement puis supprimer le lien du commun
        /// </summary>
        /// <param name="idEtab">Idenfiant de l'établissement</param>
        /// <param name="famillesHeure">Identifiant Famille des Heures</param>
        public void CreerParametrageHeureFamilleSpecifiqueSurEtab(int idEtab, int[] famillesHeure)
        {
            BRIDATOEnrHeure_etablissement[] heuresEtablissements = RecupererParEtablissement(idEtab);
            int[] idsHrsType = RecupererHeureType().Where(ht => famillesHeure.Contains(ht.idHf)).Select(ht => ht.idId).ToArray();

            // Stops when the establishment already has a parameter of one of the requested
            // families, so a second specific copy is never made.
            if (heuresEtablissements.Any())
            {
                if (RecupererParamHeures(heuresEtablissements.Select(he => he.idHp).ToArray()).Any(hp => idsHrsType.Contains(hp.idHt)))
                    return;
            }

            heuresEtablissements = RecupererParEtablissement(ETAB_COMMUN);

            // Without common records there is nothing to copy, and the establishment stays without
            // specific settings.
            if (!heuresEtablissements.Any())
                return;

            //le commun dans l'enregistrement renvoye n'est plus un commun
            IEnumerable<BRIDATOEnrHeure_parametrage> enregistrementHeuresComm = RecupererParamHeures(heuresEtablissements.Select(he => he.idHp).ToArray()).Where(hp => idsHrsType.Contains(hp.idHt));

            //il faut supprimer les idCle
            enregistrementHeuresComm = enregistrementHeuresComm.Select(hp => new BRIDATOEnrHeure_parametrage(hp) { idId = 0 });

            BRIDATOEnrHeure_parametrage[] params1 = tableHeureParam.SauvegardeEnregistrements(enregistrementHeuresComm.ToArray());

            //les liens sont partis cote backup on les recrée sur l' établissement
            List<BRIDATOEnrHeure_etablissement> hEtabs = params1.Select(hp => new BRIDATOEnrHeure_etablissement
            {
                idHp = hp.idId, //on prend la cle de heure_parametrage
                idEtab = idEtab,
                bVisible = true
            }).ToList();

            tableHeureEtab.SauvegardeEnregistrements(hEtabs.ToArray());

            if (famillesHeure.Any(f => f == FAMILLE_HEURES_SUPP))
            {
                //on rajoute aussi dans Heures contingentees
                BRIDATOHeureParam[] hParams = ConvertirEnrsHeureParamVersHeureParam(params1.ToList(), idEtab);
                // The establishment inherits the overrun approval and quota of the common record,
                // or default values when the common establishment has none.
                BRIDATOEnrHeures_contingentees hrsCtts = tableHeuresContingentees.RecupererParEtablissement(ETAB_COMMUN).FirstOrDefault() ?? new BRIDATOEnrHeures_contingentees();

                // Writes the quota record under the target establishment, not the common one.
                SauvegarderParamHeuresVersHeuresContingentees(hParams, hrsCtts.bAccordDepass, hrsCtts.rContingent, idEtab);
            }
        }

        /// <summary>
        /// Supprimer les paramètres heures établissement
        /// </summary>
        /// <param name="idEtab">L'identifiant de l'établissement</param>
        public void SupprimerParametrageHeureSpecifiqueSelonEtab(int idEtab)
        {
            BRIDATOEnrHeure_etablissement[] heuresEtab = RecupererParEtablissement(idEtab);

            if (!heuresEtab.Any())
                return;

            // Removes only the establishment links; the parameter records they point to are kept.
            tableHeureEtab.DeleteEnregistrementsParEtablissement(idEtab);
        }

        /// <summary>
        /// Supprimer les paramètres heures établissement
        /// </summary>
        /// <param name="idsEtab">L'identifiant de l'établissement</param>
        public BRIDATOHeureParam[] SupprimerParametrageHeureFamilleSpecifiqueSelonEtab(int[] idsEtab, int[] famillesHeure)
        {
            BRIDATOEnrHeure_parametrage[] paramHeureEtab = RecupererParametrageHeureFamilleSelonEtab(idsEtab, famillesHeure);

            if (!paramHeureEtab.Any())
                return new BRIDATOHeureParam[0];

            // Deletes the parameter records of the requested families for all given establishments
            // in one call.
            tableHeureParam.DeleteEnregistrements(paramHeureEtab);

            if (famillesHeure.Any(f => f == FAMILLE_HEURES_SUPP))
            {
                // Quota records follow overtime settings, so they go only when the overtime family
                // is part of the deletion.
                SupprimerHeuresContingenteesLieesSelonEtab(idsEtab);
            }

            //on renvoie le paramétrage par défaut 
            return RecupererParametrageHeureParDefaut(famillesHeure);
        }

        /// <summary>
        ///  Récupérer les paramètres heure selon les heures par défaut (pour les familles en paramètres)
        /// </summary> 
        /// <param name="idsEtab">Les identifiants établissements</param>
        /// <param name="famillesHeure">Identifiant Familles des Heures</param>
        /// <returns>Les paramètres heures établissements avec le paramétrage commun</returns>
        private BRIDATOEnrHeure_parametrage[] RecupererParametrageHeureFamilleSelonEtab(int[] idsEtab, int[] famillesHeure)
        {
            BRIDATOEnrHeure_etablissement[] hrsEtabs = tableHeureEtab.RecupererParEtablissements(idsEtab);
            if (!hrsEtabs.Any())
                return new BRIDATOEnrHeure_parametrage[0];

            IEnumerable<BRIDATOEnrHeure_type> heuresType = RecupererHeureType().Where(ht => famillesHeure.Contains(ht.idHf));

            int[] idsHrsType = heuresType.Select(ht => ht.idId).ToArray();
            // Parameters linked to the establishments are filtered to the types belonging to the
            // requested families.
            return RecupererParamHeures(hrsEtabs.Select(he => he.idHp).ToArray()).Where(hp => idsHrsType.Contains(hp.idHt)).ToArray();
        }

        /// <summary>
        /// Récupérer les paramètres heures établissements avec le paramétrage par défaut (avec différentes familles heures)
        /// </summary>
        /// <param name="famillesHeure">Identifiants Familles des Heures</param>
        /// <returns>Les paramètres heures établissements avec le paramétrage par défaut</returns>
        public BRIDATOHeureParam[] RecupererParametrageHeureParDefaut(int[] famillesHeure)
        {
            // An empty family list returns an empty array without reading the database.
            if (!famillesHeure.Any())
                return new BRIDATOHeureParam[0];

            return RecupererParametrageHeureCommunSelonFamille(famillesHeure);
        }

        /// <summary>
        /// Récupérer les paramètres heures établissements avec les heures communes
        /// </summary>  
        /// <param name="famillesHeure">Identifiant Famille des Heures</param>
        /// <returns>Les paramètres heures établissements avec le paramétrage commun</returns>
        private BRIDATOHeureParam[] RecupererParametrageHeureCommunSelonFamille(int[] famillesHeure)
        {
            BRIDATOEnrHeure_etablissement[] hrsEtabs = RecupererParEtablissement(ETAB_COMMUN);

            if (hrsEtabs.Length == 0)
                return new BRIDATOHeureParam[0];

            IEnumerable<BRIDATOEnrHeure_type> heuresType = RecupererHeureType().Where(ht => famillesHeure.Contains(ht.idHf));

            int[] idsHrsType = heuresType.Select(ht => ht.idId).ToArray();
            BRIDATOEnrHeure_parametrage[] hrsParams = RecupererParamHeures(hrsEtabs.Select(he => he.idHp).ToArray()).Where(hp => idsHrsType.Contains(hp.idHt)).ToArray();

            return ConvertirEnrsHeureParamVersHeureParam(hrsParams, ETAB_COMMUN);
        }

        /// <summary>
        /// Retourner la liste des identifiants établissements dont les paramètres heures sont spécifiques
        /// </summary>
        /// <param name="famillesHeure">Identifiant Familles des Heures</param>
        /// <returns>Les identifiants établissements dont les paramètres heures sont spécifiques</returns>
        public int[] RecupererIdsEtabAvecParamSpecifiqueHeures(int[] famillesHeure)
        {
            if (famillesHeure.Length == 0)
                return new int[0];

            int[] idsHrsType = RecupererHeureType().Where(ht => famillesHeure.Contains(ht.idHf)).Select(ht => ht.idId).ToArray();

            int[] idsHrsParam = RecupererParamHeureSelonTypeHeure(idsHrsType).Select(hp => hp.idId).ToArray();
            if (idsHrsParam.Length == 0)
                return new int[0];

            // The common establishment is excluded and duplicates removed, so each establishment
            // with specific settings appears once.
            return tableHeureEtab.RecupererParHeure_parametrages(idsHrsParam).Where(he => he.idEtab != ETAB_COMMUN).Select(he => he.idEtab).Distinct().ToArray();
        }

        /// <summary>
        /// Retourner la liste des paramètres heures établissements ou s'il n'y a pas de spécifique, la liste des heures des paramètres par défaut
        /// </summary>
        /// <param name="idEtab">L'identifiant établissement</param>
        /// <returns>Les paramètres heures établissements spécifiques ou les paramètres heures en commun</returns>
        public List<BRIDATOEnrHeure_parametrage> RecupererParametrageHeureSpecifiqueEtCommunSelonEtab(int idEtab)
        {
            BRIDATOEnrHeure_etablissement[] hrsEtabSpecifiquesEtablissement = RecupererParEtablissement(idEtab);

            List<BRIDATOEnrHeure_parametrage> lstParamHeureEtab = new List<BRIDATOEnrHeure_parametrage>();
            // Specific parameters come first; they take precedence over common ones.
            if (hrsEtabSpecifiquesEtablissement.Any())
                lstParamHeureEtab = RecupererParamHeures(hrsEtabSpecifiquesEtablissement.Select(he => he.idHp).ToArray()).ToList();

            int[] idsTypesHeuresTrouvees = lstParamHeureEtab.Select(hp => hp.idHt).ToArray();

            BRIDATOEnrHeure_etablissement[] hrsEtabCommuns = RecupererParEtablissement(ETAB_COMMUN);

            // Common parameters are added only for hour types the establishment does not already
            // define, so each type appears at most once when the specific set holds one record per
            // type.
            if (hrsEtabCommuns.Any())
                lstParamHeureEtab.AddRange(RecupererParamHeures(hrsEtabCommuns.Select(he => he.idHp).ToArray()).Where(hp => !idsTypesHeuresTrouvees.Contains(hp.idHt)).ToList());

            return lstParamHeureEtab;
        }

        /// <summary>
        /// Récupérer les établissements dont les paramétrages heures sont spécifiques (famille heures)
        /// </summary>
        /// <param name="famillesHeure">Identifiant Famille des Heures</param>
        /// <param name="etabs">La liste d'établissements objets BRIDATO</param>
        /// <returns>Les établissements donc le paramétrage heure est spécifique</returns>
        public BRIDATOEtablissement[] RecupererEtablissementsPourParametrageSpecifique(int[] famillesHeure, BRIDATOEtablissement[] etabs = null)
        {
            etabs = etabs ?? new BRIDATOMetierEtablissement(cnxDia).RecupererEtablissementsEnObjetBRIDATO(true);

            // Only the public fragile family filters establishments; any other family list returns
            // them all.
            if (!famillesHeure.Contains(ID_HEURE_PUBLIC_FRAGILE))
            {
                return etabs;
            }

            //cas à part public fragile
            int[] idsEtab = etabs.Select(e => e.idId).ToArray();
            BRIDATOMetierConventionCollective metierConvCol = new BRIDATOMetierConventionCollective(cnxDia);

            //on demande les conventions collectives pour chaque établissements
            BRIDATOConventionCollective[] conventionsEtabs = metierConvCol.RecupererConventionCollectiveDesEtablissements(idsEtab);

            //on s'assure que les conventions possèdent bien du public fragile
            return etabs
                .Where(e => conventionsEtabs
                .Any(c => metierConvCol.VerifierGestionPublicFragileSelonCCN(c.sCode) && e.idId == c.idEtab))
                .ToArray();
        }

        private BRIDATOHeureParam[] ConvertirEnrsHeureParamVersHeureParam(IEnumerable<BRIDATOEnrHeure_parametrage> enrsHeureParam, int idEtab = ETAB_COMMUN)
        {
            BRIDATOEnrHeure_type[] enrsTypesHeures = RecupererHeureType();

            // Every parameter's idHt must exist among the cached hour types, otherwise the family
            // lookup fails on a null type. The linked flag is always false here.
            return enrsHeureParam.Select(enr => new BRIDATOHeureParam(enr, idEtab, false,
                    enrsTypesHeures.FirstOrDefault(th => th.idId == enr.idHt).idHf)).ToArray();
        }

        /// <summary>
        /// Récupère la liste des familles des heures
        /// </summary>
        /// <returns>La liste des familles des heures</returns>
        public Entites.BRIDATOHeureFamilleCommun[] RecupererHeureFamilleCommunEnEntite()
        {
            return tableHeureFamille.RecupererTous()
                .Select(enr => new Entites.BRIDATOHeureFamilleCommun(enr))
                .ToArray();
        }

        /// <summary>
        /// Récupère la liste des types des heures
        /// </summary>
        /// <returns>La liste des types des heures</returns>
        public BRIDATOEnrHeure_type[] RecupererHeureType()
        {
            // Returns the shared static cache once filled. Every call after the first skips the
            // database, even on another connection.
            if (HeuresTypes != null)
            {
                return HeuresTypes;
            }
            HeuresTypes = tableHeureType.RecupererTous();
            return HeuresTypes;
        }

        /// <summary>
        /// Récupère la liste des types des heures
        /// </summary>
        /// <returns>La liste des types des heures</returns>
        public BRIDATOHeureTypeCommun[] RecupererHeureTypeCommunEnEntite()
        {
            return RecupererHeureType()
                .Select(enr => new BRIDATOHeureTypeCommun(enr))
                .ToArray();
        }

        /// <summary>
        /// Récupère les valeurs de variable de la convention collective
        /// </summary>
        /// <param name="vcsICodes">Liste des codes</param>
        /// <param name="idEtab">L'identifiant de l'établissement</param>
        /// <param name="periode">La période de paye en cours</param>
        /// <returns>La liste des Valeurs de variable de la convention collective</returns>
        public BRIDATOVariableConv[] RecupererValeursConvEtab(int[] vcsICodes, int idEtab, DateTime periode)
        {
            BRIDATOTableConvention_collective table = new BRIDATOTableConvention_collective(cnx);
            // Agreements with an empty code are skipped, so an establishment without one gets no
            // convention values.
            string[] codeCCN = table.RecupererParEtablissement(idEtab)
                .Select(c => c.sPcCode).Where(code => !String.IsNullOrEmpty(code)).ToArray();

            return metierVariable.RecupererValeursConv(vcsICodes, codeCCN, periode);
        }

        /// <summary>
        /// Retourne les valeurs des Variables de taux/mt de ch pour chaque établissement
        /// </summary>
        /// <param name="vcsICodes">Code des Variables</param>
        /// <param name="convColsEtabs">Objet codes CCN pour chaque établissement</param>
        /// <param name="periode">Période actuelle</param>
        /// <returns>Dictionnaire clé établissement => valeurs variables</returns>
        public Dictionary<int, BRIDATOVariableConv[]> RecupererValeursConvEtabs(int[] vcsICodes, BRIDATOConventionCollective[] convColsEtabs, DateTime periode)
        {
            // Establishments whose agreements all lack a code are absent from the dictionary, so
            // callers must not assume every establishment is a key.
            return convColsEtabs
                .Where(c => !string.IsNullOrEmpty(c.sPcCode))
                .GroupBy(c => c.idEtab)
                .ToDictionary(g => g.Key, g => metierVariable.RecupererValeursConv(vcsICodes, g.Select(cc => cc.sPcCode).ToArray(), periode));
        }

        /// <summary>
        /// Récupère la liste des Valeurs légales
        /// </summary>
        /// <param name="codes">La liste des codes</param>
        /// <returns>la liste des Valeurs légales</returns>
        public BRIDATOValeurLegale[] RecupererValeursLegales(int[] codes)
        {
            BRIDATOMetierPeriode metierPeriode = new BRIDATOMetierPeriode(cnxDia);
            DateTime periodePaie = metierPeriode.RecupererPeriodePaie();
            return metierVariable.RecupererValeursLegalesSurPeriode(codes, periodePaie)
                .Select(v => new BRIDATOValeurLegale(v))
                .ToArray();
        }

        /// <summary>
        /// Sauvegarde les paramètres d'une liste d'heures paramètres
        /// </summary>
        /// <param name="heuresParam">Les heures paramètres</param>
        /// <param name="idEtab">Identifiant de l'établissement</param>
        public BRIDATOHeureParam[] SauvegarderHeureParam(BRIDATOHeureParam[] heuresParam, int idEtab)
        {
            List<BRIDATOEnrHeure_parametrage> enrHeuresParam = new List<BRIDATOEnrHeure_parametrage>();

            foreach (BRIDATOHeureParam heure in heuresParam)
            {
                BRIDATOEnrHeure_parametrage enr = new BRIDATOEnrHeure_parametrage();

                heure.SetEnr(enr);
                // New records (key 0) skip the merge and are inserted as built. Existing ones are
                // merged with the stored record, then pushed back into the grid object.
                if (enr.idId != 0)
                {
                    enr = ObtenirEnr(enr);
                    heure.SetEnr(enr);
                }

                // Each record is saved one by one; new ones also get linked to the given
                // establishment.
                enrHeuresParam.Add(SauvegarderParamHeureAvecEtab(enr, idEtab));
            }

            // The result is rebuilt from the saved records, so new keys are returned to the
            // caller.
            return ConvertirEnrsHeureParamVersHeureParam(enrHeuresParam, idEtab);
        }
    }
}

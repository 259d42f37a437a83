using BRIDATO.DiaClient.Metier;
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Anciennete;
using BRIDATO.PaieExpert.Metier.Entites;
using BRIDATO.SQL;
using BRIDATO.Util;
using Bridato.UtilsDivers;
using BRIDATO.PaieExpert.Metier.Depart;
using BRIDATO.PaieExpert.Metier.Activite;
using BRIDATO.PaieExpert.Metier.Planning;

using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Metier
{
    public class BRIDATOMetierContrat : BRIDATOMetierPaieExpert
    {
        private const double HeuresMensuelles = 151.67; // (35 heures_semaine * 52 semaines) / 12 mois
        private const double JoursAnnuels = 218; // nombre de jours travaillés par an pour un forfait jour

        #region Dependences DSN
        private const string RubriqueDsnPreavis = "S21.G00.63.001";
        private const string RubriqueDsnStatutParticulier = "S21.G00.62.014";
        private const string RubriqueDsnMotifFin = "S21.G00.62.002";
        private const string RubriqueDsnNatureContrat = "S21.G00.40.007";
        private const string RubriqueDsnMotifRecours = "S21.G00.40.021";
        private const string RubriqueDsnDispositifPublic = "S21.G00.40.008";
        private const string RubriqueDsnCodePcs = "S21.G00.40.004";
        private const string RubriqueDsnCompltPcs = "S21.G00.40.005";
        private const string RubriqueDsnModaliteExercice = "S21.G00.40.014";
        private const string RubriqueDsnStatutConv = "S21.G00.40.002";
        private const string RubriqueDsnCodeMetierBtp = "S21.G00.40.038";
        private const string RubriqueDsnTpsPartielTxPlein = "S21.G00.40.044";
        private const string RubriqueDsnStatutCategoriel = "S21.G00.40.003";
        private const string RubriqueDsnTvlEtrangerSs = "S21.G00.40.024";
        private const string RubriqueDsnMotifExclusionDsn = "S21.G00.40.025";
        private const string RubriqueDsnRisqueRegimeBaseMal = "S21.G00.40.018";
        private const string RubriqueDsnRisqueDelegataireMal = "S21.G00.40.035";
        private const string RubriqueDsnRisqueRegimeBaseAT = "S21.G00.40.039";
        private const string RubriqueDsnRiqueRegimeBaseVieillesse = "S21.G00.40.020";
        private const string RubriqueDsnRisqueComplBaseRegOblig = "S21.G00.40.016";
        private const string RubriqueDsnNiveauFormation = "S21.G00.30.024";
        private const string RubriqueDsnNiveauDiplome = "S21.G00.30.025";
        #endregion

        #region Constantes Utilisées
        //Code métier
        private const string uniteMesureForfaitJour = "20";
        private const string modaliteExerciceTempsPlein = "10";
        private const string modaliteExerciceTempsPartiel = "20";
        private const string pasDeClausePreavisApplicable = "90";

        //Apprentis
        private const string motifRecoursCtProEtApprenti = "11";
        private const string motifRecoursCtProApprentiSE = "10";

        // Contrats pro
        private const string motifRecoursCttVoyage = "14";
        // preavis
        private const string motifPreavisNonEffectuePaye = "126";

        //Régime MSA
        private const string codeRegimeMsa = "300";

        //Service civique
        private const string natureCttServiceCivique = "89";

        //Ancienneté
        private const string typeAncienneteEntreprise = "07";

        private const int nbMoisEligibleIndemnLicenciement = 8;
        #endregion

        #region Table
        private readonly BRIDATOTableContrat tableContrat;
        private readonly BRIDATOTableBulletin tableBulletin;
        private readonly BRIDATOTablePreavis tablePreavis;
        private readonly BRIDATOTablePrime_depart tablePrimeDepart;
        private readonly BRIDATOTableTemps_travail_depart tableTempsTravailDepart;
        private readonly BRIDATOTableDonnees_superviseur_bulletin tableSuperviseurBulletin;
        private readonly BRIDATOTableParametre_conventionnel tableParamConvCommun;
        #endregion

        private readonly BRIDATOMetierSalarie metierSalarie;
        private readonly BRIDATOMetierAnciennete metierAnciennete;

        private List<string> codesSegmentsDsnListeCtt = new List<string>() { RubriqueDsnPreavis, RubriqueDsnNatureContrat, RubriqueDsnMotifRecours,
            RubriqueDsnDispositifPublic, RubriqueDsnModaliteExercice, RubriqueDsnStatutConv, RubriqueDsnCodeMetierBtp, RubriqueDsnTpsPartielTxPlein, RubriqueDsnStatutCategoriel, 
            RubriqueDsnTvlEtrangerSs, RubriqueDsnMotifFin, RubriqueDsnStatutParticulier, RubriqueDsnMotifExclusionDsn, RubriqueDsnCodePcs, RubriqueDsnRisqueComplBaseRegOblig, RubriqueDsnRisqueDelegataireMal,
            RubriqueDsnRisqueRegimeBaseAT, RubriqueDsnRisqueRegimeBaseMal, RubriqueDsnRiqueRegimeBaseVieillesse, RubriqueDsnNiveauDiplome, RubriqueDsnNiveauFormation
        };
        /// <summary>
        /// Time basis for a contract: forfait jour uses 218 days a year, and every other unit uses
        /// 151.67 monthly hours.
        /// </summary>
        public struct TempsDeTravail
        {
            public TempsDeTravail(string uniteMesure, string modaliteExercice)
            {
                Modalite = modaliteExercice;
                UniteMesure = uniteMesure;
                if (UniteMesure == BRIDATOEnum.EnumEnChaine(BRIDATOEnrContrat.UniteMesure.Forfait_jour))
                {
                    String = "Nombre de jours annuel";
                    Heures = JoursAnnuels;
                }
                else
                {
                    Heures = HeuresMensuelles;
                    String = "Nombre d'heures";
                }
            }

            public string Modalite { get; set; }
            public string UniteMesure { get; set; }
            public double Heures { get; set; }
            public string String { get; set; }
        }

        public class ListesDsnCtt
        {
            public Dictionary<string, string> Preavis { get; set; }
            public Dictionary<string, string> NatureContrat { get; set; }
            public Dictionary<string, string> MotifRecours { get; set; }
            public Dictionary<string, string> DispositifPublic { get; set; }
            public Dictionary<string, string> ModaliteExercice { get; set; }
            public Dictionary<string, string> StatutConv { get; set; }
            public Dictionary<string, string> CodeMetierBtp { get; set; }
            public Dictionary<string, string> TpsPartielTxPlein { get; set; }
            public Dictionary<string, string> StatutCategoriel { get; set; }
            public Dictionary<string, string> TvlEtrangerSs { get; set; }
            public Dictionary<string, string> MotifFin { get; set; }
            public Dictionary<string, string> StatutParticulier { get; set; }
            public Dictionary<string, string> MotifExclusion { get; set; }
            public Dictionary<string, string> CodePcs { get; set; }
            public Dictionary<string, string> RisqueComplBaseRegOblig { get; set; }
            public Dictionary<string, string> RisqueDelegataireMal { get; set; }
            public Dictionary<string, string> RisqueRegimeBaseAT { get; set; }
            public Dictionary<string, string> RisqueRegimeBaseMal { get; set; }
            public Dictionary<string, string> RisqueRegimeBaseVieillesse { get; set; }
            public Dictionary<string, string> NiveauDiplome { get; set; }
            public Dictionary<string, string> NiveauFormation { get; set; }
        }

        public BRIDATOMetierContrat(BRIDATOBddDiaClientCnx cnxD)
            : base(cnxD)
        {
            tableContrat = new BRIDATOTableContrat(cnx);
            tableBulletin = new BRIDATOTableBulletin(cnx);
            tablePreavis = new BRIDATOTablePreavis(cnx);
            tablePrimeDepart = new BRIDATOTablePrime_depart(cnx); 
            tableTempsTravailDepart = new BRIDATOTableTemps_travail_depart(cnx);
            tableSuperviseurBulletin = new BRIDATOTableDonnees_superviseur_bulletin(cnx);
            tableParamConvCommun = new BRIDATOTableParametre_conventionnel((BRIDATOBddCnx)cnxCommun);

            metierSalarie = new BRIDATOMetierSalarie(cnxDia);
            metierAnciennete = new BRIDATOMetierAnciennete(cnxDia);
        }

        public BRIDATOEnrContrat[] RecupererContrats()
        {
            return tableContrat.RecupererTous();
        }
        public BRIDATOContrat[] RecupererContratsEnEntite()
        {
            return ConvertirEnrsContratsEnEntite(tableContrat.RecupererTous());
        }
        /// <summary>
        /// Récupère les contrats avec les idSalarie
        /// </summary>
        /// <param name="idsCtts">Liste d'id contrat à récupérer</param>
        /// <returns>Liste des contrats</returns>
        public BRIDATOContrat[] RecupererContratsEnEntite(int[] idsCtts)
        {
            var cttEnr = tableContrat.RecupererParListeCles(idsCtts);
            return ConvertirEnrsContratsEnEntite(cttEnr);
        }
        internal BRIDATOEnrContrat[] RecupererContratsEnCours(DateTime periode)
        {
            var debutDePeriode= periode.PremierJourDuMois();
            var finDePeriode = debutDePeriode.AddMonths(1).AddDays(-1);

            return tableContrat.RecupererTous()
                .Where(ctt => VerifierContratEstSurPeriode(debutDePeriode, finDePeriode, new BRIDATOContrat(ctt)))
                .ToArray();
        }
        /// <summary>
        /// A contract is in the month when it starts on or before the last day and has no exit date
        /// or exits on or after the first day. A recalled contract always counts.
        /// </summary>
        internal static bool VerifierContratEstSurPeriode(DateTime debutDePeriode, DateTime finDePeriode, BRIDATOContrat ctt)
        {
            if (ctt == null)
                return false;

            
            // An entry date that cannot be read gives null, the comparison is false, and only the
            // recall flag can keep the contract.
            if (BRIDATODate.DateChaineVersDateTimeNullable(ctt.dDateEntree, BRIDATODate.Format.dateLaise) <= finDePeriode)
            {
                if (string.IsNullOrEmpty(ctt.dDateSortie) || BRIDATODate.DateChaineVersDateTimeNullable(ctt.dDateSortie, BRIDATODate.Format.dateLaise) >= debutDePeriode)
                    return true;
            }

            return ctt.bRappele;

        }
    
        /// <summary>
        /// Récupère les contrats en entités puis filtre comme les autres méthodes
        /// </summary>
        /// <param name="periode">La date de la période en cours</param>
        /// <param name="ctts">Les contrats à filtrer</param>
        /// <returns>Les contrats filtrés </returns>
        public BRIDATOContrat[] FiltrerContratsSurPeriode(DateTime periode, List<BRIDATOContrat> ctts)
        {
            var debutDePeriode = periode.PremierJourDuMois();
            var finDePeriode = debutDePeriode.AddMonths(1).AddDays(-1);
            return ctts
                .Where(c => VerifierContratEstSurPeriode(debutDePeriode, finDePeriode, c))
                .ToArray();
        }
        /// <summary>
        /// Renvoi les contrats en cours sur la période sélection sous forme d'entité BRIDATOContrat
        /// </summary>
        /// <param name="periode">la période en  cours</param>
        /// <returns>les contrats</returns>
        public BRIDATOContrat[] RecupererContratsEnCoursEnEntite(DateTime periode)
        {
            return ConvertirEnrsContratsEnEntite(RecupererContratsEnCours(periode));
        }

        internal BRIDATOEnrContrat[] RecupererContrats(IEnumerable<int> tabContratId)
        {
            return tableContrat.RecupererParListeCles(tabContratId);
        }

        [Obsolete("A mettre en internal dès que passage en ASP fini")]
        public BRIDATOEnrContrat RecupererContrat(int contratID)
        {
            return tableContrat.SelectUnEnregistrement(contratID);
        }
        public BRIDATOContrat RecupererContratEnEntite(Int32 idCtt)
        {
            return new BRIDATOContrat(RecupererContrat(idCtt));
        }

      
        internal BRIDATOContrat RecupererContratPourPrepaPaie(BRIDATOEnrContrat ct, ListeActivite acts)
        {
            return new BRIDATOContrat(ct)
            {
                dDateDebPremiereActContrat = acts.activites[0].dDateEntree,
                bDerniereActDuContrat = acts.activiteTraitement.idId == acts.activites[acts.activites.Count() - 1].idId
            };
        }

        /// <summary>
        /// Récupère tous les contrats d'un établissement
        /// </summary>
        /// <param name="etablissementId">L'établissement</param>
        /// <returns>Les contrats correspondants</returns>
        public BRIDATOEnrContrat[] RecupererContratsDunEtablissement(int etablissementId)
        {
            return tableContrat.RecupererParEtablissement(etablissementId);
        }

        public BRIDATOEnrContrat[] RecupererContratsEtablissements(int[] idsEtab)
        {
            return tableContrat.RecupererParEtablissements(idsEtab);
        }
        public BRIDATOContrat[] RecupererContratsEtablissementsEnEntite(int[] idsEtab)
        {
            return ConvertirEnrsContratsEnEntite(tableContrat.RecupererParEtablissements(idsEtab));
        }
        /// <summary>
        /// Filtre les contrats pour ne conserver que ceux en cours sur la période spécifiée
        /// </summary>
        /// <param name="ctts">les contrats à filtrer</param>
        /// <param name="periode">période à utiliser pour filtrer, utilisera la période de paie en base de donnée par défaut</param>
        /// <returns>Les contrats de la période</returns>
        internal BRIDATOEnrContrat[] FiltrerContratsEnCoursSurPeriode(BRIDATOEnrContrat[] ctts, DateTime? periode = null)
        {
            // Without a period, the payroll period stored in the database is used.
            if (periode == null)
                periode = RecupererPeriodePaie();

            return ctts.Where(ctt => VerifierContratEstEnCours(ctt, (DateTime)periode))
                 .ToArray();
        }
        /// <summary>
        /// Version pour les Contrats en entités avec idSalarié
        /// </summary>
        /// <param name="ctts"></param>
        /// <param name="periode"></param>
        /// <returns></returns>
        internal BRIDATOContrat[] FiltrerCttsEntiteEnCoursSurPeriode(BRIDATOContrat[] ctts, DateTime? periode = null)
        {
            if (periode == null)
                periode = RecupererPeriodePaie();

            return ctts.Where(ctt => VerifierCttEntiteEstEnCours(ctt, (DateTime)periode))
                 .ToArray();
        }
        /// <summary>
        /// Version pour les contrats provenant de la base de donnée avec idSalarie
        /// </summary>
        /// <param name="ctt"></param>
        /// <param name="periode"></param>
        /// <returns></returns>
        private bool VerifierContratEstEnCours(BRIDATOEnrContrat ctt, DateTime periode)
        {
            var debutPeriode = periode.PremierJourDuMois();
            var finPeriode = debutPeriode.AddMonths(1).AddDays(-1);
            if (BRIDATODate.DateChaineVersDateTimeNullable(ctt.dDateEntree, BRIDATODate.Format.dateLaise) <= finPeriode
                    && (string.IsNullOrEmpty(ctt.dDateSortie) || BRIDATODate.DateChaineVersDateTimeNullable(ctt.dDateSortie, BRIDATODate.Format.dateLaise) >= debutPeriode))
            {
                return true;
            }

            return ctt.bRappele;
        }

        private bool VerifierCttEntiteEstEnCours(BRIDATOContrat ctt, DateTime periode)
        {
            var debutPeriode = periode.PremierJourDuMois();
            var finPeriode = debutPeriode.AddMonths(1).AddDays(-1);
            if (BRIDATODate.DateChaineVersDateTimeNullable(ctt.dDateEntree, BRIDATODate.Format.dateLaise) <= finPeriode
                    && (string.IsNullOrEmpty(ctt.dDateSortie) || BRIDATODate.DateChaineVersDateTimeNullable(ctt.dDateSortie, BRIDATODate.Format.dateLaise) >= debutPeriode))
            {
                return true;
            }

            return ctt.bRappele;
        }
        /// <summary>
        /// Récupère les contrats en cours pour les établissements passés en paramètres
        /// </summary>
        /// <param name="idsEtab">les établissements</param>
        /// <param name="periode">période à utiliser pour filtrer, utilisera la période de paie en base de donnée par défaut</param>
        /// <returns></returns>
        internal BRIDATOEnrContrat[] RecupererContratsEnCoursEtablissements(int[] idsEtab, DateTime periode)
        {
            return tableContrat.RecupererParEtablissements(idsEtab)
                .Where(c => VerifierContratEstEnCours(c, periode))
                .ToArray();
        }

        public BRIDATOContrat[] RecupererContratsEnCoursSelonEtabsEnEntite(int[] idsEtab, DateTime periode)
        {
            return ConvertirEnrsContratsEnEntite(RecupererContratsEnCoursEtablissements(idsEtab, periode));
        }

        [Obsolete("A mettre en internal dès que passage en ASP fini")]
        public BRIDATOEnrContrat[] RecupererContratsEnCours(int etablissementId, DateTime periode)
        {
            // 0 means all establishments.
            if (etablissementId == 0)
            {
                // Pas d'établissement en paramètre, fonctionnement normal, on récupère tous les contrats
                return RecupererContratsEnCours(periode);
            }

            // On récupère seulement les contrats de l'etablissement selectionné
            return RecupererContratsEnCoursEtablissements(new int[] { etablissementId }, periode);
        }

        public BRIDATOContrat[] RecupererContratsDunSalarieEnObjetsBRIDATO(int idSal)
        {
            return ConvertirEnrsContratsEnEntite( tableContrat.RecupererParSalarie(idSal));
        }

        /// <summary>
        /// Récupère les contrats d'une liste de salariés
        /// </summary>
        /// <param name="idsSal"></param>
        /// <returns></returns>
        public BRIDATOContrat[] RecupererContratsDesSalariesEnEntite(IEnumerable<int> idsSal)
        {
            return ConvertirEnrsContratsEnEntite(tableContrat.RecupererParSalaries(idsSal));
        }
        /// <summary>
        /// Récupère les contrats d'un salarié avec l'id salarie
        /// </summary>
        /// <param name="salarieId">le salarié</param>
        /// <returns>Les contrats correspondants</returns>
        public BRIDATOEnrContrat[] RecupererContratsDunSalarie(int salarieId)
        {
            return tableContrat.RecupererParSalarie(salarieId);
        }

        /// <summary>
        /// Récupère les contrats d'un salarié pour un établissement donné en entité
        /// </summary>
        /// <param name="salId">l'id du salarié</param>
        /// <param name="etabId">l'id de l'établissement</param>
        /// <returns>Les contrats correspondants</returns>
        internal BRIDATOContrat[] RecupererContratsDunSalarieDunEtablissementEnObjetBRIDATO(int salId, int etabId)
        {
            return RecupererContratsDesSalariesDunEtablissementEnEntite(new int[] { salId }, etabId);
        }

        /// <summary>
        /// Récupère les contrats d'une liste de salariés pour un établissement donné en entité
        /// </summary>
        /// <param name="idsSals">la liste des id salariés</param>
        /// <param name="idEtab">l'établissement</param>
        /// <returns>Les contrats correspondants</returns>
        internal BRIDATOContrat[] RecupererContratsDesSalariesDunEtablissementEnEntite(int[] idsSals, int idEtab)
        {
            // Each filter record matches one employee in the same establishment, and the table
            // returns the union of the matches.
            var listeEnr = new List<BRIDATOEnrContrat>();
            foreach (var idSal in idsSals)
            {
                listeEnr.Add(
                new BRIDATOEnrContrat()
                {
                    oSalarie = new BRIDATOEnrSalarie()
                    {
                        idId = idSal
                    },
                    oEtablissement = new BRIDATOEnrEtablissement()
                    {
                        idId = idEtab
                    }
                });

            }
            return ConvertirEnrsContratsEnEntite(tableContrat.RecupererParFiltre(listeEnr.ToArray()));
        }


        #region Peut-être obsolète

        private BRIDATOEnrContrat[] RecupererContratsEnCoursDunSalarie(int salarieID)
        {
            var periodeEnCours = RecupererPeriodePaie();
            return RecupererContratsDunSalarie(salarieID)
                .Where(c => VerifierContratEstEnCours(c, periodeEnCours))
                .ToArray();
        }

        public BRIDATOContrat[] RecupererContratsVRPEnCours(DateTime periode, BRIDATOContrat[] ctts = null)
        {
            // The contract must match on every field listed to be treated as a VRP.
            string[] listeCodePcs = { "463a", "463b", "463c", "463d", "463e" };
            string[] listeComplPcs = { "06", "07" };
            ctts = ctts ?? RecupererContratsEnCoursEnEntite(periode);

            return ctts.Where(c => c.sConvCol == "0804"
                && c.sPcCode == "3075"
                && c.sUniteMesure == "99"
                && c.sModaliteExercice == "99"
                && listeCodePcs.Contains(c.sCodePcs)
                && listeComplPcs.Contains(c.sCompltPcs))
                .ToArray();
        }

        public BRIDATOEnrContrat[] RecupererContratsVRPEnCours(int etablissementId, DateTime periode)
        {
            string[] listeCodePcs = { "463a", "463b", "463c", "463d", "463e" };
            string[] listeComplPcs = { "06", "07" };
            return RecupererContratsEnCoursEtablissements(new[] { etablissementId }, periode)
                .Where(c => c.sConvCol == "0804"
                    && c.sPcCode == "3075" // Numéro de brochure
                    && c.sUniteMesure == "99" //Unité de mesure sur 2 chiffres
                    && c.sModaliteExercice == "99"
                    && listeCodePcs.Contains(c.sCodePcs)
                    && listeComplPcs.Contains(c.sCompltPcs)).ToArray();
        }

        public BRIDATOContrat[] RecupererContratsVRPEnCoursEnObjetBRIDATO(int idEtab, DateTime periode)
        {
            var enrCtts = RecupererContratsVRPEnCours(idEtab, periode);
            return ConvertirEnrsContratsEnEntite(enrCtts);
        }
        #endregion
        public string RecupererProchainNumeroDeContratPourImport(BRIDATOEnrContrat contratEnrDest)
        {
            if (contratEnrDest == null)
                return "";

            var contratDestEntite = new BRIDATOContrat(contratEnrDest);
            var salarieDestination = metierSalarie.RecupererSalarieEnEntite(contratDestEntite.idIdSalarie);
            if (salarieDestination == null || string.IsNullOrWhiteSpace(salarieDestination.sMatricule))
                return "";

            var contratsSalarieDestination = RecupererContratsDunSalarieEnObjetsBRIDATO(salarieDestination.idId);

            // Takes the contract with the latest entry date among the employee's other contracts.
            // The contract being imported is excluded so it does not count itself.
            var lastContract = contratsSalarieDestination
                .Where(ctt => ctt.idId != contratDestEntite.idId && ctt.DateEntree != null)
                .OrderBy(ctt => ctt.DateEntree)
                .LastOrDefault();
            int lastContractNb = 0;

            if(lastContract != null && !string.IsNullOrWhiteSpace(lastContract.sNumContrat))
                int.TryParse( lastContract.sNumContrat.Split('-').Last(),out lastContractNb);

            // The matricule is cut to 14 characters, then the sequence is padded to 5 digits, for
            // example "ABC123" with last number 7 gives "ABC123-00008".
            return $"{(salarieDestination.sMatricule.Length <= 14 ? salarieDestination.sMatricule : salarieDestination.sMatricule.Substring(0, 14))}-{(lastContractNb + 1):D5}";

        }
        /// <summary>
        /// Sauvegarde un contrat et applique les données associées
        /// </summary>
        /// <param name="ctt"></param>
        public void SauvegarderContratAffecteHoraire(BRIDATOContrat ctt)
        {
            SauvegarderContratsEtAppliquerDonnees(new BRIDATOContrat[] { ctt });
        }
        /// <summary>
        /// Sauvegarde les informations des contrats passés en paramètre, vérifie si la Fin de Contrat est renseigné dans le contrat
        /// </summary>
        /// <param name="contrats">Liste des contrats à enregistrer</param>
        public void SauvegarderContrats(BRIDATOContrat[] contrats)
        {
            if (!contrats.Any())
            {
                return;
            }
            var salaries = metierSalarie.RecupererSalariesSelonCles(contrats.Select(ctt => ctt.idIdSalarie).Distinct().ToArray());
            foreach (var contrat in contrats)
            {
                // If an exit date is present without a last worked day, the exit date is copied
                // into it before validation, so the check on that field passes in batch entry.
                if (!string.IsNullOrEmpty(contrat.dDateSortie) && string.IsNullOrEmpty(contrat.dDateDerJrTvlFc))
                    contrat.dDateDerJrTvlFc = contrat.dDateSortie;

                var salarie = salaries.FirstOrDefault(sal => sal.idId == contrat.idIdSalarie);
                var erreurVerification = VerifierContrat(contrat, salarie, true);
                if (erreurVerification.Count > 0)
                {
                    // Stops at the first error of the first invalid contract, so nothing in the
                    // batch is saved. The field key is prefixed with the contract id so the caller
                    // can locate it.
                    throw new Erreur.BRIDATOErreurException(erreurVerification[0].Message, $"IDCTT-{contrat.idId}-{erreurVerification[0].Champ}");
                }
            }
            SauvegarderContratsEtAppliquerDonnees(contrats, salaries, true);
        
        }
        /// <summary>
        /// Sauvegarde la date de sortie du contrat
        /// </summary>
        /// <param name="idCtt"></param>
        /// <param name="dateSortie"></param>
        public void SauvegarderDateSortieContrat(int idCtt, string dateSortie)
        {
            var contrat = tableContrat.SelectUnEnregistrement(idCtt);
            contrat.dDateSortie = dateSortie;
            tableContrat.SauvegardeEnregistrement(contrat);
        }

        /// <summary>
        /// Sauvegarde les contrats passés en paramètres
        /// </summary>
        /// <param name="ctts">Contrats à sauvegarder</param>
        /// <param name="salaries">Les salariés liés à ces contrats</param>
        /// <param name="sontVerifies">Si les contrats sont déjà vérifiés</param>
        /// <returns></returns>
        public int[] SauvegarderContratsEtAppliquerDonnees(IEnumerable<BRIDATOContrat> ctts, IEnumerable<BRIDATOSalarie> salaries = null, bool sontVerifies = false)
        {
            var contrats = ctts?.ToArray() ?? Array.Empty<BRIDATOContrat>();
            // Récupère les salaries si ils ne sont pas déjà passés en paramètres
            var salariesParCle = (salaries ?? metierSalarie.RecupererSalariesSelonCles(contrats.Select(ctt => ctt.idIdSalarie).ToArray())).ToDictionary(sal => sal.idId);
            // Only contracts that already have an id (non-zero) are read back from the database;
            // new contracts have nothing to compare against.
            var cttsEnBase = tableContrat.RecupererParListeCles(contrats.Where(ctt => ctt.idId != 0).Select(ctt => ctt.idId).Distinct());

            foreach (var ctt in contrats)
            {
                // Runs before validation so that a contract without an exit date is stripped of
                // its end-of-contract fields before they are checked or saved.
                VerifierFinContrat(ctt);
                var salarie = salariesParCle[ctt.idIdSalarie];
                if (!sontVerifies)
                {
                    var listeErreurs = VerifierContrat(ctt, salarie);
                    if (listeErreurs.Count > 0)
                    {
                        throw new Erreur.BRIDATOErreurException(listeErreurs[0].Message, listeErreurs[0].Champ);
                    }
                }
            }

            // Captures the stored values before the save overwrites them. The unit of measure and
            // the two seniority inputs are compared after the save to decide which follow-up steps
            // to run.
            var infosAvantSauvegarde = contrats.Where(ctt => ctt.idId != 0).ToDictionary(ctt => ctt.idId, ctt =>
            {
                // Assumes every non-zero id was found in the database; a contract deleted in the
                // meantime would give a null here and fail on the next line.
                var cttEnBase = cttsEnBase.FirstOrDefault(cBase => cBase.idId == ctt.idId);
                return (
                    UniteDeMesure: cttEnBase.sUniteMesure,
                    DateEntreeModifiee: cttEnBase.dDateEntree != ctt.dDateEntree,
                    RepriseAncienneteModifiee: cttEnBase.bRepriseAnc != ctt.bRepriseAnc
                );
            });


            // The saved copies are used from here on because new contracts only receive their id
            // at this point.
            var ctts2 = tableContrat.Sauvegarder(contrats);

            var periodeChaine = RecupererPeriodePaieChaine();

            var donneesSuperviseurBulletins = tableSuperviseurBulletin.RecupererParContrats(ctts2.Select(cttSave => cttSave.idId));
            // Creates the supervisor record for the current payroll period only for contracts that
            // do not have one yet, so repeated saves never add duplicates.
            var donneeSuperviseurNonExistante = ctts2.Where(ctt => !donneesSuperviseurBulletins.Any(donnee => donnee.idCtt == ctt.idId && donnee.sPeriode == periodeChaine)).Select(ctt => new BRIDATOEnrDonnees_superviseur_bulletin()
            {
                idCtt = ctt.idId,
                sPeriode = periodeChaine,
                idBul = 0,
            }).ToArray();
            if (donneeSuperviseurNonExistante.Any())
            {
                tableSuperviseurBulletin.SauvegardeEnregistrements(donneeSuperviseurNonExistante);
            }

            //On actualise l'ancienneté si l'un des deux champs pris en compte pour son calcul a été modifié, 
            foreach (var ctt2 in ctts2)
            {
                // Only contracts that existed before the save are considered, so a newly created
                // contract never triggers a seniority update from this path.
                if (infosAvantSauvegarde.TryGetValue(ctt2.idId, out var infosAvant))

                    if (infosAvant.DateEntreeModifiee || infosAvant.RepriseAncienneteModifiee)
                    {
                        ActualiserAnciennete(new BRIDATOContrat(ctt2));
                    }
            }

            //Si on rentre dans la condition, on applique les heures théoriques dû au changement d'unité de mesure du contrat
            //qui a changé pour le TT (Quotite) dans le cas d'unité de mesure en forfait heures
            var metierHtt = new BRIDATOMetierHeuresTheoriques(cnxDia);
            // Default theoretical hours are applied only when a contract moves into "forfait
            // heures": either it is new, or its stored unit was something else. A contract that
            // was already on forfait heures keeps its existing hours.
            metierHtt.AppliquerHeuresTheosDefautForfaitHeures(ctts2
                .Where(ctt => (!infosAvantSauvegarde.ContainsKey(ctt.idId) || !EstForfaitHeure(infosAvantSauvegarde[ctt.idId].UniteDeMesure)) && EstForfaitHeure(ctt.sUniteMesure)).ToArray());

            return ctts2.Select(ctt => ctt.idId).ToArray();
        }
        /// <summary>
        /// Méthode d'ajout d'un enregistrement contrat dans la BDD.
        /// </summary>
        /// <param name="salarieID">le salarié concerné</param>
        /// <param name="etablissementID">l'établissement concerné</param>
        /// <param name="dateEntree">date de début du contrat </param>
        /// <returns>l'id du contrat ajouté</returns>
        public int AjouterContrat(int salarieID, int etablissementID, string dateEntree)
        {
            //Initialiser les variables de la méthode utiles pour créer le contrat
            if (salarieID == 0)
                throw new BRIDATOException("Un salarié est nécessaire à la création d'un contrat");

            var salarieEnrPrim = metierSalarie.RecupererSalarie(salarieID);
            if (salarieEnrPrim == null)
                throw new BRIDATOException("Le salarié indiqué n'existe pas");

            if (etablissementID == 0)
                throw new BRIDATOException("Un établissement est nécessaire à la création d'un contrat");

            var tableEtab = new BRIDATOMetierEtablissement(cnxDia);
            var etabEnrPrim = tableEtab.RecupererEtablissement(etablissementID);
            if (etabEnrPrim == null)
                throw new BRIDATOException("L'établissement indiqué n'existe pas");

            if (string.IsNullOrWhiteSpace(dateEntree))
                throw new BRIDATOException("Date de début du contrat manquante.");

            var nouveauContratEnregistrement = new BRIDATOEnrContrat()
            {
                oSalarie = salarieEnrPrim,
                oEtablissement = etabEnrPrim,
                dDateEntree = dateEntree
            };
            //Ajout de la convention collective applicable à l'établissement
            var tableConventionCollective = new BRIDATOTableConvention_collective(cnx);
            var ConventionCollective = tableConventionCollective.RecupererConventionCollectiveParDefaut(nouveauContratEnregistrement.oEtablissement.idId);
            if (ConventionCollective != null)
            {
                nouveauContratEnregistrement.sConvCol = ConventionCollective.sCode;
                nouveauContratEnregistrement.sPcCode = ConventionCollective.sPcCode;
            }

            //Evaluer l'état
            var dateDebut = BRIDATODate.DateChaineVersDateTime(dateEntree.Substring(0, 6), BRIDATODate.Format.YYYYMM);
            var periodePaie = RecupererPeriodePaie();
            // Up to the current period gives NonTraite, the next month gives Attente, later months
            // give EnPreparation.
            if (dateDebut <= periodePaie)
                nouveauContratEnregistrement.Etat = BRIDATOEnrContrat.EtatContrat.NonTraite;
            else if (dateDebut == periodePaie.AddMonths(1))
                nouveauContratEnregistrement.Etat = BRIDATOEnrContrat.EtatContrat.Attente;
            else if (dateDebut > periodePaie.AddMonths(1))
                nouveauContratEnregistrement.Etat = BRIDATOEnrContrat.EtatContrat.EnPreparation;

            //Ajout de l'AT, si il est unique
            var listeATCtt = new BRIDATOTableAccident_travail(cnx).RecupererTous();
            // An accident-at-work rate is attached only when exactly one exists; when there are
            // several, none is chosen automatically.
            if (listeATCtt != null && listeATCtt.Length == 1)
                nouveauContratEnregistrement.idAt = listeATCtt[0].idId;

            //Sauvegarde du contrat pour qu'il ait un id utilisable par le reste des méthodes
            tableContrat.SauvegardeEnregistrement(nouveauContratEnregistrement);
            //Affecter les horaires au contrat
            var metierHoraire = new BRIDATOMetierHoraire(cnxDia);
            // This needs the id produced by the first save. The second save then stores the fields
            // set by the schedule assignment.
            metierHoraire.AffecterHoraireNouveauContrat(nouveauContratEnregistrement);

            //Sauvegarde du contrat pour qu'il ait les modifications suite à l'affection des horaires, à utiliser pour sauvegarder toute les modifications qui concernent le contrat
            tableContrat.SauvegardeEnregistrement(nouveauContratEnregistrement);

            // Sauvegarde du Donnees_superviseur_bulletin, pour permettre la saisie des overrides
            var periodeChaine = RecupererPeriodePaieChaine();
            var donneesSuperviseurBulletin = new BRIDATOEnrDonnees_superviseur_bulletin()
            {
                idCtt = nouveauContratEnregistrement.idId,
                sPeriode = periodeChaine,
                idBul = 0,
            };

            // The supervisor record is created with no bulletin (0) so that overrides can be
            // entered before any payslip exists.
            tableSuperviseurBulletin.SauvegardeEnregistrement(donneesSuperviseurBulletin);

            var metierOrganisme = new BRIDATOMetierOrganisme(cnxDia);
            metierOrganisme.AffecterRetraiteParDefautSurContrat(etablissementID, nouveauContratEnregistrement.idId);

            // Ajout des anciennetes par defaut
            metierAnciennete.AjouterAnciennetesAuto(salarieID, dateEntree, nouveauContratEnregistrement.idId);

            return nouveauContratEnregistrement.idId;
        }

        public void SauvegarderAffectationsContratsServices(int[] idsContrats, int idSer)
        {
            var contratsAffectes = tableContrat.RecupererParService(idSer).ToList();
            var idsCttsAffectesServiceEnBase = contratsAffectes.Select(ctt => ctt.idId).ToArray();

            var idsContratsRetires = idsCttsAffectesServiceEnBase
                .Where(idCttEnBase => !idsContrats.Contains(idCttEnBase))
                .ToArray();

            // Contracts being added to the service are loaded here. Contracts already assigned
            // stay in the list so that those being removed get idSer reset to 0.
            var contratsAjoutes = RecupererContrats(idsContrats
                .Where(idCtt => !idsCttsAffectesServiceEnBase.Contains(idCtt))
                .ToArray());
            contratsAffectes.AddRange(contratsAjoutes);
            foreach (var ctt in contratsAffectes)
            {
                bool EnleverAffectation = idsContratsRetires.Contains(ctt.idId);
                // A contract still in idsContrats keeps or receives idSer; one no longer listed is
                // detached with 0. All of them are saved in one batch below.
                ctt.idSer = EnleverAffectation ? 0 : idSer;
            }

            tableContrat.SauvegardeEnregistrements(contratsAffectes.ToArray());
        }
        /// <summary>
        /// Méthode de modification d'un enregistrement contrat dans la BDD.
        /// </summary>
        /// <param name="cttId">le contrat concerné</param>
        /// <param name="rHeuresHebdoRtt">la quotité d'heures hebdomadaire</param>
        public void SauvegarderDureeHebdoContrat(int cttId, double rHeuresHebdoRtt)
        {
            var ctt = RecupererContrat(cttId);
            if (ctt != null)
            {
                ctt.rHeuresHebdoRtt = rHeuresHebdoRtt;
                //On prends en paramètre un contrat entité pour permettre de faire toutes les vérifications particulières à l'entité
                //pas idéal on doit peut être enlever puisque ca semble faire doublon avec l'entité, mais evite d'utiliser directement la table
                SauvegarderContratsEtAppliquerDonnees(new[] { new BRIDATOContrat(ctt) });

            }
        }

        /// <summary>
        /// Méthode d'affectation d'un accident du travail sur un contrat dans la BDD.
        /// </summary>
        public void SauvegarderAccidentTravailSurContrat(int idCtt, int idAccidentTravail)
        {
            var contrat = tableContrat.SelectUnEnregistrement(idCtt);
            contrat.idAt = idAccidentTravail;
            tableContrat.SauvegardeEnregistrement(contrat);
        }

        public void SauvegarderAffectationAccidentTravailOrganisme(int[] idsContratsAffectes, int typeOrg, int[] idsContratsDesaffectes, int idAccidentTravail)
        {
            var idsctts = new List<int>();
            idsctts.AddRange(idsContratsAffectes);
            idsctts.AddRange(idsContratsDesaffectes);
            var listeCttEnBase = tableContrat.RecupererParListeCles(idsctts);

            List<BRIDATOEnrContrat> listeEnrCttsASauvegarder = new List<BRIDATOEnrContrat>();
            foreach (var ctt in listeCttEnBase)
            {
                var estContratAffecte = idsContratsAffectes.Contains(ctt.idId);
                var estContratDesaffecte = idsContratsDesaffectes.Contains(ctt.idId);
                if (estContratAffecte || estContratDesaffecte)
                {
                    if (estContratAffecte)
                        ctt.idAt = idAccidentTravail; else if (estContratDesaffecte && ctt.idAt == idAccidentTravail)
                        ctt.idAt = 0;

                    // For the non-salaried agricultural scheme, the three base scheme risks are
                    // forced to the same code on every contract touched, including those being
                    // removed.
                    if (typeOrg == (int)Gestion.Tous.TypeOrganisme.Msa) //TypeOrg.RegimeTnsMsa
                    {
                        ctt.sRisqueRegimeMal = codeRegimeMsa; //300 : code du régime des non-salariés agricoles
                        ctt.sRisqueRegimeAt = codeRegimeMsa; //300 : code du régime des non-salariés agricoles
                        ctt.sRisqueRegimeVieill = codeRegimeMsa; //300 : code du régime des non-salariés agricoles
                    }
                    listeEnrCttsASauvegarder.Add(ctt);
                }
            }

            tableContrat.SauvegardeEnregistrements(listeEnrCttsASauvegarder.ToArray());
        }

        /// <summary>
        /// Méthode de suppression d'un enregistrement contrat dans la BDD.
        /// </summary>
        /// <param name="idCtt">le contrat concerné</param>
        public void SupprimerContrat(int idCtt)
        {
            var enrContratADupr = RecupererContrat(idCtt);

            if (enrContratADupr == null)
                return;

            // Si il y a un avenant, on adapte le contrat pour lui redonner son état antérieur
            //Suppression le lien actif d'un avenant
            GererSuppressionAvenant(enrContratADupr);
            //Suppression les anciennetés du contrat
            metierAnciennete.SupprimerAnciennetesDuCtt(idCtt);
            // Seniority records are removed first so that none remain pointing to the deleted
            // contract.
            tableContrat.DeleteEnregistrement(enrContratADupr);
        }

        private void GererSuppressionAvenant(BRIDATOEnrContrat cttEnfant)
        {
            // Si l'id contrat "parent" est à zéro, cela implique que ce contrat n'est pas un avenant.
            if (cttEnfant.iActPrec == 0) return;

            var cttParent = RecupererContrat(cttEnfant.iActPrec);
            if (cttParent == null) return;

            //Afin de rendre à nouveau actif le contrat "parent", on retire la date de sortie, la date de dernier jour travaillé et l'id du contrat actif.
            cttParent.dDateSortie = null;
            cttParent.dDateDerJrTvlFc = null;
            cttParent.iIdCttLien = 0;
            tableContrat.SauvegardeEnregistrement(cttParent);
        }

        /// <summary>
        /// Méthode de reinitialisation d'un enregistrement contrat dans la BDD.
        /// </summary>
        /// <param name="idCtt">le contrat concerné</param>
        /// <returns>l'id contrat réinitialisé</returns>
        public int ReinitialiserContrat(int idCtt)
        {
            // Obtention du contrat
            var ctt = RecupererContrat(idCtt);

            // The key fields are copied before the delete because the record is gone once it has
            // been deleted.
            var iIdSal = ctt.oSalarie.idId;
            var iIdEtab = ctt.oEtablissement.idId;
            var dDateEntree = ctt.dDateEntree;

            metierAnciennete.SupprimerAnciennetesDuCtt(idCtt);
            tableContrat.DeleteEnregistrement(ctt);

            // The contract is recreated through the normal creation path, so it gets a new id and
            // default values.
            var idCttReinit = AjouterContrat(iIdSal, iIdEtab, dDateEntree);
            return idCttReinit;
        }
        /// <summary>
        /// Méthode permettant de récupérer une liste de code DSN en fonction du segment.
        /// </summary>
        /// <returns>liste des code dsn</returns>
        public ListesDsnCtt RecupererListesDsnCtt()
        {
            var segments = metierCommon.RecupererSegments(codesSegmentsDsnListeCtt);
            var valeursDesSegments = metierCommon.RecupererValeursDesSegmentsGroupeesParCodeSegment(segments.ToList());
            Dictionary<string, string> recupererListeDsnSelonSegment(string codeSegment)
            {
                // Returns an empty list instead of null when the segment or its values are
                // missing, so each form field always gets a dictionary.
                if(segments.FirstOrDefault(s => s.sSegment == codeSegment)== null)
                    return new Dictionary<string, string>();

                if (!valeursDesSegments.ContainsKey(codeSegment))
                    return new Dictionary<string, string>();

                return valeursDesSegments.FirstOrDefault(s => s.Key == codeSegment).Value;
            };

            var listeDsnCtt = new ListesDsnCtt();
            listeDsnCtt.Preavis = recupererListeDsnSelonSegment(RubriqueDsnPreavis);
            listeDsnCtt.NatureContrat = recupererListeDsnSelonSegment(RubriqueDsnNatureContrat);
            listeDsnCtt.MotifRecours = recupererListeDsnSelonSegment(RubriqueDsnMotifRecours);
            listeDsnCtt.DispositifPublic = recupererListeDsnSelonSegment(RubriqueDsnDispositifPublic);
            listeDsnCtt.ModaliteExercice = recupererListeDsnSelonSegment(RubriqueDsnModaliteExercice);
            listeDsnCtt.StatutConv = recupererListeDsnSelonSegment(RubriqueDsnStatutConv)
                .OrderBy(T => T.Value)
                .ToDictionary(T => T.Key, T => T.Value.First().ToString().ToUpper() + T.Value.Substring(1));
            listeDsnCtt.CodeMetierBtp = recupererListeDsnSelonSegment(RubriqueDsnCodeMetierBtp);
            listeDsnCtt.TpsPartielTxPlein = recupererListeDsnSelonSegment(RubriqueDsnTpsPartielTxPlein);
            listeDsnCtt.StatutCategoriel = recupererListeDsnSelonSegment(RubriqueDsnStatutCategoriel);
            listeDsnCtt.TvlEtrangerSs = recupererListeDsnSelonSegment(RubriqueDsnTvlEtrangerSs);
            listeDsnCtt.MotifFin = recupererListeDsnSelonSegment(RubriqueDsnMotifFin)
                .OrderBy(T => T.Value)
                .ToDictionary(T => T.Key, T => T.Value.First().ToString().ToUpper() + T.Value.Substring(1)); // Premiere lettre en maj et reste en miniscule
            listeDsnCtt.StatutParticulier = recupererListeDsnSelonSegment(RubriqueDsnStatutParticulier);
            listeDsnCtt.MotifExclusion = recupererListeDsnSelonSegment(RubriqueDsnMotifExclusionDsn);
            listeDsnCtt.CodePcs = recupererListeDsnSelonSegment(RubriqueDsnCodePcs);
            listeDsnCtt.RisqueComplBaseRegOblig = recupererListeDsnSelonSegment(RubriqueDsnRisqueComplBaseRegOblig);
            listeDsnCtt.RisqueDelegataireMal = recupererListeDsnSelonSegment(RubriqueDsnRisqueDelegataireMal);
            listeDsnCtt.RisqueRegimeBaseAT = recupererListeDsnSelonSegment(RubriqueDsnRisqueRegimeBaseAT);
            listeDsnCtt.RisqueRegimeBaseMal = recupererListeDsnSelonSegment(RubriqueDsnRisqueRegimeBaseMal);
            listeDsnCtt.RisqueRegimeBaseVieillesse = recupererListeDsnSelonSegment(RubriqueDsnRiqueRegimeBaseVieillesse);
            listeDsnCtt.NiveauDiplome = recupererListeDsnSelonSegment(RubriqueDsnNiveauDiplome);
            listeDsnCtt.NiveauFormation = recupererListeDsnSelonSegment(RubriqueDsnNiveauFormation);


            return listeDsnCtt;
        }
        /// <summary>
        /// Méthode permettant de récupérer les préavis du code DSN.
        /// </summary>
        /// <returns>une liste de préavis</returns>
        public Dictionary<string, string> RecupererListePreavis()
        {
            return metierCommon.RecupererValeursduSegment(RubriqueDsnPreavis);
        }

        /// <summary>
        /// Méthode permettant de récupérer le paramétrage conventionnel du CATRAS.
        /// </summary>
        /// <returns>une liste de paramétrage Conventionnel</returns>
        public Dictionary<string, string> RecupererListePcCode(string sCcCode = "")
        {
            BRIDATOEnrParametre_conventionnel[] tabParam;
            if (!string.IsNullOrEmpty(sCcCode))
            {
                var EnrParam = new BRIDATOEnrParametre_conventionnel() { sCcCode = sCcCode };
                tabParam = tableParamConvCommun.RecupererParFiltre(new BRIDATOEnrParametre_conventionnel[] { EnrParam });
            }
            else
                tabParam = tableParamConvCommun.RecupererTous();

            Dictionary<string, string> tableEssai = new Dictionary<string, string>();
            foreach (var param in tabParam)
            {
                // Duplicate codes keep the first label found; later rows are ignored.
                if (!tableEssai.ContainsKey(param.sCode))
                {
                    tableEssai.Add(param.sCode, param.sLib);
                }
            }

            // The result is sorted by label. Dictionary keeps insertion order in practice on .NET
            // Framework, and the form relies on that.
            return tableEssai.OrderBy(element => element.Value).ToDictionary(t => t.Key, t => t.Value);
        }

        /// <summary>
        /// Méthode permettant de récupérer les qualifications du CATRAS.
        /// </summary>
        /// <returns>une liste de paramétrage Conventionnel</returns>
        public Dictionary<string, string> RecupererListeQualification(string sPcCode = "")
        {
            var tableQualif = new BRIDATOTableQualification((BRIDATOBddCnx)cnxCommun);
            BRIDATOEnrQualification[] tabQualif;
            if (!string.IsNullOrEmpty(sPcCode))
            {
                var EnrQualif = new BRIDATOEnrQualification() { sPcCode = sPcCode };
                tabQualif = tableQualif.RecupererParFiltre(new BRIDATOEnrQualification[] { EnrQualif });
            }
            else
                tabQualif = tableQualif.RecupererTous();

            Dictionary<string, string> tableCodeLibQualif = new Dictionary<string, string>();
            foreach (var param in tabQualif)
            {
                if (!tableCodeLibQualif.ContainsKey(param.sCode))
                {
                    tableCodeLibQualif.Add(param.sCode, param.sLib);
                }
            }

            return tableCodeLibQualif.OrderBy(element => element.Value).ToDictionary(t => t.Key, t => t.Value);
        }

        /// <summary>
        /// Méthode permettant de récupérer les catégories d'emploi du CATRAS.
        /// </summary>
        /// <returns>une liste de paramétrage Conventionnel</returns>
        public Dictionary<string, string> RecupererListeCategorieEmploi()
        {
            var tableCateg = new BRIDATOTableCateg_emploi((BRIDATOBddCnx)cnxCommun);
            BRIDATOEnrCateg_emploi[] tabCateg = tableCateg.RecupererTous();

            Dictionary<string, string> tableCodeLibCateg = new Dictionary<string, string>();
            foreach (var code in tabCateg)
            {
                if (!tableCodeLibCateg.ContainsKey(code.sCode))
                {
                    tableCodeLibCateg.Add(code.sCode, code.sLibelle);
                }
            }
            return tableCodeLibCateg;

        }

        /// <summary>
        /// Méthode permettant de récupérer les naturesContrat du code DSN.
        /// </summary>
        /// <returns>une liste de natures contrat</returns>
        public Dictionary<string, string> RecupererListeNatureContrat()
        {
            return metierCommon.RecupererValeursduSegment(RubriqueDsnNatureContrat);
        }
        /// <summary>
        /// Méthode permettant de récupérer les motifs fin du code DSN.
        /// </summary>
        /// <returns>une liste des motifs de fin</returns>
        public Dictionary<string, string> RecupererListeMotifFin()
        {
            return metierCommon.RecupererValeursduSegment(RubriqueDsnMotifFin)
                .OrderBy(T => T.Value)
                .ToDictionary(T => T.Key, T => T.Value.First().ToString().ToUpper() + T.Value.Substring(1));
        }
        /// <summary>
        /// Méthode permettant de récupérer une liste de motifs de recours du code DSN.
        /// </summary>
        /// <returns>une liste de motifs de recours</returns>
        public Dictionary<string, string> RecupererListeMotifRecours()
        {
            return metierCommon.RecupererValeursduSegment(RubriqueDsnMotifRecours);
        }

        /// <summary>
        /// Méthode permettant de récupérer une liste de dispositifs publics du code DSN.
        /// </summary>
        /// <returns>liste de dispositifs publics</returns>
        public Dictionary<string, string> RecupererListeDispositifPublic()
        {
            return metierCommon.RecupererValeursduSegment(RubriqueDsnDispositifPublic);
        }
        /// <summary>
        /// Méthode permettant de récupérer une liste de codes pcs du code DSN.
        /// </summary>
        /// <returns>liste de code pcs</returns>
        public Dictionary<string, string> RecupererListeCodePcs()
        {
            return metierCommon.RecupererValeursduSegment(RubriqueDsnCodePcs);
        }
        /// <summary>
        /// Méthode permettant de récupérer une liste de code compléments de pcs du code DSN.
        /// </summary>
        /// <returns>une liste de code compléments pcs</returns>
        public Dictionary<string, string> RecupererListeCompltPcs()
        {
            return metierCommon.RecupererValeursduSegment(RubriqueDsnCompltPcs);
        }
        /// <summary>
        /// Méthode permettant de récupérer une liste de modalité d'exercice du code DSN.
        /// </summary>
        /// <returns>une liste de modalité d'exercice</returns>
        public Dictionary<string, string> RecupererListeModaliteExercice()
        {
            return metierCommon.RecupererValeursduSegment(RubriqueDsnModaliteExercice);
        }
        /// <summary>
        /// Méthode permettant de récupérer une liste d'unité de mesure.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> RecupererListeUniteMesure()
        {
            Dictionary<string, string> liste = new Dictionary<string, string>();

            liste.Add("10", "Heure");
            liste.Add("12", "Journée");
            liste.Add("20", "Forfait Jour");
            liste.Add("21", "Forfait Heure");
            liste.Add("31", "À la pige");
            liste.Add("32", "À la vacation");
            liste.Add("33", "À la tâche");
            liste.Add("99", "Salarié non concerné");

            return liste;
        }
        /// <summary>
        /// Méthode permettant de récupérer une liste de statuts particuliers du code DSN.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> RecupererListeStatutParticulier()
        {
            return metierCommon.RecupererValeursduSegment(RubriqueDsnStatutParticulier);
        }
        /// <summary>
        /// Méthode permettant de récupérer une liste de statuts conventionnels du code DSN.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> RecupererListeStatutConv()
        {
            return  metierCommon.RecupererValeursduSegment(RubriqueDsnStatutConv) 
                .OrderBy(T => T.Value)
                .ToDictionary(T => T.Key, T => T.Value.First().ToString().ToUpper() + T.Value.Substring(1));  
        }
        /// <summary>
        /// Méthode permettant de récupérer une liste de codes Métiers du BTP du code DSN.
        /// </summary>
        /// <returns>une liste de code métier du BTP</returns>
        public Dictionary<string, string> RecupererListeCodeMetierBtp()
        {
            return metierCommon.RecupererValeursduSegment(RubriqueDsnCodeMetierBtp);
        }
        /// <summary>
        /// Méthode permettant de récupérer une liste de temps partiel en cotisation temps plein du code DSN.
        /// </summary>
        /// <returns>une liste de temps partiels</returns>
        public Dictionary<string, string> RecupererListeTpsPartielTxPlein()
        {
            return metierCommon.RecupererValeursduSegment(RubriqueDsnTpsPartielTxPlein);
        }
        /// <summary>
        /// Méthode permettant de récupérer une liste de statuts catégoriels du code DSN.
        /// </summary>
        /// <returns>liste statuts catégoriels</returns>
        public Dictionary<string, string> RecupererListeStatutCategoriel()
        {
            return metierCommon.RecupererValeursduSegment(RubriqueDsnStatutCategoriel);
        }
        /// <summary>
        /// Méthode permettant de récupérer une liste de travailleurs étranger de sécurité sociale du code DSN.
        /// </summary>
        /// <returns>liste de travailleurs étrangers sécurité sociale</returns>
        public Dictionary<string, string> RecupererListeTvlEtrangerSs()
        {
            return metierCommon.RecupererValeursduSegment(RubriqueDsnTvlEtrangerSs);
        }
        /// <summary>
        /// Méthode permettant de récupérer une liste de codes motifs d'exclusion de la DSN du code DSN.
        /// </summary>
        /// <returns>une liste de motifs d'exclusion de la DSN</returns>
        public Dictionary<string, string> RecupererListeMotifExclusionDsn()
        {
            return metierCommon.RecupererValeursduSegment(RubriqueDsnMotifExclusionDsn);
        }
        /// <summary>
        /// Méthode permettant de récupérer une liste de régimes base de risques maladie du code DSN.
        /// </summary>
        /// <returns>liste de régimes base de risques maladie</returns>
        public Dictionary<string, string> RecupererListeRisqueRegimeBaseMal()
        {
            return metierCommon.RecupererValeursduSegment(RubriqueDsnRisqueRegimeBaseMal);
        }
        /// <summary>
        /// Méthode permettant de récupérer une liste de délégataires risque maladie du code DSN.
        /// </summary>
        /// <returns>liste de délégataires risque maladie</returns>
        public Dictionary<string, string> RecupererListeRisqueDelegataireMal()
        {
            return metierCommon.RecupererValeursduSegment(RubriqueDsnRisqueDelegataireMal);
        }
        /// <summary>
        /// Méthode permettant de récupérer une liste de régimes base de risques accidents au travail du code DSN.
        /// </summary>
        /// <returns>liste de régimes base de risques accidents au travail</returns>
        public Dictionary<string, string> RecupererListeRisqueRegimeBaseAT()
        {
            return metierCommon.RecupererValeursduSegment(RubriqueDsnRisqueRegimeBaseAT);
        }
        /// <summary>
        /// Méthode permettant de récupérer une liste de régimes base de risques vieillesse du code DSN.
        /// </summary>
        /// <returns>liste de régimes base de risques vieillesse</returns>
        public Dictionary<string, string> RecupererListeRisqueRegimeBaseVieillesse()
        {
            return metierCommon.RecupererValeursduSegment(RubriqueDsnRiqueRegimeBaseVieillesse);
        }
        /// <summary>
        /// Méthode permettant de récupérer une liste de codes Risques Complementaires en Base et Régime Obligatoire du code DSN.
        /// </summary>
        /// <returns>liste de Risques Complementaires en Base et Régime Obligatoire</returns>
        public Dictionary<string, string> RecupererListeRisqueComplBaseRegOblig()
        {
            return metierCommon.RecupererValeursduSegment(RubriqueDsnRisqueComplBaseRegOblig);
        }
        /// <summary>
        /// Méthode permettant de récupérer une liste de niveau diplomes du code DSN.
        /// </summary>
        /// <returns>liste de niveau diplomes</returns>
        public Dictionary<string, string> RecupererListeNiveauDiplome()
        {
          return metierCommon.RecupererValeursduSegment(RubriqueDsnNiveauDiplome);
        }
        /// <summary>
        /// Méthode permettant de récupérer une liste de niveau formaions du code DSN.
        /// </summary>
        /// <returns>liste de niveau formations</returns>
        public Dictionary<string, string> RecupererListeNiveauFormation()
        {
            return metierCommon.RecupererValeursduSegment(RubriqueDsnNiveauFormation);
        }

        /// <summary>
        /// Méthode permettant de récupérer une liste de modèles de bulletin.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> RecupererListeModeleBulletin()
        {
            var dicoModeleBulletin = new Dictionary<string, string>();

            dicoModeleBulletin.Add("BULLETIN.cde", "BULLETIN");
            dicoModeleBulletin.Add("BULLETIN_AVEC_CHEQUE.cde", "BULLETIN_AVEC_CHEQUE");
            dicoModeleBulletin.Add("BULLETIN_CP_PRIS_CP_CONV.cde", "BULLETIN_CP_PRIS_CP_CONV");
            dicoModeleBulletin.Add("BULLETIN_CP_PRIS_RTT.cde", "BULLETIN_CP_PRIS_RTT");
            dicoModeleBulletin.Add("BULLETIN_CP_RTT.cde", "BULLETIN_CP_RTT");
            dicoModeleBulletin.Add("BULLETIN_CPGLOBAL.cde", "BULLETIN_CPGLOBAL");
            dicoModeleBulletin.Add("BULLETIN_CPGLOBAL_RTT.cde", "BULLETIN_CPGLOBAL_RTT");
            dicoModeleBulletin.Add("BULLETIN_SANS_CONGES.cde", "BULLETIN_SANS_CONGES");
            dicoModeleBulletin.Add("BULLETIN_SE.cde", "BULLETIN_SE");
            dicoModeleBulletin.Add("BULLETIN_SS_ANC.cde", "BULLETIN_SS_ANC");
            dicoModeleBulletin.Add("BULLETIN_SSCP_PRIS_RTT.cde", "BULLETIN_SSCP_PRIS_RTT");

            return dicoModeleBulletin;
        }
        /// <summary>
        /// Méthode permettant de récupérer une liste de type d'exonération rattachée à la DSN.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> RecupererListeTypeExo()
        {
            var dicoTypeExo = new Dictionary<string, string>();
            dicoTypeExo.Add("01", "Apprenti (loi de 1979)");
            dicoTypeExo.Add("02", "Apprenti (loi de 1987)");
            dicoTypeExo.Add("03", "Apprenti secteur public (loi de 1992)");
            dicoTypeExo.Add("16", "Contrat d'accès à l'emploi");
            dicoTypeExo.Add("17", "Créateur d'entreprises");
            dicoTypeExo.Add("19", "Embauche du 1er au 50ème salarié (ZRR/ZRU)");
            dicoTypeExo.Add("23", "Association intermédiaire");
            dicoTypeExo.Add("24", "Structure agréée au titre de l'aide sociale");
            dicoTypeExo.Add("26", "Entreprise et association d'aide à domicile");
            dicoTypeExo.Add("27", "Zone franche urbaine (ZFU)");
            dicoTypeExo.Add("34", "Contrat d'accompagnement dans l'emploi");
            dicoTypeExo.Add("38", "Contrat de professionnalisation");
            dicoTypeExo.Add("40", "Exonération des cotisations patronales de sécurité sociale applicable dans les Dom");
            dicoTypeExo.Add("52", "Organisme d'intérêt général en ZRR");
            dicoTypeExo.Add("53", "Bassin d'emploi à redynamiser");
            dicoTypeExo.Add("54", "Zone de restructuration de la défense (ZRD)");
            dicoTypeExo.Add("55", "Ateliers et chantiers d'insertion");
            dicoTypeExo.Add("57", "Jeune entreprise innovante");
            dicoTypeExo.Add("58", "Jeune entreprise universitaire");
            dicoTypeExo.Add("59", "TO/DE secteur agricole");

            return dicoTypeExo;
        }

        /// <summary>
        /// Méthode permettant de récupérer une liste sal remunéré par plusieurs établissements du code DSN.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> RecupererListeSalRemParPlusieursEtab()
        {
            var dicoSalRemPlusieursEtab = new Dictionary<string, string>();
            dicoSalRemPlusieursEtab.Add("00", "Non concerné");
            dicoSalRemPlusieursEtab.Add("01", "Établissement agglomérant");
            dicoSalRemPlusieursEtab.Add("02", "Établissement aggloméré NIC");

            return dicoSalRemPlusieursEtab;
        }

        /// <summary>
        /// Méthode retournant l'unité de temps de travail, la valeur à ajouter au heures théoriques et la modalité d'exercice d'un contrat
        /// </summary>
        /// <param name="uniteMesure">l'unité de mesure du contrat</param>
        /// <param name="modaliteExercice">la modalité d'exercice du contrat</param>
        /// <returns>l'unité de temps de travail, la valeur à ajouter au heures théoriques et la modalité d'exercice d'un contrat</returns>
        internal TempsDeTravail VerifierUniteMesureEtModalite(string uniteMesure, string modaliteExercice)
        {
            return new TempsDeTravail(uniteMesure, modaliteExercice);
        }
        /// <summary>
        /// Méthode vérifiant si le code PCS reçu est valide
        /// </summary>
        /// <param name="key">le code PCS à vérifier</param>
        /// <returns></returns>
        private bool VerifierPcCode(string key)
        {
            //Récupération de la liste des codes PCS valide
            return RecupererListePcCode("").ContainsKey(key);
        }

        /// <summary>
        /// Vérifie si le contrat en cours est un contrat professionnel sans passer par l'objet
        /// </summary>
        /// <param name="natureContrat">le code nature du contrat</param>
        /// <param name="dispositifPublic">le code dispositif public du contrat</param>
        /// <returns>true si le contrat est un apprenti false sinon</returns>
        internal bool VerifierCtPro(string natureContrat, string dispositifPublic)
        {
            //Récupération de la liste des codes natures et dispositifs publics Contrat pro valide
            var natures = BRIDATOEnum.ConversionEnTableauChaine<BRIDATOEnrContrat.CTProNatureContratList>();
            var dispPublics = BRIDATOEnum.ConversionEnTableauChaine<BRIDATOEnrContrat.CTProDispositifPublic>();
            return natures.Contains(natureContrat) && dispPublics.Contains(dispositifPublic);
        }

        /// <summary>
        /// Vérifie si le contrat en cours est un d'apprentissage sans passer par l'objet
        /// </summary>
        /// <param name="natureContrat">le code nature du contrat</param>
        /// <param name="dispositifPublic">le code dispositif public du contrat</param>
        /// <returns>true si le contrat est un apprenti false sinon</returns>
        internal bool VerifierApprenti(string natureContrat, string dispositifPublic)
        {
            //Récupération de la liste des codes natures et dispositifs publics d'apprentissage valides
            var natures = BRIDATOEnum.ConversionEnTableauChaine<BRIDATOEnrContrat.ApprentiNatureContratListe>();
            var dispPublics = BRIDATOEnum.ConversionEnTableauChaine<BRIDATOEnrContrat.ApprentiDispositifPublic>();
            return natures.Contains(natureContrat) && dispPublics.Contains(dispositifPublic);
        }
        /// <summary>
        /// Vérifie si le contrat en cours est un stagiaire sans passer par l'objet
        /// </summary>
        /// <param name="natureContrat"></param>
        /// <param name="uniteMesure"></param>
        /// <param name="statutCateg"></param>
        /// <param name="dispositifPublic"></param>
        /// <param name="modaliteExercice"></param>
        /// <returns></returns>
        internal bool VerifierStagiaire(string natureContrat, string uniteMesure, string statutCateg, string dispositifPublic, string modaliteExercice)
        {
            // A contract counts as a trainee when it is in hours, has categorical status 99, and
            // is either nature 29 or scheme 92 with nature "90". Only full-time or part-time
            // exercise modes are accepted.
            if (uniteMesure == BRIDATOEnum.EnumEnChaine(BRIDATOEnrContrat.UniteMesure.Heure).ToString() && statutCateg == "99"
                && (natureContrat == "29" ||
                (dispositifPublic == "92" && natureContrat == pasDeClausePreavisApplicable)))
            {
                return modaliteExercice == BRIDATOEnum.EnumEnChaine(BRIDATOEnrContrat.ModaliteExercice.TempsPlein).ToString()
                    || modaliteExercice == BRIDATOEnum.EnumEnChaine(BRIDATOEnrContrat.ModaliteExercice.TempsPartiel).ToString();
            }
            return false;
        }

        /// <summary>
        /// Vérifie si le contrat est un salaire à la tâche sans passer par l'objet
        /// </summary>
        /// <param name="uniteMesure">l'unité de mesure du contrat</param>
        /// <returns>true si le contrat est un salaire à la tâche false sinon</returns>
        internal bool VerifierALaTache(string uniteMesure)
        {
            return uniteMesure == BRIDATOEnum.EnumEnChaine(BRIDATOEnrContrat.UniteMesure.ALaTache).ToString();
        }

        /// <summary>
        /// Vérifie la présence d'une trace de bulletin pour le contrat en cours ou sur les périodes précédentes
        /// </summary>
        /// <param name="cttId">L'id du contrat</param>
        /// <returns>true si un bulletin existe / false si aucun bulletin existe</returns>
        public bool VerifierPresenceBulletinContratPeriodesPrecedentes(int cttId)
        {
            return tableBulletin.RecupererParContrat(cttId).Length > 0;
        }

        /// <summary>
        /// Méthode permettant de vérifier les dates de sortie des contrats.
        /// </summary>
        /// <param name="contrat">le contrat à tester</param>
        /// <return>la liste des erreurs</return>
        private List<Erreur> VerifierDateSortie(BRIDATOContrat contrat)
        {
            List<Erreur> erreurs = new List<Erreur>();

            var periode = RecupererPeriodePaie();
            var enrCtt = tableContrat.SelectUnEnregistrement(contrat.idId);

            bool estDernierAct = new BRIDATOMetierActivite(cnxDia).EstDernierActDuCtt(enrCtt, null);
            if (!string.IsNullOrEmpty(contrat.dDateSortie) && string.IsNullOrEmpty(contrat.dDateDerJrTvlFc) && estDernierAct)
            {
                var  dateSortie = BRIDATODate.DateChaineVersDateTimeNullable(contrat.dDateSortie, BRIDATODate.Format.dateLaise);
                // An exit date in an earlier year, or in the period's month or before it within
                // the same year, requires the last day worked; a later exit date does not.
                if (dateSortie.Value.Year < periode.Year || dateSortie.Value.Month <= periode.Month)
                {
                    if (dateSortie.Value.Year <= periode.Year)
                    {
                        erreurs.Add(new Erreur("Si la date de sortie est saisie, alors la date du dernier jour travaillé est requise."));
                    }
                }
            }
            return erreurs;
        }

        /// <summary>
        /// Méthode permettant de vérifier les dates de contrat.
        /// </summary>
        /// <param name="contrat">le contrat à vérifier</param>
        /// <return>la liste des erreurs</return>
        private List<Erreur> VerifierDateContrat(BRIDATOContrat contrat, BRIDATOSalarie salarie, bool estSaisieEnLot = false)
        {
            List<Erreur> erreurs = new List<Erreur>();

            var dateEntree = BRIDATODate.DateChaineVersDateTimeNullable(contrat.dDateEntree, BRIDATODate.Format.dateLaise);
            var dateSortie = BRIDATODate.DateChaineVersDateTimeNullable(contrat.dDateSortie, BRIDATODate.Format.dateLaise);
            var dateFinPrev = BRIDATODate.DateChaineVersDateTimeNullable(contrat.dDateFinPrev, BRIDATODate.Format.dateLaise);
            var dateNaissance = BRIDATODate.DateChaineVersDateTimeNullable(salarie.dDateNaissance, BRIDATODate.Format.dateLaise);

            //Vérifie que la date de début du contrat est renseignée.
            if (!dateEntree.HasValue)
            {
                erreurs.Add(new Erreur("La date de debut de contrat doit être renseignée au bon format.", nameof(contrat.dDateEntree)));
            }
            //Vérifier que la date de début du contrat n'est pas supérieure à la date de fin du contrat.
            else if (dateSortie < dateEntree)
            {
                erreurs.Add(new Erreur("La date de fin de contrat ne peut être inférieure à la date de début du contrat.", nameof(contrat.dDateSortie)));
            }
            // Vérifier que la date de fin du contrat n'est pas inférieure à la date de naissance du salarié
            else if (dateSortie < dateNaissance)
            {
                erreurs.Add(new Erreur("La date de fin de contrat ne peut être inférieure à la date de naissance du salarié.", nameof(contrat.dDateSortie)));
            }
            //Vérifier que la date de fin prévisionnelle n'est pas inférieure à la date de début du contrat.
            else if (dateFinPrev < dateEntree && !estSaisieEnLot)
            {
                erreurs.Add(new Erreur("La date de fin prévisionnelle ne doit pas être inférieure à la date de début de ce même contrat.", nameof(contrat.dDateFinPrev)));
            }

            // The exit-date check runs in every case, even after one of the errors above, and it
            // reads the stored contract by id.
            erreurs.AddRange(VerifierDateSortie(contrat));

            return erreurs;
        }




        /// <summary>
        /// Méthode pour vérifier le statut categoriel d'un contrat.
        /// </summary>
        /// <param name="statutCateg">le statut categoriel à tester</param>
        /// <param name="statutConv">le statut conventionnel à tester</param>
        /// <return>la liste des erreurs</return>
        private List<Erreur> VerifierStatutCategoriel(string statutCateg, string statutConv)
        {
            List<Erreur> erreurs = new List<Erreur>();

            if (!string.IsNullOrEmpty(statutCateg))
            {
                if (statutCateg == "02" && statutConv != "05")
                {
                    erreurs.Add(new Erreur("Le statut conventionnel et le statut catégoriel du salarié ne sont pas compatibles: " +
                                            "un statut catégoriel 'extension cadre pour retraite complémentaire' n'est autorisé que pour les professions intermédiaires (technicien, contremaître, agent de maîtrise, clergé).",
                                            nameof(statutCateg)));
                }
                else if (statutCateg == "01" && !(new List<string> { "03", "04" }.Contains(statutConv)))
                {
                    erreurs.Add(new Erreur("Le statut conventionnel et le statut catégoriel retraite du salarié ne sont pas compatibles: " +
                                            "un 'Cadre(article 4 et 4 bis)' ne peut être que 'Cadre dirigeant' ou 'Autres cadres au sens de la convention collective'.", nameof(statutCateg)));
                }
            }

            return erreurs;
        }

        /// <summary>
        /// Méthode pour vérifier le code et le complement du PCS-ESE d'un contrat
        /// </summary>
        /// <param name="contrat">le contrat à tester</param>
        /// <return>la liste des erreurs</return>
        private List<Erreur> VerifierCodePcsEse(BRIDATOContrat contrat)
        {
            List<Erreur> erreurs = new List<Erreur>();

            // On verifie qu'on a un code PCSESE
            if (string.IsNullOrEmpty(contrat.sCodePcs))
                erreurs.Add(new Erreur("Vous devez renseigner un code profession et catégorie socio-professionnelle (PCS).", nameof(contrat.sCodePcs)));
            else
            {
                if (!metierCommon.VerifierValeurDansSegment(RubriqueDsnCodePcs, contrat.sCodePcs))
                {
                    erreurs.Add(new Erreur($"{contrat.sCodePcs} n'est pas une valeur valide pour le code PCS", nameof(contrat.sCodePcs)));
                }
                else if (!metierCommon.VerifierValeurDansSegment(RubriqueDsnCompltPcs, contrat.sCompltPcs))
                {
                    erreurs.Add(new Erreur($"{contrat.sCompltPcs} n'est pas une valeur valide pour le complement PCS", nameof(contrat.sCompltPcs)));
                }
                else
                {
                    // First pass: some PCS codes require a specific complement. Second pass below:
                    // some complements require a specific code. Both directions have to be
                    // checked.
                    switch (contrat.sCodePcs.ToLower())//Certaines valeurs du code PCS impose une valeur du complement de PCS
                    {
                        case "389b":
                            if (!new List<string> { "T389N", "T389M", "C389N", "C389M" }.Contains(contrat.sCompltPcs.ToUpper()))
                                erreurs.Add(new Erreur("Avec le code PCS-ESE '389b', vous devez renseigner un complément PCS-ESE de la valeur  'T389N' ou 'T389M' ou 'C389N' ou 'C389M'", "sCompltPcs"));
                            break;
                        case "352a":
                            if (!new List<string> { "NP352", "P352" }.Contains(contrat.sCompltPcs.ToUpper()))
                                erreurs.Add(new Erreur("Avec le code PCS-ESE '352a', vous devez renseigner un complément PCS-ESE de la valeur 'NP352 - journaliste non professionnel(sans carte de presse)' ou 'P352 - journaliste professionnel(avec carte de presse)'.", "sCompltPcs"));
                            break;
                        case "463a":
                        case "463b":
                        case "463c":
                        case "463d":
                        case "463e":
                            // The VRP complements are compared without changing case because they
                            // are numeric.
                            if (!new List<string> { "06", "07", "08" }.Contains(contrat.sCompltPcs))
                                erreurs.Add(new Erreur("Pour les VRP, vérifiez la concordance entre le  code PCS-ESE saisi et le complément PCS-ESE saisi.", "sCompltPcs"));
                            break;
                        case "643a":
                            if (!new List<string> { "C643", "L643" }.Contains(contrat.sCompltPcs.ToUpper()))
                                erreurs.Add(new Erreur("Pour le code PCS-ESE '643a', vous devez renseigner le complément PCS-ESE de la valeur 'C643 - coursier' ou 'L643 - chauffeurs livreurs'.", "sCompltPcs"));
                            break;
                        case "546d":
                            if (!new List<string> { "546DN", "546DM" }.Contains(contrat.sCompltPcs.ToUpper()))
                                erreurs.Add(new Erreur($"Pour le code PCS-ESE 546d, vous devez renseigner un complément PCS-ESE de la valeur 546dN ou 546dM.", "sCompltPcs"));
                            break;
                    }

                    // Past this point the complement is non-empty, so ToUpper is safe to call.
                    if (string.IsNullOrEmpty(contrat.sCompltPcs))
                        return erreurs;

                    switch (contrat.sCompltPcs.ToUpper())
                    {
                        case "T389N":
                        case "T389M":
                        case "C389N":
                        case "C389M":
                            if (contrat.sCodePcs.ToLower() != "389b")
                                erreurs.Add(new Erreur($"Pour le complément PCS-ESE '{contrat.sCompltPcs}', il est attendu le code PCS-ESE '389b'.", "sCodePcs"));
                            break;
                        case "NP352":
                        case "P352":
                            if (contrat.sCodePcs.ToLower() != "352a")
                                erreurs.Add(new Erreur($"Pour le complément PCS-ESE '{contrat.sCompltPcs}', il est attendu le code PCS-ESE '352a'.", "sCodePcs"));
                            break;
                        case "06":
                        case "07":
                        case "08":
                            if (!new List<String> { "463a", "463b", "463c", "463d", "463e" }.Contains(contrat.sCodePcs.ToLower()))
                                erreurs.Add(new Erreur($"Pour le complément PCS-ESE '{contrat.sCompltPcs}', il est attendu le code PCS-ESE '463a', '463b', '463c', '463d', '463e'.", "sCodePcs"));
                            break;
                        case "C643":
                        case "L643":
                            if (contrat.sCodePcs.ToLower() != "643a")
                                erreurs.Add(new Erreur($"Pour le complément PCS-ESE '{contrat.sCompltPcs}', il est attendu le code PCS-ESE '643a'.", "sCodePcs"));
                            break;
                        case "S001":
                            if (contrat.sCodePcs.ToLower() != "424a")
                                erreurs.Add(new Erreur("Vous avez renseigné le complément PCS-ESE avec la valeur 'S001 - Sportif professionnel dont le contrat de travail relève des articles L. 222 - 2 - 3 et suivants du code du sport' sans renseigner le code PCS-ESE avec la valeur '424a'.", "sCodePcs"));
                            break;
                        case "546DN":
                        case "546DM":
                            if (contrat.sCodePcs.ToLower() != "546d")
                                erreurs.Add(new Erreur($"Pour le complément PCS-ESE '{contrat.sCompltPcs}', il est attendu le code PCS-ESE '546d'.", "sCodePcs"));
                            break;
                    }
                }
            }

            return erreurs;
        }

        /// <summary>
        /// Méthode pour vérifier le dispositif public d'un contrat.
        /// Ce contrôle a été fait suite à la DAD2501J.0268.
        /// La définition du dispositif public (contrat de professionalisation senior par exemple) nous oblige à vérifier 
        /// la nature du contrat.
        /// </summary>
        /// <param name="dispositifPublic">le dispositif public à vérifier</param>
        /// <param name="natureContrat">la nature du contrat</param>
        /// <return>la liste des erreurs</return>
        private List<Erreur> VerifierDispositifPublic(string dispositifPublic, string natureContrat)
        {
            List<Erreur> erreurs = new List<Erreur>();

            if (string.IsNullOrEmpty(dispositifPublic))
            {
                // Each branch below limits the allowed contract natures for one scheme; schemes
                // that are not listed accept any nature.
                erreurs.Add(new Erreur("Le dispositif de politique publique du contrat est manquant.", "sDispositifPublic"));
            }
            else if (dispositifPublic == "81")//Contrats « secteur public » des dispositifs 1979, 1987 et 1992
            {
                if (!(new List<string> { "01", "02", "03", "09", "10", "82", "91", "92" }.Contains(natureContrat)))
                {
                    erreurs.Add(new Erreur("Pour un dispositif de politique publique et conventionnel '81 - Contrat d'apprentissage secteur public (Loi de 1992)', " +
                                            "vous devez renseigner une nature du contrat avec une valeur à 01 ou 02 ou 03 ou 09 ou 10 ou 82 ou 91 ou 92.", "sNatureContrat"));
                }
            }
            else if (dispositifPublic == "70" || dispositifPublic == "71")//Contrat Sénior (valeur 70) ou Contrat d’insertion SVP – CIVIS (valeur 71)
            {
                if (!(new List<string> { "02", "92" }.Contains(natureContrat)))
                {
                    erreurs.Add(new Erreur("Les contrats à durée déterminée pour les séniors ou d'insertion ne peuvent pas être d'une autre nature que " +
                                            "'Contrat à durée déterminée de droit privé' ou 'Contrat d'engagement maritime à durée déterminée'.", "sNatureContrat"));
                }
            }
            else if (dispositifPublic == "80")//Contrats de génération (valeur 80)
            {
                if (!(new List<string> { "01", "82", "91" }.Contains(natureContrat)))
                {
                    erreurs.Add(new Erreur("Pour le dispositif de politique publique et conventionnel '80 - Contrat de génération', vous devez renseigner un contrat de type '01 - Contrat de travail à durée indéterminée de droit privé' ou '82 - Contrat de travail à durée indéterminée de Chantier ou d'opération' ou '91 - Contrat d'engagement maritime à durée indéterminée'.", "sNatureContrat"));
                }
            }
            else if (dispositifPublic == "64" || dispositifPublic == "65")//Contrat de professionnalisation-Professionnalisation jeunes (valeur 64) ou Contrat de professionnalisation-Professionnalisation adultes (valeur 65)
            {
                if (!(new List<string> { "01", "02", "08", "82", "91", "92" }.Contains(natureContrat)))
                {
                    erreurs.Add(new Erreur("Pour un dispositif de politique publique et conventionnel de valeur 64 ou 65, vous devez renseigner une nature du contrat avec une valeur à 01 ou 02 ou 08 ou 82 ou 91 ou 92", "sNatureContrat"));
                }
            }
            else if (dispositifPublic == "21" ||     //Contrat aidé – CUI - CAE - Droit commun (valeur 21)
                dispositifPublic == "41" ||          //Contrat aidé – Emploi Avenir droit commun(valeur 41)
                dispositifPublic == "42" ||          //Contrat aidé – Emploi Avenir droit commun et complémentaire(valeur 42)
                dispositifPublic == "50" ||          //Contrat aidé – CUI - CIE Marchand droit commun (valeur 50)
                dispositifPublic == "51" ||          //Contrat aidé – CUI - CIE Marchand droit commun et complémentaire (valeur 51)
                dispositifPublic == "61")            //CDI intérimaire – Activité intermittente (valeur 61)
            {
                if (!(new List<string> { "01", "02", "82", "91", "92" }.Contains(natureContrat)))
                {
                    erreurs.Add(new Erreur("Pour un dispositif de politique publique et conventionnel de valeur 21 ou 41 ou 42 ou 50 ou 51 ou 61, vous devez renseigner une nature du contrat avec une valeur à 01 ou 02 ou 82 ou 91 ou 92", "sNatureContrat"));
                }
            }

            return erreurs;
        }

        /// <summary>
        /// Méthode permettant de vérifier la présence d'un doublon contrat dans la BDD.
        /// </summary>
        /// <param name="numContrat">le numéro du contrat concerné</param>
        /// <return>la liste des erreurs</return>
        private List<Erreur> VerifierDoublonContrat(string numContrat, int idContrat)
        {
            List<Erreur> erreurs = new List<Erreur>();

            if (string.IsNullOrEmpty(numContrat))
            {
                erreurs.Add(new Erreur("Le numéro de contrat doit être renseigné.", "sNumContrat"));
            }
            else
            {
                var contratPrim = RecupererContrat(idContrat);
                if (contratPrim != null && contratPrim.oSalarie != null)
                {
                    var autresActivitesContrat = new BRIDATOMetierActivite(cnxDia).ObtenirActivitesPourContrat(contratPrim)
                        .activites.Select(c => c.idId);

                    var listeContratsParRapportANumeroCtt = RecupererContratsEnCoursDunSalarie(contratPrim.oSalarie.idId)
                            .Where(c => c.sNumContrat == numContrat && !autresActivitesContrat.Contains(c.idId));

                    if (listeContratsParRapportANumeroCtt.Any())
                    {
                        erreurs.Add(new Erreur("Au moins deux contrats de ce salarié portent le même numéro. Ceci n'est pas admis.", "sNumContrat"));
                    }
                }
            }

            return erreurs;
        }
        /// <summary>
        /// Méthode pour vérifier l'unité de mesure du contrat saisi
        /// </summary>
        /// <param name="uniteMesure">L'unité de mesure</param>
        /// <param name="codePCSESE">Code PCS ESE saisi dans le contrat</param>
        /// <param name="complementPCSESE">Complément PCS ESE saisi dans le contrat</param>
        /// <returns></returns>
        private List<Erreur> VerifierUniteMesure(string uniteMesure, string codePCSESE, string complementPCSESE)
        {
            List<Erreur> erreurs = new List<Erreur>();
            // On vérifie si l'unité de mesure saisie dans le contrat est à la pige
            if (uniteMesure == BRIDATOEnum.EnumEnChaine(BRIDATOEnrContrat.UniteMesure.ALaPige).ToString())
            {
                // Si l'unité de mesure est à la pige il faut que le code PCS_ESE soit journaliste.
                if (codePCSESE.ToLower() != "352a")
                {
                    erreurs.Add(new Erreur("L'unité de temps de travail à la pige n'est autorisée que pour les journalistes (code PCS-ESE 352a).", "sUniteMesure"));
                }
            }
            // L'unité de mesure à la vacation est réservée aux dockers
            else if (uniteMesure == BRIDATOEnum.EnumEnChaine(BRIDATOEnrContrat.UniteMesure.ALaVacation).ToString() && complementPCSESE != "49")
            {
                erreurs.Add(new Erreur("L'unité de temps de travail à la vacation n'est autorisée que pour les dockers (complément code PCS-ESE 49).", "sUniteMesure"));
            }
            return erreurs;
        }

        /// <summary>
        /// Méthode permettant de vérifier le type de forfait heures d'un contrat saisi, le contrat est déjà vérifier en amont
        /// et il a les infos nécéssaire il n'y a donc pas eu besoin d'utiliser un enreg
        /// </summary>
        /// <param name="contrat">Le contrat à vérifier</param>
        /// <returns>Les erreurs trouvés</returns>
        private List<Erreur> VerifierTypeForfaitHeure(BRIDATOContrat contrat)
        {
            var erreurs = new List<Erreur>();
            if (contrat.sUniteMesure == BRIDATOEnum.EnumEnChaine(BRIDATOEnrContrat.UniteMesure.ForfaitHeure).ToString()
                && string.IsNullOrEmpty(contrat.sTypeForfaitHeures))
            {
                erreurs.Add(new Erreur("Le type de forfait doit être renseigné si c'est un Forfait heure", nameof(contrat.sTypeForfaitHeures)));
            }
            return erreurs;
        }
        /// <summary>
        /// Méthode permettant de contrôler les informations dépendantes de la Nature de contrat dans le cas de contrat Stagiaire
        /// </summary>
        /// <param name="contrat">Le contrat à vérifier</param>
        /// <returns>Les erreurs trouvés</returns>
        private List<Erreur> ControlerStagiaire(BRIDATOContrat contrat)
        {
            var erreurs = new List<Erreur>();
            if (contrat.sDispositifPublic == "92"
                || contrat.sNatureContrat == "29")
            {
                string heures99 = BRIDATOEnum.EnumEnChaine(BRIDATOEnrContrat.UniteMesure.NonRenseignee).ToString();

                if (string.IsNullOrWhiteSpace(contrat.dDateFinPrev))
                    erreurs.Add(new Erreur("La date de fin prévisionnelle doit être renseignée pour les stagiaires", nameof(contrat.dDateFinPrev)));
                if (contrat.sStatutCategoriel != "99")
                    erreurs.Add(new Erreur("Le code 99 – pas de retraite complémentaire est obligatoire pour les stagiaires", nameof(contrat.sStatutCategoriel)));
                // Unit 99 is accepted as well as hours; the exercise-mode check just below is
                // skipped entirely when the unit is 99.
                if (contrat.sUniteMesure != BRIDATOEnum.EnumEnChaine(BRIDATOEnrContrat.UniteMesure.Heure).ToString() && contrat.sUniteMesure != heures99)
                    erreurs.Add(new Erreur("Seules les modalités Temps plein et Temps partiel avec une unité de mesure en heure sont autorisées pour les stagiaires.", nameof(contrat.sUniteMesure)));
                if (contrat.sModaliteExercice != BRIDATOEnum.EnumEnChaine(BRIDATOEnrContrat.ModaliteExercice.TempsPlein).ToString()
                    && contrat.sModaliteExercice != BRIDATOEnum.EnumEnChaine(BRIDATOEnrContrat.ModaliteExercice.TempsPartiel).ToString()
                    && contrat.sUniteMesure != heures99)
                    erreurs.Add(new Erreur("Seules les modalités Temps plein et Temps partiel avec une unité de mesure en heure sont autorisées pour les stagiaires.", nameof(contrat.sModaliteExercice)));
            }
            // Separate from the block above: scheme 92 always requires nature "90 - Autre", even
            // in cases where the block above already ran.
            if(contrat.sDispositifPublic == "92"
                && contrat.sNatureContrat != BRIDATOEnum.EnumEnChaine(BRIDATOEnrContrat.NatureContratIndetermine.Autre).ToString())
                erreurs.Add(new Erreur("Le code 90 – Autre nature de contrat est obligatoire pour un dispositif de politique publique 92 – Stage de la formation professionnelle.", nameof(contrat.sNatureContrat)));

            return erreurs;
        }
        /// <summary>
        /// Méthode permettant de contrôler les informations dépendantes du nombre d'heures du contrat
        /// </summary>
        /// <param name="uniteMesure">L'unité de mesure du contrat</param>
        /// <param name="quotite">la quotité horaire du contrat</param>
        /// <returns>Les erreurs trouvés</returns>
        private List<Erreur> VerifierNombreHeureContrat(string uniteMesure, double quotite)
        {
            var erreurs = new List<Erreur>();
            // On vérifie que le nombre d'heures n'est pas à 0 si l'unité de mesure est en heures ou en jours
            if (quotite == 0 && (uniteMesure == BRIDATOEnum.EnumEnChaine(BRIDATOEnrContrat.UniteMesure.Heure).ToString()
                || uniteMesure == BRIDATOEnum.EnumEnChaine(BRIDATOEnrContrat.UniteMesure.Jour).ToString()))
            {
                erreurs.Add(new Erreur("Une quotité de temps de travail à 0 n'est pas autorisée pour les unités de temps de travail en heures ou en jours", "rNbHeures"));
            }
            return erreurs;
        }
        /// <summary>
        /// Méthode permettant de limiter la saisie du Compte Professionnel de Prévention(Ex - Pénibilité) au code Régime de Vieillesse (2.G00.40.020) 157 ou 200 ou 300
        /// </summary>
        /// <param name="risqueRegimeVieill">la valeur du champ du code Régime de Vieillesse ((2.G00.40.020) du contrat du salarié concerné</param>
        /// <returns></returns>
        private List<Erreur> VerifierCompteProPrevention(string risqueRegimeVieill, int idContrat)
        {
            var erreurs = new List<Erreur>();
            var listeCodesRegimesAutorises = new List<string>() { "157", "200", "300" };
            //On compte le nombre de penibilites pour le contrat: si regime non autorisé et nb de pénibilités > 0 => message d'erreur
            if (new BRIDATOMetierPenibilite(cnxDia).RecupererPenibilitesSelonContrat(idContrat).Count > 0 && !listeCodesRegimesAutorises.Contains(risqueRegimeVieill))
            {
                erreurs.Add(new Erreur("Vous ne pouvez pas renseigner de bloc 'Compte Professionnel de Prévention(Ex - Pénibilité)' pour un salarié qui n'est pas affilié à la CNBF, à la CNAV ou à la MSA pour le régime de base risque vieillesse.", "sRisqueRegimeVieill"));
            }
            return erreurs;
        }
        /// <summary>
        /// Met à jour certains paramètres temps de travail du contrat si il est dirigeant
        /// </summary>
        /// <param name="contrat">Le contrat à modifier</param>
        /// <returns>Le contrat modifié</returns>
        internal BRIDATOContrat AffecterRemunerationDirigeant(BRIDATOContrat contrat)
        {
            if (contrat.bEstDirigeant)
            {
                contrat.sModaliteExercice = "99";
                contrat.sUniteMesure = "99";
                contrat.rCoeff = 1;
            }
            return contrat;
        }

        /// <summary>
        /// Méthode permettant de contrôler les informations dépendantes de la Nature de contrat dans le cas de contrat Alternance
        /// </summary>
        /// <param name="contrat">Le contrat à vérifier</param>
        /// <returns>Les erreurs trouvés</returns>
        internal List<Erreur> ControlerApprenti(BRIDATOContrat contrat, bool estSaisieEnLot = false)
        {
            List<Erreur> erreurs = new List<Erreur>();
            if (!VerifierApprenti(contrat.sNatureContrat, contrat.sDispositifPublic))
            {
                return erreurs;
            }

            //Le motif de recours n'est pas obligatoire pour les cdd d'apprentissage
            var listeNaturesCttPermettantMotifApprenti = new List<string>();
            listeNaturesCttPermettantMotifApprenti.Add(BRIDATOEnum.EnumEnChaine(BRIDATOEnrContrat.ApprentiNatureContratListe.ContratDeDroitPrive));
            listeNaturesCttPermettantMotifApprenti.Add(BRIDATOEnum.EnumEnChaine(BRIDATOEnrContrat.ApprentiNatureContratListe.ContratPublicDureeDetermine));
            listeNaturesCttPermettantMotifApprenti.Add(BRIDATOEnum.EnumEnChaine(BRIDATOEnrContrat.ApprentiNatureContratListe.ContratEngagementMaritimeDeterminee));

            var dispositifsPolitiquePublic = new List<string>() { "64", "65", "81" };

            //Obligatoire d'avoir un motif à 11 ou 10 sauf si c'est un apprenti en CDD le motif est 11 si c'est pour une autre norme Le CTRL18 donne le récapitulatif
            if (listeNaturesCttPermettantMotifApprenti.Contains(contrat.sNatureContrat) && !string.IsNullOrEmpty(contrat.sMotifRecours) &&
                dispositifsPolitiquePublic.Contains(contrat.sDispositifPublic)
                && contrat.sMotifRecours != motifRecoursCtProEtApprenti && contrat.sMotifRecours != motifRecoursCtProApprentiSE)
            {
                erreurs.Add(new Erreur("Le motif de recours doit être à '11' ou '10' lors d'un apprenti en CDD", nameof(contrat.sMotifRecours)));
            }

            // Date de début de formation requise.
            if (string.IsNullOrWhiteSpace(contrat.dDateDebutFormation))
            {
                erreurs.Add(new Erreur("La date de debut de formation doit être renseignée en cas de contrat d'apprentissage.", nameof(contrat.dDateDebutFormation)));
            }

            // Date de fin de formation requise.
            if (string.IsNullOrWhiteSpace(contrat.dDateFinFormation))
            {
                erreurs.Add(new Erreur("La date de fin de formation doit être renseignée en cas de contrat d'apprentissage.", nameof(contrat.dDateFinFormation)));
            }

            var dateDebutPeriode = RecupererPeriodePaie();
            var salarie = metierSalarie.RecupererSalarieEnObjet(contrat.idIdSalarie);
            var dateNaissance = BRIDATODate.DateChaineVersDateTime(salarie.dDateNaissance, BRIDATODate.Format.dateLaise);
            // Age on the current payroll period, reduced by one if the birthday falls after it in
            // that year. For example, born 2010-06-15 with period 2025-03-01 gives 14.
            var age = dateDebutPeriode.Year - dateNaissance.Year;
            if (dateNaissance > dateDebutPeriode.AddYears(-age))
            {
                age--;
            }

            if (age < 15)
            {
                erreurs.Add(new Erreur("Le salarié du contrat doit avoir au moins 15 ans pour bénéficier d'un contrat d'apprentissage"));
            }

            // En cas de saisie en lot, le niveau de diplome peut ne pas être renseigner
            if (string.IsNullOrEmpty(contrat.sNiveauDiplome) && !estSaisieEnLot)
            {
                erreurs.Add(new Erreur("Le niveau de diplôme doit être renseigné pour les apprentis.", "sNiveauDiplome"));
            }

            return erreurs;
        }

        // NOTE: Il est impossible de sortir ces deux méthodes de cette classe, elles appellent des choses spécifiques à BRIDATOMetierContrat
        internal List<Erreur> ControlerContratPro(BRIDATOContrat contrat, bool estSaisieEnLot = false)
        {
            List<Erreur> erreurs = new List<Erreur>();
            if (!VerifierCtPro(contrat.sNatureContrat, contrat.sDispositifPublic))
            {
                return erreurs;
            }

            if (contrat.sMotifRecours == motifRecoursCtProEtApprenti || contrat.sMotifRecours == motifRecoursCttVoyage)
            {
                erreurs.Add(new Erreur("Pour un contrat de professionnalisation, le motif de recours ne peut pas être 11 ou 14", nameof(contrat.sMotifRecours)));
            }
            // Date de début de formation requise.
            if (string.IsNullOrWhiteSpace(contrat.dDateDebutFormation))
            {
                erreurs.Add(new Erreur("La date de début de formation doit être renseignée en cas de contrat professionel", nameof(contrat.dDateDebutFormation)));
            }

            // Date de fin de formation requise.
            if (string.IsNullOrWhiteSpace(contrat.dDateFinFormation))
            {
                erreurs.Add(new Erreur("La date de fin de formation doit être renseignée en cas de contrat professionel", nameof(contrat.dDateFinFormation)));
            }

            // For these collective agreements, the date starting the second half of the training
            // is also required.
            var listecode = new List<string> { "0506", "3109", "7007", "7021", "7503", "8435" };

            // possibilité de ne pas modifier le champ si on est en ct pro et que la date de moitié était déja complétée
            if (string.IsNullOrWhiteSpace(contrat.dDateMoitieFormation) && listecode.Contains(contrat.sConvCol) && !estSaisieEnLot)
            {
                erreurs.Add(new Erreur("La date de début de seconde moitié du contrat doit être renseignée en cas de contrat professionel avec cette CCN", nameof(contrat.dDateMoitieFormation)));
            }

            if (string.IsNullOrWhiteSpace(contrat.sNiveauFormation) && !estSaisieEnLot)
            {
                erreurs.Add(new Erreur("Le niveau de formation doit être renseignée en cas de contrat professionel.", nameof(contrat.sNiveauFormation)));
            }
            return erreurs;
        }

        public bool VerifierDirigeantApprentiStagiaire(BRIDATOContrat ctt)
        {
            if (ctt.bEstDirigeant)
                return true;
            if (VerifierApprenti(ctt.sNatureContrat, ctt.sDispositifPublic))
                return true;
            if (VerifierStagiaire(ctt.sNatureContrat, ctt.sUniteMesure, ctt.sStatutCategoriel, ctt.sDispositifPublic, ctt.sModaliteExercice))
                return true;
            return false;
        }

        public bool VerifierDirigeant(BRIDATOContrat ctt)
        {
            return ctt.bEstDirigeant;
        }

        private void VerifierFinContrat(BRIDATOContrat contrat)
        {
            if (string.IsNullOrEmpty(contrat.dDateSortie)) 
            {
                 
                // With no exit date, every end-of-contract field is emptied so that stale
                // departure data is never saved or declared.
                contrat.sMotifFin = "";
                contrat.dDateNotifRupture = "";
                contrat.dDateSignatureRupture = "";
                contrat.dDateProcedLicen = "";
                contrat.bPse = false;
                contrat.bPensionVieillesse = false;
                contrat.sStatutParticulier = "";
                contrat.dDateDerJrTvlFc = "";


            }
        }
        /// <summary>
        /// Méthode permettant de vérifier les libelles emplois.
        /// </summary>
        /// <param name="contrat">le contrat dont le libellé d'emploi est à tester</param>
        /// <return>la liste des erreurs</return>
        private List<Erreur> VerifierLibelleEmploi(BRIDATOContrat contrat)
        {
            var erreurs = new List<Erreur>();
            if (!string.IsNullOrEmpty(contrat.sLibelleEmploi) && string.IsNullOrEmpty(contrat.dDateEntree))
            {
                erreurs.Add(new Erreur("Si le libellé de l'emploi est saisi, alors la date d'entrée est requise.", "dDateEntree"));
            }

            return erreurs;
        }
        /// <summary>
        /// Méthode permettant de vérifier les natures du contrat.
        /// </summary>
        /// <param name="contrat">Le contrat à tester</param>
        /// <return>la liste des erreurs</return>
        private List<Erreur> VerifierNatureContrat(BRIDATOContrat contrat, bool estSaisieEnLot = false)
        {
            var erreurs = new List<Erreur>();

            if (!string.IsNullOrEmpty(contrat.sNatureContrat))
            {
                // S.61.G00.80.017 Nature du contrat (E, présence au moins une fois par occurrence de S61.G00.80)
                if (!metierCommon.VerifierValeurDansSegment(RubriqueDsnNatureContrat, contrat.sNatureContrat))
                {
                    erreurs.Add(new Erreur($"{contrat.sNatureContrat} n'est pas une valeur valide pour la Nature du contrat", "sNatureContrat"));
                }

                var listeContratAvecDateFinPrevDemandee = new List<string>()//Liste des natures de contrat qui necessite une date prévisionnelle
                    { "02",
                      "03",
                      "10",
                      "29",
                      "70",
                      "92"
                    };

                if (listeContratAvecDateFinPrevDemandee.Contains(contrat.sNatureContrat) && string.IsNullOrEmpty(contrat.dDateFinPrev) && !estSaisieEnLot)
                {
                    erreurs.Add(new Erreur("La date de fin prévisionnelle du contrat est obligatoire pour la nature de contrat saisie (02 ou 03 ou 10 ou 29 ou 70 ou 92)", "dDateFinPrev"));
                }

                //Le numéro d'objet spectacle (applicable uniquement au secteur Spectacle) est rendu obligatoire lorsque la nature du contrat est '02' (CDD de droit privé) 
                //ou '10' (contrat à durée déterminée de droit public) et que le code Convention collective (S90.G00.15.010) est à '4120' 
                //(Convention collective nationale du Spectacle du 1er août 2020) ou '4149' («Convention collective nationale des entreprises du secteur privé du spectacle et de la production audiovisuelle, cinématographique, télévisuelle et de l'édition phonographique»). 
                //Pour ces CCN, les managers artistiques (codes catégories socioprofessionnelles 637a, 637b, 638a, 638b, 639a et 639b) sont désormais autorisés à avoir un CDD d'usage.
                if (!string.IsNullOrEmpty(contrat.sNumeroObjetSpectacle) && contrat.sNatureContrat != "02" && contrat.sNatureContrat != "10" && !estSaisieEnLot)
                {
                    erreurs.Add(new Erreur("Le numéro d'objet spectacle ne concerne que les natures de contrats 02-CDD de droit privé ou 10-CDD de droit public", "sNumeroObjetSpectacle"));
                }

            }

            return erreurs;
        }

        /// <summary>
        /// Méthode permettant de vérifier les enregistements.
        /// </summary>
        /// <param name="contrat">le contrat à tester</param>
        /// <return>la liste des erreurs</return>
        internal List<Erreur> VerifierContrat(BRIDATOContrat contrat, BRIDATOSalarie salarie, bool estSaisieEnLot = false)
        {
            List<Erreur> erreurs = new List<Erreur>();

            if (contrat == null)
            {
                if (!estSaisieEnLot)
                    erreurs.Add(new Erreur("Contrat invalide"));
                return erreurs;
            }

            if (!string.IsNullOrWhiteSpace(contrat.sPcCode))
            {
                // The brochure number is checked against the full list from the common parameters,
                // which is reloaded on every call.
                if (!VerifierPcCode(contrat.sPcCode))
                {
                    erreurs.Add(new Erreur($"{contrat.sPcCode} n'est pas une valeur valide pour le numéro de brochure ", nameof(contrat.sPcCode)));
                }
            }
            //S.61.G00.80.020 Motif de recours (E, présence au plus une fois par ensemble d'occurrences S61.G00.80 + S61.G00.85)
            if (!metierCommon.VerifierValeurDansSegment(RubriqueDsnMotifRecours, contrat.sMotifRecours))
            {
                erreurs.Add(new Erreur($"{contrat.sMotifRecours} n'est pas une valeur valide pour le motif de recours", nameof(contrat.sMotifRecours)));
            }
            // S.61.G00.80.019 Dispositif de politique publique ou conventionnel (E, présence au plus une fois par occurrence de S61.G00.80)
            if (!metierCommon.VerifierValeurDansSegment(RubriqueDsnDispositifPublic, contrat.sDispositifPublic))
            {
                erreurs.Add(new Erreur($"{contrat.sDispositifPublic} n'est pas une valeur valide pour le dispositif publique", nameof(contrat.sDispositifPublic)));
            }

            //S.61.G00.80.006 Statut conventionnel (E, présence au plus une fois par occurrence de S61.G00.80)
            if (!metierCommon.VerifierValeurDansSegment(RubriqueDsnStatutConv, contrat.sStatutConv))
            {
                erreurs.Add(new Erreur($"{contrat.sStatutConv} n'est pas une valeur valide de Statut Conventionnel", nameof(contrat.sStatutConv)));
            }

            // The check is run twice when it fails; it has no side effects, so the result is the
            // same.
            if (VerifierCotisationTempsPlein(contrat).Count != 0 && !estSaisieEnLot)
            {
                erreurs.AddRange(VerifierCotisationTempsPlein(contrat));
            }

            //S.61.G00.80.007 Statut catégoriel (E, présence au plus une fois par occurrence de S61.G00.80)
            if (!metierCommon.VerifierValeurDansSegment(RubriqueDsnStatutCategoriel, contrat.sStatutCategoriel))
            {
                erreurs.Add(new Erreur($"{contrat.sStatutCategoriel} n'est pas une valeur valide pour le statut categoriel", nameof(contrat.sStatutCategoriel)));
            }

            //S.61.G00.80.031 Travailleur étranger au sens de la sécurité sociale (E, présence au plus une fois par occurrence de S61.G00.80)
            if (!metierCommon.VerifierValeurDansSegment(RubriqueDsnTvlEtrangerSs, contrat.sTvlEtrangerSs) && !estSaisieEnLot)
            {
                erreurs.Add(new Erreur($"{contrat.sTvlEtrangerSs} n'est pas une valeur valide pour le champs \"Travailleur à l'étranger au sens de la sécurité sociale\"", nameof(contrat.sTvlEtrangerSs)));
            }

            //S.61.G00.80.035 Motif d’exclusion de la DSN (E, présence au plus une fois par occurrence de S61.G00.80)
            if(!metierCommon.VerifierValeurDansSegment(RubriqueDsnMotifExclusionDsn, contrat.sMotifExclusionDsn) && !estSaisieEnLot)
            {
                erreurs.Add(new Erreur($"{contrat.sMotifExclusionDsn} n'est pas une valeur valide pour le motif d'exclusion de la DSN", nameof(contrat.sMotifExclusionDsn)));
            }

            if (String.IsNullOrWhiteSpace(contrat.sConvCol))
                erreurs.Add(new Erreur("Convention collective applicable manquante", nameof(contrat.sConvCol)));

            if (string.IsNullOrEmpty(contrat.sPcCode))
                erreurs.Add(new Erreur("Paramétrage conventionnel manquant", nameof(contrat.sPcCode)));

            if (string.IsNullOrWhiteSpace(contrat.sLibelleEmploi))
                erreurs.Add(new Erreur("Libellé de l'emploi du contrat manquant", nameof(contrat.sLibelleEmploi)));

            if (string.IsNullOrWhiteSpace(contrat.dDateEntree))
                erreurs.Add(new Erreur("Date de début du contrat manquante", nameof(contrat.dDateEntree)));

            if (string.IsNullOrWhiteSpace(contrat.sStatutConv))
                erreurs.Add(new Erreur("Statut Conventionnel manquant", nameof(contrat.sStatutConv)));

            if (string.IsNullOrWhiteSpace(contrat.sStatutCategoriel))
                erreurs.Add(new Erreur("Statut Catégoriel manquant", nameof(contrat.sStatutCategoriel)));

            if (string.IsNullOrWhiteSpace(contrat.sNatureContrat))
                erreurs.Add(new Erreur("Nature du contrat manquante", nameof(contrat.sNatureContrat)));


            if (string.IsNullOrWhiteSpace(contrat.sModaliteExercice))
                erreurs.Add(new Erreur("Modalité d'exercice manquante", nameof(contrat.sModaliteExercice)));

            //Contrôle Essai non concluant: rendre la date de fin de contrat obligatoire (S5802 - 498)
            if (contrat.iPeriodeEssai == 4 && string.IsNullOrEmpty(contrat.dDateSortie))
            {
                erreurs.Add(new Erreur("Essai non concluant: renseignez une date de fin de contrat.", "dDateSortie"));
            }

            //Contrôle Essai non concluant: La date de fin de contrat doit être antérieure ou égale à la date de fin de période d'essai (S5802 - 479)
            if (contrat.iPeriodeEssai == 4 && !string.IsNullOrEmpty(contrat.dDateSortie) &&
                BRIDATODate.DateChaineVersDateTime(contrat.dDateFinPeriode, BRIDATODate.Format.dateLaise) < BRIDATODate.DateChaineVersDateTime(contrat.dDateSortie, BRIDATODate.Format.dateLaise))
            {
                erreurs.Add(new Erreur("Essai non concluant: la date de fin de contrat doit être antérieure ou égale à la date de fin de période d'essai.", "dDateSortie"));
            }
            //Le préavis de création / reprise d’entreprise est rendu obligatoire et pour se conformer à l’obligation légale et
            // le contrôle est bloquant si mauvais choix de modèle de bulletin est effectué à l’enregistrement du contrat (S5802 - 486)
            if (contrat.sTypeExo == "17" && string.IsNullOrEmpty(contrat.dDateCreaRepEnt))
            {
                erreurs.Add(new Erreur("Date de création / reprise de l’entreprise manquante", nameof(contrat.dDateCreaRepEnt)));
            }

            erreurs.AddRange(VerifierMotifRecours(contrat));
            erreurs.AddRange(VerifierLibelleEmploi(contrat));
            erreurs.AddRange(VerifierNatureContrat(contrat, estSaisieEnLot));
            erreurs.AddRange(VerifierMotifFinContrat(contrat));
            erreurs.AddRange(VerifierTempsTravail(contrat, estSaisieEnLot));
            if (!estSaisieEnLot)
            {
                erreurs.AddRange(VerifierNumeroContrat(contrat.sNumContrat));
            }
            if (!estSaisieEnLot)
            {
                erreurs.AddRange(VerifierCodePcsEse(contrat));
            }
            if (!estSaisieEnLot)
            {
                erreurs.AddRange(VerifierCompteProPrevention(contrat.sRisqueRegimeVieill, contrat.idId));
            }
            erreurs.AddRange(VerifierDateContrat(contrat, salarie, estSaisieEnLot));
            erreurs.AddRange(VerifierDispositifPublic(contrat.sDispositifPublic, contrat.sNatureContrat));
            if (!estSaisieEnLot)
            {
                erreurs.AddRange(VerifierDoublonContrat(contrat.sNumContrat, contrat.idId));
            }

            if (!estSaisieEnLot)
            {
                erreurs.AddRange(VerifierStatutCategoriel(contrat.sStatutCategoriel, contrat.sStatutConv));
            }

            erreurs.AddRange(VerifierUniteMesure(contrat.sUniteMesure, contrat.sCodePcs, contrat.sCompltPcs));

            if (!estSaisieEnLot)
            {
                erreurs.AddRange(VerifierNombreHeureContrat(contrat.sUniteMesure, contrat.rNbHeures));
            }
            erreurs.AddRange(ControlerApprenti(contrat, estSaisieEnLot));
            // Always called with false, so the checks on the training half-date and training level
            // are applied even in batch entry.
            erreurs.AddRange(ControlerContratPro(contrat, false));
            if (!estSaisieEnLot)
            {
                erreurs.AddRange(VerifierZccliCode(contrat));
            }

            erreurs.AddRange(VerifierTypeForfaitHeure(contrat));
            if (!estSaisieEnLot)
            {
                erreurs.AddRange(ControlerStagiaire(contrat));
            }

            return erreurs;
        }

        private List<Erreur> VerifierTempsTravail(BRIDATOContrat contrat, bool estSaisieEnLot = false)
        {
            var erreurs = new List<Erreur>();
            string moda = contrat.sModaliteExercice;

            // An empty exercise mode is treated as 99 only outside batch mode. In batch mode the
            // empty value goes to the segment check.
            if (String.IsNullOrEmpty(moda) && !estSaisieEnLot)
                moda = "99";

            if (String.IsNullOrEmpty(contrat.sUniteMesure))
                erreurs.Add(new Erreur("Aucune Unité de Mesure saisie", nameof(contrat.sUniteMesure)));

            //S.61.G00.80.014 Modalité d’exercice (E, présence au plus une fois par occurrence de S61.G00.80)
            if (!metierCommon.VerifierValeurDansSegment(RubriqueDsnModaliteExercice, moda))
            {
                erreurs.Add(new Erreur($"{moda} n'est pas une valeur valide de modalité d'exercice", nameof(contrat.sModaliteExercice)));
            }

            //Les codes 10/20 étant des codes métiers, il peut y avoir des conflits au niveau du rendu																		   
            if (moda == "10" && contrat.rCoeff != 1 && !estSaisieEnLot)
                erreurs.Add(new Erreur("Le coefficient doit être égale à 1 pour un temps plein", nameof(contrat.rCoeff)));
            else if ((moda == "20" && (contrat.rCoeff >= 1 || contrat.rCoeff <= 0)))
            {
                if (!estSaisieEnLot)
                    erreurs.Add(new Erreur("Le coefficient doit être compris entre 0.01 et 0.99 pour un temps partiel", nameof(contrat.rCoeff)));
            }
            else if (contrat.rCoeff > 1 || contrat.rCoeff < 0)
            {
                if (!estSaisieEnLot)
                    erreurs.Add(new Erreur("Le coefficient doit être compris entre 0 et 1", nameof(contrat.rCoeff)));
            }

            // Forfait jour requires full time, except for apprentices and professional contracts.
            if (contrat.sUniteMesure == uniteMesureForfaitJour
                && contrat.sModaliteExercice != modaliteExerciceTempsPlein
                && !VerifierApprenti(contrat.sNatureContrat, contrat.sDispositifPublic)
                && !VerifierCtPro(contrat.sNatureContrat, contrat.sDispositifPublic))
            {
                erreurs.Add(new Erreur("Lorsque l'unité de mesure est un forfait jour, la modalité d'exercice doit être à temps plein", nameof(contrat.sModaliteExercice)));
            }

            return erreurs;
        }
        /// <summary>
        /// Méthode permettant de vérifier le numéro du contrat.
        /// </summary>
        /// <param name="numContrat">le numéro du contrat à tester</param>
        /// <return>la liste des erreurs</return>
        private List<Erreur> VerifierNumeroContrat(string numContrat)
        {
            var erreurs = new List<Erreur>();

            if (string.IsNullOrEmpty(numContrat))
            {
                erreurs.Add(new Erreur("Le numéro de contrat doit être renseigné.", "sNumContrat"));
            }
            else if (numContrat.Length < 5)
            {
                erreurs.Add(new Erreur("Le numéro de contrat doit contenir 5 caractères minimum.", "sNumContrat"));
            }

            return erreurs;
        }

        /// <summary>
        /// Méthode pour vérifier le motif de recours de chaque contrat
        /// </summary>
        /// <param name="contrat">le contrat à tester</param>
        /// <return>la liste des erreurs</return>
        private List<Erreur> VerifierMotifRecours(BRIDATOContrat contrat)
        {
            var erreurs = new List<Erreur>();

            var listeTypeContratAvecMotifRecOptionnel = new List<string>()
            { "01",//Contrat de travail à durée indéterminée de droit privé
              "02",//Contrat à durée déterminée de droit privé
              "09",//Autre contrat de travail spécifique à un secteur d’activité (URSSAF, SNCF, etc.)
              "29",//Contrat de remplaçant en médecine générale
              "80",//Dispositif de politique publique ou conventionnel
              "81",//Dispositif de politique publique ou conventionnel
              "82",//Dispositif de politique publique ou conventionnel
              "90",//Autre nature de contrat
              "91",//Dispositif de politique publique ou conventionnel
              "92",//Dispositif de politique publique ou conventionnel
              "89",//Service civique
            };

            if (!(listeTypeContratAvecMotifRecOptionnel.Contains(contrat.sNatureContrat)))
            {
                if (contrat.sDispositifPublic == "99" || string.IsNullOrEmpty(contrat.sDispositifPublic))
                {
                    if (string.IsNullOrEmpty(contrat.sMotifRecours))
                    {
                        erreurs.Add(new Erreur("Le motif de recours est obligatoire", nameof(contrat.sMotifRecours)));
                    }
                }
            }

            // Nature 03 (mission contract) skips both motive restrictions below.
            if (!new List<string>() { "03" }.Contains(contrat.sNatureContrat))//Tous sauf pour les contrats de mission
            {
                //Seul le motif de recours 10 ne peut être utilise sur les dispositifs politiques suivants
                var listeDispPolitiquePubliqueInterdit = new List<string>()
                { "64",//Contrat de professionnalisation - Professionnalisation jeunes
                  "65",//Contrat de professionnalisation - Professionnalisation adultes
                  "81" //Contrats "secteur public" des dispositifs 1979, 1987 et 1992
                };

                if (listeDispPolitiquePubliqueInterdit.Contains(contrat.sDispositifPublic) && !string.IsNullOrEmpty(contrat.sMotifRecours)
                    && contrat.sMotifRecours != motifRecoursCtProEtApprenti && contrat.sMotifRecours != motifRecoursCtProApprentiSE )
                {
                    erreurs.Add(new Erreur("Seul le motif de recours 10 ou 11 est autorisé pour une nature de contrat de mission ou un des 3 dispositifs de politique publique 1979 ou 1987 ou 1992", nameof(contrat.sMotifRecours)));
                }

                //Le motif de recours 10 a été mis à disposition pour les recruatements de contrats pro ET d'apprentissage d'après le CR NS031298
                //Tester le code origine si dispositif = 61 => le sIdRecours doit être à 11 ou 10
                listeDispPolitiquePubliqueInterdit.Add("61"); //CDI intérimaire – Activité intermittente (valeur 61)
                if (contrat.sMotifRecours == motifRecoursCtProEtApprenti || contrat.sMotifRecours == motifRecoursCtProApprentiSE)
                {
                    if (!listeDispPolitiquePubliqueInterdit.Contains(contrat.sDispositifPublic))
                    {
                        erreurs.Add(new Erreur("Le motif de recours 10 ou 11 n'est autorisé que pour une nature de contrat de mission ou un des 3 dispositifs de politique publique 1979 ou 1987 ou 1992", nameof(contrat.sMotifRecours)));
                    }
                }
            }

            // Les exceptions pour les contrats Pro et Apprentissage s'appliquent plus bas dans le code
            // NE RIEN AJOUTER AU DESSUS DE CE COMMENTAIRE

            if (VerifierApprenti(contrat.sNatureContrat, contrat.sDispositifPublic) || VerifierCtPro(contrat.sNatureContrat, contrat.sDispositifPublic))
            {
                return erreurs;
            }

            //Contrôles spécifiques pour un CDD (urgence, renforcement, saisonnier, usage) 
            // les motifs 16, 17, 18 et 19, sont remplacés par le 12
            if (contrat.sMotifRecours == motifRecoursCttVoyage && contrat.sNatureContrat != "92")
            {
                erreurs.Add(new Erreur("Le motif de recours 14-Contrat de voyage n'est autorisé que pour une nature de contrat de code 92", nameof(contrat.sMotifRecours)));
            }


            //S5802-246, -245, -247 
            var listeContratsAvecMotifForceOuDispoPublic = new List<string>()//Ces contrats obligent d'avoir un motif ET/OU d'avoir un dispositif public
                                                                            {
                                                                              "02",//CDD de droit privé
                                                                              "03",//Contrat de mission
                                                                              "92"//Contrat d'engagement maritime à durée déterminée
                                                                            };

            if (listeContratsAvecMotifForceOuDispoPublic.Contains(contrat.sNatureContrat))
            {
                if (contrat.sDispositifPublic == "99" || string.IsNullOrEmpty(contrat.sDispositifPublic))
                {
                    if (string.IsNullOrEmpty(contrat.sMotifRecours))
                    {
                        erreurs.Add(new Erreur("Les natures de contrat 02-CDD de droit privé, 03-Contrat de mission et 92-Engagement maritime, " +
                                                "nécessitent la présence d'un dispositif de politique publique ou d'un motif de recours", nameof(contrat.sMotifRecours)));
                    }
                }
            }

            return erreurs;
        }

        public static List<Erreur> VerifierMotifFinContrat(BRIDATOContrat contrat)
        {
            //Contrôle d’incohérence entre le motif de fin de contrat et la nature de contrat
            var listeCodeAuthoriseCd = new List<string>()
            {"01",//01-Contrat de travail à durée indéterminée de droit privé
                     "07",//07-Contrat de travail unique
                     "08",//08-Contrat de travail à durée indéterminée inclusion (école de production, club, entreprise d’entraînement)
                     "09",//09-Autre contrat de travail spécifique à un secteur d’activité
                     "10",//10-Contrat à durée déterminée de droit public
                     "50",//50-Contrat unique d’insertion – contrat à durée déterminée
                     "53",//53-Contrat de professionnalisation - Professionnalisation jeunes
                     "54",//54-Contrat de professionnalisation - Professionnalisation adultes
                     "82",//82-Contrat de travail à durée indéterminée de Chantier ou d’opération
                     "91" //91-Contrat d’engagement maritime à durée indéterminée
            };

            //le motif de fin de contrat est 020-Licenciement pour inaptitude non professionnelle 
            string motif020 = "020";

            var erreurs = new List<Erreur>();
            // Motive 020 is accepted only for the contract natures listed above.
            if (contrat.sMotifFin == motif020 && !(listeCodeAuthoriseCd.Contains(contrat.sNatureContrat)))
            {
                erreurs.Add(new Erreur("Le motif de sortie est incohérent par rapport à la nature du contrat", nameof(contrat.sMotifFin)));
            }

            return erreurs;
        }

        public List<string> RecupererListeComplementPcs(string codePcs)
        {
            var listeCompltPcs = new List<string>();
            switch (codePcs)
            {
                case "389b":
                    listeCompltPcs.Add("T389N");
                    listeCompltPcs.Add("T389M");
                    listeCompltPcs.Add("C389N");
                    listeCompltPcs.Add("C389M");

                    break;
                case "352a":
                    listeCompltPcs.Add("NP352");
                    listeCompltPcs.Add("P352");

                    break;

                case "463a":
                case "463b":
                case "463c":
                case "463d":
                case "463e":
                    listeCompltPcs.Add("06");
                    listeCompltPcs.Add("07");
                    listeCompltPcs.Add("08");

                    break;

                case "643a":
                    listeCompltPcs.Add("C643");
                    listeCompltPcs.Add("L643");
                    break;

                case "546d":
                    listeCompltPcs.Add("546dN");
                    listeCompltPcs.Add("546dM");
                    break;

                default:
                    break;
            }
            return listeCompltPcs;
        }
        private List<Erreur> VerifierCotisationTempsPlein(BRIDATOContrat contrat)
        {
            List<Erreur> erreurs = new List<Erreur>();

            if (!(metierCommon.VerifierValeurDansSegment(RubriqueDsnTpsPartielTxPlein, contrat.sTpsPartielTxPlein)))
            {
                erreurs.Add(new Erreur($"{contrat.sTpsPartielTxPlein} n'est pas une valeur valide pour la cotisation en temps plein", nameof(contrat.sTpsPartielTxPlein)));
            }

            if (contrat.sModaliteExercice == modaliteExerciceTempsPlein && !String.IsNullOrEmpty(contrat.sTpsPartielTxPlein))
            {
                erreurs.Add(new Erreur("Le temps partiel cotisation temps plein ne doit pas être renseigné pour un temps plein", nameof(contrat.sTpsPartielTxPlein)));
            }
            else if (contrat.rCoeff == 1 && !String.IsNullOrEmpty(contrat.sTpsPartielTxPlein))
            {
                erreurs.Add(new Erreur("Le temps partiel cotisation temps plein ne doit pas être renseigné pour un coefficient égale à 1", nameof(contrat.sTpsPartielTxPlein)));
            }
            else if (!String.IsNullOrEmpty(contrat.sTpsPartielTxPlein) && (contrat.rTauxDiff < 0 || contrat.rTauxDiff > 100))
            {
                erreurs.Add(new Erreur("Le taux de prise en charge doit être compris entre 0 et 100", nameof(contrat.rTauxDiff)));
            }

            return erreurs;
        }
        //***********************************Méthode peut-être obsolètes**********************************

        /// <summary>
        /// Méthode permettant de récupérer une une valeur par défaut lors d'un appel AJAX.
        /// </summary>
        /// <param name="idSalarie">le salarié concerné</param>
        /// <returns>valeur pour emplois multiples</returns>
        public string RecupererValeurParDefautEmploisMultiples(int idSalarie )
        {
            return  RecupererContratsEnCoursDunSalarie(idSalarie).Count()>1 ? "02" : "01";
        }
        /// <summary>
        /// Méthode permettant de vérifier les préavis.
        /// </summary>
        /// <param name="contrat">le contrat concerné</param>
        /// <param name="tabPreavis">les préavis concernés</param>
        /// <return>la liste d'état de la vérification des données concernant les préavis</return>
        private List<Erreur> VerifierPreavis(BRIDATOContrat contrat, BRIDATOPreavis[] tabPreavis)
        {
            var erreurs = new List<Erreur>();

            BRIDATOSalarie salarie = metierSalarie.RecupererSalarieEnObjet(contrat.idIdSalarie);
            erreurs.AddRange(VerifierContrat(contrat, salarie));

            if (tabPreavis == null)
            {
                erreurs.Add(new Erreur("Listes de préavis non valide"));
            }
            else
            {
                foreach (var preavis in tabPreavis)
                {
                    if (preavis == null)
                    {
                        erreurs.Add(new Erreur("préavis non valide"));
                    }
                    else if (preavis.sType != pasDeClausePreavisApplicable)
                    {
                        if (String.IsNullOrWhiteSpace(preavis.dDateDeb))
                            erreurs.Add(new Erreur("Date de début du préavis manquante"));

                        if (String.IsNullOrWhiteSpace(preavis.dDateFin))
                            erreurs.Add(new Erreur("Date de fin du préavis manquante"));
                    }
                    else
                    {
                        if (!String.IsNullOrWhiteSpace(preavis.dDateDeb))
                            erreurs.Add(new Erreur("Date de début du préavis interdite"));

                        if (!String.IsNullOrWhiteSpace(preavis.dDateFin))
                            erreurs.Add(new Erreur("Date de fin du préavis interdite"));
                    }
                }
            }

            return erreurs;
        }

        /// <summary>
        /// Méthode permettant de gérer les préavis.
        /// </summary>
        /// <param name="contrat">le contrat concerné</param>
        /// <param name="preavis">les préavis à créer.</param>
        private BRIDATOPreavis[] TraiterPreavis(BRIDATOContrat contrat, BRIDATOPreavis[] preavis)
        {
            #region Transforme les préavis renseignés par l'utilisateur en BRIDATOPreavis fonctionnel

            // Snapshot taken before the save, so existing planning events can be found by their
            // old dates after the user has changed them.
            var preavisAvantSauvegarde = tablePreavis.RecupererParContrat(contrat.idId)
                .Select(p => new BRIDATOPreavis(p)).ToArray();

            // Sauvegarde les données renseignées par l'utilisateur vers le format BRIDATO pour les retours et la gestion des préavis NP
            var preavisSauve = tablePreavis.Sauvegarder(preavis)
                .Select(p => new BRIDATOPreavis(p)).ToArray();

            #endregion Transforme les préavis renseignés par l'utilisateur en BRIDATOPreavis fonctionnel

            #region Récupère les évènements du préavis non posé

            var metierPlanning = new BRIDATOMetierPlanning(cnxDia);

            // D'après la DAD2801J.0062, dans le planning, les préavis non effectués
            // et payés doivent s’afficher uniquement pour le dernier contrat en date.
            // De plus nous avons uniquemebt une absence par enregistrement dans le planning,
            // si l'on passe toutes les entités préavis d'un coup on va créer plusieurs événements s'il y a plusieurs préavis,
            // la méthode ne prend pas en compte que nous sauvegarderaons une entité déjà existante.
            var preavisNP = preavisSauve
                .Where(p => p.sType == ((int)BRIDATOPreavis.TypeParDefaut.NonEffectuePaye).ToString("00"));

            var evenementsExistants = metierPlanning.RecupererEvenementsSelonContrat(contrat.idId)
                .Where(evt => evt.sEtCode == motifPreavisNonEffectuePaye)
                .ToArray();

            // Each unpaid notice period is matched to an existing event by its previous dates. A
            // match reuses that event id, so the event is updated rather than duplicated; id 0
            // creates a new event.
            var listeAbsencesPreavisNonEffectue = preavisNP
                .Select(p =>
                {
                    var ancienPreavis = preavisAvantSauvegarde.FirstOrDefault(ancien => ancien.idId == p.idId);
                    string dateDebRecherche = ancienPreavis?.dDateDeb ?? p.dDateDeb;
                    string dateFinRecherche = ancienPreavis?.dDateFin ?? p.dDateFin;
                    return new BRIDATOEvenements
                    {
                        idId = evenementsExistants
                            .FirstOrDefault(e => e.dDateDeb == dateDebRecherche && e.dDateFin == dateFinRecherche)?.idId ?? 0,
                        idIdContrat = contrat.idId,
                        sEtCode = motifPreavisNonEffectuePaye,
                        dDateDeb = p.dDateDeb,
                        dDateFin = p.dDateFin,
                        hHeureDeb = "0000",
                        hHeureFin = "0000",
                        iPlage = (int)BRIDATOEnrEvenements.TypePlage.Journee,
                        sCommentBulletin = p.dDateDeb == p.dDateFin ? $"Préavis non effectué et payé le {BRIDATODate.DateChaineVersDateTime(p.dDateDeb, BRIDATODate.Format.dateLaise):d}"
                                                                : $"Préavis non effectué et payé du {BRIDATODate.DateChaineVersDateTime(p.dDateDeb, BRIDATODate.Format.dateLaise):d} au {BRIDATODate.DateChaineVersDateTime(p.dDateFin, BRIDATODate.Format.dateLaise):d}",
                        iEtat = (int)BRIDATOEnrEvenements.EtatEvt.ValideGestionnaire
                    };
                }).ToArray();

            //Sauvegarde des événements absences liés au fin de contrat en cours
            metierPlanning.SauvegarderEvenements(listeAbsencesPreavisNonEffectue, new int[] { contrat.idId });
            #endregion Récupère les évènements du préavis non posé

            return preavisSauve;
        }

        /// <summary>
        /// Méthode permettant de sauvegarder une Fin de contrat
        /// </summary>
        /// <param name="contrat">le contrat concerné</param>
        /// <param name="preavis">les Préavis concernés</param>
        /// <param name="valeursDepart">les Valeurs départ concernés</param>
        public BRIDATOPreavis[] SauvegarderFinDeContrat(BRIDATOContrat contrat, BRIDATOPreavis[] preavis, ValeursDepart valeursDepart = null)
        {
            var erreurs = VerifierPreavis(contrat, preavis);
            erreurs.AddRange(VerifierValeursDepart(contrat, valeursDepart));

            if (!erreurs.Any())
            {
                // Choice 2 takes the gross from the previous year as the 12-month gross and
                // derives the 3-month gross as one quarter of it, for example 24000 gives 6000.
                if (contrat.iChoixCalculIndmRupt == 2)
                {
                    contrat.rBrut12Mois = contrat.rBrutAnneePrec;
                    contrat.rBrut3Mois = contrat.rBrut12Mois / 4;
                }

                // The contract is saved before the notice periods, and every error is checked
                // beforehand, so a rejected end of contract writes nothing.
                tableContrat.Sauvegarder(new[] { contrat });

                var preavisEnBase = TraiterPreavis(contrat, preavis);

                if (valeursDepart != null && (contrat.iChoixCalculIndmRupt == 2 || contrat.iChoixCalculIndmRupt == 1))
                {
                    if (valeursDepart?.PrimeDepart?.Any() == true)
                    {
                        var listeIdPrimeASave = valeursDepart.PrimeDepart.Where(p => p.idId != 0).Select(p => p.idId);
                        var primesDepartARetirer = tablePrimeDepart.RecupererParContrat(contrat.idId)
                            .Where(p => !listeIdPrimeASave.Contains(p.idId));
                        // Departure bonuses that are stored but no longer sent are deleted. The
                        // rest are updated, or created when their id is 0.
                        tablePrimeDepart.DeleteEnregistrements(primesDepartARetirer.ToArray());

                        var enrsPrimeASauvegarder = new List<BRIDATOEnrPrime_depart>();
                        var enrPrimesParRapportAId = tablePrimeDepart.RecupererParListeCles(valeursDepart.PrimeDepart.Where(prime => prime.idId != 0).Select(prime => prime.idId));

                        foreach (var prime in valeursDepart.PrimeDepart)
                        {
                            var enrPrimeAModif = enrPrimesParRapportAId.FirstOrDefault(p => p.idId == prime.idId) ?? new BRIDATOEnrPrime_depart();
                            prime.CopierValeursVersEnr(ref enrPrimeAModif);

                            enrsPrimeASauvegarder.Add(enrPrimeAModif);
                        }
                        tablePrimeDepart.SauvegardeEnregistrements(enrsPrimeASauvegarder.ToArray());
                    }
                    else
                    {
                        tablePrimeDepart.DeleteEnregistrementsParContrat(contrat.idId);
                    }

                    if (valeursDepart?.TempsTravailDepart?.Any() == true)
                    {
                        var listeIdTempsASave = valeursDepart.TempsTravailDepart.Where(p => p.idId != 0).Select(p => p.idId);
                        var tempsDepartARetire = tableTempsTravailDepart.RecupererParContrat(contrat.idId);
                        var tempsTravailDepartARetirer = tempsDepartARetire
                            .Where(p => !listeIdTempsASave.Contains(p.idId));
                        tableTempsTravailDepart.DeleteEnregistrements(tempsTravailDepartARetirer.ToArray());

                        var enrsTempsTrasvailDepaartASauvegarder = new List<BRIDATOEnrTemps_travail_depart>();
                        foreach (var tempsTravailDepart in valeursDepart.TempsTravailDepart)
                        {
                            BRIDATOEnrTemps_travail_depart enrTempsTravailADepart = new BRIDATOEnrTemps_travail_depart();
                            if (tempsTravailDepart.idId != 0)
                            {
                                enrTempsTravailADepart = RecupererTempsTravailDepart(tempsTravailDepart.idId);
                            }
                            tempsTravailDepart.CopierValeursVersEnr(ref enrTempsTravailADepart);
                            enrsTempsTrasvailDepaartASauvegarder.Add(enrTempsTravailADepart);
                        }
                        tableTempsTravailDepart.SauvegardeEnregistrements(enrsTempsTrasvailDepaartASauvegarder.ToArray());
                    }
                    else
                    {
                        tableTempsTravailDepart.DeleteEnregistrementsParContrat(contrat.idId);
                    }
                }
                else
                {
                    // With no departure values or no calculation choice 1 or 2, any stored bonuses
                    // and working-time periods are removed.
                    tablePrimeDepart.DeleteEnregistrementsParContrat(contrat.idId);
                    tableTempsTravailDepart.DeleteEnregistrementsParContrat(contrat.idId);
                }

                return preavisEnBase;
            }

            // Only the first error is reported.
            throw new BRIDATOException(erreurs[0].Message);
        }
        /// <summary>
        /// Méthode permettant de récupérer les préavis selon le contrat.
        /// </summary>
        /// <param name="idContrat">le contrat concerné</param>
        /// <returns>la liste des préavis</returns>
        private BRIDATOPreavis[] RecupererPreavisSelonContrat(int idContrat)
        {
            return tablePreavis.RecupererParContrat(idContrat).Select(p => new BRIDATOPreavis(p)).ToArray();
        }

        /// <summary>
        /// Méthode permettant de récupérer les préavis selon le contrat.
        /// </summary>
        /// <param name="idContrat">le contrat concerné</param>

        public BRIDATOPreavis[] RecupererPreavisSelonContratAvecPreavisEvenement(int idContrat)
        {
            List<BRIDATOPreavis> listePreavis = RecupererPreavisSelonContrat(idContrat).ToList();
           
            // Si il n'y a pas de préavis on regarde si des dates de préavis existent dans les événeemnts
            if (!listePreavis.Any())
            {
                var metierPlanning = new BRIDATOMetierPlanning(cnxDia);

                var evenementsPreavisNonEffectue = metierPlanning.RecupererEvenementsSelonContrat(idContrat)
                    .Where(evt => evt.sEtCode == motifPreavisNonEffectuePaye)
                    .OrderBy(evt => evt.dDateDeb)
                    .ToArray();

                foreach (var evenementPreavis in evenementsPreavisNonEffectue)
                {
                    listePreavis.Add(new BRIDATOPreavis
                    {
                        dDateDeb = evenementPreavis.dDateDeb,
                        dDateFin = evenementPreavis.dDateFin,
                        sType = ((int)BRIDATOPreavis.TypeParDefaut.NonEffectuePaye).ToString().PadLeft(2, '0'),
                        idCtt = idContrat,
                        idId = 0
                    });
                }
            }

            return listePreavis.ToArray();
        }

        /// <summary>
        /// Méthode permettant de supprimer un préavis.
        /// </summary>
        /// <param name="idPreavis">le préavis concerné</param>
        public void SupprimerPreavis(int idPreavis)
        {
            if (idPreavis == 0)
            {
                return;
            }

            var preavisEnBase = tablePreavis.RecupererParFiltre(new BRIDATOEnrPreavis[] { new BRIDATOEnrPreavis { idId = idPreavis } }).FirstOrDefault();

            if (preavisEnBase == null)
            {
                return;
            }

            // Removing an unpaid notice period also removes the planning event with the same
            // dates.
            if (preavisEnBase.sType == ((int)BRIDATOPreavis.TypeParDefaut.NonEffectuePaye).ToString("00"))
            {
                var metierPlanning = new BRIDATOMetierPlanning(cnxDia);
                var evenementNPPaye = metierPlanning.RecupererEvenementsSelonContrat(preavisEnBase.idCtt)
                    .FirstOrDefault(evt => evt.sEtCode == motifPreavisNonEffectuePaye &&
                                            evt.dDateDeb == preavisEnBase.dDateDeb && evt.dDateFin == preavisEnBase.dDateFin);

                if (evenementNPPaye != null)
                {
                    metierPlanning.SupprimerEvenement(evenementNPPaye.idId);
                }
            }

            tablePreavis.DeleteEnregistrement(idPreavis);
        }

        public ValeursDepart RecupererValeursDepartContrat(int idCtt)
        {
            var primesContrat = tablePrimeDepart.RecupererParContrat(idCtt);
            var tempsTravailDepItem = tableTempsTravailDepart.RecupererParContrat(idCtt);

            return new ValeursDepart(primesContrat.Select(p => new BRIDATOPrime_depart(p)).ToList(),
                tempsTravailDepItem.Select(t => new BRIDATOTemps_travail_depart(t)).ToList());
        }
        public bool VerifierAnterioriteSelonContrat(BRIDATOContrat contrat)
        {
            var enrCtt =  new BRIDATOEnrContrat();
            contrat.ExporterVersBRIDATOEnrContrat(ref enrCtt);
            return VerifierAnterioriteContrat(enrCtt);
        }
        internal bool VerifierAnterioriteContrat(BRIDATOEnrContrat enrCtt)
        {
            if (enrCtt == null)
            {
                throw new BRIDATOException("Contrat vide");
            }

            //Vérification de l'antériorité selon la période du motif de rupture choisi
            if (BRIDATOEnum.ChercherDansEnum<BRIDATOEnrContrat.MotifFinLicenciement>(enrCtt.sMotifFin))
            {
                //Si le choix du motif de rupture est en lien avec un licenciement, on prends la date de notification de rupture pour compter l'antériorité
                if (!enrCtt.DateNotifRupture.HasValue)
                    return false;

                return VerifierAnterioriteContratUnAn(enrCtt, enrCtt.DateNotifRupture.Value);
            }
            else if (enrCtt.sMotifFin == BRIDATOEnum.EnumEnChaine(BRIDATOEnrContrat.MotifRupture.LicenciementLongueMaladie))
            {
                //Si le choix du motif de rupture est en lien avec un licenciement pour longue maladie, on prends la date de sortie pour compter l'antériorité
                if (!enrCtt.DateSortie.HasValue)
                    return false;

                return VerifierAnterioriteContratUnAn(enrCtt, enrCtt.DateSortie.Value);
            }
            else 
            {
                //Sinon on prends la période de la période active au salarié pour compter l'antériorité
                return VerifierAnterioriteContratUnAn(enrCtt, RecupererPeriodePaie());
            }
        }

        /// <summary>
        /// Méthode outil pour retrouver l'antériorité d'un contrat en prenant en compte son ancienneté (1 an)
        /// </summary>
        /// <param name="ctt">L'enré du contrat</param>
        /// <param name="periodeReference">la période de référence avec laquelle vérifier l'antériorité</param>
        /// <returns></returns>
        private bool VerifierAnterioriteContratUnAn(BRIDATOEnrContrat ctt, DateTime periodeReference)
        {
            // Months between entry and the reference date, minus one, capped at 12. Each of those
            // previous months must be covered by a payslip.
            var nbMoisEcart = Bridato.UtilsDivers.DateTimeExtension.NombreDeMoisEntreDeuxDates(ctt.DateEntree, periodeReference) - 1;
            // On ne peut pas vérifier plus de 12 mois
            var nbMoisEcartMax = nbMoisEcart > 12 ? 12 : nbMoisEcart;
            return VerifierPresenceBulletin(ctt.idId, periodeReference, nbMoisEcartMax);
        }

        /// <summary>
        /// Méthode outil pour vérifier la présence d'un bulletin en base pour un contrats donné et sur l'intégralité d'une période.
        /// </summary>
        /// <param name="idCtt">identifiant du contrat à rechercher</param>
        /// <param name="periodeEnCours">Date de la période en cours</param>
        /// <param name="nbMoisEcart">Nombre de période a vérifié à partir de la période*</param>
        /// <returns></returns>
        private bool VerifierPresenceBulletin(int idCtt, DateTime periodeEnCours, int nbMoisEcart)
        {
            var bulletinsDuContrat = tableBulletin.RecupererParContrat(idCtt);
            // One missing month is enough to return false. With 0 or fewer months to check, the
            // result is true.
            for (int i = 1; i <= nbMoisEcart; i++)
            {
                if (!bulletinsDuContrat.Any(b => b.PeriodeCalcul.Contenir(periodeEnCours.AddMonths(-i))))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Méthode permettant de vérifier l'éligibilité à l'indemnité de licenciement d'un contrat
        /// </summary>
        /// <param name="contrat">Contrat concerné par le licenciement</param>
        public bool VerifierEligibiliteIndemniteLicenciement(BRIDATOContrat contrat)
        {

            var enrCtt = new BRIDATOEnrContrat();

            contrat.ExporterVersBRIDATOEnrContrat(ref enrCtt);

            //Condition pour ne pas lancer le calcul de l'ancienneté dans le cas où la date de sortie du contrat n'est pas renseignée (affichage de la page de départ par exemple)
            if (string.IsNullOrEmpty(enrCtt.dDateSortie))
            {
                return false;
            }

            // Enregistrement en objet BRIDATOEnrAnciennete de l'ancienneté que l'on souhaite récupérer
            var ancStarsTypLib = new BRIDATOEnrAnciennete();

            if (enrCtt.oSalarie == null)
                ancStarsTypLib.idSal = tableContrat.SelectUnEnregistrement(enrCtt.idId).oSalarie.idId;
            else
                ancStarsTypLib.idSal = enrCtt.oSalarie.idId;

            // Type correspondant du libellé "Date Entreprise" (EMPLOC.COB)
            ancStarsTypLib.sType = typeAncienneteEntreprise;

            // Récupération des données de l'ancienneté au tableau
            var tableAncStaTypLib = new BRIDATOTableAnciennete(cnx);
            var tabStaTypLib = tableAncStaTypLib.RecupererParFiltre(new BRIDATOEnrAnciennete[] { ancStarsTypLib });

            // Without that record the contract is not eligible.
            if (!tabStaTypLib.Any())
                return false;

            // Récuperation de la date associé à l'ancienneté
            var enrAnciennete = tabStaTypLib[0];

            // Comparaison entre la dernière date de la période et la date de l'ancienneté de l'entreprise
            int nbMois;

            // The notification date is used when present, otherwise the exit date; at least 8
            // months gives eligibility.
            if (String.IsNullOrEmpty(enrCtt.dDateNotifRupture))
            {
                // Si la date notification rupture est à "" comparaison entre la date de l'ancienneté et la date de sortie
                nbMois = Bridato.UtilsDivers.DateTimeExtension.NombreDeMoisEntreDeuxDates(enrAnciennete.Date, enrCtt.DateSortie.Value);

            }
            else
            {
                // Comparaison entre la date de l'ancienneté et la date de notification rupture
                nbMois = Bridato.UtilsDivers.DateTimeExtension.NombreDeMoisEntreDeuxDates(enrAnciennete.Date, enrCtt.DateNotifRupture.Value);
            }

            // Si comparaison renvoi une ancienneté de plus de 8 mois, on renvoie true, sinon false
            return nbMois >= nbMoisEligibleIndemnLicenciement;

        }
        /// <summary>
        /// Méthode permettant de vérifier la saisie de l'indeminité de licenciement dans la page Départ
        /// </summary>
        /// <param name="contrat">le contrat de départ</param>
        /// <param name="valeursDepart">les valeurs du départ</param>
        /// <return>la liste des erreurs</return>
        private List<Erreur> VerifierValeursDepart(BRIDATOContrat contrat, ValeursDepart valeursDepart)
        {
            var erreurs = new List<Erreur>();

            if (BRIDATOEnum.ChercherDansEnum<BRIDATOEnrContrat.MotifFauteLourdeGrave>(contrat.sMotifFin)
                   || BRIDATOEnum.ChercherDansEnum<BRIDATOEnrContrat.LicenciementAvecIndemnite>(contrat.sMotifFin)
                   || contrat.sMotifFin == BRIDATOEnum.EnumEnChaine(BRIDATOEnrContrat.MotifRupture.LicenciementLongueMaladie)
                   || contrat.sMotifFin == BRIDATOEnum.EnumEnChaine(BRIDATOEnrContrat.MotifRupture.LicenciementNonRespectObligationEmployeur))
            {
                if (contrat.iChoixCalculIndmRupt == 2)
                {
                    if (contrat.rBrut12Mois == 0)
                    {
                        erreurs.Add(new Erreur("Impossible d'enregistrer un brut des 12 derniers mois à 0€"));
                    }

                    if (contrat.rBrut3Mois == 0)
                    {
                        erreurs.Add(new Erreur("Impossible d'enregistrer un brut des 3 derniers mois à 0€"));
                    }

                    if (valeursDepart?.PrimeDepart != null)
                    {
                        foreach (var prime in valeursDepart.PrimeDepart)
                        {
                            if (prime.rMontant == 0)
                            {
                                erreurs.Add(new Erreur("Impossible d'enregistrer une prime de 0€"));
                            }

                            if (prime.iNbMois == 0)
                            {
                                erreurs.Add(new Erreur("Impossible d'enregistrer une prime avec un mois à 0"));
                            }
                        }
                    }

                    // A single working-time period is rejected; either none or at least two must
                    // be entered.
                    if (valeursDepart?.TempsTravailDepart != null && valeursDepart.TempsTravailDepart.Count() == 1)
                    {
                        erreurs.Add(new Erreur("Il faut au moins 2 périodes de renseigné"));
                    }
                    else if (valeursDepart?.TempsTravailDepart != null)
                    {
                        foreach (var tempsTravailDepart in valeursDepart.TempsTravailDepart)
                        {
                            if (String.IsNullOrEmpty(tempsTravailDepart.dDateDeb) || String.IsNullOrEmpty(tempsTravailDepart.dDateFin))
                            {
                                erreurs.Add(new Erreur("Les dates de début et de fin doivent être renseignées dans les périodes"));
                            }

                            if (tempsTravailDepart.DateDeb > tempsTravailDepart.DateFin)
                            {
                                erreurs.Add(new Erreur("La date de début doit précéder la date de fin dans les périodes"));
                            }

                            if (tempsTravailDepart.rNbHeure == 0)
                            {
                                erreurs.Add(new Erreur("La quotité mensuelle de temps de travail doit être renseigné dans les périodes"));
                            }
                        }
                    }
                }
                else if(contrat.iChoixCalculIndmRupt == 0)
                {
                    erreurs.Add(new Erreur("Un choix est requis pour le calcul des indemnités de rupture"));
                }
            }

            return erreurs;
        }

        private BRIDATOEnrTemps_travail_depart RecupererTempsTravailDepart(int idTtd)
        {
            return tableTempsTravailDepart.SelectUnEnregistrement(idTtd);
        }
        /// <summary>
        /// Méthode permettant d'affecter un rappelé
        /// </summary>
        /// <param name="idSal">l'id du salarié</param>
        /// <param name="rappel">si les contrats du salarié sont rappelés</param>
        public void AffecterRappel(int idSal, bool rappel)
        {
            var cttSalarie = tableContrat.RecupererParSalarie(idSal);

            foreach (var ctt in cttSalarie)
            {
                ctt.bRappele = rappel;
                if (rappel)
                {
                    // Recalling a contract resets its state to 0; cancelling a recall leaves the
                    // state unchanged.
                    ctt.iEtat = 0;
                }
            }

            tableContrat.SauvegardeEnregistrements(cttSalarie);
        }
        /// <summary>
        /// Méthoded de sauvegarde des contrats d'un salarié pour la fonctionnalité rappel.
        /// </summary>
        /// <param name="idsCtts">les id des contrats concernés</param>
        /// <param name="estRappele">si les contrats sont rappelés</param>
        public BRIDATOContrat[] SauvegarderRappelContrats(int[] idsCtts, bool estRappele)
        {
            var contratsASave = RecupererContratsEnEntite(idsCtts);
            foreach (var ctt in contratsASave)
            {
                ctt.bRappele = estRappele;
            }

            if (contratsASave.Length == 0)
            {
                return new BRIDATOContrat[0];
            }

            tableContrat.Sauvegarder(contratsASave);
            return contratsASave;
        }

        /// <summary>
        /// Méthode permettant de vérifier les code zone contrat conditionnel.
        /// </summary>
        /// <param name="contrat">le contrat à tester</param>
        /// <return>la liste des erreurs</return>
        private List<Erreur> VerifierZccliCode(BRIDATOContrat contrat)
        {
            var erreurs = new List<Erreur>();

            if (RecupererListeZoneContratConditionnelle(contrat.sPcCode).Any() && string.IsNullOrEmpty(contrat.sZccliCode))
                erreurs.Add(new Erreur("Le champ 'Service' est requis avec ce 'numéro de brochure' ", nameof(contrat.sZccliCode)));

            return erreurs;
        }

        /// <summary>
        /// Méthode permettant de récupérer la zone contrat conditionnelle selon le pcCode.
        /// </summary>
        /// <param name="pcCode">le code brochure concerné</param>
        /// <return>la liste des zones contrat conditionnelles</return>
        public BRIDATOEnrZone_contrat_conditionnelle_liste[] RecupererListeZoneContratConditionnelle(string pcCode)
        {
            if (String.IsNullOrEmpty(pcCode))
                return new BRIDATOEnrZone_contrat_conditionnelle_liste[] { };

            var param = new BRIDATOEnrZone_contrat_conditionnelle_liste();
            param.sPcCode = pcCode;
            var table = new BRIDATOTableZone_contrat_conditionnelle_liste((BRIDATOBddCnx)cnxCommun);
            table.SQLSelectEnregistrements(new BRIDATOEnrZone_contrat_conditionnelle_liste[] { param },"","");

            return table.enregistrements;
        }
        public bool VerifierPresenceRegimeEqui(string pcCode)
        {
            if (string.IsNullOrWhiteSpace(pcCode))
                return false;
            var enrZone = tableParamConvCommun.SelectUnEnregistrement(pcCode);
            return enrZone?.bRegimeEqui ?? false;
        }
        /// <summary>
        /// Ctrl si on doit actualiser les anciennetés pour un contrat, ce code pourrait surement être déplacé,
        /// SauvegarderContratsEtAppliquerDonnees semble trop orienté sur la sauvegarde rapide car unitaire et actuellement on ne part que des entités
        /// </summary>
        /// <param name="contrat">Le contrat entité à vérifier</param>
        private void ActualiserAnciennete(BRIDATOContrat contrat)
        {
            if (!string.IsNullOrWhiteSpace(contrat.dDateEntree))
            {
                var anciennetes = metierAnciennete.RecupererAnciennetesDuContratSalarieAvecActualisation(contrat);

                foreach (var anciennete in anciennetes)
                {
                    anciennete.Date = contrat.DateEntree.Value;
                    // Only seniority records with no contract are attached to this contract;
                    // records that already have one keep it.
                    anciennete.idCtt = anciennete.idCtt == 0 ? contrat.idId : anciennete.idCtt;
                }

                metierAnciennete.SauvegarderAnciennete(anciennetes);

            }
        }

        internal BRIDATOContrat[] ConvertirEnrsContratsEnEntite(BRIDATOEnrContrat[] enrs)
        {
            return enrs.Select(enr => new BRIDATOContrat(enr)
            {
                Nom = enr.oSalarie.NomAffichage,
                Prenom = enr.oSalarie.sPrenom,
                Matricule = enr.oSalarie.sMatricule
            })
                .ToArray();
        }

        public Dictionary<string, string> RecupererListeLibelleEmploi()
        {
            return RecupererContrats().Select(c => c.sLibelleEmploi)
                .Where(libelle => !string.IsNullOrWhiteSpace(libelle))
                .Distinct()
                .ToDictionary(libelle => libelle, libelle => libelle);
        }

        public Dictionary<string, string> RecupererListeModaliteActivite() => BRIDATOEnum.ConvertirEnDictionnaire<BRIDATOEnrContrat.ModaliteActivite>();

        /// <summary>
        /// Compares against the forfait heures code; a null unit gives false.
        /// </summary>
        internal static bool EstForfaitHeure(string uniteMesure)
        {
            return uniteMesure == BRIDATOEnum.EnumEnChaine(BRIDATOEnrContrat.UniteMesure.ForfaitHeure);
        }
    }
}

using System.ComponentModel;

namespace BRIDATO.PaieExpert.Metier.SaisieEnLot
{
    /// <summary>
    /// Holds the bulk-edit enums. Each EnumColonneSaisieEnLot member carries a Description that
    /// gives the label shown to the user. EnumGroupeColonneSaisieEnLot lists the groups used for
    /// autocompletion. EnumTypeColonneSaisieEnLot gives the value type of a column. No member has
    /// an explicit value, so each number follows declaration order. Inserting or reordering a
    /// member shifts every later number, which matters wherever those numbers are stored or
    /// compared.
    /// </summary>
    public class BRIDATOEnumsSaisieEnLot
    {

        /// <summary>
        /// Colonnes disponibles en saisie en lot
        /// </summary>
        public enum EnumColonneSaisieEnLot
        {
            /// <summary>
            /// Services/Equipes
            /// </summary>
            [Description("Services/Equipes")] ServicesEquipes,

            //     Onglet Modes de règlement

            /// <summary>
            /// Mode de réglement
            /// </summary>
            [Description("Mode de règlement")] ModeReglement,

            /// <summary>
            /// Iban
            /// </summary>
            [Description("IBAN")] Iban,

            /// <summary>
            /// Bic
            /// </summary>
            [Description("BIC")] Bic,

            //     Onglet Conventionnel > Convention collective

            /// <summary>
            /// Idcc
            /// </summary>
            [Description("IDCC")] Idcc,

            /// <summary>
            /// Paramètre Conventionnel
            /// </summary>
            [Description("Paramètre conventionnel")]
            ParamConventionnel,

            //     Onglet Conventionnel > Période d'emploi

            /// <summary>
            /// Libellé emploi
            /// </summary>
            [Description("Libellé de l'emploi")] LibelleEmploi,

            /// <summary>
            /// Date de début contrat
            /// </summary>
            [Description("Date début contrat")] DateDebContrat,

            /// <summary>
            /// Date de fin contrat
            /// </summary>
            [Description("Date fin contrat")] DateFinContrat,


            //     Onglet Conventionnel > Contrat

            /// <summary>
            /// Nature Contrat
            /// </summary>
            [Description("Nature contrat")] NatureContrat,

            /// <summary>
            /// Dispositif de politique publique
            /// </summary>
            [Description("Dispo politique publique")]
            DispoPolitiquePublique,

            /// <summary>
            /// Motif recours
            /// </summary>
            [Description("Motif de recours")] MotifRecours,

            /// <summary>
            /// Diplome prepare
            /// </summary>
            [Description("Diplôme préparé")] DiplomePrepare,

            /// <summary>
            /// Date de debut forma
            /// </summary>
            [Description("Date début formation")] DateDebFormation,

            /// <summary>
            /// Date de fin forma
            /// </summary>
            [Description("Date fin formation")] DateFinFormation,


            //     Onglet Conventionnel > Données conventionnelles

            /// <summary>
            /// Statut Conventionnel
            /// </summary>
            [Description("Statut conventionnel")] StatutConventionnel,

            /// <summary>
            /// Statut retraite
            /// </summary>
            [Description("Statut retraite")] StatutRetraite,


            //     Onglet Conventionnel > Temps de travail

            /// <summary>
            /// Modalité temps travail
            /// </summary>
            [Description("Modalité temps de travail")]
            ModaliteTempsTravail,

            /// <summary>
            /// Unité de mesure
            /// </summary>
            [Description("Unité de mesure")] UniteMesure,

            /// <summary>
            /// Type_forfait_heures
            /// </summary>
            [Description("Type forfait heures")] TypeForfaitHeures,

            //     Onglet Conventionnel > Compteurs

            /// <summary>
            /// Qualification
            /// </summary>
            [Description("Qualification")] Qualification,

            /// <summary>
            /// Categorie
            /// </summary>
            [Description("Catégorie")] Categorie,

            /// <summary>
            /// Indice
            /// </summary>
            [Description("Indice")] Indice,

            /// <summary>
            /// Coef
            /// </summary>
            [Description("Coefficient")] Coef,

            /// <summary>
            /// Coef suppl
            /// </summary>
            [Description("Coefficient supplémentaire")]
            CoefSupplementaire,

            //     Onglet Conventionnel
            /// <summary>
            /// Tableau champs calcul CC
            /// </summary>
            [Description("Champs tableau CC")] ChampsTableauCC,

            //     Onglet Compteurs

            /// <summary>
            /// CP acquis en cours
            /// </summary>
            [Description("CP acquis en cours")] CPAcquisEnCours,

            /// <summary>
            /// CP pris en cours
            /// </summary>
            [Description("CP pris en cours")] CPPrisEnCours,

            /// <summary>
            /// Les provisions debit cp en cours
            /// </summary>
            [Description("Provision CP en cours")]
            ProvisionCPEnCours,

            /// <summary>
            /// CP acquis N
            /// </summary>
            [Description("CP N acquis")] CPNAcquis,

            /// <summary>
            /// CP pris N
            /// </summary>
            [Description("CP N pris")] CPNPris,

            /// <summary>
            /// Taux journalier N
            /// </summary>
            [Description("Taux journalier N")] TauxJournalierN,

            /// <summary>
            /// CP acquis Moins 1
            /// </summary>
            [Description("CP N-1 acquis")] CPNMoins1Acquis,

            /// <summary>
            /// CP pris Moins 1
            /// </summary>
            [Description("CP N-1 pris")] CPNMoins1Pris,

            /// <summary>
            /// Taux journalier Moins 1
            /// </summary>
            [Description("Taux journalier N-1")] TauxJournalierNMoins1,


            /// <summary>
            /// CP acquis en cours
            /// </summary>
            [Description("CP conv acquis en cours")]
            CPConvAcquisEnCours,

            /// <summary>
            /// CP conv pris en cours
            /// </summary>
            [Description("CP conv pris en cours")] CPConvPrisEnCours,

            /// <summary>
            /// Les provisions debit cp conv en cours
            /// </summary>
            [Description("Provision CP conv en cours")]
            ProvisionCPConvEnCours,

            /// <summary>
            /// CP conv acquis N
            /// </summary>
            [Description("CP conv N acquis")] CPConvNAcquis,

            /// <summary>
            /// CP conv pris N
            /// </summary>
            [Description("CP conv N pris")] CPConvNPris,

            /// <summary>
            /// Taux journalier conv N
            /// </summary>
            [Description("Taux journalier CP conv N")]
            TauxJournalierCPConvN,

            /// <summary>
            /// CP conv acquis Moins 1
            /// </summary>
            [Description("CP conv N-1 acquis")] CPConvNMoins1Acquis,

            /// <summary>
            /// CP conv pris Moins 1
            /// </summary>
            [Description("CP conv N-1 pris")] CPConvNMoins1Pris,

            /// <summary>
            /// Taux journalier conv Moins 1
            /// </summary>
            [Description("Taux journalier CP Conv N-1")]
            TauxJournalierCPConvNMoins1,


            /// <summary>
            /// RC acquis
            /// </summary>
            [Description("RC acquis")] RCAcquis,

            /// <summary>
            /// RC pris
            /// </summary>
            [Description("RC pris")] RCPris,

            /// <summary>
            /// RTT acquis
            /// </summary>
            [Description("RTT acquis")] RttAcquis,

            /// <summary>
            /// RTT pris
            /// </summary>
            [Description("RTT pris")] RttPris,


            //     Onglet Risques

            /// <summary>
            /// Code régime vieillesse de base
            /// </summary>
            [Description("Vieillesse - Code régime de base")]
            VieillesseCodeRegimeBase,

            /// <summary>
            /// Code régime maladie maternité invalidité décés de base
            /// </summary>
            [Description("Maladie - Code régime de base")]
            MaladieCodeRegimeBase,

            /// <summary>
            /// Code délégataire maladie 
            /// </summary>
            [Description("Maladie - Code délégataire")]
            MaladieCodeDelegataire,

            /// <summary>
            /// Complément de base au régime obligatoire Maladie maternité invalidité décès
            /// </summary>
            [Description("Maladie - Complément de base au régime obligatoire")]
            MaladieComplBaseRegimeOblig,

            /// <summary>
            /// Code régime accident du travail maladie professionnelle de base
            /// </summary>
            [Description("Accident de travail - Code régime de base")]
            AccidentTravailCodeRegimeBase,

            //     Onglet Divers

            /// <summary>
            /// Nb jours repos annuels
            /// </summary>
            [Description("Nombre de jours de repos annuels")]
            NombreJrsReposAnnuels
        }

        /// <summary>
        /// Groupes de colonnes disponibles en saisie en lot (pour l'affichage dans l'autocomplétion)
        /// </summary>
        public enum EnumGroupeColonneSaisieEnLot
        {
            /// <summary>
            /// Services/Equipes
            /// </summary>
            [Description("Services/Equipes")]
            ServicesEquipes,

            /// <summary>
            /// Mode de reglement
            /// </summary>
            [Description("Mode de règlement")]
            ModeReglement,

            /// <summary>
            /// Convention collective
            /// </summary>
            [Description("Convention collective")]
            ConventionCollective,

            /// <summary>
            /// Période d'emploi
            /// </summary>
            [Description("Période d'emploi")]
            PeriodeEmploi,

            /// <summary>
            /// Contrat
            /// </summary>
            [Description("Contrat")]
            Contrat,

            /// <summary>
            /// Temps travail
            /// </summary>
            [Description("Temps de travail")]
            TempsTravail,

            /// <summary>
            /// Donnees conventionnelles
            /// </summary>
            [Description("Données conventionnelles")]
            DonneesConventionnelles,

            /// <summary>
            /// Compteurs
            /// </summary>
            [Description("Compteurs")]
            Compteurs,

            /// <summary>
            /// Risques
            /// </summary>
            [Description("Risques")]
            Risques
        }

        /// <summary>
        /// Typage des colonnes disponibles en saisie en lot
        /// </summary>
        public enum EnumTypeColonneSaisieEnLot
        {
            /// <summary>
            /// Int
            /// </summary>
            Int,

            /// <summary>
            /// Float
            /// </summary>
            Float,

            /// <summary>
            /// String
            /// </summary>
            String,

            /// <summary>
            /// Boolean
            /// </summary>
            Boolean,

            /// <summary>
            /// Date
            /// </summary>
            Date,

            /// <summary>
            /// List
            /// </summary>
            List,
            /// <summary>
            /// List Avec Valeur
            /// </summary>
            ComboBox
        }
    }
}

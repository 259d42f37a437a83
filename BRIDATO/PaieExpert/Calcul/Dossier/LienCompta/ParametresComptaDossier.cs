using System;

namespace BRIDATO.PaieExpert.Calcul.Dossier.LienCompta
{
    /// <summary>
    /// Paramètres pour le dossier
    /// </summary>
    internal readonly struct ParametresComptaDossier
    {
        /// <summary>
        /// Pour les virements et pour les OD, on force une ventilation par individu
        /// Cette ventilation est basée sur le matricule du salarié
        /// </summary>
        public readonly ODVentilationSalarie VentilationSalarie;

        /// <summary>
        /// Le journal physique à utiliser pour les écritures d'OD
        /// </summary>
        public readonly string JournalOperationsDiverses;

        /// <summary>
        /// Le journal physique à utiliser pour les écritures de virements
        /// </summary>
        public readonly string JournalVirements;

        /// <summary>
        /// Crée les paramètres du lien comptable du dossier à partir des valeurs fournies en paramètre.
        /// Les valeurs correspondent à l'enregistrement des paramètres du lien comptable du dossier dans la table "ParametreDossier".
        /// </summary>
        /// <param name="journalOd">Code du journal à utiliser pour les écritures d'OD. Correspond au champ BRIDATOTablePARAM_DOSSIER.LienCompta_JournalOd</param>
        /// <param name="journalVirements">Code du journal à utiliser pour les écritures de virement. Correspond au champ BRIDATOTablePARAM_DOSSIER.LienCompta_JournalVirements</param>
        /// <param name="ventilationSalarie">
        /// Type de ventilation par salarié pour les écritures lettrées au niveau de l'individu (écritures de virements et écritures d'OD). 
        /// le type et la longueur sont sérialisés. Correspond au champ "BRIDATOTablePARAM_DOSSIER.ComptaVentilationSalarie"
        /// </param>
        public ParametresComptaDossier(string journalOd, string journalVirements, string ventilationSalarie)
        {
            // Values are stored as given, with no check for null or empty journal codes.
            JournalOperationsDiverses = journalOd;
            JournalVirements = journalVirements;
            // Parse never throws: an empty, malformed or unknown ventilation string gives the
            // default value, with type 0 and both lengths 0.
            VentilationSalarie = ODVentilationSalarie.Parse(ventilationSalarie);
        }
    }
}

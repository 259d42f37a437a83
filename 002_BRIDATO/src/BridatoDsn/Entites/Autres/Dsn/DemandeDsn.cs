using Bridato.UtilsDivers;
using BRIDATO.PaieExpert.Gestion.Dossier;

namespace BridatoDsn.Entites.Autres.Dsn
{
    /// <summary>
    /// Nature of a DSN (S20.G00.05.001), as stored in the DSN requests of the supervisor data.
    /// </summary>
    [TailleEnChaine(2)]
    public enum NatureDsn
    {
        /// <summary>Signalement d'arrêt de travail (accident du travail, maladie professionnelle).</summary>
        EvtAtMp_Prev = 2,
        /// <summary>Signalement de reprise suite à arrêt de travail.</summary>
        EvtAtMp_Rep = 4,
        /// <summary>Signalement amorçage des données variables de cotisation.</summary>
        Amorcage = 6
    }

    /// <summary>
    /// Type of a DSN (S20.G00.05.002).
    /// </summary>
    [TailleEnChaine(2)]
    public enum TypeDsn
    {
        /// <summary>Déclaration d'un événement (normale).</summary>
        EVTANNUEL = 1,
        /// <summary>Annule et remplace intégral.</summary>
        ANNULE_REMPLACE = 3,
        /// <summary>Déclaration normale du mois (même code que celle d'un événement).</summary>
        Mensuelle = 1
    }

    /// <summary>
    /// Field of the supervisor data a DSN request is made for.
    /// </summary>
    [TailleEnChaine(2)]
    public enum ChampDsn
    {
        /// <summary>Événement d'arrêt de travail.</summary>
        EvtAT = 1,
        /// <summary>Contrats d'un amorçage des données variables de cotisation.</summary>
        BlocAmorcage = 2
    }

    /// <summary>
    /// States of a DSN request written on the supervisor DSN data by the DSN bootstrap.
    /// </summary>
    public enum EtatXMLDSN
    {
        /// <summary>The request is created; the next DSN calculation takes it.</summary>
        Creee = BRIDATOEnrDonnees_superviseur_dsn.EtatDsn.AttenteCalcul
    }

    /// <summary>
    /// States of a DSN request: those of the supervisor DSN data (DONNEES_SUPERVISEUR_DSN.DSD_I_ETAT).
    /// </summary>
    public static class TypeEtatDsn
    {
        /// <summary>The DSN data are to be created by the next DSN calculation.</summary>
        public const BRIDATOEnrDonnees_superviseur_dsn.EtatDsn ACreerDonneesDsn = BRIDATOEnrDonnees_superviseur_dsn.EtatDsn.AttenteCalcul;
        /// <summary>The DSN file has been generated.</summary>
        public const BRIDATOEnrDonnees_superviseur_dsn.EtatDsn Genere = BRIDATOEnrDonnees_superviseur_dsn.EtatDsn.Generee;
    }

    public static class NatureDsnExtension
    {
        /// <summary>Stored code of the nature ("02").</summary>
        public static string EnChaine(this NatureDsn nature) => BRIDATOEnum.EnumEnChaine(nature);
    }

    public static class TypeDsnExtension
    {
        /// <summary>Stored code of the type ("01").</summary>
        public static string EnChaine(this TypeDsn type) => BRIDATOEnum.EnumEnChaine(type);
    }

    public static class ChampDsnExtension
    {
        /// <summary>Stored code of the field ("01").</summary>
        public static string EnChaine(this ChampDsn champ) => BRIDATOEnum.EnumEnChaine(champ);
    }
}

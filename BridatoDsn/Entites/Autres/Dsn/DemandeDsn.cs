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
        Amorcage = 6,
        /// <summary>DSN mensuelle; the calculation also names it CHAINE, Individuelle, eDeclaration and DSN_00005_DEFAUTS.</summary>
        DSNMensuelle = 1,
        CHAINE = DSNMensuelle,
        Individuelle = DSNMensuelle,
        eDeclaration = DSNMensuelle,
        DSN_00005_DEFAUTS = DSNMensuelle,
        /// <summary>Signalements of a sick leave and of the return, as the calculation names them; CorrectiveAnnule is the
        /// return, whose stoppage block carries its date and reason.</summary>
        IJBase = EvtAtMp_Prev,
        IJComplement = EvtAtMp_Rep,
        CorrectiveAnnule = EvtAtMp_Rep,
        /// <summary>Signalement fin du contrat de travail.</summary>
        DSNFin = 5,
        /// <summary>Natures the calculation tests for and no request of this library asks for.</summary>
        Regularisation = 50,
        Semestrielle = 51,
        Neant = 52,
        SignalementDDTF = 53,
        CorrectiveCorrige = 55,
        CorrectiveExhaustive = 56,
        DSN_00006_TTS = 57,
        Declaration = 58,
        DclRemplacementIndividuel = 59,
        DecRemplacementGroupe = 60,
        DeclarationFacultative = 61,
        FRAIS_DE_SANTE = 62,
        INDEMNISATION = 63,
        eAnnule = 64,
        eRegularisation = 65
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
        Mensuelle = 1,
        /// <summary>Annule et remplace, as the calculation names it.</summary>
        Rectificative = ANNULE_REMPLACE,
        /// <summary>Types the calculation tests for and no request of this library asks for.</summary>
        Regularisation_Re_calcul = 50,
        SOCIAL = 51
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
        BlocAmorcage = 2,
        /// <summary>Declarations to the complementary pension funds only.</summary>
        CRC = 3,
        /// <summary>Declarations to the social protection bodies (OPS) only.</summary>
        OPS = 4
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
        /// <summary>Nature of a stored code ("01"); an empty code reads as 0.</summary>
        public static NatureDsn ToNatureDsn(this string code) => (NatureDsn)(int.TryParse(code, out int v) ? v : 0);
    }

    public static class TypeDsnExtension
    {
        /// <summary>Stored code of the type ("01").</summary>
        public static string EnChaine(this TypeDsn type) => BRIDATOEnum.EnumEnChaine(type);
        /// <summary>Type of a stored code ("01"); an empty code reads as 0.</summary>
        public static TypeDsn ToTypeDsn(this string code) => (TypeDsn)(int.TryParse(code, out int v) ? v : 0);
    }

    public static class ChampDsnExtension
    {
        /// <summary>Stored code of the field ("01").</summary>
        public static string EnChaine(this ChampDsn champ) => BRIDATOEnum.EnumEnChaine(champ);
        /// <summary>Field of a stored code ("01"); an empty code reads as 0 (no field).</summary>
        public static ChampDsn ToChampDsn(this string code) => (ChampDsn)(int.TryParse(code, out int v) ? v : 0);
    }
}

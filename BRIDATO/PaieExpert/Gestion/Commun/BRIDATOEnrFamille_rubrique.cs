using System;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;
using BRIDATO.SQL;
using static BRIDATO.SQL.BRIDATOAttributRubriqueBdd;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
    /// Enregistrement de la table FAMILLE
    /// 
    /// *** Généré par CodeASQL - le 15/09/2020 à 15:14:30
    /// *** Ne pas modifier par la main, il sentirait la sueur humaine.
    /// 
    /// Contenu :
    ///     * BRIDATOTableFamille correspond à une "Table informatique" de la base de données.
    ///         Elle permet d'effectuer les opérations de select, update et delete en se basant sur l'objet BRIDATOEnrFamille.
    ///     * BRIDATOEnrFamille correspond à un "Enregistrement informatique" de la base de données.
    ///         Il représente un enregistrement avec les attributs (type) et valeurs de ses champs dans la base de données (à date).
    /// 
    /// Résumé des Tables informatiques :
    ///     * Tables principales :
    ///         FAMILLE
    ///         (CODE) : Code
    ///         Table des familles de rubriques et relations associées
    ///         Etendues de couverture : GENERIQUE
    ///     * Tables de liaisons :
    ///         FAMILLE_RUBRIQUE (FAM_CODE) Table des familles de rubriques et relations associées
    ///     * Vues personnalisées :
    ///         (néant) - BRIDATOVueFamille
    ///

    [KbmIndexDefComplet("CLEUNIQUE", IndexOption.Unique, "RUB_ID", new string[] { "FAM_CODE" })]
    [BRIDATOAttributTableBdd("FAMILLE_RUBRIQUE")]
    public class BRIDATOEnrFamille_rubrique : BRIDATOEnr
    {
        // FR_ID is the primary key; the unique index declared on the class covers RUB_ID with
        // FAM_CODE.
        [BRIDATOAttributRubriqueBdd("FR_ID", true, ACDSQLConst.Undefined, true)]          private int              private_idId = 0;               // Internal Access (needed for getter/setter definition)
        [BRIDATOAttributRubriqueBdd("RUB_ID", false, "0", true)]                                  private int              private_idRub = 0;               // Internal Access (needed for getter/setter definition)
        // FAM_CODE links to FAMILLE; length 1 to 32, matching the truncation in the setter.
        [BRIDATOAttributRubriqueBdd("FAM_CODE", false, ACDSQLConst.Undefined, true, false, 1, 32)]   private string           private_sFamCode = "";           // Internal Access (needed for getter/setter definition)
        // FR_VALEUR is limited to 64 characters, matching the setter.
        [BRIDATOAttributRubriqueBdd("FR_VALEUR", false, ACDSQLConst.Undefined, true, false, 1, 64)]   private string           private_sValeur = "";            // Internal Access (needed for getter/setter definition)

        public BRIDATOEnrFamille_rubrique() : base() {}

        /// <summary>
        /// BRIDATO méthode système : retourne le type de la "table informatique"
        /// </summary>
        /// <returns>Type de la "table informatique"</returns>
        public override Type getTypeBRIDATOTable()
            => typeof(BRIDATOTableFamille_rubrique);

        /// <summary>
        /// Conversion en string de l'enregistrement
        /// </summary>
        /// <returns>Retourne le contenu des clés primaires ; séparateur = ;   par défaut</returns>
        public override string ToString() => private_idId.ToString();

        /// <summary>
        /// idId - attribut (Integer)
        /// </summary>
        public int idId
        {
            get { return private_idId; }
            // Change is recorded only when the value actually differs, so re-assigning the same id
            // leaves the modification history untouched.
            set { if (value != private_idId) { private_idId = value;        AjouteHistoriqueModification("private_idId"); } }
        }

        /// <summary>
        /// idRub - attribut (Integer)
        /// </summary>
        public int idRub
        {
            get { return private_idRub; }
            set { if (value != private_idRub) { private_idRub = value;        AjouteHistoriqueModification("private_idRub"); } }
        }

        /// <summary>
        /// sFamCode - attribut clé étrangère (String)
        /// </summary>
        public string sFamCode
        {
            get { return private_sFamCode; }
            // Null becomes empty; longer input is silently cut to 32 characters, e.g. a
            // 40-character code keeps its first 32. History is written only on a real change.
            set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sFamCode) { if (!String.IsNullOrEmpty(value) && (value.Length > 32)) value = value.Substring(0, 32);         private_sFamCode = value;        AjouteHistoriqueModification("private_sFamCode"); } }
        }

        /// <summary>
        /// sValeur - attribut (String)
        /// </summary>
        public string sValeur
        {
            get { return private_sValeur; }
            // Same rule as sFamCode with a 64-character limit; truncation is silent, so no error
            // reaches the caller.
            set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sValeur) { if (!String.IsNullOrEmpty(value) && (value.Length > 64)) value = value.Substring(0, 64);         private_sValeur = value;        AjouteHistoriqueModification("private_sValeur"); } }
        }
    }
}

/*
 * Maps a COLONNES_SAISIE_CUMUL_ELEMENTS row: its own id, two integer columns named CSC_ID and
 * RUB_ID, a boolean flag and an 8-character text. The CSC_ID column name is the same one used for
 * the key of the COLONNES_SAISIE_CUMUL record. Every setter, boolean included, stores and reports
 * through AjouteHistoriqueModification only when the value actually changes. Text is normalised
 * from null to "" and cut to 8 characters.
 */
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
    //--------------------------------------------------------------------
	// Classe BRIDATOEnrColonnes_saisie_cumul_elements définissant l'enregistrement de base de donnée de la table Colonnes_saisie_cumul_elements
	//--------------------------------------------------------------------
	[BRIDATOAttributTableBdd("COLONNES_SAISIE_CUMUL_ELEMENTS", false, false)]
    public class BRIDATOEnrColonnes_saisie_cumul_elements : BRIDATOEnr
    {
        [BRIDATOAttributRubriqueBdd("CSCE_ID"          , true, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATO_NULLE,  true, false, 71,  0)]		private int     private_idId               = 0;
        /// <summary>
        /// Column CSC_ID here is held in idCsc, while this record's own key column is CSCE_ID.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CSC_ID"          , false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATO_NULLE,  true, false, 71,  0)]		private int     private_idCsc              = 0;
        [BRIDATOAttributRubriqueBdd("RUB_ID"         , false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATO_NULLE, true, false, 71,  0)]		private int     private_idRub        = 0;
        /// <summary>
        /// The boolean column gives "false" as its third attribute argument, where the integer
        /// columns give BRIDATO_NULLE.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CSCE_B_NEG"        , false, "false",  true, false, 71,  0)]		private bool    private_bNeg               = false;
        [BRIDATOAttributRubriqueBdd("CSCE_ELT_RUB"   , false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATO_NULLE,  true, false, 71,  8)]		private string  private_sEltRub       = "";
        public BRIDATOEnrColonnes_saisie_cumul_elements()
            : base()
        {
        }
        // Retourne le type de la table correspondant à l'enregistrement
        public override System.Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableColonnes_saisie_cumul_elements);
        }
        public override string ToString()
        {
            // Returns CSCE_ID as text, for example 5 gives "5".
            return private_idId.ToString();
        }
        public int  idId               { get { return private_idId; }                                                                                                     set { if (value != private_idId) { private_idId = value; AjouteHistoriqueModification("private_idId"); } } }
        public int  idCsc              { get { return private_idCsc; }                                                                                                     set { if (value != private_idCsc) { private_idCsc = value; AjouteHistoriqueModification("private_idCsc"); } } }
        public int  idRub        { get { return private_idRub; }                                                                                                     set { if (value != private_idRub) { private_idRub = value; AjouteHistoriqueModification("private_idRub"); } } }
        /// <summary>
        /// Cut to 8 characters, so "ABCDEFGHI" is stored as "ABCDEFGH"; null becomes "".
        /// </summary>
        public string sEltRub    { get { return private_sEltRub; }    set { if (string.IsNullOrEmpty(value)) { value = ""; } if (value != private_sEltRub) { if (!string.IsNullOrEmpty(value) && value.Length > 8) { value = value.Substring(0, 8); } private_sEltRub = value; AjouteHistoriqueModification("private_sEltRub"); } } }
        /// <summary>
        /// Boolean setter following the integer pattern: a change is recorded only when the flag
        /// flips, so setting false on a new record does nothing.
        /// </summary>
        public bool bNeg               { get { return private_bNeg; }                                                                                                       set { if (value != private_bNeg) { private_bNeg = value; AjouteHistoriqueModification("private_bNeg"); } } }
	}
}

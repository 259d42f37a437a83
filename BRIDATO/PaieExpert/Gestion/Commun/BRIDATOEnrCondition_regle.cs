/*
 * Maps a CONDITION_REGLE row with its own id, an integer REG_ID column and a 50-character label.
 * The record's CR_ID column name is the same one the CONDITION_CRITERE record uses for its CR_ID
 * field. Setters store and report through AjouteHistoriqueModification only on a real change, and
 * the label setter turns null into "" and truncates.
 */
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
    //--------------------------------------------------------------------
	// Classe BRIDATOEnrCondition_regle définissant l'enregistrement de base de donnée de la table Condition_regle
	//--------------------------------------------------------------------
	[BRIDATOAttributTableBdd("CONDITION_REGLE", false, false)]
    public class BRIDATOEnrCondition_regle : BRIDATOEnr
    {
        [BRIDATOAttributRubriqueBdd("CR_ID"      , true , BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATO_NULLE, true, false,  1,  0)]			private int     private_idId             = 0;
        /// <summary>
        /// REG_ID gives "0" as the third attribute argument, unlike CR_ID, which gives
        /// BRIDATO_NULLE.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("REG_ID"     , false, "0",  true, false, 1, 0)]		private int    private_idReg             = 0;
        [BRIDATOAttributRubriqueBdd("CR_LIBELLE"   , false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATO_NULLE,  true, false, 1, 50)]		private string  private_sLibelle = "";
        public BRIDATOEnrCondition_regle()
            : base()
        {
        }
        // Retourne le type de la table correspondant à l'enregistrement
        public override System.Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableCondition_regle);
        }
        public override string ToString()
        {
            // Returns CR_ID as decimal text, for example 4 gives "4".
            return private_idId.ToString();
        }
        public int  idId             { get { return private_idId; }                                                                                                     set { if (value != private_idId) { private_idId = value; AjouteHistoriqueModification("private_idId"); } } }
        /// <summary>
        /// Assigning the REG_ID already held does nothing.
        /// </summary>
        public int idReg            { get { return private_idReg; }                                                                                                      set { if (value != private_idReg) { private_idReg = value; AjouteHistoriqueModification("private_idReg"); } } }
        /// <summary>
        /// Labels over 50 characters keep their first 50, matching the attribute.
        /// </summary>
        public string sLibelle    { get { return private_sLibelle; }    set { if (string.IsNullOrEmpty(value)) { value = ""; } if (value != private_sLibelle) { if (!string.IsNullOrEmpty(value) && value.Length > 50) { value = value.Substring(0, 50); } private_sLibelle = value; AjouteHistoriqueModification("private_sLibelle"); } } }
	}
}

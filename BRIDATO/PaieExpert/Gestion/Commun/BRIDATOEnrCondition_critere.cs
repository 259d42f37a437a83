/*
 * Maps a CONDITION_CRITERE row: its own id, the CR_ID and REF_ID integer columns, an exclusion
 * flag and a 45-character label. CR_ID carries the same column name as the key of the
 * CONDITION_REGLE record. CRI_ID is the column name the CRITERE_VALEURS record also uses. Each
 * setter writes and calls AjouteHistoriqueModification with the backing field's name only when the
 * value changes; text also turns null into "" and is cut to length.
 */
using BRIDATO.SQL;
using System;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
    //--------------------------------------------------------------------
	// Classe BRIDATOEnrCondition_critere définissant l'enregistrement de base de donnée de la table Condition_critere
	//--------------------------------------------------------------------
	[BRIDATOAttributTableBdd("CONDITION_CRITERE", false, false)]
    public class BRIDATOEnrCondition_critere : BRIDATOEnr
    {
        [BRIDATOAttributRubriqueBdd("CRI_ID"        , true , BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATO_NULLE,  true, false, 1,  0)]			private int     private_idId             = 0;
        /// <summary>
        /// CR_ID and REF_ID give "0" as the third attribute argument, where CRI_ID gives
        /// BRIDATO_NULLE.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CR_ID"        , false, "0",  true, false, 1,  0)]			private int     private_idCr             = 0;
        [BRIDATOAttributRubriqueBdd("REF_ID"      , false, "0",  true, false, 1,  0)]			private int     private_idRef           = 0;
        [BRIDATOAttributRubriqueBdd("CRI_B_EXCLU", false, "false",  true, false, 58,  0)]		private bool    private_bExclu           = false;
        /// <summary>
        /// The attribute's last argument, 45, is the same limit the sRefLibelle setter applies.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CRI_REF_LIBELLE"        , false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATO_NULLE,  true, false, 10, 45)]		private string  private_sRefLibelle = "";
        public BRIDATOEnrCondition_critere()
            : base()
        {
        }
        // Retourne le type de la table correspondant à l'enregistrement
        public override System.Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableCondition_critere);
        }
        public override string ToString()
        {
            // Returns CRI_ID as text, for example 9 gives "9"; the label is not used.
            return private_idId.ToString();
        }
        public int  idId             { get { return private_idId; }                                                                                                     set { if (value != private_idId) { private_idId = value; AjouteHistoriqueModification("private_idId"); } } }
        public int idCr            { get { return private_idCr; }                                                                                                     set { if (value != private_idCr) { private_idCr = value; AjouteHistoriqueModification("private_idCr"); } } }
        public int idRef          { get { return private_idRef; }                                                                                                    set { if (value != private_idRef) { private_idRef = value; AjouteHistoriqueModification("private_idRef"); } } }
        /// <summary>
        /// Labels over 45 characters keep the first 45; null becomes "".
        /// </summary>
        public string sRefLibelle    { get { return private_sRefLibelle; }    set { if (string.IsNullOrEmpty(value)) { value = ""; } if (value != private_sRefLibelle) { if (!string.IsNullOrEmpty(value) && value.Length > 45) { value = value.Substring(0, 45); } private_sRefLibelle = value; AjouteHistoriqueModification("private_sRefLibelle"); } } }
        /// <summary>
        /// Boolean setter: the history call happens only when the flag flips.
        /// </summary>
        public bool bExclu       { get { return private_bExclu; }                                                                                                     set { if (value != private_bExclu) { private_bExclu = value; AjouteHistoriqueModification("private_bExclu"); } } }
	}
}

/*
 * Maps a COLONNES_SAISIE_CUMUL row with an integer id, an integer family value and a label. Each
 * setter stores a new value only when it differs from the current one, then calls
 * AjouteHistoriqueModification with the backing field's name. Repeated assignments of the same
 * value therefore record nothing. getTypeBRIDATOTable links the record to
 * BRIDATOTableColonnes_saisie_cumul.
 */
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
    //--------------------------------------------------------------------
	// Classe BRIDATOEnrColonnes_saisie_cumul définissant l'enregistrement de base de donnée de la table Colonnes_saisie_cumul
	//--------------------------------------------------------------------
	[BRIDATOAttributTableBdd("COLONNES_SAISIE_CUMUL", false, false)]
    public class BRIDATOEnrColonnes_saisie_cumul : BRIDATOEnr
    {
        [BRIDATOAttributRubriqueBdd("CSC_ID"          , true, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATO_NULLE, true,  false, 71,  0)]		private int     private_idId               = 0;
        /// <summary>
        /// CSC_I_FAMILLE gives "0" as its third attribute argument, where CSC_ID gives
        /// BRIDATO_NULLE; both start at 0 in memory.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CSC_I_FAMILLE"    , false, "0",  true,  false, 71,  0)]		private int     private_iFamille           = 0;
        [BRIDATOAttributRubriqueBdd("CSC_LIBELLE"     , false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATO_NULLE, true,  false, 71, 60)]		private string  private_sLibelle           = "";
        public BRIDATOEnrColonnes_saisie_cumul()
            : base()
        {
        }
        // Retourne le type de la table correspondant à l'enregistrement
        public override System.Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableColonnes_saisie_cumul);
        }
        public override string ToString()
        {
            // Returns CSC_ID as text, for example 12 gives "12".
            return private_idId.ToString();
        }
        public int  idId               { get { return private_idId; }                                                                                                     set { if (value != private_idId) { private_idId = value; AjouteHistoriqueModification("private_idId"); } } }
        /// <summary>
        /// Integer setter: assigning the stored number again skips the history call.
        /// </summary>
        public int  iFamille          { get { return private_iFamille; }                                                                                                     set { if (value != private_iFamille) { private_iFamille = value; AjouteHistoriqueModification("private_iFamille"); } } }
        /// <summary>
        /// Labels over 60 characters keep the first 60, matching the attribute; null becomes "".
        /// </summary>
        public string sLibelle   { get { return private_sLibelle; }   set { if (string.IsNullOrEmpty(value)) { value = ""; } if (value != private_sLibelle) { if (!string.IsNullOrEmpty(value) && value.Length > 60) { value = value.Substring(0, 60); } private_sLibelle = value; AjouteHistoriqueModification("private_sLibelle"); } } }
	}
}

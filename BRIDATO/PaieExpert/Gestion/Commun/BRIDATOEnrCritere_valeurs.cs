/*
 * Maps a CRITERE_VALEURS row: its own id, an integer CRI_ID column, and four text columns for a
 * start bound, an end bound, a single value and a calculation type. CRI_ID is the key column name
 * of the CONDITION_CRITERE record. All text columns are held as strings, so no parsing or
 * comparison of bounds happens in this class. Each setter turns null into "", truncates and calls
 * AjouteHistoriqueModification only when the value changes.
 */
using BRIDATO.SQL;
using System;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
    //--------------------------------------------------------------------
	// Classe BRIDATOEnrCritere_valeurs définissant l'enregistrement de base de donnée de la table Critere_valeurs
	//--------------------------------------------------------------------
	[BRIDATOAttributTableBdd("CRITERE_VALEURS", false, false)]
    public class BRIDATOEnrCritere_valeurs : BRIDATOEnr
    {
        [BRIDATOAttributRubriqueBdd("CV_ID"        , true , BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATO_NULLE,  true, false, 1,  0)]			private int     private_idId             = 0;
        /// <summary>
        /// CRI_ID gives "0" as its third attribute argument, where CV_ID gives BRIDATO_NULLE.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CRI_ID", false, "0",  true, false, 1,  0)]		private int    private_idCri             = 0;
        /// <summary>
        /// Bounds are kept as text up to 20 characters; ordering the start and end bounds is not
        /// checked here.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CV_BORNE_DEB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATO_NULLE,  true, false, 1, 20)]		private string  private_sBorneDeb = "";
        [BRIDATOAttributRubriqueBdd("CV_BORNE_FIN"        , false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATO_NULLE,  true, false, 1, 20)]		private string private_sBorneFin = "";
        [BRIDATOAttributRubriqueBdd("CV_VALEUR"      , false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATO_NULLE,  true, false, 1, 20)]		private string  private_sValeur = "";
        [BRIDATOAttributRubriqueBdd("CV_TYPE_CALCUL_ANC"   , false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATO_NULLE,  true, false, 47, 12)]		private string  private_sTypeCalculAnc = "";
        

        public BRIDATOEnrCritere_valeurs()
            : base()
        {
        }
        // Retourne le type de la table correspondant à l'enregistrement
        public override System.Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableCritere_valeurs);
        }
        public override string ToString()
        {
            // Returns CV_ID as text, for example 17 gives "17".
            return private_idId.ToString();
        }
        public int  idId             { get { return private_idId; }                                                                                                     set { if (value != private_idId) { private_idId = value; AjouteHistoriqueModification("private_idId"); } } }
        public int idCri            { get { return private_idCri; }                                                                                                      set { if (value != private_idCri) { private_idCri = value; AjouteHistoriqueModification("private_idCri"); } } }
        /// <summary>
        /// Cut to 20 characters, the same as the CV_BORNE_DEB attribute; null becomes "".
        /// </summary>
        public string sBorneDeb   { get { return private_sBorneDeb; }   set { if (string.IsNullOrEmpty(value)) { value = ""; } if (value != private_sBorneDeb) { if (!string.IsNullOrEmpty(value) && value.Length > 20) { value = value.Substring(0, 20); } private_sBorneDeb = value; AjouteHistoriqueModification("private_sBorneDeb"); } } }
        /// <summary>
        /// Same 20-character limit as sBorneDeb.
        /// </summary>
        public string sBorneFin   { get { return private_sBorneFin; }   set { if (string.IsNullOrEmpty(value)) { value = ""; } if (value != private_sBorneFin) { if (!string.IsNullOrEmpty(value) && value.Length > 20) { value = value.Substring(0, 20); } private_sBorneFin = value; AjouteHistoriqueModification("private_sBorneFin"); } } }
        /// <summary>
        /// Also limited to 20 characters; an empty string and null are stored alike as "".
        /// </summary>
        public string sValeur { get { return private_sValeur; } set { if (string.IsNullOrEmpty(value)) { value = ""; } if (value != private_sValeur) { if (!string.IsNullOrEmpty(value) && value.Length > 20) { value = value.Substring(0, 20); } private_sValeur = value; AjouteHistoriqueModification("private_sValeur"); } } }
        /// <summary>
        /// Cut to 12 characters, matching the CV_TYPE_CALCUL_ANC attribute's last argument.
        /// </summary>
        public string sTypeCalculAnc  { get { return private_sTypeCalculAnc; }    set { if (string.IsNullOrEmpty(value)) { value = ""; } if (value != private_sTypeCalculAnc) { if (!string.IsNullOrEmpty(value) && value.Length > 12) { value = value.Substring(0, 12); } private_sTypeCalculAnc = value; AjouteHistoriqueModification("private_sTypeCalculAnc"); } } }
	}
}

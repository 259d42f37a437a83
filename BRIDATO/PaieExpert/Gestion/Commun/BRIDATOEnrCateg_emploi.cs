/*
 * Maps a CATEG_EMPLOI row holding a code and a label, both kept as text. CE_CODE is the column
 * given true as the attribute's second argument, and the code is also the record's text form. Both
 * setters turn null into "" and truncate to the column length. They call
 * AjouteHistoriqueModification with the backing field's name only when the stored value really
 * changes.
 */
using BRIDATO.SQL;
using System;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
    //--------------------------------------------------------------------
	// Classe BRIDATOEnrCateg_emploi définissant l'enregistrement de base de donnée de la table Categ_emploi
	//--------------------------------------------------------------------
	[BRIDATOAttributTableBdd("CATEG_EMPLOI", false, false)]
    public class BRIDATOEnrCateg_emploi : BRIDATOEnr
    {
        /// <summary>
        /// The attribute's last argument is 1, the same one-character limit the sCode setter
        /// enforces.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CE_CODE"      , true , BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATO_NULLE, true, false, 30,   1)]		private string  private_sCode = "";
        [BRIDATOAttributRubriqueBdd("CE_LIBELLE"   , false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATO_NULLE,  true, false, 30, 100)]		private string  private_sLibelle = "";
        public BRIDATOEnrCateg_emploi()
            : base()
        {
        }
        // Retourne le type de la table correspondant à l'enregistrement
        public override System.Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableCateg_emploi);
        }
        public override string ToString()
        {
            // Returns the code itself, which is never null because the field starts as "" and the
            // setter turns null into "".
            return private_sCode.ToString();
        }
        /// <summary>
        /// Keeps at most one character, so assigning "AB" stores "A"; null or empty stores "".
        /// </summary>
        public string sCode      { get { return private_sCode; }                                                                                                      set { if (string.IsNullOrEmpty(value)) { value = ""; } if (value != private_sCode) { if (!string.IsNullOrEmpty(value) && value.Length > 1) { value = value.Substring(0, 1); } private_sCode = value; AjouteHistoriqueModification("private_sCode"); } } }
        /// <summary>
        /// Labels longer than 100 characters keep their first 100.
        /// </summary>
        public string sLibelle  { get { return private_sLibelle; } set { if (string.IsNullOrEmpty(value)) { value = ""; } if (value != private_sLibelle) { if (!string.IsNullOrEmpty(value) && value.Length > 100) { value = value.Substring(0, 100); } private_sLibelle = value; AjouteHistoriqueModification("private_sLibelle"); } } }
	}
}

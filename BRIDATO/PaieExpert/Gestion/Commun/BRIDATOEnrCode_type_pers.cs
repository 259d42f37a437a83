/*
 * Pairs a table class and a record class for CODE_TYPE_PERS, each returning the other's type from
 * an override. The record holds an integer id and three text columns for a code, a label and a
 * format. Every setter acts only when the new value differs from the stored one. It then truncates
 * text to the column length and calls AjouteHistoriqueModification with the backing field's name.
 */
using BRIDATO.SQL;
using System;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
	//--------------------------------------------------------------------
	// Classe BRIDATOTableCode_type_pers définissant la table 'CODE_TYPE_PERS'
	//--------------------------------------------------------------------
	internal class BRIDATOTableCode_type_pers : BRIDATOTable<BRIDATOEnrCode_type_pers>
	{
        /// <summary>
        /// A one-argument call resolves here rather than to the internal overload, because this one
        /// needs no default filled in; the base receives false.
        /// </summary>
        public BRIDATOTableCode_type_pers(BRIDATOBddCnx bddcnx) : base(bddcnx, false) { }
		/// <summary>
		/// Forwards barchive to the base constructor as given; callers must pass a second argument
		/// to land here.
		/// </summary>
		internal BRIDATOTableCode_type_pers(BRIDATOBddCnx bddcnx, bool barchive = false)
            : base(bddcnx, barchive)
        {
        }
		protected override Type getTypeEnregistrement()
        {
            // Returns the record type the table is already generic over.
            return typeof(BRIDATOEnrCode_type_pers);
        }
	}
    //--------------------------------------------------------------------
	// Classe BRIDATOEnrCode_type_pers définissant l'enregistrement de base de donnée de la table Code_type_pers
	//--------------------------------------------------------------------
	[BRIDATOAttributTableBdd("CODE_TYPE_PERS", false, false)]
    public class BRIDATOEnrCode_type_pers : BRIDATOEnr
    {
        /// <summary>
        /// CTP_ID is the only column whose third attribute argument is "0" instead of
        /// BRIDATO_NULLE, and the only integer column here.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CTP_ID"        , true , "0", true, false, 1,  0)]			private int     private_idId             = 0;
        [BRIDATOAttributRubriqueBdd("CTP_CODE"      , false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATO_NULLE,  true, false, 1,  3)]		private string  private_sCode = "";
        [BRIDATOAttributRubriqueBdd("CTP_LIBELLE"   , false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATO_NULLE,  true, false, 1,100)]		private string  private_sLibelle = "";
        [BRIDATOAttributRubriqueBdd("CTP_FORMAT"   , false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATO_NULLE,  true, false, 1, 3)]		private string  private_sFormat = "";
        public BRIDATOEnrCode_type_pers()
            : base()
        {
        }
        // Retourne le type de la table correspondant à l'enregistrement
        public override System.Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableCode_type_pers);
        }
        public override string ToString()
        {
            // Returns the id as decimal text, for example 3 gives "3".
            return private_idId.ToString();
        }
        public int  idId             { get { return private_idId; }                                                                                                     set { if (value != private_idId) { private_idId = value; AjouteHistoriqueModification("private_idId"); } } }
        /// <summary>
        /// Code cut to 3 characters, so "ABCD" is stored as "ABC"; null becomes "".
        /// </summary>
        public string sCode     { get { return private_sCode; } set { if (string.IsNullOrEmpty(value)) { value = ""; } if (value != private_sCode) { if (!string.IsNullOrEmpty(value) && value.Length > 3) { value = value.Substring(0, 3); } private_sCode = value; AjouteHistoriqueModification("private_sCode"); } } }
        /// <summary>
        /// Labels over 100 characters keep the first 100.
        /// </summary>
        public string sLibelle { get { return private_sLibelle; } set { if (string.IsNullOrEmpty(value)) { value = ""; } if (value != private_sLibelle) { if (!string.IsNullOrEmpty(value) && value.Length > 100) { value = value.Substring(0, 100); } private_sLibelle = value; AjouteHistoriqueModification("private_sLibelle"); } } }
        /// <summary>
        /// Same 3-character limit as sCode, matching the CTP_FORMAT attribute.
        /// </summary>
        public string sFormat     { get { return private_sFormat; } set { if (string.IsNullOrEmpty(value)) { value = ""; } if (value != private_sFormat) { if (!string.IsNullOrEmpty(value) && value.Length > 3) { value = value.Substring(0, 3); } private_sFormat = value; AjouteHistoriqueModification("private_sFormat"); } } }
	}
}

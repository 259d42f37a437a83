/*
 * Pairs a table class and a record class for CODE_COMMUNE. The table's getTypeEnregistrement names
 * the record type, and the record's getTypeBRIDATOTable names the table type, so each side can
 * reach the other through its base class. The record holds an integer id plus four text columns.
 * Each text setter turns null into "", cuts to the column's length, and reports a real change
 * through AjouteHistoriqueModification with the backing field's name.
 */
using BRIDATO.SQL;
using System;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
	//--------------------------------------------------------------------
	// Classe BRIDATOTableCode_commune définissant la table 'CODE_COMMUNE'
	//--------------------------------------------------------------------
	internal class BRIDATOTableCode_commune : BRIDATOTable<BRIDATOEnrCode_commune>
	{
        /// <summary>
        /// Called with a single argument, C# picks this overload, since it needs no optional
        /// parameter filled in; it always hands false to the base.
        /// </summary>
        public BRIDATOTableCode_commune(BRIDATOBddCnx bddcnx) : base(bddcnx, false) { }
		/// <summary>
		/// Passes barchive to the base unchanged, and is reached only when a second argument is
		/// supplied by code that can see internal members.
		/// </summary>
		internal BRIDATOTableCode_commune(BRIDATOBddCnx bddcnx, bool barchive = false)
            : base(bddcnx, barchive)
        {
        }
		protected override Type getTypeEnregistrement()
        {
            // Returns the same record type the class already names as its generic argument.
            return typeof(BRIDATOEnrCode_commune);
        }
	}
    //--------------------------------------------------------------------
	// Classe BRIDATOEnrCode_commune définissant l'enregistrement de base de donnée de la table Code_commune
	//--------------------------------------------------------------------
	[BRIDATOAttributTableBdd("CODE_COMMUNE", false, false)]
    public class BRIDATOEnrCode_commune : BRIDATOEnr
    {
        /// <summary>
        /// CCO_ID; its value is what ToString returns.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CCO_ID"        , true , BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATO_NULLE,  true, false, 25,  0)]			private int     private_idId            = 0;
        [BRIDATOAttributRubriqueBdd("CCO_CODE_INSEE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATO_NULLE,  true, false, 25,  5)]		private string  private_sCodeInsee      = "";
        [BRIDATOAttributRubriqueBdd("CCO_CODE_POSTAL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATO_NULLE, true, false, 25,  5)]		private string  private_sCodePostal     = "";
        [BRIDATOAttributRubriqueBdd("AOT_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATO_NULLE,  true, false, 25,  7)]		private string  private_sAotCode     = "";
        [BRIDATOAttributRubriqueBdd("CCO_NOM_COMMUNE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATO_NULLE, true, false, 25,  50)]		private string  private_sNomCommune     = "";
        public BRIDATOEnrCode_commune()
            : base()
        {
        }
        // Retourne le type de la table correspondant à l'enregistrement
        public override System.Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableCode_commune);
        }
        public override string ToString()
        {
            // Returns the integer id as text, for example 75 gives "75".
            return private_idId.ToString();
        }
        public int  idId             { get { return private_idId; }                                                                                                     set { if (value != private_idId) { private_idId = value; AjouteHistoriqueModification("private_idId"); } } }
        /// <summary>
        /// Cut to 5 characters, so "750011" is stored as "75001"; null becomes "".
        /// </summary>
        public string sCodeInsee     { get { return private_sCodeInsee; }     set { if (string.IsNullOrEmpty(value)) { value = ""; } if (value != private_sCodeInsee) { if (!string.IsNullOrEmpty(value) && value.Length > 5) { value = value.Substring(0, 5); } private_sCodeInsee = value; AjouteHistoriqueModification("private_sCodeInsee"); } } }
        /// <summary>
        /// Same 5-character limit as the INSEE code, matching the CCO_CODE_POSTAL attribute's last
        /// argument.
        /// </summary>
        public string sCodePostal    { get { return private_sCodePostal; }    set { if (string.IsNullOrEmpty(value)) { value = ""; } if (value != private_sCodePostal) { if (!string.IsNullOrEmpty(value) && value.Length > 5) { value = value.Substring(0, 5); } private_sCodePostal = value; AjouteHistoriqueModification("private_sCodePostal"); } } }
        /// <summary>
        /// Cut to 7 characters, the length in the AOT_CODE attribute.
        /// </summary>
        public string sAotCode   { get { return private_sAotCode; } set { if (string.IsNullOrEmpty(value)) { value = ""; } if (value != private_sAotCode) { if (!string.IsNullOrEmpty(value) && value.Length > 7) { value = value.Substring(0, 7); } private_sAotCode = value; AjouteHistoriqueModification("private_sAotCode"); } } }
        /// <summary>
        /// Commune names longer than 50 characters keep their first 50.
        /// </summary>
        public string sNomCommune    { get { return private_sNomCommune; }    set { if (string.IsNullOrEmpty(value)) { value = ""; } if (value != private_sNomCommune) { if (!string.IsNullOrEmpty(value) && value.Length > 50) { value = value.Substring(0, 50); } private_sNomCommune = value; AjouteHistoriqueModification("private_sNomCommune"); } } }
	}
}

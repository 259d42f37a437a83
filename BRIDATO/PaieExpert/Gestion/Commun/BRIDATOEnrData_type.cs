/*
 * Pairs a table class and a record class for DATA_TYPE, each override naming the other's type so
 * either side can be reached from its base class. The record holds an integer id, a 100-character
 * name and a 10-character format. Setters act only when the new value differs from the stored one.
 * They then truncate text, store it and call AjouteHistoriqueModification with the backing field's
 * name.
 */
using BRIDATO.SQL;
using System;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
	//--------------------------------------------------------------------
	// Classe BRIDATOTableData_type définissant la table 'DATA_TYPE'
	//--------------------------------------------------------------------
	internal class BRIDATOTableData_type : BRIDATOTable<BRIDATOEnrData_type>
	{
        /// <summary>
        /// Chosen for a one-argument call because it needs no default filled in; the base always
        /// receives false from it.
        /// </summary>
        public BRIDATOTableData_type(BRIDATOBddCnx bddcnx) : base(bddcnx, false) { }
		/// <summary>
		/// Forwards barchive to the base unchanged; a second argument is needed to reach it.
		/// </summary>
		internal BRIDATOTableData_type(BRIDATOBddCnx bddcnx, bool barchive = false)
            : base(bddcnx, barchive)
        {
        }
		protected override Type getTypeEnregistrement()
        {
            // Returns the record type the table is already generic over.
            return typeof(BRIDATOEnrData_type);
        }
	}
    //--------------------------------------------------------------------
	// Classe BRIDATOEnrData_type définissant l'enregistrement de base de donnée de la table Data_type
	//--------------------------------------------------------------------
	[BRIDATOAttributTableBdd("DATA_TYPE", false, false)]
    public class BRIDATOEnrData_type : BRIDATOEnr
    {
        /// <summary>
        /// DT_ID; its value is what ToString returns.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("DT_ID"        , true , BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATO_NULLE,  true, false, 50,  0)]			private int     private_idId             = 0;
        [BRIDATOAttributRubriqueBdd("DT_NOM"      , false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATO_NULLE,  true, false, 50,100)]		private string  private_sNom = "";
        [BRIDATOAttributRubriqueBdd("DT_FORMAT"      , false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATO_NULLE,  true, false, 50,10)]		private string  private_sFormat = "";
		
        public BRIDATOEnrData_type()
            : base()
        {
        }
        // Retourne le type de la table correspondant à l'enregistrement
        public override System.Type getTypeBRIDATOTable()
        {
            // Pairs this record with BRIDATOTableData_type for the base class.
            return typeof(BRIDATOTableData_type);
        }
        public override string ToString()
        {
            // Returns DT_ID as text, for example 2 gives "2".
            return private_idId.ToString();
        }
        public int  idId             { get { return private_idId; }                                                                                                     set { if (value != private_idId) { private_idId = value; AjouteHistoriqueModification("private_idId"); } } }
        /// <summary>
        /// Names over 100 characters keep their first 100; null becomes "".
        /// </summary>
        public string sNom     { get { return private_sNom; } set { if (string.IsNullOrEmpty(value)) { value = ""; } if (value != private_sNom) { if (!string.IsNullOrEmpty(value) && value.Length > 100) { value = value.Substring(0, 100); } private_sNom = value; AjouteHistoriqueModification("private_sNom"); } } }
        /// <summary>
        /// Format cut to 10 characters, matching the DT_FORMAT attribute, so "ABCDEFGHIJK" is
        /// stored as "ABCDEFGHIJ".
        /// </summary>
        public string sFormat     { get { return private_sFormat; } set { if (string.IsNullOrEmpty(value)) { value = ""; } if (value != private_sFormat) { if (!string.IsNullOrEmpty(value) && value.Length > 10) { value = value.Substring(0, 10); } private_sFormat = value; AjouteHistoriqueModification("private_sFormat"); } } }
	}
}

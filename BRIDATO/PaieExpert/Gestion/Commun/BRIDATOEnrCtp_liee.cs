/*
 * Pairs a table class and a record class for CTP_LIEE. The table's getTypeEnregistrement returns
 * the record type, and the record's getTypeBRIDATOTable returns the table type. The record holds
 * an integer id and two 100-character text columns. Setters store a value and call
 * AjouteHistoriqueModification with the backing field's name only when it differs from the current
 * one; text turns null into "" and is truncated.
 */
using BRIDATO.SQL;
using System;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
	//--------------------------------------------------------------------
	// Classe BRIDATOTableCtp_liee définissant la table 'CTP_LIEE'
	//--------------------------------------------------------------------
	internal class BRIDATOTableCtp_liee : BRIDATOTable<BRIDATOEnrCtp_liee>
	{
        /// <summary>
        /// A call with only the connection resolves to this overload, since it needs no optional
        /// parameter; false goes to the base.
        /// </summary>
        public BRIDATOTableCtp_liee(BRIDATOBddCnx bddcnx) : base(bddcnx, false) { }
		/// <summary>
		/// Forwards barchive to the base as given, and is reached only when a second argument is
		/// passed by code with internal access.
		/// </summary>
		internal BRIDATOTableCtp_liee(BRIDATOBddCnx bddcnx, bool barchive = false)
            : base(bddcnx, barchive)
        {
        }
		protected override Type getTypeEnregistrement()
        {
            // Returns the record type the table already names as its generic argument.
            return typeof(BRIDATOEnrCtp_liee);
        }
	}
    //--------------------------------------------------------------------
	// Classe BRIDATOEnrCtp_liee définissant l'enregistrement de base de donnée de la table Ctp_liee
	//--------------------------------------------------------------------
	[BRIDATOAttributTableBdd("CTP_LIEE", false, false)]
    public class BRIDATOEnrCtp_liee : BRIDATOEnr
    {
        /// <summary>
        /// CL_ID; its value is what ToString returns.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CL_ID"        , true , BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATO_NULLE, true,  false, 56,  0)]			private int     private_idId             = 0;
        [BRIDATOAttributRubriqueBdd("CL_REDUC"    , false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATO_NULLE,  true, false, 56,100)]		private string  private_sReduc = "";
        [BRIDATOAttributRubriqueBdd("CL_REGUL"    , false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATO_NULLE,  true, false, 56,100)]		private string  private_sRegul = "";
        public BRIDATOEnrCtp_liee()
            : base()
        {
        }
        // Retourne le type de la table correspondant à l'enregistrement
        public override System.Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableCtp_liee);
        }
        public override string ToString()
        {
            // Returns CL_ID as decimal text, for example 8 gives "8".
            return private_idId.ToString();
        }
        public int  idId             { get { return private_idId; }                                                                                                     set { if (value != private_idId) { private_idId = value; AjouteHistoriqueModification("private_idId"); } } }
        /// <summary>
        /// Cut to 100 characters, the length in the CL_REDUC attribute; null becomes "".
        /// </summary>
        public string sReduc     { get { return private_sReduc; } set { if (string.IsNullOrEmpty(value)) { value = ""; } if (value != private_sReduc) { if (!string.IsNullOrEmpty(value) && value.Length > 100) { value = value.Substring(0, 100); } private_sReduc = value; AjouteHistoriqueModification("private_sReduc"); } } }
        /// <summary>
        /// Same 100-character limit and null handling as sReduc.
        /// </summary>
        public string sRegul     { get { return private_sRegul; } set { if (string.IsNullOrEmpty(value)) { value = ""; } if (value != private_sRegul) { if (!string.IsNullOrEmpty(value) && value.Length > 100) { value = value.Substring(0, 100); } private_sRegul = value; AjouteHistoriqueModification("private_sRegul"); } } }
	}
}

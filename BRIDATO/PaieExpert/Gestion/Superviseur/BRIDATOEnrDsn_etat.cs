/*
 * Maps one row of the DSN_ETAT table to an object. The two private fields carry the column
 * attributes that the SQL layer reads. The public properties wrap those fields, and each real
 * change is recorded by AjouteHistoriqueModification under the private field's name.
 * getTypeBRIDATOTable links the record to BRIDATOTableDsn_etat.
 */
using System;

using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Superviseur
{
	#region classe BRIDATOEnrDsn_etat
    /// <summary>enregistrement de la table DSN_ETAT de la base de données.</summary>
	[BRIDATOAttributTableBdd("DSN_ETAT", false, false)]
    public class BRIDATOEnrDsn_etat : BRIDATOEnr
    {
		#region propriétés
		[BRIDATOAttributRubriqueBdd("DE_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 1, 0)]
		private int private_iId = 0;
		[BRIDATOAttributRubriqueBdd("DE_LIBELLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Raz, true, false, 1, 100)]
		private String private_sLibelle = ""; //CharMax
		#endregion proprietes

		#region BRIDATOEnr
        public override Type getTypeBRIDATOTable() => typeof(BRIDATOTableDsn_etat);
		#endregion BRIDATOEnr

		#region proprietes d accés
		/// <summary>
		/// The change is logged only when the new id differs from the stored one, so setting the
		/// same value twice records nothing.
		/// </summary>
		public int iId { get { return private_iId; } set { if (value != private_iId){private_iId = value;AjouteHistoriqueModification("private_iId");} } }

		/// <summary>
		/// Null becomes an empty string, and a value over 100 characters keeps only its first 100.
		/// For example, a 130-character label is stored as its first 100 characters.
		/// </summary>
		public String sLibelle { get { return private_sLibelle; } set { if (String.IsNullOrEmpty(value)) value = ""; if (value != private_sLibelle){if (!String.IsNullOrEmpty(value) && value.Length>100)value = value.Substring(0, 100);private_sLibelle = value;AjouteHistoriqueModification("private_sLibelle");} } }
		#endregion proprietes d accés
	}
	#endregion classe BRIDATOEnrDsn_etat
	
}

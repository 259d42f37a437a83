/*
 * Holds one row linking a rule to an establishment, mapped by attributes to table
 * REGLE_ETABLISSEMENT with columns RE_ID, REG_ID and ETAB_ID and a unique index over REG_ID plus
 * ETAB_ID. Each setter stores a new value and logs the field name through
 * AjouteHistoriqueModification, and getTypeBRIDATOTable points to BRIDATOTableRegle_etablissement,
 * which reads, filters and saves these rows.
 */
using System;
using BRIDATO.SQL;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	/// <summary>
	/// Règle - Etablissement
	/// </summary>
	[BRIDATOAttributTableBdd("REGLE_ETABLISSEMENT", false, false)]
	[KbmIndexDefCompletAttribute("CLEUNIQUE", IndexOption.Unique, "REG_ID", new string[] { "ETAB_ID" })]
	public class BRIDATOEnrRegle_etablissement : BRIDATOEnr
	{
		[BRIDATOAttributRubriqueBdd("RE_ID", true, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 0)]
		private int private_idId;
		[BRIDATOAttributRubriqueBdd("REG_ID", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 0)]
		private int private_idReg;
		[BRIDATOAttributRubriqueBdd("ETAB_ID", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 1, 0)]
		private int private_idEtab;

		public BRIDATOEnrRegle_etablissement() : base()
		{
		}

		public override Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTableRegle_etablissement);
		}
		
		public override string ToString() {
			return private_idId.ToString();
		}

		#region gestion des données
		public int idId
		{
		    get { return private_idId; }
			// Assigning the value already held logs nothing, so the table class first sets
			// int.MinValue and then the real key, which makes a key of 0, the default, still count
			// as a change.
			set { if (value != private_idId) { 
				private_idId = value; 
				AjouteHistoriqueModification(nameof(private_idId));} }
		}
		public int idReg
		{
		    get { return private_idReg; }
			set { if (value != private_idReg) { 
				private_idReg = value; 
				AjouteHistoriqueModification(nameof(private_idReg));} }
		}
		public int idEtab
		{
		    get { return private_idEtab; }
			set { if (value != private_idEtab) { 
				private_idEtab = value; 
				AjouteHistoriqueModification(nameof(private_idEtab));} }
		}
		
		#endregion
	}
}

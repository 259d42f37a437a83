/*
 * Holds one row linking a rule to an adhesion key (ADH_ID), mapped to table REGLE_ORGANISME;
 * unlike the establishment record it declares no unique index. Setters log the changed field only
 * when the value differs, and getTypeBRIDATOTable ties the record to BRIDATOTableRegle_organisme.
 */
using System;
using BRIDATO.SQL;
using Bridato.UtilsDivers.Kbm.Auto;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	/// <summary>
	/// Règle - Organisme
	/// </summary>
	[BRIDATOAttributTableBdd("REGLE_ORGANISME", false, false)]
	public class BRIDATOEnrRegle_organisme : BRIDATOEnr
	{
		[BRIDATOAttributRubriqueBdd("RO_ID", true, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 5, 0)]
		private int private_idId;
		[BRIDATOAttributRubriqueBdd("REG_ID", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 5, 0)]
		private int private_idReg;
		[BRIDATOAttributRubriqueBdd("ADH_ID", false, default(BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 5, 0)]
		private int private_idAdh;

		public BRIDATOEnrRegle_organisme() : base()
		{
		}

		public override Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTableRegle_organisme);
		}
		
		public override string ToString() {
			// Returns the RO_ID value as text, so a fresh record gives "0".
			return private_idId.ToString();
		}

		#region gestion des données
		public int idId
		{
		    get { return private_idId; }
			// The name logged is the field's, such as private_idId, not the property's, such as
			// idId.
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
		public int idAdh
		{
			set { if (value != private_idAdh) { 
				private_idAdh = value; 
				AjouteHistoriqueModification(nameof(private_idAdh));} }
		    get { return private_idAdh; }
		}
		#endregion
	}
}

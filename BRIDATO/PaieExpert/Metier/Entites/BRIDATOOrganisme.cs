/*
 * Holds one row of the ORG_ columns: an int identifier plus code, type, SIRET, label, two address
 * lines, postal code, city and a delegation code. KbmField attributes on the private backing
 * fields give each stored column name, FieldType and maximum string length. A BRIDATOEnrOrganisme
 * record fills the object through the constructor, and CopierValeursVersEnr pushes the edited
 * values back into a record of the same type. Every string property goes through the same
 * null-to-empty normalisation, so callers never see null.
 */
using System;
using BRIDATO.PaieExpert.Gestion.Dossier;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;

namespace BRIDATO.PaieExpert.Metier.Entites
{
	public sealed class BRIDATOOrganisme
	{
		public const int idMinOrgDossier= 1000000;

		[KbmField("ORG_CODE", FieldType.String, 64)]
		private string private_sCode;

		[KbmField("ORG_TYPE", FieldType.String, 2)]
		private string private_sType;

		[KbmField("ORG_SIRET", FieldType.String, 14)]
		private string private_sSiret;

		[KbmField("ORG_LIBELLE", FieldType.String, 50)]
		private string private_sLibelle;

		[KbmField("ORG_ADRESSE_1", FieldType.String, 45)]
		private string private_sAdresse1;

		[KbmField("ORG_ADRESSE_2", FieldType.String, 45)]
		private string private_sAdresse2;

		[KbmField("ORG_CODE_POSTAL", FieldType.String, 5)]
		private string private_sCodePostal;

		[KbmField("ORG_VILLE", FieldType.String, 45)]
		private string private_sVille;

		[KbmField("ORG_CODE_DELEG", FieldType.String, 6)]
		private string private_sCodeDeleg;

		[KbmField("ORG_ID", FieldType.Int32)]
		public int idId { get; set; }

		/// <summary>
		/// A null or empty backing field reads as "", and assigning null stores "", so comparisons
		/// and concatenations need no null checks. All eight other string properties follow this
		/// pattern.
		/// </summary>
		public string sCode
		{
			get { return string.IsNullOrEmpty(this.private_sCode) ? "" : this.private_sCode; }
			set { this.private_sCode = (value == null) ? "" : value; }
		}
		
		public string sType
		{
			get { return string.IsNullOrEmpty(this.private_sType) ? "" : this.private_sType; }
			set { this.private_sType = (value == null) ? "" : value; }
		}

		public string sSiret
		{
			get { return string.IsNullOrEmpty(this.private_sSiret) ? "" : this.private_sSiret; }
			set { this.private_sSiret = (value == null) ? "" : value; }
		}
		
		public string sLibelle
		{
			get { return string.IsNullOrEmpty(this.private_sLibelle) ? "" : this.private_sLibelle; }
			set { this.private_sLibelle = (value == null) ? "" : value; }
		}
		
		public string sAdresse1
		{
			get { return string.IsNullOrEmpty(this.private_sAdresse1) ? "" : this.private_sAdresse1; }
			set { this.private_sAdresse1 = (value == null) ? "" : value; }
		}
		
		public string sAdresse2
		{
			get { return string.IsNullOrEmpty(this.private_sAdresse2) ? "" : this.private_sAdresse2; }
			set { this.private_sAdresse2 = (value == null) ? "" : value; }
		}
		
		public string sCodePostal
		{
			get { return string.IsNullOrEmpty(this.private_sCodePostal) ? "" : this.private_sCodePostal; }
			set { this.private_sCodePostal = (value == null) ? "" : value; }
		}
		
		public string sVille
		{
			get { return string.IsNullOrEmpty(this.private_sVille) ? "" : this.private_sVille; }
			set { this.private_sVille = (value == null) ? "" : value; }
		}

		public string sCodeDeleg
		{
			get { return string.IsNullOrEmpty(this.private_sCodeDeleg) ? "" : this.private_sCodeDeleg; }
			set { this.private_sCodeDeleg = (value == null) ? "" : value; }
		}

		public BRIDATOOrganisme() { }

		/// <summary>
		/// Each value goes through its property setter, so null strings from the record arrive here
		/// as "".
		/// </summary>
		public BRIDATOOrganisme(BRIDATOEnrOrganisme _BRIDATOEnrOrganisme)
		{
			idId = _BRIDATOEnrOrganisme.idId;
			sCode = _BRIDATOEnrOrganisme.sCode;
			sType = _BRIDATOEnrOrganisme.sType;
			sSiret = _BRIDATOEnrOrganisme.sSiret;
			sLibelle = _BRIDATOEnrOrganisme.sLibelle;
			sAdresse1 = _BRIDATOEnrOrganisme.sAdresse1;
			sAdresse2 = _BRIDATOEnrOrganisme.sAdresse2;
			sCodePostal = _BRIDATOEnrOrganisme.sCodePostal;
			sVille = _BRIDATOEnrOrganisme.sVille;
			sCodeDeleg = _BRIDATOEnrOrganisme.sCodeDeleg;
		}

		/// <summary>
		/// Writes the nine string values but not idId, so the record's own identifier is left as it
		/// was. Values come from the getters, so the record receives "" wherever this object holds
		/// null or empty. ref lets the assignments reach the caller's variable if the record type
		/// is a struct.
		/// </summary>
		internal void CopierValeursVersEnr(ref BRIDATOEnrOrganisme enr)
		{
			enr.sCode = sCode;
			enr.sType = sType;
			enr.sSiret = sSiret;
			enr.sLibelle = sLibelle;
			enr.sAdresse1 = sAdresse1;
			enr.sAdresse2 = sAdresse2;
			enr.sCodePostal = sCodePostal;
			enr.sVille = sVille;
			enr.sCodeDeleg = sCodeDeleg;
		}
	}
}

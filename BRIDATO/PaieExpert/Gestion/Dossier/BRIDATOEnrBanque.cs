/*
 * Maps one BANQUE row and the table class that reads and deletes such rows. BRIDATOEnrBanque keeps
 * column values in attribute-tagged private fields. Each public setter first normalises the value;
 * only when it differs from the stored one does it assign it and call AjouteHistoriqueModification
 * with the backing field's name. BRIDATOTableBanque turns lists of ids into key-only prototype
 * records, passes them to SQLSelectEnregistrements and returns the enregistrements field.
 * Deletions by employee key, primary key or condition load matching rows through a second table on
 * the same connection, so this table's enregistrements is left alone, and then go through the
 * array overload of DeleteEnregistrements.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	[BRIDATOAttributTableBdd("BANQUE", false)]
	public class BRIDATOEnrBanque : BRIDATOEnr
	{
		[BRIDATOAttributRubriqueBdd("BQE_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Defaut, true, false, 1, 0)]
		private int private_idId = 0;
		[BRIDATOAttributRubriqueBdd("SAL_ID", false, "0", true, false, 1, 0)]
		private int private_idSal = 0;
		[BRIDATOAttributRubriqueBdd("ETAB_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Defaut, true, false, 1, 0)]
		private int private_idEtab = 0;
		[BRIDATOAttributRubriqueBdd("BQE_LIBELLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Defaut, true, false, 1, 50)]
		private string private_sLibelle = "";
		[BRIDATOAttributRubriqueBdd("BQE_TITULAIRE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Defaut, true, false, 1, 50)]
		private string private_sTitulaire = "";
		[BRIDATOAttributRubriqueBdd("BQE_DOMICILIATION", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Defaut, true, false, 1, 50)]
		private string private_sDomiciliation = "";
		[BRIDATOAttributRubriqueBdd("BQE_IBAN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Defaut, true, false, 1, 34)]
		private string private_sIban = "";
		[BRIDATOAttributRubriqueBdd("BQE_BIC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Defaut, true, false, 1, 11)]
		private string private_sBic = "";
		[BRIDATOAttributRubriqueBdd("BQE_R_PLFD_VERS_MTT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Defaut, true, false, 1, 0)]
		private double private_rPlfdVersMtt = 0;
		[BRIDATOAttributRubriqueBdd("BQE_R_PLFD_VERS_POURC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Defaut, true, false, 1, 0)]
		private double private_rPlfdVersPourc = 0;
		public BRIDATOEnrBanque() { }
		/// <summary>
		/// Links the record type to its table class; BRIDATOTableBanque.getTypeEnregistrement gives
		/// the reverse link.
		/// </summary>
		public override Type getTypeBRIDATOTable() { return typeof(BRIDATOTableBanque); }

		public override string ToString()
		{
			// The text form is the key alone, so two records with the same idId print alike
			// whatever their other fields hold.
			return private_idId.ToString();
		}
		public int idId
		{
			get { return private_idId; }
			// The literal is the backing field's name, not the property's, so renaming the field
			// leaves this string out of step.
			set { if (value != private_idId) { private_idId = value; AjouteHistoriqueModification("private_idId"); } }
		}
		public int idSal
		{
			get { return private_idSal; }
			set { if (value != private_idSal) { private_idSal = value; AjouteHistoriqueModification("private_idSal"); } }
		}
		public int idEtab
		{
			get { return private_idEtab; }
			set { if (value != private_idEtab) { private_idEtab = value; AjouteHistoriqueModification("private_idEtab"); } }
		}
		public string sLibelle
		{
			get { return private_sLibelle; }
			set
			{
				// Null and empty both become "", so the field never holds null and clearing an
				// already empty value records no change.
				if (string.IsNullOrEmpty(value))
					value = "";
				if (value != private_sLibelle)
				{
					// The length check runs after the comparison. A 60-character input whose first
					// 50 characters equal the stored text still counts as different, is cut back
					// to those same 50 characters and records a modification.
					if ((!string.IsNullOrEmpty(value)) && (value.Length > 50))
						value = value.Substring(0, 50);
					private_sLibelle = value;
					AjouteHistoriqueModification("private_sLibelle");
				}
			}
		}
		public string sTitulaire
		{
			get { return private_sTitulaire; }
			set
			{
				if (string.IsNullOrEmpty(value))
					value = "";
				if (value != private_sTitulaire)
				{
					if ((!string.IsNullOrEmpty(value)) && (value.Length > 50))
						value = value.Substring(0, 50);
					private_sTitulaire = value;
					AjouteHistoriqueModification("private_sTitulaire");
				}
			}
		}
		public string sDomiciliation
		{
			get { return private_sDomiciliation; }
			set
			{
				if (string.IsNullOrEmpty(value))
					value = "";
				if (value != private_sDomiciliation)
				{
					if ((!string.IsNullOrEmpty(value)) && (value.Length > 50))
						value = value.Substring(0, 50);
					private_sDomiciliation = value;
					AjouteHistoriqueModification("private_sDomiciliation");
				}
			}
		}
		public string sIban
		{
			get { return private_sIban; }
			set
			{
				if (string.IsNullOrEmpty(value))
					value = "";
				if (value != private_sIban)
				{
					// 34 is the width declared on BQE_IBAN; longer input is cut to its first 34
					// characters rather than rejected.
					if ((!string.IsNullOrEmpty(value)) && (value.Length > 34))
						value = value.Substring(0, 34);
					private_sIban = value;
					AjouteHistoriqueModification("private_sIban");
				}
			}
		}
		public string sBic
		{
			get { return private_sBic; }
			set
			{
				if (string.IsNullOrEmpty(value))
					value = "";
				if (value != private_sBic)
				{
					if ((!string.IsNullOrEmpty(value)) && (value.Length > 11))
						value = value.Substring(0, 11);
					private_sBic = value;
					AjouteHistoriqueModification("private_sBic");
				}
			}
		}
		public double rPlfdVersMtt
		{
			get { return private_rPlfdVersMtt; }
			// NaN never compares equal to itself, so assigning NaN records a modification every
			// time, even when the field already holds NaN.
			set { if (value != private_rPlfdVersMtt) { private_rPlfdVersMtt = value; AjouteHistoriqueModification("private_rPlfdVersMtt"); } }
		}
		public double rPlfdVersPourc
		{
			get { return private_rPlfdVersPourc; }
			set { if (value != private_rPlfdVersPourc) { private_rPlfdVersPourc = value; AjouteHistoriqueModification("private_rPlfdVersPourc"); } }
		}
	}
	class BRIDATOTableBanque : BRIDATOTable<BRIDATOEnrBanque>
	{
		private BRIDATOTableBanque tableInterne = null;
		public BRIDATOEnrBanque[] RecupererParListeCles(IEnumerable<int> cles)
		{
			// A null or empty key list returns an empty array without querying. Count() enumerates
			// the sequence and the Select below enumerates it again, so a lazily built source runs
			// twice.
			if ((cles == null) || (cles.Count() == 0))
				return new BRIDATOEnrBanque[0];
			// Each prototype carries only idId; every other field keeps its default.
			SQLSelectEnregistrements(cles.Select(c => new BRIDATOEnrBanque { idId = c }).ToArray());
			return enregistrements;
		}
		public BRIDATOEnrBanque[] RecupererParSalaries(IEnumerable<int> cles)
		{
			if ((cles == null) || (cles.Count() == 0))
				return new BRIDATOEnrBanque[0];
			// One prototype per key with only idSal set, so duplicate keys give duplicate
			// prototypes.
			List<BRIDATOEnrBanque> enrs = new List<BRIDATOEnrBanque>(cles.Count());
			foreach (int c in cles)
			{
				BRIDATOEnrBanque enr = new BRIDATOEnrBanque();
				enr.idSal = c;
				enrs.Add(enr);
			}
			// The caller gets this table's enregistrements field as it stands after the select.
			SQLSelectEnregistrements(enrs.ToArray());
			return enregistrements;
		}
		public BRIDATOEnrBanque[] RecupererParSalarie(int cle) { return RecupererParSalaries(new int[] { cle }); }
		public bool DeleteEnregistrementsParSalaries(IEnumerable<int> cles)
		{
			if ((cles == null) || (cles.Count() == 0))
				return true;
			List<BRIDATOEnrBanque> enrs = new List<BRIDATOEnrBanque>(cles.Count());
			foreach (int c in cles)
			{
				BRIDATOEnrBanque enr = new BRIDATOEnrBanque();
				enr.idSal = c;
				enrs.Add(enr);
			}
			// The select runs on the inner table, so the rows to delete do not replace this
			// table's enregistrements. Zero matches returns true.
			if (GetTableInterne().SQLSelectEnregistrements(enrs.ToArray()) == 0)
				return true;
			return DeleteEnregistrements(GetTableInterne().enregistrements);
		}
		public bool DeleteEnregistrementsParSalarie(int cle) { return DeleteEnregistrementsParSalaries(new int[] { cle }); }
		private BRIDATOTableBanque GetTableInterne()
		{
			// The inner table is built on first use and rebuilt whenever it no longer shares this
			// table's cnx, so its selects follow the current connection.
			if ((tableInterne == null) || (tableInterne.cnx != cnx))
				tableInterne = new BRIDATOTableBanque(cnx);
			return tableInterne;
		}
		public override bool DeleteEnregistrement(BRIDATOEnrBanque enregistrement)
		{
			// A null record is treated as nothing to delete and reported as success.
			if (enregistrement == null)
				return true;
			return DeleteEnregistrements(new BRIDATOEnrBanque[] { enregistrement });
		}
		public override bool DeleteEnregistrement(object clePrimaire)
		{
			// The full record is loaded by key through the inner table before deleting; a key with
			// no row returns true.
			BRIDATOEnrBanque enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
			if (enr == null)
				return true;
			return DeleteEnregistrement(enr);
		}
		public override bool DeleteEnregistrements(BRIDATOEnrBanque[] enrs)
		{
			// A null or empty array returns true without reaching base.DeleteEnregistrements.
			if ((enrs == null) || (enrs.Count() == 0))
				return true;
			return base.DeleteEnregistrements(enrs);
		}
		public override bool DeleteEnregistrements(string condition)
		{
			// Rows matching the condition are loaded through the inner table, then removed through
			// the array overload above.
			if (GetTableInterne().SQLSelectEnregistrements(condition) == 0)
				return true;
			return DeleteEnregistrements(GetTableInterne().enregistrements);
		}
		public BRIDATOTableBanque(BRIDATOBddCnx bddcnx) : base(bddcnx) { }
		/// <summary>
		/// A call with only a connection binds to the public constructor, since that one needs no
		/// default filled in. This constructor is reached only when barchive is passed.
		/// </summary>
		internal BRIDATOTableBanque(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }
		protected override Type getTypeEnregistrement() { return typeof(BRIDATOEnrBanque); }
	}
}

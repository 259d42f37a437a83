/*
 * Reads and deletes rows of the schedule table, whose record type is BRIDATOEnrHoraire. Lookups
 * return this instance's records sorted by idId. Every delete path ends in the array overload,
 * which first removes rows pointing to the deleted schedules in three detail tables and then
 * deletes the schedules themselves.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	internal class BRIDATOTableHoraire : BRIDATOTable<BRIDATOEnrHoraire>
	{
		private const string HOR_ID = "HOR_ID";
		private const string HOR_LIBELLE = "HOR_LIBELLE";
		private const string HOR_MODALITE = "HOR_MODALITE";
		private const string HOR_UNITE_MESURE = "HOR_UNITE_MESURE";
		private const string HOR_B_DEFAUT = "HOR_B_DEFAUT";
		private const string HOR_R_DUREE_RTT = "HOR_R_DUREE_RTT";
		private const string HOR_R_COEFF = "HOR_R_COEFF";
		private const string HOR_R_HEURES = "HOR_R_HEURES";
		private const string HOR_R_HEURES_NORM_SAISIES = "HOR_R_HEURES_NORM_SAISIES";
		private const string HOR_R_HEURES_SUP_SAISIES = "HOR_R_HEURES_SUP_SAISIES";
		private const string HOR_I_TYPE = "HOR_I_TYPE";
		private const string HOR_I_TYPE_SAISIE_HEURES_LIBRES = "HOR_I_TYPE_SAISIE_HEURES_LIBRES";
		/// <summary>
		/// Second instance used for lookups by primary key, so they do not replace the records
		/// loaded in this one.
		/// </summary>
		private BRIDATOTableHoraire tableInterne;

		public BRIDATOTableHoraire(BRIDATOBddCnx bddcnx)
			: base(bddcnx, false) { }
		internal BRIDATOTableHoraire(BRIDATOBddCnx bddcnx, bool barchive = false)
			: base(bddcnx, barchive) { }

		protected override Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrHoraire);
		}

		[Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public new BRIDATOEnrHoraire[] enregistrements => base.enregistrements.OrderBy(enr => enr.idId).ToArray();

		[Obsolete("Utiliser la méthode RecupererParFiltre")]
		public int SQLSelectEnregistrements(BRIDATOEnrHoraire[] enrsFiltre, string psOrderBy = "", string psLimit = "")
		{
			return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
		}

		[Obsolete("Utiliser la méthode RecupererTous")]
		new public void recupAll ()
		{
			base.recupAll();
		}

		public BRIDATOEnrHoraire[] RecupererTous()
		{
			base.recupAll();
			return enregistrements;
		}

		public BRIDATOEnrHoraire[] RecupererParFiltre(params BRIDATOEnrHoraire[] enrsFiltre)
		{
			return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
		}

		public BRIDATOEnrHoraire[] RecupererParFiltre(IEnumerable<BRIDATOEnrHoraire> enrsFiltre, string psOrderBy, string psLimit = "")
		{
			// A null or empty filter list returns an empty array without any select.
			if (enrsFiltre == null || !enrsFiltre.Any())
				return new BRIDATOEnrHoraire[0];

			base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
			return enregistrements ?? new BRIDATOEnrHoraire[0];
		}

		public BRIDATOEnrHoraire[] RecupererParCondition(string condition)
		{
			base.SQLSelectEnregistrements(condition, "", "");
			return enregistrements;
		}

		public BRIDATOEnrHoraire[] RecupererParListeCles(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
				return new BRIDATOEnrHoraire[0];

			// Keys are joined with commas and the leading comma is removed; keys 1, 2 give
			// "(<table>.HOR_ID IN (1,2))".
			string condCles = "";
			foreach (int cle in cles)
			{
				condCles += "," + cle.ToString();
			}
			return RecupererParCondition("("+getNomTable() + ".HOR_ID IN ("+condCles.Substring(1) + "))");
		}

		private void SupprimerDansTablesDetails(BRIDATOEnrHoraire[] enrs)
		{
			// Lazy sequence of the schedule ids, evaluated again by each of the three delete calls
			// below.
			IEnumerable<int> hors = enrs.Select(e => e.idId);

			// Each detail table is opened on the same connection and cleared of the rows linked to
			// these schedules.
			new BRIDATOTableHoraire_etab(this.cnx).DeleteEnregistrementsParHoraires(hors);
			new BRIDATOTableHoraire_contrat(this.cnx).DeleteEnregistrementsParHoraires(hors);
			new BRIDATOTableHoraire_heure_theo(this.cnx).DeleteEnregistrementsParHoraires(hors);
		}

		private BRIDATOTableHoraire GetTableInterne()
		{
			if (tableInterne == null || tableInterne.cnx != cnx)
			{
				tableInterne = new BRIDATOTableHoraire(cnx);
			}
			return tableInterne;
		}

		override public bool DeleteEnregistrement(BRIDATOEnrHoraire enregistrement)
		{
			if (enregistrement == null)
				return true;
			// Single deletes also go through the array overload, so the detail rows are removed
			// here as well.
			return DeleteEnregistrements(new[] { enregistrement });
		}

		override public bool DeleteEnregistrement(object clePrimaire)
		{
			// Looks the schedule up by key; an unknown key returns true without deleting anything.
			BRIDATOEnrHoraire enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
			if (enr == null)
				return true;
			return DeleteEnregistrement(enr);
		}

		override public bool DeleteEnregistrements(BRIDATOEnrHoraire[] enrs)
		{
			if (enrs == null || !enrs.Any())
				return true;
			// Detail rows are deleted before their schedules; the schedules are deleted only after
			// all three detail calls return.
			SupprimerDansTablesDetails(enrs);
			return base.DeleteEnregistrements(enrs);
		}

		override public bool DeleteEnregistrements(string condition)
		{
			// Selects the matching schedules first, so deletes by condition also clear their
			// detail rows.
			BRIDATOEnrHoraire[] enrs = RecupererParCondition(condition);
			if (!enrs.Any())
				return true;
			return DeleteEnregistrements(enrs);
		}

		public int Compter(IEnumerable<BRIDATOEnrHoraire> enrsFiltre = null)
		{
			string cond = "";
			// One bracketed condition per filter record, joined with OR; with no filters the count
			// uses an empty condition.
			if (enrsFiltre != null)
				foreach (BRIDATOEnrHoraire enr in enrsFiltre)
					cond = this.outilSQL.ajouteCondition(cond, "(" + this.cnx.construitConditionFiltre(shema, enr) + ")", "OR");
			return base.SQLCompte(cond);
		}

		public int MaxClePrimaire()
		{
			// Truncates the maximum HOR_ID and casts it to int.
			return (int)Math.Truncate(SQLMaximum(HOR_ID));
		}
	}
}

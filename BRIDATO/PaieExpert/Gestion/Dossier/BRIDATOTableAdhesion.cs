/*
 * Gives typed access to the ADHESION table, following the same pattern as
 * BRIDATOTableAccident_travail. Selects run in the base and results come back sorted by idId, key
 * lists become IN conditions, and lookups before deletes use a second instance on the same
 * connection. Deleting adhesions cascades: every delete path ends in DeleteEnregistrements. That
 * method first removes the matching rows from nine detail tables keyed by adhesion, through their
 * DeleteEnregistrementsParAdhesions, and only then deletes the adhesions. Deleting by organisme
 * selects the adhesions of those organismes and goes through the same cascade.
 */
using BRIDATO.SQL;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	internal class BRIDATOTableAdhesion : BRIDATOTable<BRIDATOEnrAdhesion>
	{
		// definition des champs de la table ADHESION

		private const string ADH_ID = "ADH_ID";
		private const string ORG_ID = "ORG_ID";
		private const string ADH_LIBELLE = "ADH_LIBELLE";
		private const string ADH_REFERENCE_CONTRAT = "ADH_REFERENCE_CONTRAT";
		private const string ADH_FICHE_PARAM_ID = "ADH_FICHE_PARAM_ID";
		private const string ADH_ENTITE_AFFECTATION = "ADH_ENTITE_AFFECTATION";
		private const string ADH_FICHE_PARAM_DATE_EMISSION = "ADH_FICHE_PARAM_DATE_EMISSION";
		private const string ADH_CODE_OPTION = "ADH_CODE_OPTION";
		private const string ADH_CODE_POPULATION = "ADH_CODE_POPULATION";
		private const string ADH_B_COTISATION_ETAB = "ADH_B_COTISATION_ETAB";
		private const string ADH_DATE_DEB = "ADH_DATE_DEB";
		private const string ADH_DATE_FIN = "ADH_DATE_FIN";
		private const string ADH_GESTIONNAIRE_NOM = "ADH_GESTIONNAIRE_NOM";
		private const string ADH_GESTIONNAIRE_MAIL = "ADH_GESTIONNAIRE_MAIL";
		private const string ADH_GESTIONNAIRE_TEL = "ADH_GESTIONNAIRE_TEL";
		private const string ADH_I_TYPE_OPS = "ADH_I_TYPE_OPS";
		private const string ADH_MEMO_COMMENTAIRE = "ADH_MEMO_COMMENTAIRE";
		private const string ADH_B_OPE_COMP = "ADH_B_OPE_COMP";
		private const string ADH_LIBELLE_POPULATION = "ADH_LIBELLE_POPULATION";

		private const string ADH_B_REGUL = "ADH_B_REGUL";
		/// <summary>
		/// Builds one filter record per key with bRegul set to false and selects through
		/// RecupererParFiltre; an empty key list gives an empty array from that method's guard.
		/// </summary>
		public BRIDATOEnrAdhesion[] RecupererParListeClesSansRegul(IEnumerable<int> cles)
		{
			var enrs = new List<BRIDATOEnrAdhesion>();
			foreach (int cle in cles) enrs.Add(new BRIDATOEnrAdhesion { idId = cle, bRegul = false });
			return RecupererParFiltre(enrs.ToArray());
		}
		/// <summary>
		/// Lookup instance for deletes; see GetTableInterne.
		/// </summary>
		private BRIDATOTableAdhesion tableInterne;

		public BRIDATOTableAdhesion(BRIDATOBddCnx bddcnx)
			: base(bddcnx, false)
		{
		}

		internal BRIDATOTableAdhesion(BRIDATOBddCnx bddcnx, bool barchive = false)
			: base(bddcnx, barchive)
		{
		}

		protected override Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrAdhesion);
		}

		[Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public BRIDATOEnrAdhesion[] enregistrements { get { return base.enregistrements.OrderBy(enr => enr.idId).ToArray(); } }

		[Obsolete("Utiliser la méthode RecupererParFiltre")]
		public new int SQLSelectEnregistrements(BRIDATOEnrAdhesion[] enrsFiltre, string psOrderBy = "", string psLimit = "")
		{
			return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
		}


		[Obsolete("Utiliser la méthode RecupererTous")]
		public new void recupAll()
		{
			base.recupAll();
		}

		public BRIDATOEnrAdhesion[] RecupererTous()
		{
			base.recupAll();
			return enregistrements;
		}

		public BRIDATOEnrAdhesion[] RecupererParFiltre(params BRIDATOEnrAdhesion[] enrsFiltre)
		{
			return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
		}

		public BRIDATOEnrAdhesion[] RecupererParFiltre(IEnumerable<BRIDATOEnrAdhesion> enrsFiltre, string psOrderBy, string psLimit = "")
		{
			// A null or empty filter returns an empty array without querying.
			if (enrsFiltre == null || !enrsFiltre.Any()) return new BRIDATOEnrAdhesion[] { };

			base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
			return enregistrements ?? new BRIDATOEnrAdhesion[] { };
		}

		public BRIDATOEnrAdhesion[] RecupererParCondition(string condition)
		{
			base.SQLSelectEnregistrements(condition);
			return enregistrements;
		}

		public BRIDATOEnrAdhesion[] RecupererParListeCles(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any()) return new BRIDATOEnrAdhesion[] { };
			string sInListe = "";
			foreach (int cle in cles) { sInListe = sInListe + "," + cle.ToString(); }
			// Keys 5 and 9 give (table.ADH_ID IN (5,9)) after Substring(1) drops the leading
			// comma.
			return RecupererParCondition("(" + this.getNomTable() + "." + ADH_ID + " IN (" + sInListe.Substring(1) + "))");
		}

		public BRIDATOEnrAdhesion[] RecupererParOrganismes(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any()) return new BRIDATOEnrAdhesion[] { };
			string sInListe = "";
			foreach (int cle in cles) { sInListe = sInListe + "," + cle.ToString(); }
			// Builds the same list on ORG_ID, selecting every adhesion of the given organismes.
			return RecupererParCondition("(" + this.getNomTable() + "." + ORG_ID + " IN (" + sInListe.Substring(1) + "))");
		}
		public BRIDATOEnrAdhesion[] RecupererParOrganisme(int cle)
		{
			return RecupererParOrganismes(new int[] { cle });
		}

		public bool DeleteEnregistrementsParOrganismes(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any()) return true;
			var enrs = new List<BRIDATOEnrAdhesion>(cles.Count());
			// Builds one filter record per organisme with idOrg assigned; the adhesions found then
			// go through DeleteEnregistrements, so their detail rows are removed as well.
			foreach (var cle in cles) { var enr = new BRIDATOEnrAdhesion(); enr.idOrg = cle; enrs.Add(enr); }
			var enrsASupprimer = GetTableInterne().RecupererParFiltre(enrs.ToArray());
			if (enrsASupprimer.Length == 0) return true;
			return DeleteEnregistrements(enrsASupprimer);
		}
		public bool DeleteEnregistrementsParOrganisme(int cle)
		{
			return DeleteEnregistrementsParOrganismes(new int[] { cle });
		}

		/// <summary>
		/// Deletes, in each of the nine detail tables, the rows whose adhesion is among enrs, with
		/// each table object built fresh on the same connection. clesAdhesions is a lazy Select
		/// over enrs, enumerated again by each call, and the boolean results of these deletes are
		/// not used.
		/// </summary>
		private void SupprimerDansTablesDetails(BRIDATOEnrAdhesion[] enrs)
		{
			var clesAdhesions = enrs.Select(e => e.idId);
			new BRIDATOTableAccident_travail(cnx).DeleteEnregistrementsParAdhesions(clesAdhesions);
			new BRIDATOTableRegle_organisme(cnx).DeleteEnregistrementsParAdhesions(clesAdhesions);
			new BRIDATOTableAdhesion_etab(cnx).DeleteEnregistrementsParAdhesions(clesAdhesions);
			new BRIDATOTableModulation_chomage(cnx).DeleteEnregistrementsParAdhesions(clesAdhesions);
			new BRIDATOTableAffiliation(cnx).DeleteEnregistrementsParAdhesions(clesAdhesions);
			new BRIDATOTableAdhesion_ligne(cnx).DeleteEnregistrementsParAdhesions(clesAdhesions);
			new BRIDATOTableVersement_mobilite(cnx).DeleteEnregistrementsParAdhesions(clesAdhesions);
			new BRIDATOTableExoneration(cnx).DeleteEnregistrementsParAdhesions(clesAdhesions);
			new BRIDATOTableRegul_rappel_paie_adhesion(cnx).DeleteEnregistrementsParAdhesions(clesAdhesions);
		}

		private BRIDATOTableAdhesion GetTableInterne()
		{
			// Rebuilt when the connection has changed.
			if (tableInterne == null || tableInterne.cnx != cnx)
				tableInterne = new BRIDATOTableAdhesion(cnx);
			return tableInterne;
		}

		public override bool DeleteEnregistrement(BRIDATOEnrAdhesion enregistrement)
		{
			if (enregistrement == null) return true;
			return DeleteEnregistrements(new BRIDATOEnrAdhesion[] { enregistrement });
		}

		public override bool DeleteEnregistrement(object clePrimaire)
		{
			// Looked up on the internal table; a missing key returns true without deleting.
			var enregistrement = GetTableInterne().SelectUnEnregistrement(clePrimaire);
			if (enregistrement == null) return true;
			return DeleteEnregistrement(enregistrement);
		}

		public override bool DeleteEnregistrements(BRIDATOEnrAdhesion[] enrs)
		{
			if (enrs == null || !enrs.Any()) return true;
			// Detail rows go first, then the adhesions. The single-record, by-key, by-condition
			// and by-organisme deletes all end here, so each of them cascades.
			SupprimerDansTablesDetails(enrs);
			return base.DeleteEnregistrements(enrs);
		}

		public override bool DeleteEnregistrements(string condition)
		{
			BRIDATOEnrAdhesion[] enrs = RecupererParCondition(condition);
			// Reads the matching adhesions first, so the condition-based delete also cascades.
			if (!enrs.Any()) return true;
			return DeleteEnregistrements(enrs);
		}

		public int Compter(IEnumerable<BRIDATOEnrAdhesion> enrsFiltre = null)
		{
			string sWhere = "";
			if (enrsFiltre != null)
				foreach (var enr in enrsFiltre)
					sWhere = outilSQL.ajouteCondition(sWhere, "(" + cnx.construitConditionFiltre(this.shema, enr) + ")", "OR");
			return SQLCompte(sWhere);
		}

		public int MaxClePrimaire()
		{
			// Returns the highest ADH_ID truncated to int, e.g. 57.0 gives 57.
			return (int)Math.Truncate(SQLMaximum(ADH_ID));
		}
	}
}

/*
 * Reads and deletes event records through the generic table base class. Reads take one of three
 * inputs: example records used as filters, a raw SQL condition, or a list of event ids turned into
 * an IN clause. Read results are returned through the enregistrements property, which sorts them
 * by id. Deletion always goes through DeleteEnregistrements(array), which clears seven detail
 * tables by event id before deleting the events. Lookups done only to find the events to delete
 * use a second cached instance tied to the same connection.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	internal class BRIDATOTableEvenements : BRIDATOTable<BRIDATOEnrEvenements>
	{
		/// <summary>
		/// Column names of the events table; EVTS_ID is the primary key used by the id lookup and
		/// by MaxClePrimaire.
		/// </summary>
		private const string EVTS_ID = "EVTS_ID";
		private const string CTT_ID = "CTT_ID";
		private const string EVTS_DATE_DEB = "EVTS_DATE_DEB";
		private const string EVTS_HEURE_DEB = "EVTS_HEURE_DEB";
		private const string EVTS_DATE_FIN = "EVTS_DATE_FIN";
		private const string EVTS_HEURE_FIN = "EVTS_HEURE_FIN";
		private const string EVTS_COMMENT = "EVTS_COMMENT";
		private const string EVTS_I_ETAT = "EVTS_I_ETAT";
		private const string DAA_ID = "DAA_ID";
		private const string EVTS_I_PLAGE = "EVTS_I_PLAGE";
		private const string ET_CODE = "ET_CODE";
		private const string EVTS_B_RAPPEL_CP = "EVTS_B_RAPPEL_CP";
		private const string EVTS_B_IGNORER_CARENCE = "EVTS_B_IGNORER_CARENCE";
		private const string EVTS_R_REMUN_M1 = "EVTS_R_REMUN_M1";
		private const string EVTS_R_REMUN_M2 = "EVTS_R_REMUN_M2";
		private const string EVTS_R_REMUN_M3 = "EVTS_R_REMUN_M3";
		private const string EVTS_R_REMUN_12_MOIS = "EVTS_R_REMUN_12_MOIS";
		private const string EVTS_B_PROLONGATION = "EVTS_B_PROLONGATION";
		private const string EVTS_R_DECOMPTE_JOURS_ANC = "EVTS_R_DECOMPTE_JOURS_ANC";
		private const string EVTS_R_DECOMPTE_MOIS_ANC = "EVTS_R_DECOMPTE_MOIS_ANC";
		private const string EVTS_B_SUBROGATION = "EVTS_B_SUBROGATION";
		private const string EVTS_DATE_DEB_SUBRO = "EVTS_DATE_DEB_SUBRO";
		private const string EVTS_DATE_FIN_SUBRO = "EVTS_DATE_FIN_SUBRO";
		private const string EVTS_DATE_ACC_TRAVAIL = "EVTS_DATE_ACC_TRAVAIL";
		private const string EVTS_DATE_DERNIER_JOUR_TRAVAIL = "EVTS_DATE_DERNIER_JOUR_TRAVAIL";
		private const string EVTS_COMMENT_BULLETIN = "EVTS_COMMENT_BULLETIN";
		private const string EVTS_MOTIF_REPRISE = "EVTS_MOTIF_REPRISE";
		private const string EVTS_DATE_REPRISE = "EVTS_DATE_REPRISE";
		private const string EVTS_B_PAS_INDEMN_COM = "EVTS_B_PAS_INDEMN_COM";
		private const string EVTS_R_VAL_JR_FERIE_HORS_MAJO = "EVTS_R_VAL_JR_FERIE_HORS_MAJO";
		private const string EVTS_R_SAL_REF_12_MOIS = "EVTS_R_SAL_REF_12_MOIS";
		private const string EVTS_R_TX_REDUC_TMPS_TVL = "EVTS_R_TX_REDUC_TMPS_TVL";
		private const string EVTS_B_SAL_FORMATION = "EVTS_B_SAL_FORMATION";
		private const string EVTS_B_PERS_VULNERABLE = "EVTS_B_PERS_VULNERABLE";
		private const string EVTS_B_MAINTIEN_AUTO = "EVTS_B_MAINTIEN_AUTO";
		private const string EVTS_R_PCT_TPT = "EVTS_R_PCT_TPT";
		private const string EVTS_R_NB_HEURES_ABS = "EVTS_R_NB_HEURES_ABS";
		private const string EVTS_R_MTT_PERTE_BRUT = "EVTS_R_MTT_PERTE_BRUT";
		private const string EVTS_DATE_FIN_PREV = "EVTS_DATE_FIN_PREV";
		private const string EVTS_I_ID_LIE = "EVTS_I_ID_LIE";
		private const string EVTS_DATE_RATTACHEMENT = "EVTS_DATE_RATTACHEMENT";
		private const string EVTS_I_CHOME_DEJA_DECOMPTE = "EVTS_I_CHOME_DEJA_DECOMPTE";
		private const string EVTS_R_TX_CP = "EVTS_R_TX_CP";
		private const string EVTS_I_DUREE_APPLICATION = "EVTS_I_DUREE_APPLICATION";
		private const string EVTS_R_INDEMN_PREAVIS = "EVTS_R_INDEMN_PREAVIS";
		private const string EVTS_B_DECOMPTE_PERSO = "EVTS_B_DECOMPTE_PERSO";
		private const string EVTS_R_DECOMPTE_HRS = "EVTS_R_DECOMPTE_HRS";
		private const string EVTS_R_DECOMPTE_TR1 = "EVTS_R_DECOMPTE_TR1";
		private const string EVTS_R_DECOMPTE_TR2 = "EVTS_R_DECOMPTE_TR2";
		private const string EVTS_R_DECOMPTE_TR3 = "EVTS_R_DECOMPTE_TR3";
		private const string EVTS_I_NB_JOUR_CARENCE = "EVTS_I_NB_JOUR_CARENCE";

		/// <summary>
		/// Second instance on the same connection, created lazily by GetTableInterne and used for
		/// lookups that run inside deletions.
		/// </summary>
		private BRIDATOTableEvenements tableInterne;

		public BRIDATOTableEvenements(BRIDATOBddCnx bddcnx) : base(bddcnx)
		{
		}

		/// <summary>
		/// A call that passes only a connection binds to the public constructor, so this overload
		/// is reached only when barchive is given explicitly.
		/// </summary>
		internal BRIDATOTableEvenements(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
		{
		}

		protected override Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrEvenements);
		}

		public BRIDATOEnrContrat[] contrats
		{
			// Cast throws if the linked array holds anything other than contract records.
			get { return getArrayTableLie("contrats").Cast<BRIDATOEnrContrat>().ToArray(); }
		}

		[Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public BRIDATOEnrEvenements[] enregistrements
		{
			// Builds a new array on each read, in ascending idId order, from whatever the base
			// class last loaded.
			get { return base.enregistrements.OrderBy(enr => enr.idId).ToArray(); }
		}

		[Obsolete("Utiliser la méthode RecupererParFiltre")]
		public int SQLSelectEnregistrements(BRIDATOEnrEvenements[] enrsFiltre, string psOrderBy = "", string psLimit = "")
		{
			return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
		}

		[Obsolete("Utiliser la méthode RecupererTous")]
		public new void recupAll()
		{
			base.recupAll();
		}

		public BRIDATOEnrEvenements[] RecupererTous()
		{
			// Calls the base directly so the obsolete recupAll wrapper is not used.
			base.recupAll();
			return enregistrements;
		}

		public BRIDATOEnrEvenements[] RecupererParFiltre(params BRIDATOEnrEvenements[] enrsFiltre)
		{
			return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
		}

		public BRIDATOEnrEvenements[] RecupererParFiltre(IEnumerable<BRIDATOEnrEvenements> enrsFiltre, string psOrderBy, string psLimit = "")
		{
			// A null or empty filter returns an empty array without running any query.
			if (enrsFiltre == null || !enrsFiltre.Any())
				return new BRIDATOEnrEvenements[0];
			base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
			// Falls back to an empty array if the base left no records loaded.
			return enregistrements ?? new BRIDATOEnrEvenements[0];
		}

		public BRIDATOEnrEvenements[] RecupererParCondition(string condition)
		{
			base.SQLSelectEnregistrements(condition);
			return enregistrements;
		}

		public BRIDATOEnrEvenements[] RecupererParListeCles(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
				return new BRIDATOEnrEvenements[0];
			// Each id is appended with a leading comma, and Substring(1) removes the first one;
			// for ids 3 and 7, ",3,7" becomes "3,7" and the condition becomes "(table.EVTS_ID IN
			// (3,7))".
			string idsConcat = string.Empty;
			foreach (int nID in cles)
				idsConcat += "," + nID;
			return RecupererParCondition("(" + getNomTable() + "." + EVTS_ID + " IN (" + idsConcat.Substring(1) + "))");
		}

		public BRIDATOEnrEvenements RecupererEvenement(int evtId)
		{
			// Returns null when no event has this id.
			return RecupererParListeCles(new[] { evtId }).FirstOrDefault();
		}

		/// <summary>
		/// Evénements répondant au filtre ; periodeEnCoursAAAAMM ne sert qu'aux filtres des
		/// événements à valider ou à dévalider.
		/// </summary>
		public BRIDATOEnrEvenements[] RecupererEvenements(BRIDATOFiltreEvenements filtre, string periodeEnCoursAAAAMM = "")
		{
			// The fragment from ToSqlQuery is appended to the literal "1", so the condition text
			// always starts with 1 even when the filter adds nothing.
			return RecupererParCondition("1" + filtre.ToSqlQuery(periodeEnCoursAAAAMM, cnx));
		}

		public long recupiNbEvenements(BRIDATOFiltreEvenements filtre, string periodeEnCoursAAAAMM = "")
		{
			// Uses the same condition as RecupererEvenements, so the count matches what that
			// method would return for the same filter and period.
			return SQLCompte("1" + filtre.ToSqlQuery(periodeEnCoursAAAAMM, cnx));
		}

		public BRIDATOEnrEvenements[] RecupererParContrats(IEnumerable<int> cles)
		{
			if (cles == null || !cles.Any())
				return new BRIDATOEnrEvenements[0];
			// Builds one filter record per contract id, each carrying only oContrat.idId.
			List<BRIDATOEnrEvenements> enrsFiltre = new List<BRIDATOEnrEvenements>(cles.Count());
			foreach (int nID in cles)
			{
				BRIDATOEnrEvenements enr = new BRIDATOEnrEvenements();
				enr.oContrat = new BRIDATOEnrContrat();
				enr.oContrat.idId = nID;
				enrsFiltre.Add(enr);
			}
			return RecupererParFiltre(enrsFiltre.ToArray());
		}

		public BRIDATOEnrEvenements[] RecupererParContrat(int cle)
		{
			return RecupererParContrats(new[] { cle });
		}

		public bool DeleteEnregistrementsParContrats(IEnumerable<int> cles)
		{
			// An empty or null id list counts as a successful deletion.
			if (cles == null || !cles.Any())
				return true;
			List<BRIDATOEnrEvenements> enrsFiltre = new List<BRIDATOEnrEvenements>(cles.Count());
			foreach (int nID in cles)
			{
				BRIDATOEnrEvenements enr = new BRIDATOEnrEvenements();
				enr.oContrat = new BRIDATOEnrContrat();
				enr.oContrat.idId = nID;
				enrsFiltre.Add(enr);
			}
			// The lookup runs on the internal instance, so the records this instance has loaded
			// are not replaced by the lookup.
			var enrs = GetTableInterne().RecupererParFiltre(enrsFiltre.ToArray());
			if (enrs.Length == 0)
				return true;
			return DeleteEnregistrements(enrs);
		}

		public bool DeleteEnregistrementsParContrat(int cle)
		{
			return DeleteEnregistrementsParContrats(new[] { cle });
		}

		private void SupprimerDansTablesDetails(BRIDATOEnrEvenements[] enrs)
		{
			// The Select is lazy, so each of the seven calls below enumerates enrs again.
			var cles = enrs.Select(e => e.idId);
			// Detail rows are removed before the base deletes the events, so no detail row still
			// refers to a deleted event id.
			new BRIDATOTableEvenement_traite(cnx).DeleteEnregistrementsParEvenementss(cles);
			new BRIDATOTableIjss_percue(cnx).DeleteEnregistrementsParEvenementss(cles);
			new BRIDATOTableEvt_suivi(cnx).DeleteEnregistrementsParEvenementss(cles);
			new BRIDATOTableEvenement_document(cnx).DeleteEnregistrementsParEvenementss(cles);
			new BRIDATOTableEvt_periode(cnx).DeleteEnregistrementsParEvenementss(cles);
			new BRIDATOTableEvenement_contrat(cnx).DeleteEnregistrementsParEvenementss(cles);
			new BRIDATOTableEvenement_duree(cnx).DeleteEnregistrementsParEvenementss(cles);
		}

		private BRIDATOTableEvenements GetTableInterne()
		{
			// Rebuilt when this instance's connection no longer matches the one the cached
			// instance was created with.
			if (tableInterne == null || tableInterne.cnx != cnx)
				tableInterne = new BRIDATOTableEvenements(cnx);
			return tableInterne;
		}

		public override bool DeleteEnregistrement(BRIDATOEnrEvenements enregistrement)
		{
			// A null record is treated as nothing to delete and reports success.
			if (enregistrement == null)
				return true;
			return DeleteEnregistrements(new[] { enregistrement });
		}

		public override bool DeleteEnregistrement(object clePrimaire)
		{
			// Loads the full record through the internal instance so the array overload can still
			// cascade to the detail tables.
			var enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
			if (enr == null)
				return true;
			return DeleteEnregistrement(enr);
		}

		public override bool DeleteEnregistrements(BRIDATOEnrEvenements[] enrs)
		{
			// Every delete path ends here, which guarantees the detail-table cleanup runs before
			// the base delete.
			if (enrs == null || !enrs.Any())
				return true;
			SupprimerDansTablesDetails(enrs);
			return base.DeleteEnregistrements(enrs);
		}

		public override bool DeleteEnregistrements(string condition)
		{
			// Loads the matching records first, because the cascade needs event ids rather than a
			// raw condition.
			var enrs = RecupererParCondition(condition);
			if (!enrs.Any())
				return true;
			return DeleteEnregistrements(enrs);
		}

		public int Compter(IEnumerable<BRIDATOEnrEvenements> enrsFiltre = null)
		{
			string psCondition = string.Empty;
			// Each filter record becomes its own parenthesized condition, joined to the others
			// with OR through ajouteCondition; a null filter leaves the condition empty.
			if (enrsFiltre != null)
			{
				foreach (BRIDATOEnrEvenements enr in enrsFiltre)
					psCondition = outilSQL.ajouteCondition(psCondition, "(" + cnx.construitConditionFiltre(shema, enr) + ")", "OR");
			}
			return SQLCompte(psCondition);
		}

		public int MaxClePrimaire()
		{
			// Truncates toward zero before converting, so a maximum of 42.0 gives 42.
			return Convert.ToInt32(Math.Truncate(SQLMaximum(EVTS_ID)));
		}

	}
}

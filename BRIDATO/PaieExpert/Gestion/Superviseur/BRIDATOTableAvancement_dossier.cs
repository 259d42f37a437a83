/*
 * Wraps the generic table class for BRIDATOEnrAvancement_dossier with typed query helpers, deletes
 * that skip empty input, and save methods that enforce uniqueness on the pair idAdr/sPeriode. The
 * Recuperer methods run a select on this instance, then return its loaded records sorted by idId.
 * Lookups that must leave those loaded records alone go through a second instance from
 * GetTableInterne. Both save paths check first within the batch and then against the database, and
 * throw ViolationCleUniqueException before handing off to the base save.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Superviseur
{
    internal class BRIDATOTableAvancement_dossier : BRIDATOTable<BRIDATOEnrAvancement_dossier>
    {
		const string AD_ID = "AD_ID";
		const string AD_PERIODE = "AD_PERIODE";
		const string AD_ETAT_PERIODE = "AD_ETAT_PERIODE";
		const string AD_NB_BUL_TOTAL = "AD_NB_BUL_TOTAL";
		const string AD_PREPA_PAIE = "AD_PREPA_PAIE";
		const string AD_NB_BUL_CALCULER = "AD_NB_BUL_CALCULER";
		const string AD_NB_BUL_VALIDER = "AD_NB_BUL_VALIDER";
		const string AD_NB_BUL_VIRER = "AD_NB_BUL_VIRER";
		const string AD_NB_BUL_A_VIRER = "AD_NB_BUL_A_VIRER";
		const string AD_NB_BUL_DIFFUSER = "AD_NB_BUL_DIFFUSER";
		const string AD_NB_DSN_ACCEPTER = "AD_NB_DSN_ACCEPTER";
		const string AD_NB_DSN_TOTAL = "AD_NB_DSN_TOTAL";
		const string AD_NB_EVT_A_TRAITER = "AD_NB_EVT_A_TRAITER";
		const string AD_PREPA_PAIE_A_VERIFIER = "AD_PREPA_PAIE_A_VERIFIER";
		const string AD_BULLETIN_A_CALCULER = "AD_BULLETIN_A_CALCULER";
		const string AD_DSN_A_CALCULER = "AD_DSN_A_CALCULER";
		const string AD_DSN_A_GENERER = "AD_DSN_A_GENERER";
		const string AD_COMMENTAIRE = "AD_COMMENTAIRE";
		const string ADR_ID = "ADR_ID";
		const string AD_I_NB_SAL = "AD_I_NB_SAL";
		const string AD_FICHE_PARAM_A_DISPO = "AD_FICHE_PARAM_A_DISPO";
		const string AD_B_EN_COURS = "AD_B_EN_COURS";

		/// <summary>
		/// A secondary instance on the same connection, created lazily by GetTableInterne.
		/// </summary>
		private BRIDATOTableAvancement_dossier tableInterne;
		/// <summary>
		/// Re-sorts the base record set by idId on every read and returns a new array each time.
		/// </summary>
		[Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public BRIDATOEnrAvancement_dossier[] enregistrements
			=> base.enregistrements.OrderBy(enr => enr.idId).ToArray();
		[Obsolete("Utiliser la méthode RecupererParFiltre")]
		public int SQLSelectEnregistrements(BRIDATOEnrAvancement_dossier[] enrsFiltre, string psOrderBy = "", string psLimit = "")
				=> base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
		[Obsolete("Utiliser la méthode RecupererTous")]
		public void recupAll()
				=> base.recupAll();

        /// <summary>
        /// Loads every row through recupAll, then returns the sorted copy.
        /// </summary>
        public BRIDATOEnrAvancement_dossier[] RecupererTous()
        {
            recupAll();
            return enregistrements;
        }

        /// <summary>
        /// Forwards to the overload below with no ordering and no limit.
        /// </summary>
        public BRIDATOEnrAvancement_dossier[] RecupererParFiltre(params BRIDATOEnrAvancement_dossier[] enrsFiltre)
            => RecupererParFiltre(enrsFiltre, String.Empty, String.Empty);
        public BRIDATOEnrAvancement_dossier[] RecupererParFiltre(IEnumerable<BRIDATOEnrAvancement_dossier> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // A null or empty filter returns an empty array without running any query.
            if (enrsFiltre == null || !enrsFiltre.Any()) return new BRIDATOEnrAvancement_dossier[0];
            SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            // The select fills this instance's record set, which is then returned sorted.
            return enregistrements ?? new BRIDATOEnrAvancement_dossier[0];
        }
        /// <summary>
        /// The condition text is passed to the base select unchanged, so it must already be valid
        /// SQL for this table.
        /// </summary>
        public BRIDATOEnrAvancement_dossier[] RecupererParCondition(String condition)
        {
            SQLSelectEnregistrements(condition, "", "");
            return this.enregistrements;
        }
        public BRIDATOEnrAvancement_dossier[] RecupererParListeCles(IEnumerable<int> cles)
        {
            // With no keys, no query runs and an empty array is returned.
            if (cles == null || !cles.Any()) return new BRIDATOEnrAvancement_dossier[0];
            string lstCles = "";
            foreach (var cle in cles)
                lstCles += "," + cle.ToString();
            // For keys {3, 7} the loop builds ",3,7", Substring(1) drops the leading comma, and
            // the condition becomes "(<table>.AD_ID IN (3,7))".
            return RecupererParCondition("("+getNomTable()+".AD_ID IN ("+lstCles.Substring(1)+"))");
        }

        /// <summary>
        /// Filters on idAdr and sPeriode together, the pair the save methods keep unique. Returns
        /// the first match, or null when none exists.
        /// </summary>
        public BRIDATOEnrAvancement_dossier RecupererParCleUnique(long _idAdr, string _sPeriode)
        {
            var enr = new BRIDATOEnrAvancement_dossier();
                enr.idAdr = long.MinValue; enr.sPeriode = "VALEUR_TMP_FICHIER_TT"; //valeur TMP pour avoir un modèle complet (sauver les modèles)

            enr.idAdr = _idAdr;
            enr.sPeriode = _sPeriode;
            return RecupererParFiltre(enr).FirstOrDefault();
        }
        public BRIDATOEnrAvancement_dossier[] RecupererParListeCleUnique(IEnumerable<(long _idAdr, string _sPeriode)> liste)
        {
            // The array is sized from the count of liste, and liste is then enumerated a second
            // time to fill it.
            var listeEnrs = new BRIDATOEnrAvancement_dossier[Enumerable.Count(liste)];
            foreach (var t in liste)
            {
                var enr = new BRIDATOEnrAvancement_dossier();
                enr.idAdr = long.MinValue; enr.sPeriode = "VALEUR_TMP_FICHIER_TT"; //valeur TMP pour avoir un modèle complet (sauver les modèles)

                enr.idAdr = t._idAdr;
                enr.sPeriode = t._sPeriode;
                // Each record goes into the first still-null slot, so the slots fill in
                // enumeration order.
                listeEnrs[Array.IndexOf(listeEnrs, null)] = enr;
            }
            // An empty liste gives a zero-length array, which RecupererParFiltre answers with an
            // empty result.
            return RecupererParFiltre(listeEnrs);
        }

        private BRIDATOTableAvancement_dossier GetTableInterne()
        {
            // The helper is rebuilt when this table's connection has changed, so it always queries
            // through the same connection.
            if( tableInterne == null || tableInterne.cnx != cnx)
                tableInterne = new BRIDATOTableAvancement_dossier(cnx);
            return tableInterne;
        }

        public override bool DeleteEnregistrement(BRIDATOEnrAvancement_dossier enregistrement)
        {
            // A null record counts as already deleted and returns true.
            if (enregistrement == null) return true; //pas besoin de supprimer s'il n'existe pas
            return DeleteEnregistrements(new BRIDATOEnrAvancement_dossier[] { enregistrement });
        }

        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // The lookup uses the helper instance, so this table's loaded records are left
            // untouched.
            var enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
            if (enr == null) return true; //pas besoin de supprimer s'il n'existe pas
            return DeleteEnregistrement(enr);
        }

        public override bool DeleteEnregistrements(BRIDATOEnrAvancement_dossier[] enrs)
        {
            // An empty or null batch returns true without calling the base delete.
            if (enrs == null || !enrs.Any()) return true; //pas besoin de supprimer s'il n'existe pas
            return base.DeleteEnregistrements(enrs);
        }

        public override bool DeleteEnregistrements(string condition)
        {
            // Selects the matching rows first, so the deletion goes through the record-based
            // overload. This replaces this instance's loaded records.
            var enrs = RecupererParCondition(condition);
            if (!enrs.Any()) return true; //pas besoin de supprimer s'il n'existe pas
            return DeleteEnregistrements(enrs);
        }

        /// <summary>
        /// Each filter record becomes one parenthesised condition, and the conditions are joined
        /// with OR. A null or empty filter sends an empty condition to SQLCompte.
        /// </summary>
        public int Compter(IEnumerable<BRIDATOEnrAvancement_dossier> enrsFiltre = null)
		{
			var strWhere = "";

            if (enrsFiltre != null)
            {
                foreach (var enr in enrsFiltre)
                {
                    strWhere = this.outilSQL.ajouteCondition(strWhere, "(" + cnx.construitConditionFiltre(shema, enr) + ")", "OR");
                }
            }

			return SQLCompte(strWhere);
		}

		public int MaxClePrimaire()
		{
			// The maximum AD_ID is truncated toward zero and cast to int, so a maximum of 42.0
			// returns 42.
			return ((int)Math.Truncate(SQLMaximum(AD_ID, "")));
		}

		public override BRIDATOEnrAvancement_dossier[] SauvegardeEnregistrements(BRIDATOEnrAvancement_dossier[] enregistrements)
		{
            // Null entries are dropped first. If nothing remains, an empty array is returned and
            // nothing is saved.
            enregistrements = enregistrements.Where(o => o != null).ToArray();
            if (!enregistrements.Any()) return new BRIDATOEnrAvancement_dossier[0];

            #region Test de la clé unique au moment de la sauvegarde
            // Two records in the same batch with the same idAdr and sPeriode, such as 12;"P1"
            // twice, raise an exception before the database is queried.
            var dupliq = enregistrements.GroupBy(o => $"{o.idAdr};{o.sPeriode}")
                                        .Where(g => g.Count() > 1)
                                        .FirstOrDefault();
            if (dupliq != null)
                throw new ViolationCleUniqueException("Impossible de sauvegarder deux \"Avancement Dossier\" identiques ({0} / {1})", dupliq.First().idAdr, dupliq.First().sPeriode);

            var strWherePourTest="";
			foreach (var enr in enregistrements)
			{
                // Each record adds the condition "same ADR_ID and AD_PERIODE but a different
                // AD_ID", joined by OR. A row only counts as a conflict when it is another record,
                // not the one being saved.
                strWherePourTest = outilSQL.ajouteCondition(strWherePourTest, String.Format("(({0}.{1} = {2}) AND ({3}.{4} = {5}) AND ({6}.{7}<>{8}))", getNomTable(), ADR_ID, enr.idAdr, getNomTable(), AD_PERIODE, outilSQL.Quote(enr.sPeriode), getNomTable(), AD_ID, enr.idId), "OR");
			}

			// This select runs on this instance and so replaces its loaded records. If any row
			// matches, every conflicting pair is listed in the exception.
			var enrsDupliq=RecupererParCondition(strWherePourTest);
			if (enrsDupliq.Any())
			{
				var strL = "";
				foreach (var enr in enrsDupliq)
				{
					strL += $"({enr.idAdr} / {enr.sPeriode}) ";
				}
				throw new ViolationCleUniqueException($"\"Avancement Dossier\" déjà existants : {strL}");
			}
            #endregion

            return base.SauvegardeEnregistrements(enregistrements);
		}

		/// <summary>
		/// The existing-row check runs through the helper instance. The save is refused when
		/// another row, with a different idId, already holds the same idAdr/sPeriode.
		/// </summary>
		public override BRIDATOEnrAvancement_dossier SauvegardeEnregistrement(BRIDATOEnrAvancement_dossier enregistrement)
		{
			var enr = GetTableInterne().RecupererParCleUnique(enregistrement.idAdr,enregistrement.sPeriode);
			if (enr != null && enr.idId != enregistrement.idId) throw new ViolationCleUniqueException("\"Avancement Dossier\" déjà existant ({0} / {1})", enregistrement.idAdr,enregistrement.sPeriode);

			return base.SauvegardeEnregistrement(enregistrement);
		}

		/// <summary>
		/// A call with only a connection resolves to this public constructor rather than the
		/// internal one with a defaulted flag.
		/// </summary>
		public BRIDATOTableAvancement_dossier(BRIDATOBddCnx bddcnx) : base(bddcnx) { }
        internal BRIDATOTableAvancement_dossier(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }

        protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrAvancement_dossier);
    }
}

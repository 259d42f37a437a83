/*
 * Loads, counts, deletes and saves FORMULE_BORDEREAU rows through the BRIDATOTable base, and
 * checks the FB_CTP and FB_QUALIFIANT pair for uniqueness before any save. Lookups pass probe
 * records to SQLSelectEnregistrements, each carrying only the searched values such as idId or the
 * key pair, then read the results from enregistrements. Uniqueness checks and pre-delete lookups
 * run on a second instance from GetTableInterne, so the rows they load land in that instance's
 * enregistrements.
 */
using BRIDATO.SQL;
using System;
using System.Linq;
using System.Collections.Generic;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
	internal class BRIDATOTableFormule_bordereau : BRIDATOTable<BRIDATOEnrFormule_bordereau>
	{
		public BRIDATOEnrFormule_bordereau[] RecupererParListeCles(IEnumerable<int> cles)
		{
			// Null or empty input returns an empty array without querying.
			if (cles == null || cles.Count() == 0) return new BRIDATOEnrFormule_bordereau[0];
			BRIDATOEnrFormule_bordereau[] ooa = cles.Select(c => new BRIDATOEnrFormule_bordereau { idId = c}).ToArray();
			SQLSelectEnregistrements(ooa);
			return enregistrements;
		}
		public BRIDATOEnrFormule_bordereau RecupererParCleUnique(string _sCtp, string _sQualifiant)
		{
			List<BRIDATOEnrFormule_bordereau> cleUnique = new List<BRIDATOEnrFormule_bordereau>();
			// The placeholder is cut to three characters by the setter. It makes the following
			// assignments differ from the current value, so even an empty key is recorded as
			// modified.
			BRIDATOEnrFormule_bordereau enregCle = new BRIDATOEnrFormule_bordereau() { sCtp = "VALEUR_TMP_FICHIER_TT", sQualifiant = "VALEUR_TMP_FICHIER_TT" };
			enregCle.sCtp = _sCtp;
			enregCle.sQualifiant = _sQualifiant;
			cleUnique.Add(enregCle);
			
			SQLSelectEnregistrements(cleUnique.ToArray());
			return enregistrements.FirstOrDefault();
		}

		BRIDATOTableFormule_bordereau tableInterne = null;
		/// <summary>
		/// Recreated whenever this table's connection changes, so helper queries run on the same
		/// cnx as this instance.
		/// </summary>
		BRIDATOTableFormule_bordereau GetTableInterne()
		{
			if (tableInterne == null || tableInterne.cnx != cnx) tableInterne = new BRIDATOTableFormule_bordereau(cnx);
			return tableInterne;
		}
		
		public override bool DeleteEnregistrement(BRIDATOEnrFormule_bordereau enregistrement)
		{
			if (enregistrement == null) return true;
			else return DeleteEnregistrements(new BRIDATOEnrFormule_bordereau[] {enregistrement});
		}
		/// <summary>
		/// Loads the row by primary key on the helper. A missing row counts as success and nothing
		/// is deleted.
		/// </summary>
		public override bool DeleteEnregistrement(object clePrimaire)
		{
			BRIDATOEnrFormule_bordereau enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
			if (enr == null) return true;
			else return DeleteEnregistrement(enr);
		}
		public override bool DeleteEnregistrements(BRIDATOEnrFormule_bordereau[] enrs)
		{
			if (enrs == null || enrs.Count() == 0) return true;
			return base.DeleteEnregistrements(enrs);
		}
		public override bool DeleteEnregistrements(string condition)
		{
			// Loads the matching rows first, then routes them through the array overload. No match
			// returns true.
			if (GetTableInterne().SQLSelectEnregistrements(condition) == 0) return true;
			else return DeleteEnregistrements(GetTableInterne().enregistrements);
		}
		public int Compter()
		{
			return SQLCompte();
		}
		public int MaxClePrimaire()
		{
			// Drops any fractional part of the column maximum, so 12.0 becomes 12.
			return (Int32)(Math.Truncate(SQLMaximum("FB_ID")));
		}
		public override BRIDATOEnrFormule_bordereau[] SauvegardeEnregistrements(BRIDATOEnrFormule_bordereau[] enregistrements)
		{
			enregistrements = enregistrements.Where(o => o != null).ToArray();
			if (enregistrements.Count() == 0) return new BRIDATOEnrFormule_bordereau[0];

			// The two key parts are joined with ";". Two records ("AB","C") both give "AB;C", so
			// the whole batch is rejected before anything is written.
			IGrouping<string, BRIDATOEnrFormule_bordereau> doublons = enregistrements.GroupBy(o => o.sCtp + ";" + o.sQualifiant).FirstOrDefault(g => g.Count() > 1);
			if (doublons != null) throw new ViolationCleUniqueException("Impossible de sauvegarder deux \"Formule Bordereau\" identiques ({0} / {1})", doublons.First().sCtp, doublons.First().sQualifiant);

			foreach (BRIDATOEnrFormule_bordereau enrBDD in enregistrements)
			{
				// Each record is then checked against stored rows. A stored match with another
				// idId, such as stored id 5 against a record with id 0, throws, while resaving
				// record 5 itself passes.
				BRIDATOEnrFormule_bordereau enrCleDupliquee = GetTableInterne().RecupererParCleUnique(enrBDD.sCtp, enrBDD.sQualifiant);
				if (enrCleDupliquee != null && enrCleDupliquee.idId != enrBDD.idId) throw new ViolationCleUniqueException("\"Formule Bordereau\" déjà existant ({0} / {1})", enrBDD.sCtp, enrBDD.sQualifiant);
			}

			return base.SauvegardeEnregistrements(enregistrements);
		}
		public override BRIDATOEnrFormule_bordereau SauvegardeEnregistrement(BRIDATOEnrFormule_bordereau enregistrement)
		{
			BRIDATOEnrFormule_bordereau enrCleDupliquee = GetTableInterne().RecupererParCleUnique(enregistrement.sCtp, enregistrement.sQualifiant);
			if (enrCleDupliquee != null && enrCleDupliquee.idId != enregistrement.idId) throw new ViolationCleUniqueException("\"Formule Bordereau\" déjà existant ({0} / {1})", enregistrement.sCtp, enregistrement.sQualifiant);
			return base.SauvegardeEnregistrement(enregistrement);
		}
		public BRIDATOTableFormule_bordereau(BRIDATOBddCnx bddcnx) : base(bddcnx, false)
		{
		}
		internal BRIDATOTableFormule_bordereau(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
		{
		}
		protected override Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrFormule_bordereau);
		}
	}
}

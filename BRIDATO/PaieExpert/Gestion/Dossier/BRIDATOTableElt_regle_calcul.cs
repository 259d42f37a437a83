/*
 * Reads and writes ELT_REGLE_CALCUL rows together with their three detail tables: components,
 * absence prorata and prorata limits. Read methods run a select on this instance and return its
 * enregistrements, which are re-sorted by idId. Delete methods first find the rows to remove, then
 * delete their detail rows by element key, then the rows themselves. Lookups made during deletes
 * go through a second instance from GetTableInterne, so they load into that instance rather than
 * this one. Loading by rule fills each element's child arrays with one query per detail table.
 * Saving writes the element, stamps and saves its children, then removes stored children that are
 * no longer listed.
 */
using System;
using System.Data;
using System.Collections ;
using Bridato;
using BRIDATO.SQL;
using BRIDATO.Util;
using BRIDATO.PaieExpert.Gestion.Dossier;
using System.Linq;
using System.Collections.Generic;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
	/// <summary>
	/// Table des éléments de règle de calcul.
	/// </summary>
internal  class BRIDATOTableElt_regle_calcul : BRIDATOTable<BRIDATOEnrElt_regle_calcul>
	{
		private const string ELT_ID = "ELT_ID";
		private const string REG_ID = "REG_ID";
		private const string ELT_I_TYPE = "ELT_I_TYPE";
		private const string ELT_R_COEFF = "ELT_R_COEFF";
		private const string ELT_B_PRORATA_ES = "ELT_B_PRORATA_ES";
		private const string ELT_B_PRORATA_ABS = "ELT_B_PRORATA_ABS";
		private const string ELT_B_PRORATA_TPS_PART = "ELT_B_PRORATA_TPS_PART";
		private const string REF_ID_LIM_MIN = "REF_ID_LIM_MIN";
		private const string REF_ID_LIM_MAX = "REF_ID_LIM_MAX";
		private const string ELT_B_LIMITE_PRORATA_ES = "ELT_B_LIMITE_PRORATA_ES";
		private const string ELT_B_LIMITE_PRORATA_ABS = "ELT_B_LIMITE_PRORATA_ABS";
		private const string ELT_B_LIMITE_PRORATA_TPS_PART = "ELT_B_LIMITE_PRORATA_TPS_PART";
		private const string ELT_I_PRORATA_ELEMENT = "ELT_I_PRORATA_ELEMENT";


		/// <summary>
		/// A lazily built second instance on the same connection, used for lookups inside deletes.
		/// </summary>
		private BRIDATOTableElt_regle_calcul tableInterne ;

		#region constructeurs

/// <summary>
/// With only a connection given, either constructor leaves barchive false.
/// </summary>
public BRIDATOTableElt_regle_calcul(BRIDATOBddCnx bddcnx):base(bddcnx,false)
        {
        }

        internal BRIDATOTableElt_regle_calcul(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
        {
        }
        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrElt_regle_calcul);
        }

        #endregion constructeurs

        #region accesseurs

        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
		public new BRIDATOEnrElt_regle_calcul[] enregistrements
		{
			// Builds a new array sorted ascending by idId on every read. Because of this, rows
			// returned by RecupererParFiltre are re-sorted by idId whatever psOrderBy was.
			get 	{	return base.enregistrements.OrderBy(enr=>enr.idId).ToArray();	}
		}

		[Obsolete("Utiliser la méthode RecupererParFiltre")]
		public new int SQLSelectEnregistrements(BRIDATOEnrElt_regle_calcul[] enrsFiltre, string psOrderBy = "",string psLimit="")
		{	return base.SQLSelectEnregistrements(enrsFiltre,psOrderBy,psLimit);		}

		[Obsolete("Utiliser la méthode RecupererTous")]
		public new void recupAll() { base.recupAll(); }

		public BRIDATOEnrElt_regle_calcul[] RecupererTous()
		{
			// Loads every row into this instance, then returns them sorted.
			recupAll(); 
			return enregistrements;
		}

		public BRIDATOEnrElt_regle_calcul[] RecupererParFiltre(params BRIDATOEnrElt_regle_calcul[] enrsFiltre)
		{
			return RecupererParFiltre(enrsFiltre,string.Empty,string.Empty);
		}
		
		public BRIDATOEnrElt_regle_calcul[] RecupererParFiltre(IEnumerable<BRIDATOEnrElt_regle_calcul> enrsFiltre,string psOrderBy, string psLimit="")
		{ 
			// A null or empty filter returns an empty array without running any select.
			if(enrsFiltre==null || !enrsFiltre.Any())
			{
				return new BRIDATOEnrElt_regle_calcul[0];
			}
			
			SQLSelectEnregistrements(enrsFiltre.ToArray(),psOrderBy,psLimit); 
			return enregistrements ?? new BRIDATOEnrElt_regle_calcul[0];
		}
		
		public BRIDATOEnrElt_regle_calcul[] RecupererParCondition(string condition)
		{
			SQLSelectEnregistrements(condition); 
			return enregistrements;
		}
		
        /// <summary>
        /// Builds the IN list by prefixing each key with a comma, then drops the first character.
        /// For keys {3,7}: ",3,7" becomes "3,7", giving "(TABLE.ELT_ID IN (3,7))". Null or empty
        /// input returns before this, so Substring(1) always has a character to drop.
        /// </summary>
        public BRIDATOEnrElt_regle_calcul[] RecupererParListeCles(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
            {
                return new BRIDATOEnrElt_regle_calcul[0];
            }
            string parametres = "";
            foreach (int key in cles)
                parametres += "," + key;

            return RecupererParCondition("(" +  getNomTable() + ".ELT_ID IN (" + parametres.Substring(1) + "))");
        }

		/// <summary>
		/// The same IN-list construction as RecupererParListeCles, applied to REG_ID.
		/// </summary>
		public BRIDATOEnrElt_regle_calcul[] RecupererParRegles(IEnumerable<int> cles)
		{
			if(cles == null || !cles.Any())
			{
				return new BRIDATOEnrElt_regle_calcul[0];
			}

			String parametres = "";
			foreach (int key in cles)
				parametres += "," + key;

			return RecupererParCondition("(" +  getNomTable() + ".REG_ID IN (" + parametres.Substring(1) + "))") ;
		}

		public BRIDATOEnrElt_regle_calcul[] RecupererParRegle(int cle)
		{
			return RecupererParRegles(new[] {cle});
		}
		
		public bool DeleteEnregistrementsParRegles(IEnumerable<int> cles)
		{
			// Nothing to delete counts as success.
			if(cles == null || !cles.Any())
			{
				return true;
			}

            // Builds one filter record per rule id, with only idReg assigned.
            List<BRIDATOEnrElt_regle_calcul> enrsFiltre=new List<BRIDATOEnrElt_regle_calcul>(cles.Count());
			foreach (int key in cles)
            {
                BRIDATOEnrElt_regle_calcul enrFiltre = new BRIDATOEnrElt_regle_calcul();
                enrFiltre.idReg =key;
                enrsFiltre.Add(enrFiltre);
            }
            // The lookup runs on the inner instance. The found rows then go through
            // DeleteEnregistrements, so their details are removed too.
            BRIDATOEnrElt_regle_calcul[] enrs = GetTableInterne().RecupererParFiltre(enrsFiltre.ToArray());
            if (enrs.Length == 0)
                return true;
            return DeleteEnregistrements(enrs);
		}

		public bool DeleteEnregistrementsParRegle(int cle)
		{
			return DeleteEnregistrementsParRegles(new[] {cle});
		}

		private void SupprimerDansTablesDetails(BRIDATOEnrElt_regle_calcul[] enrs)
        {
		    // A lazy projection. Each of the three calls below enumerates it again over the same
		    // array.
		    var clesElements = enrs.Select(e => e.idId);
            new BRIDATOTableElt_composant(cnx).DeleteEnregistrementsParElt_regle_calculs(clesElements);
            new BRIDATOTableElt_prorata_abs(cnx).DeleteEnregistrementsParElt_regle_calculs(clesElements);
            new BRIDATOTableElt_limite_prorata_abs(cnx).DeleteEnregistrementsParElt_regle_calculs(clesElements);
        }

		private BRIDATOTableElt_regle_calcul GetTableInterne()
        {
            // The inner instance is rebuilt when this table's connection has changed since it was
            // created.
            if (tableInterne == null || tableInterne.cnx != cnx)
                tableInterne = new BRIDATOTableElt_regle_calcul(cnx);
            return tableInterne;
        }

		public override bool DeleteEnregistrement(BRIDATOEnrElt_regle_calcul enregistrement)
		{
			// A null record is treated as already deleted.
			if(enregistrement == null)
			{
				return true;
			}

			return DeleteEnregistrements(new[] {enregistrement});
		}
			
		public override bool DeleteEnregistrement(object clePrimaire)
		{
			// Finds the row by primary key on the inner instance. A missing row returns true with
			// nothing deleted.
			BRIDATOEnrElt_regle_calcul enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
			if(enr == null)
			{
				return true;
			}
			return DeleteEnregistrement(enr);
		}

        public override bool DeleteEnregistrements(BRIDATOEnrElt_regle_calcul[] enrs)
        {
            if (enrs == null || !enrs.Any())
            {
                return true;
            }
            // Detail rows of every element are deleted before the base delete of the elements
            // themselves.
            SupprimerDansTablesDetails(enrs);
            return base.DeleteEnregistrements(enrs);
        }

        public override bool DeleteEnregistrements(string condition)
		{
			// Resolves the condition to rows first, so the detail cascade runs for exactly those
			// rows.
			BRIDATOEnrElt_regle_calcul[] enrs = RecupererParCondition(condition);
			if(!enrs.Any())
			{
				return true;
			}
			return DeleteEnregistrements(enrs);
		}

		/// <summary>
		/// Each filter record becomes a parenthesised condition, and ajouteCondition joins them
		/// with OR. A null filter leaves the condition empty.
		/// </summary>
		public int Compter(IEnumerable<BRIDATOEnrElt_regle_calcul> enrsFiltre = null)
		{
			string condition = "";
			if (enrsFiltre != null)
				foreach (var enr in enrsFiltre)
					condition = outilSQL.ajouteCondition(condition, "(" + cnx.construitConditionFiltre(shema,enr) + ")", "OR");
			return SQLCompte(condition);
		}

		public int MaxClePrimaire()
		{
			// SQLMaximum returns a decimal, which is truncated and then converted. For example,
			// 41.0 gives 41. A value outside int range throws OverflowException.
			return decimal.ToInt32(Math.Truncate(SQLMaximum(ELT_ID)));
		}

		public BRIDATOEnrElt_regle_calcul[] RecupererEltsRegsCalculsDesRegles(int[] idsRegs)
        {
			List<BRIDATOEnrElt_regle_calcul> enrsFiltre = new List<BRIDATOEnrElt_regle_calcul>();
			// idsRegs must not be null, since the foreach would throw. An empty array yields no
			// filters, an empty result and empty cascades.
			foreach (int idReg in idsRegs)
            {
				// Setting int.MinValue first means the later assignment always differs, so idReg
				// is recorded as modified even for a rule id of 0. A direct assignment of 0 to a
				// fresh record would record nothing.
				var enr = new BRIDATOEnrElt_regle_calcul { idReg = int.MinValue };
				enr.idReg = idReg;
				enrsFiltre.Add(enr);
            }

			BRIDATOEnrElt_regle_calcul[] eltsRegsCalculs = RecupererParFiltre(enrsFiltre.ToArray());
            RecupererCascadesEltsRegsCalculs(eltsRegsCalculs);
            return eltsRegsCalculs;
        }

		public BRIDATOEnrElt_regle_calcul[] RecupererEltsRegleCalculDuneRegle(int regleID)
        {
			BRIDATOEnrElt_regle_calcul enrFiltre = new BRIDATOEnrElt_regle_calcul();
			// Unlike RecupererEltsRegsCalculs, a regleID of 0 here equals the default, so idReg is
			// not recorded as modified.
			enrFiltre.idReg = regleID;
			BRIDATOEnrElt_regle_calcul[] eltsRegsCalculs = RecupererParFiltre(enrFiltre);

            RecupererCascadesEltsRegsCalculs(eltsRegsCalculs);
            return eltsRegsCalculs;
        }

        private void RecupererCascadesEltsRegsCalculs(BRIDATOEnrElt_regle_calcul[] eltsRegsCalculs)
        {
            BRIDATOTableElt_composant tableEltComposant = new BRIDATOTableElt_composant(cnx);
            BRIDATOTableElt_prorata_abs tableEltProrataAbs = new BRIDATOTableElt_prorata_abs(cnx);
            BRIDATOTableElt_limite_prorata_abs tableEltLimiteProrataAbs = new BRIDATOTableElt_limite_prorata_abs(cnx);

            // Elements with key 0 are not stored yet and are left out of the detail queries.
            int[] eltIds = eltsRegsCalculs.Where(elt=>elt.idId!=0).Select(elt => elt.idId).ToArray();

            // One query per detail table covers all elements, so n elements cost three queries
            // rather than 3n.
            BRIDATOEnrElt_composant[] eltsComposant = tableEltComposant.RecupererParElt_regle_calculs(eltIds);
            BRIDATOEnrElt_prorata_abs[] eltsProrataAbs = tableEltProrataAbs.RecupererParElt_regle_calculs(eltIds);
            BRIDATOEnrElt_limite_prorata_abs[] eltsLimiteProrataAbs = tableEltLimiteProrataAbs.RecupererParElt_regle_calculs(eltIds);

            foreach (BRIDATOEnrElt_regle_calcul elt in eltsRegsCalculs)
            {
				// Each element receives its own array, possibly empty, filtered in memory by
				// idElt.
				elt.eltsComposant = eltsComposant.Where(comp=>comp.idElt==elt.idId).ToArray();
				elt.eltsProrataAbs = eltsProrataAbs.Where(prorata => prorata.idElt == elt.idId).ToArray();
				elt.eltsLimiteProrataAbs = eltsLimiteProrataAbs.Where(limite => limite.idElt == elt.idId).ToArray();
            }
        }
		
		public void SauvegarderEltRegleCalcul(BRIDATOEnrElt_regle_calcul eltRegleCalcul)
        {
            if (eltRegleCalcul == null)
            {
                // A null element throws before anything is written.
                throw new BRIDATOException("Élément de règle de calcul invalide");
            }

			// A nonzero key marks the record as coming from the database, and 0 marks it as new.
			eltRegleCalcul.gestionEnr.bFromBDD = (eltRegleCalcul.idId != 0);

			// sauvegarde de l élément de règle de calcul
            BRIDATOTableElt_regle_calcul tableEltRegleCalcul = new BRIDATOTableElt_regle_calcul(cnx);
            // The save runs on a fresh instance. The idId read after this line is the one stamped
            // onto the children below.
            tableEltRegleCalcul.SauvegardeEnregistrement(eltRegleCalcul);

            // sauvegarde des composants
            BRIDATOTableElt_composant tableEltComposant = new BRIDATOTableElt_composant(cnx);
            if (eltRegleCalcul.eltsComposant != null
                && eltRegleCalcul.eltsComposant.Count() > 0)
            {
                // Every child is pointed at this element before saving, whatever idElt it carried
                // before.
                foreach (BRIDATOEnrElt_composant elt in eltRegleCalcul.eltsComposant)
                    elt.idElt=eltRegleCalcul.idId;
                tableEltComposant.SauvegarderEltsComposant(eltRegleCalcul.eltsComposant);
            }

            // sauvegarde des proratas d'absence
            BRIDATOTableElt_prorata_abs tableEltRegul = new BRIDATOTableElt_prorata_abs(cnx);
            if (eltRegleCalcul.eltsProrataAbs != null
                && eltRegleCalcul.eltsProrataAbs.Count() > 0)
            {
                foreach (BRIDATOEnrElt_prorata_abs elt in eltRegleCalcul.eltsProrataAbs)
                    elt.idElt = eltRegleCalcul.idId;
                tableEltRegul.SauvegarderEltsProrataAbs(eltRegleCalcul.eltsProrataAbs);
            }

            // sauvegarde des limites de prorata d'absence
            BRIDATOTableElt_limite_prorata_abs tableEltLimiteRegul = new BRIDATOTableElt_limite_prorata_abs(cnx);
            if (eltRegleCalcul.eltsLimiteProrataAbs != null
                && eltRegleCalcul.eltsLimiteProrataAbs.Count() > 0)
            {
                foreach (BRIDATOEnrElt_limite_prorata_abs elt in eltRegleCalcul.eltsLimiteProrataAbs)
                    elt.idElt = eltRegleCalcul.idId;
                tableEltLimiteRegul.SauvegarderEltsLimiteProrataAbs(eltRegleCalcul.eltsLimiteProrataAbs);
            }

            // Suppression des enregistrements ne figurants plus dans le bon elt
            if (eltRegleCalcul.eltsComposant != null)
            {
                BRIDATOEnrElt_composant[] eltsCompoEnregistres = tableEltComposant.RecupererParElt_regle_calcul(eltRegleCalcul.idId);
                if (eltsCompoEnregistres != null)
                {
                    BRIDATOEnrElt_composant[] eltsCompoASuppr = eltsCompoEnregistres.Where(b => eltRegleCalcul.eltsComposant.All(o=>o.idId != b.idId)).ToArray();
                    tableEltComposant.DeleteEnregistrements(eltsCompoASuppr);
                }
            }
            if (eltRegleCalcul.eltsProrataAbs != null)
            {
                BRIDATOEnrElt_prorata_abs[] eltsProrataAbsEnregistres = tableEltRegul.RecupererParElt_regle_calcul(eltRegleCalcul.idId);
                if (eltsProrataAbsEnregistres != null)
                {
                    BRIDATOEnrElt_prorata_abs[] eltsProrataAbsASuppr = eltsProrataAbsEnregistres.Where(b => eltRegleCalcul.eltsProrataAbs.All(o => o.idId != b.idId)).ToArray();
                    tableEltRegul.DeleteEnregistrements(eltsProrataAbsASuppr);
                }
            }

            if (eltRegleCalcul.eltsLimiteProrataAbs != null)
            {
                BRIDATOEnrElt_limite_prorata_abs[] eltsLimiteProrataAbsEnregistres = tableEltLimiteRegul.RecupererParElt_regle_calcul(eltRegleCalcul.idId);
                if (eltsLimiteProrataAbsEnregistres != null)
                {
                    BRIDATOEnrElt_limite_prorata_abs[] eltsLimiteProrataAbsASuppr = eltsLimiteProrataAbsEnregistres.Where(b => eltRegleCalcul.eltsLimiteProrataAbs.All(o => o.idId != b.idId)).ToArray();
                    tableEltLimiteRegul.DeleteEnregistrements(eltsLimiteProrataAbsASuppr);
                }
            }
        }

		public void SauvegarderEltsRegleCalcul(BRIDATOEnrElt_regle_calcul[] eltsRegleCalcul)
        {
            // Elements are saved one by one in array order. A null array throws here. A null entry
            // throws BRIDATOException after the earlier entries are already saved.
            foreach (BRIDATOEnrElt_regle_calcul eltRegleCalcul in eltsRegleCalcul)
            {
                SauvegarderEltRegleCalcul(eltRegleCalcul);
            }
        }


        #endregion

	}
}

/*
 * Gives one table typed reads, deletes and a count on top of the generic table base. A read
 * selects into the record set this instance holds and returns a copy ordered by idId. The next
 * read on the same instance replaces that set. Key lookups are written as IN conditions on EPA_ID
 * or ELT_ID. Deletes by ELT_ID key or by primary key use a separate instance on the same
 * connection to find the records, then remove them through the base delete.
 */
using System.Collections.Generic;
using System.Linq;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
    internal class BRIDATOTableElt_prorata_abs: BRIDATOTable<BRIDATOEnrElt_prorata_abs>
    {
        //*************************** définition des champs de la table *************************
		private const string EPA_ID = "EPA_ID";
		private const string ELT_ID = "ELT_ID";
		private const string MA_ID = "MA_ID";
		
		/// <summary>
        /// ATTENTION cet objet tableInterne ne doit être utilisé que dans les fonctions DeleteEnregistrement de la table elle-même
        /// </summary>
        private BRIDATOTableElt_prorata_abs tableInterne;
        /// <summary>
        /// NE PAS UTILISER DIRECTEMENT, utiliser recupAll()
        /// </summary>
        [System.Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrElt_prorata_abs[] enregistrements { get { return base.enregistrements.OrderBy(enr => enr.idId).ToArray(); } }
        /// <summary>
        /// Obsolete hiding wrappers over the base members; the Recuperer methods are the intended
        /// entry points.
        /// </summary>
        [System.Obsolete("Utiliser la méthode RecupererParFiltre")]
        public new int SQLSelectEnregistrements(BRIDATOEnrElt_prorata_abs[] enrsFiltre, string psOrderBy = "", string psLimit = "") 
            => base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);

        [System.Obsolete("Utiliser la méthode RecupererTous")]
        public new void recupAll() { base.recupAll(); }
        public BRIDATOEnrElt_prorata_abs[] RecupererTous()
        {
            base.recupAll();
            // Loads every row with the base, then returns them sorted by idId.
            return enregistrements;
        }
        public BRIDATOEnrElt_prorata_abs[] RecupererParFiltre(params BRIDATOEnrElt_prorata_abs[] enrsFiltre)
            => RecupererParFiltre(enrsFiltre, string.Empty, string.Empty); 
        public BRIDATOEnrElt_prorata_abs[] RecupererParFiltre(IEnumerable<BRIDATOEnrElt_prorata_abs> enrsFiltre, string psOrderBy, string psLimit = "") 
        {
            // With no filter record there is nothing to select on, so an empty array is returned
            // at once.
            if(enrsFiltre == null || enrsFiltre.Any() == false) { return new BRIDATOEnrElt_prorata_abs[0]; }

            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            return enregistrements ?? new BRIDATOEnrElt_prorata_abs[0];
        }

        public BRIDATOEnrElt_prorata_abs[] RecupererParCondition(string condition)
        {
            // No order or limit is applied; the getter sorts the result by idId afterwards.
            base.SQLSelectEnregistrements(condition, "", "");

            return enregistrements;
        }

        public BRIDATOEnrElt_prorata_abs[] RecupererParListeCles(IEnumerable<int> cles)
        {
            // Without this guard an empty key list would reach Substring(1) on an empty string and
            // throw.
            if(cles == null || !cles.Any()) { return new BRIDATOEnrElt_prorata_abs[0]; }

            string lstCles = "";
            foreach(int cle in cles)
            {
                lstCles += "," + cle.ToString();
            }

            // Key 4 alone gives ",4", trimmed to "4", so the condition is the table name followed
            // by ".EPA_ID IN (4)".
            return RecupererParCondition("(" + this.getNomTable() + ".EPA_ID IN (" + lstCles.Substring(1) + "))");    
        }

		public BRIDATOEnrElt_prorata_abs[] RecupererParElt_regle_calculs(IEnumerable<int> cles)
        {
            if(cles == null || !cles.Any()) { return new BRIDATOEnrElt_prorata_abs[0]; }

            string lstCles = "";
            foreach(int cle in cles)
            {
                lstCles += "," + cle.ToString();
            }

            return RecupererParCondition("(" + this.getNomTable() + ".ELT_ID IN (" + lstCles.Substring(1) + "))");    
        }

        public BRIDATOEnrElt_prorata_abs[] RecupererParElt_regle_calcul(int cle)
            => RecupererParElt_regle_calculs(new[] { cle });

        public bool DeleteEnregistrementsParElt_regle_calculs(IEnumerable<int> cles)
        {
            // No keys returns true and issues no query.
            if(cles == null || !cles.Any()) { return true; }

            List<BRIDATOEnrElt_prorata_abs> listeFiltre = new List<BRIDATOEnrElt_prorata_abs>(cles.Count());
            foreach(int cle in cles)
            {
                // Each key becomes a filter record whose idElt holds it.
                BRIDATOEnrElt_prorata_abs filtre = new BRIDATOEnrElt_prorata_abs { idElt = int.MinValue };
                filtre.idElt = cle;
                listeFiltre.Add(filtre);
            }

            // The internal table does the search, so the caller's loaded records on this instance
            // remain.
            BRIDATOEnrElt_prorata_abs[] enrs = this.GetTableInterne().RecupererParFiltre(listeFiltre.ToArray());
            if(enrs.Length == 0) { return true; }
            return DeleteEnregistrements(enrs);
        }
        public bool DeleteEnregistrementsParElt_regle_calcul(int cle)
            => DeleteEnregistrementsParElt_regle_calculs(new[] { cle });

        private BRIDATOTableElt_prorata_abs GetTableInterne()
        {
            // si on a pas encore créé l'objet interne ou que sa connexion n'est pas la même que celle de cet objet
            // alors on crée l'objet interne
            if (tableInterne == null || tableInterne.cnx != this.cnx) {
                tableInterne = new BRIDATOTableElt_prorata_abs(this.cnx);
            }

            return tableInterne;
        }



        //****************************** définition des méthodes générales ******************
        //************* SUPPRESSION des données en table ****************
        public override bool DeleteEnregistrement(BRIDATOEnrElt_prorata_abs enregistrement)
        {
            if(enregistrement == null) { return true; }

            return DeleteEnregistrements(new[] { enregistrement });
        }
        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // The primary key is resolved through the internal table, and a missing row returns
            // true.
            BRIDATOEnrElt_prorata_abs enregistrement = GetTableInterne().SelectUnEnregistrement(clePrimaire);
            if(enregistrement == null) { return true; }

            return DeleteEnregistrement(enregistrement);
        }
        public override bool DeleteEnregistrements(BRIDATOEnrElt_prorata_abs[] enrs)
        {
            // An empty batch is a success and skips the base.
            if(enrs == null || !enrs.Any()) { return true; }
            return base.DeleteEnregistrements(enrs);
        }
        public override bool DeleteEnregistrements(string condition)
        {
            // This uses the instance's own select, overwriting its loaded records with those about
            // to be deleted.
            BRIDATOEnrElt_prorata_abs[] enrs = RecupererParCondition(condition);
            if(!enrs.Any()) { return true; }
            return DeleteEnregistrements(enrs);
        }

        //*************** nombre d'objets du filtre ***********
        public int Compter(IEnumerable<BRIDATOEnrElt_prorata_abs> enrsFiltre = null)
        {
            string condition = "";
            if(enrsFiltre != null)
            {
                foreach(BRIDATOEnrElt_prorata_abs enrFiltre in enrsFiltre)
                {
                    // Filters are OR-ed, so a row counts once if it matches any of them. Null
                    // filters give an empty condition.
                    condition = outilSQL.ajouteCondition(condition, "(" + cnx.construitConditionFiltre(shema, enrFiltre) + ")", "OR");
                }
            }

            return SQLCompte(condition);
        }

        //***************** fonctions diverses *************
		    public int MaxClePrimaire() => (int)System.Math.Truncate(this.SQLMaximum(EPA_ID));
		    public BRIDATOTableElt_prorata_abs(BRIDATOBddCnx bddcnx): base(bddcnx)
        {
        }

        /// <summary>
        /// Forwards barchive to the base constructor; a one-argument call resolves to the public
        /// constructor instead.
        /// </summary>
        internal BRIDATOTableElt_prorata_abs(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
        { }

        protected override System.Type getTypeEnregistrement() { return typeof(BRIDATOEnrElt_prorata_abs); }
    }
}

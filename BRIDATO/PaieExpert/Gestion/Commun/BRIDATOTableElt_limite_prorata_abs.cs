/*
 * Offers typed reads, deletes and a count over one table through the generic table base. Each read
 * selects into this instance's record set, then hands back a copy sorted by idId, so successive
 * reads on one instance overwrite each other. Key lists become IN conditions on ELPA_ID or ELT_ID.
 * Deletes by ELT_ID key or by primary key find their records with a second instance on the same
 * connection and then pass them to the base delete. MaxClePrimaire returns the SQL maximum of
 * ELPA_ID truncated to an int.
 */
using System.Collections.Generic;
using System.Linq;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
    internal class BRIDATOTableElt_limite_prorata_abs: BRIDATOTable<BRIDATOEnrElt_limite_prorata_abs>
    {
        //*************************** définition des champs de la table *************************
		private const string ELPA_ID = "ELPA_ID";
		private const string ELT_ID = "ELT_ID";
		private const string MA_ID = "MA_ID";
		
		/// <summary>
        /// ATTENTION cet objet tableInterne ne doit être utilisé que dans les fonctions DeleteEnregistrement de la table elle-même
        /// </summary>
        private BRIDATOTableElt_limite_prorata_abs tableInterne;
        /// <summary>
        /// NE PAS UTILISER DIRECTEMENT, utiliser recupAll()
        /// </summary>
        [System.Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrElt_limite_prorata_abs[] enregistrements { get { return base.enregistrements.OrderBy(enr => enr.idId).ToArray(); } }
        /// <summary>
        /// These hiding members keep the base API reachable but flag it obsolete, while the class's
        /// own methods call base.* and avoid the warning.
        /// </summary>
        [System.Obsolete("Utiliser la méthode RecupererParFiltre")]
        public new int SQLSelectEnregistrements(BRIDATOEnrElt_limite_prorata_abs[] enrsFiltre, string psOrderBy = "", string psLimit = "") 
            => base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);

        [System.Obsolete("Utiliser la méthode RecupererTous")]
        public new void recupAll() { base.recupAll(); }
        public BRIDATOEnrElt_limite_prorata_abs[] RecupererTous()
        {
            base.recupAll();
            // The getter sorts by idId and builds a new array on each call.
            return enregistrements;
        }
        public BRIDATOEnrElt_limite_prorata_abs[] RecupererParFiltre(params BRIDATOEnrElt_limite_prorata_abs[] enrsFiltre)
            => RecupererParFiltre(enrsFiltre, string.Empty, string.Empty); 
        public BRIDATOEnrElt_limite_prorata_abs[] RecupererParFiltre(IEnumerable<BRIDATOEnrElt_limite_prorata_abs> enrsFiltre, string psOrderBy, string psLimit = "") 
        {
            // A filter with no record returns an empty array before any SQL is built.
            if(enrsFiltre == null || enrsFiltre.Any() == false) { return new BRIDATOEnrElt_limite_prorata_abs[0]; }

            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            return enregistrements ?? new BRIDATOEnrElt_limite_prorata_abs[0];
        }

        public BRIDATOEnrElt_limite_prorata_abs[] RecupererParCondition(string condition)
        {
            // The condition is passed to the select unchanged, with empty order and limit.
            base.SQLSelectEnregistrements(condition, "", "");

            return enregistrements;
        }

        public BRIDATOEnrElt_limite_prorata_abs[] RecupererParListeCles(IEnumerable<int> cles)
        {
            // This guard also protects the Substring(1) below, which would throw on the empty list
            // that no keys produce.
            if(cles == null || !cles.Any()) { return new BRIDATOEnrElt_limite_prorata_abs[0]; }

            string lstCles = "";
            foreach(int cle in cles)
            {
                lstCles += "," + cle.ToString();
            }

            return RecupererParCondition("(" + this.getNomTable() + ".ELPA_ID IN (" + lstCles.Substring(1) + "))");    
        }

		public BRIDATOEnrElt_limite_prorata_abs[] RecupererParElt_regle_calculs(IEnumerable<int> cles)
        {
            if(cles == null || !cles.Any()) { return new BRIDATOEnrElt_limite_prorata_abs[0]; }

            string lstCles = "";
            foreach(int cle in cles)
            {
                lstCles += "," + cle.ToString();
            }

            // Keys 5 and 9 give ",5,9", trimmed to "5,9", so the condition reads as the table name
            // followed by ".ELT_ID IN (5,9)".
            return RecupererParCondition("(" + this.getNomTable() + ".ELT_ID IN (" + lstCles.Substring(1) + "))");    
        }

        public BRIDATOEnrElt_limite_prorata_abs[] RecupererParElt_regle_calcul(int cle)
            => RecupererParElt_regle_calculs(new[] { cle });

        public bool DeleteEnregistrementsParElt_regle_calculs(IEnumerable<int> cles)
        {
            // An empty key list means nothing to remove and is reported as success.
            if(cles == null || !cles.Any()) { return true; }

            List<BRIDATOEnrElt_limite_prorata_abs> listeFiltre = new List<BRIDATOEnrElt_limite_prorata_abs>(cles.Count());
            foreach(int cle in cles)
            {
                // One filter record per key, with the key in idElt.
                BRIDATOEnrElt_limite_prorata_abs filtre = new BRIDATOEnrElt_limite_prorata_abs { idElt = int.MinValue };
                filtre.idElt = cle;
                listeFiltre.Add(filtre);
            }

            // Searching through the internal table leaves the records loaded in this instance
            // untouched.
            BRIDATOEnrElt_limite_prorata_abs[] enrs = this.GetTableInterne().RecupererParFiltre(listeFiltre.ToArray());
            if(enrs.Length == 0) { return true; }
            return DeleteEnregistrements(enrs);
        }
        public bool DeleteEnregistrementsParElt_regle_calcul(int cle)
            => DeleteEnregistrementsParElt_regle_calculs(new[] { cle });

        private BRIDATOTableElt_limite_prorata_abs GetTableInterne()
        {
            // si on a pas encore créé l'objet interne ou que sa connexion n'est pas la même que celle de cet objet
            // alors on crée l'objet interne
            if (tableInterne == null || tableInterne.cnx != this.cnx) {
                tableInterne = new BRIDATOTableElt_limite_prorata_abs(this.cnx);
            }

            return tableInterne;
        }



        //****************************** définition des méthodes générales ******************
        //************* SUPPRESSION des données en table ****************
        public override bool DeleteEnregistrement(BRIDATOEnrElt_limite_prorata_abs enregistrement)
        {
            // A null record counts as already deleted. A single record goes through the array
            // overload to share its empty check.
            if(enregistrement == null) { return true; }

            return DeleteEnregistrements(new[] { enregistrement });
        }
        public override bool DeleteEnregistrement(object clePrimaire)
        {
            BRIDATOEnrElt_limite_prorata_abs enregistrement = GetTableInterne().SelectUnEnregistrement(clePrimaire);
            if(enregistrement == null) { return true; }

            return DeleteEnregistrement(enregistrement);
        }
        public override bool DeleteEnregistrements(BRIDATOEnrElt_limite_prorata_abs[] enrs)
        {
            // Null or empty arrays return true without calling the base delete.
            if(enrs == null || !enrs.Any()) { return true; }
            return base.DeleteEnregistrements(enrs);
        }
        public override bool DeleteEnregistrements(string condition)
        {
            // This selection runs on the instance itself and so replaces its loaded record set.
            BRIDATOEnrElt_limite_prorata_abs[] enrs = RecupererParCondition(condition);
            if(!enrs.Any()) { return true; }
            return DeleteEnregistrements(enrs);
        }

        //*************** nombre d'objets du filtre ***********
        public int Compter(IEnumerable<BRIDATOEnrElt_limite_prorata_abs> enrsFiltre = null)
        {
            string condition = "";
            if(enrsFiltre != null)
            {
                foreach(BRIDATOEnrElt_limite_prorata_abs enrFiltre in enrsFiltre)
                {
                    // Filters are combined with OR by ajouteCondition, so the count covers rows
                    // matching any one of them. With no filter, SQLCompte receives an empty
                    // condition.
                    condition = outilSQL.ajouteCondition(condition, "(" + cnx.construitConditionFiltre(shema, enrFiltre) + ")", "OR");
                }
            }

            return SQLCompte(condition);
        }

        //***************** fonctions diverses *************
		    public int MaxClePrimaire() => (int)System.Math.Truncate(this.SQLMaximum(ELPA_ID));
		    public BRIDATOTableElt_limite_prorata_abs(BRIDATOBddCnx bddcnx): base(bddcnx)
        {
        }

        internal BRIDATOTableElt_limite_prorata_abs(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
        { }

        /// <summary>
        /// Tells the base which record class this table reads and writes.
        /// </summary>
        protected override System.Type getTypeEnregistrement() { return typeof(BRIDATOEnrElt_limite_prorata_abs); }
    }
}

/*
 * Wraps the generic table base for one record type, adding typed reads, deletes and a count. Reads
 * run a select on the base, which leaves its result in this instance's record set, then return it
 * through a getter that copies it sorted by idId. Lookups by a list of keys become an SQL IN
 * condition on CSCE_ID or CSC_ID. Deletes first load the records to remove and hand them to the
 * base delete. Deletes by parent key or by primary key load those records through a second
 * instance on the same connection, so the caller's loaded records are left as they are.
 */
using System.Collections.Generic;
using System.Linq;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
    internal class BRIDATOTableColonnes_saisie_cumul_elements: BRIDATOTable<BRIDATOEnrColonnes_saisie_cumul_elements>
    {
        //*************************** définition des champs de la table *************************
		private const string CSCE_ID = "CSCE_ID";
		private const string CSC_ID = "CSC_ID";
		private const string RUB_ID = "RUB_ID";
		private const string CSCE_ELT_RUB = "CSCE_ELT_RUB";
		private const string CSCE_B_NEG = "CSCE_B_NEG";
		
		/// <summary>
        /// ATTENTION cet objet tableInterne ne doit être utilisé que dans les fonctions DeleteEnregistrement de la table elle-même
        /// </summary>
        private BRIDATOTableColonnes_saisie_cumul_elements tableInterne;
        /// <summary>
        /// NE PAS UTILISER DIRECTEMENT, utiliser recupAll()
        /// </summary>
        [System.Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrColonnes_saisie_cumul_elements[] enregistrements { get { return base.enregistrements.OrderBy(enr => enr.idId).ToArray(); } }
        /// <summary>
        /// The base select, load-all and record list are hidden with new and marked obsolete, so
        /// outside callers get warnings. The Recuperer methods call the base members directly and
        /// raise no warning.
        /// </summary>
        [System.Obsolete("Utiliser la méthode RecupererParFiltre")]
        public new int SQLSelectEnregistrements(BRIDATOEnrColonnes_saisie_cumul_elements[] enrsFiltre, string psOrderBy = "", string psLimit = "") 
            => base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);

        [System.Obsolete("Utiliser la méthode RecupererTous")]
        public new void recupAll() { base.recupAll(); }
        public BRIDATOEnrColonnes_saisie_cumul_elements[] RecupererTous()
        {
            base.recupAll();
            // Returns the copy built by the enregistrements getter, so records come back ordered
            // by idId whatever order the database used.
            return enregistrements;
        }
        public BRIDATOEnrColonnes_saisie_cumul_elements[] RecupererParFiltre(params BRIDATOEnrColonnes_saisie_cumul_elements[] enrsFiltre)
            => RecupererParFiltre(enrsFiltre, string.Empty, string.Empty); 
        public BRIDATOEnrColonnes_saisie_cumul_elements[] RecupererParFiltre(IEnumerable<BRIDATOEnrColonnes_saisie_cumul_elements> enrsFiltre, string psOrderBy, string psLimit = "") 
        {
            // A null or empty filter yields an empty array, and no query reaches the base.
            if(enrsFiltre == null || enrsFiltre.Any() == false) { return new BRIDATOEnrColonnes_saisie_cumul_elements[0]; }

            // The select replaces whatever an earlier call left in this instance's record set, and
            // the result is then read back through the sorting getter.
            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            return enregistrements ?? new BRIDATOEnrColonnes_saisie_cumul_elements[0];
        }

        public BRIDATOEnrColonnes_saisie_cumul_elements[] RecupererParCondition(string condition)
        {
            base.SQLSelectEnregistrements(condition, "", "");

            return enregistrements;
        }

        public BRIDATOEnrColonnes_saisie_cumul_elements[] RecupererParListeCles(IEnumerable<int> cles)
        {
            // This check is needed because with no keys lstCles stays empty, and Substring(1) on
            // an empty string throws ArgumentOutOfRangeException.
            if(cles == null || !cles.Any()) { return new BRIDATOEnrColonnes_saisie_cumul_elements[0]; }

            string lstCles = "";
            foreach(int cle in cles)
            {
                lstCles += "," + cle.ToString();
            }

            // Each key is prefixed with a comma and the first comma is cut off. Keys 3, 7 and 12
            // give ",3,7,12", then "3,7,12" inside the IN list, with the getNomTable name in front
            // of the column.
            return RecupererParCondition("(" + this.getNomTable() + ".CSCE_ID IN (" + lstCles.Substring(1) + "))");    
        }

		public BRIDATOEnrColonnes_saisie_cumul_elements[] RecupererParColonnes_saisie_cumuls(IEnumerable<int> cles)
        {
            if(cles == null || !cles.Any()) { return new BRIDATOEnrColonnes_saisie_cumul_elements[0]; }

            string lstCles = "";
            foreach(int cle in cles)
            {
                lstCles += "," + cle.ToString();
            }

            // This is the same IN construction, built on CSC_ID instead of CSCE_ID.
            return RecupererParCondition("(" + this.getNomTable() + ".CSC_ID IN (" + lstCles.Substring(1) + "))");    
        }

        public BRIDATOEnrColonnes_saisie_cumul_elements[] RecupererParColonnes_saisie_cumul(int cle)
            => RecupererParColonnes_saisie_cumuls(new[] { cle });

        public bool DeleteEnregistrementsParColonnes_saisie_cumuls(IEnumerable<int> cles)
        {
            if(cles == null || !cles.Any()) { return true; }

            List<BRIDATOEnrColonnes_saisie_cumul_elements> listeFiltre = new List<BRIDATOEnrColonnes_saisie_cumul_elements>(cles.Count());
            foreach(int cle in cles)
            {
                // Builds one filter record per key, carrying the key in idCsc.
                BRIDATOEnrColonnes_saisie_cumul_elements filtre = new BRIDATOEnrColonnes_saisie_cumul_elements { idCsc = int.MinValue };
                filtre.idCsc = cle;
                listeFiltre.Add(filtre);
            }

            // The lookup runs on the internal table, so this instance's loaded records are not
            // replaced. When no record matches, the method returns true without deleting.
            BRIDATOEnrColonnes_saisie_cumul_elements[] enrs = this.GetTableInterne().RecupererParFiltre(listeFiltre.ToArray());
            if(enrs.Length == 0) { return true; }
            return DeleteEnregistrements(enrs);
        }
        public bool DeleteEnregistrementsParColonnes_saisie_cumul(int cle)
            => DeleteEnregistrementsParColonnes_saisie_cumuls(new[] { cle });

        /// <summary>
        /// The helper is created lazily and rebuilt when this table's cnx no longer matches the
        /// helper's, so lookups use the current connection.
        /// </summary>
        private BRIDATOTableColonnes_saisie_cumul_elements GetTableInterne()
        {
            // si on a pas encore créé l'objet interne ou que sa connexion n'est pas la même que celle de cet objet
            // alors on crée l'objet interne
            if (tableInterne == null || tableInterne.cnx != this.cnx) {
                tableInterne = new BRIDATOTableColonnes_saisie_cumul_elements(this.cnx);
            }

            return tableInterne;
        }



        //****************************** définition des méthodes générales ******************
        //************* SUPPRESSION des données en table ****************
        public override bool DeleteEnregistrement(BRIDATOEnrColonnes_saisie_cumul_elements enregistrement)
        {
            if(enregistrement == null) { return true; }

            return DeleteEnregistrements(new[] { enregistrement });
        }
        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // The record is found by primary key through the internal table. An unknown key counts
            // as already deleted and returns true.
            BRIDATOEnrColonnes_saisie_cumul_elements enregistrement = GetTableInterne().SelectUnEnregistrement(clePrimaire);
            if(enregistrement == null) { return true; }

            return DeleteEnregistrement(enregistrement);
        }
        public override bool DeleteEnregistrements(BRIDATOEnrColonnes_saisie_cumul_elements[] enrs)
        {
            if(enrs == null || !enrs.Any()) { return true; }
            return base.DeleteEnregistrements(enrs);
        }
        public override bool DeleteEnregistrements(string condition)
        {
            // Unlike the key-based deletes, this lookup runs on this instance itself, so its
            // loaded records become the matching ones before they are deleted.
            BRIDATOEnrColonnes_saisie_cumul_elements[] enrs = RecupererParCondition(condition);
            if(!enrs.Any()) { return true; }
            return DeleteEnregistrements(enrs);
        }

        //*************** nombre d'objets du filtre ***********
        public int Compter(IEnumerable<BRIDATOEnrColonnes_saisie_cumul_elements> enrsFiltre = null)
        {
            string condition = "";
            if(enrsFiltre != null)
            {
                foreach(BRIDATOEnrColonnes_saisie_cumul_elements enrFiltre in enrsFiltre)
                {
                    // Each filter record becomes a bracketed condition from the connection, and
                    // the conditions are joined with OR, so a row counts when it matches any
                    // filter. A null or empty filter leaves the condition empty.
                    condition = outilSQL.ajouteCondition(condition, "(" + cnx.construitConditionFiltre(shema, enrFiltre) + ")", "OR");
                }
            }

            return SQLCompte(condition);
        }

        //***************** fonctions diverses *************
		    public int MaxClePrimaire() => (int)System.Math.Truncate(this.SQLMaximum(CSCE_ID));
		    /// <summary>
		    /// A call with one argument binds to this public overload, because C# prefers a
		    /// candidate that needs no default parameter over the internal one.
		    /// </summary>
		    public BRIDATOTableColonnes_saisie_cumul_elements(BRIDATOBddCnx bddcnx): base(bddcnx)
        {
        }

        internal BRIDATOTableColonnes_saisie_cumul_elements(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
        { }

        protected override System.Type getTypeEnregistrement() { return typeof(BRIDATOEnrColonnes_saisie_cumul_elements); }
    }
}

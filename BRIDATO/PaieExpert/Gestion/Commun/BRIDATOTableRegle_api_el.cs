/*
 * Puts typed reads, deletes and a count in front of the generic table base for one record type.
 * Selects fill this instance's record set, and reads return a copy sorted by idId, so a later read
 * replaces an earlier one. Lookups by a list of keys build IN conditions on RAE_ID or REG_ID.
 * Deletes by REG_ID key or by primary key fetch the records through a second instance on the same
 * connection, then delete them through the base.
 */
using System.Collections.Generic;
using System.Linq;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
    internal class BRIDATOTableRegle_api_el: BRIDATOTable<BRIDATOEnrRegle_api_el>
    {
        //*************************** définition des champs de la table *************************
		private const string RAE_ID = "RAE_ID";
		private const string REG_ID = "REG_ID";
		private const string API_ID = "API_ID";
		
		/// <summary>
        /// ATTENTION cet objet tableInterne ne doit être utilisé que dans les fonctions DeleteEnregistrement de la table elle-même
        /// </summary>
        private BRIDATOTableRegle_api_el tableInterne;
        /// <summary>
        /// NE PAS UTILISER DIRECTEMENT, utiliser recupAll()
        /// </summary>
        [System.Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrRegle_api_el[] enregistrements { get { return base.enregistrements.OrderBy(enr => enr.idId).ToArray(); } }
        /// <summary>
        /// These hide the base members and mark them obsolete, leaving the Recuperer methods as the
        /// entry points.
        /// </summary>
        [System.Obsolete("Utiliser la méthode RecupererParFiltre")]
        public new int SQLSelectEnregistrements(BRIDATOEnrRegle_api_el[] enrsFiltre, string psOrderBy = "", string psLimit = "") 
            => base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);

        [System.Obsolete("Utiliser la méthode RecupererTous")]
        public new void recupAll() { base.recupAll(); }
        public BRIDATOEnrRegle_api_el[] RecupererTous()
        {
            base.recupAll();
            // Returns all loaded rows as a new array ordered by idId.
            return enregistrements;
        }
        public BRIDATOEnrRegle_api_el[] RecupererParFiltre(params BRIDATOEnrRegle_api_el[] enrsFiltre)
            => RecupererParFiltre(enrsFiltre, string.Empty, string.Empty); 
        public BRIDATOEnrRegle_api_el[] RecupererParFiltre(IEnumerable<BRIDATOEnrRegle_api_el> enrsFiltre, string psOrderBy, string psLimit = "") 
        {
            // A null or empty filter returns an empty array and runs no select.
            if(enrsFiltre == null || enrsFiltre.Any() == false) { return new BRIDATOEnrRegle_api_el[0]; }

            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            return enregistrements ?? new BRIDATOEnrRegle_api_el[0];
        }

        public BRIDATOEnrRegle_api_el[] RecupererParCondition(string condition)
        {
            // The raw condition is sent as is, with no order or limit.
            base.SQLSelectEnregistrements(condition, "", "");

            return enregistrements;
        }

        public BRIDATOEnrRegle_api_el[] RecupererParListeCles(IEnumerable<int> cles)
        {
            // The empty check keeps Substring(1) from running on an empty string, which would
            // throw.
            if(cles == null || !cles.Any()) { return new BRIDATOEnrRegle_api_el[0]; }

            string lstCles = "";
            foreach(int cle in cles)
            {
                lstCles += "," + cle.ToString();
            }

            return RecupererParCondition("(" + this.getNomTable() + ".RAE_ID IN (" + lstCles.Substring(1) + "))");    
        }

		public BRIDATOEnrRegle_api_el[] RecupererParRegles(IEnumerable<int> cles)
        {
            if(cles == null || !cles.Any()) { return new BRIDATOEnrRegle_api_el[0]; }

            string lstCles = "";
            foreach(int cle in cles)
            {
                lstCles += "," + cle.ToString();
            }

            // Keys 2 and 8 become ",2,8", then "2,8", giving the table name followed by ".REG_ID
            // IN (2,8)".
            return RecupererParCondition("(" + this.getNomTable() + ".REG_ID IN (" + lstCles.Substring(1) + "))");    
        }

        public BRIDATOEnrRegle_api_el[] RecupererParRegle(int cle)
            => RecupererParRegles(new[] { cle });

        public bool DeleteEnregistrementsParRegles(IEnumerable<int> cles)
        {
            if(cles == null || !cles.Any()) { return true; }

            List<BRIDATOEnrRegle_api_el> listeFiltre = new List<BRIDATOEnrRegle_api_el>(cles.Count());
            foreach(int cle in cles)
            {
                // Builds one filter per key, with the key in idReg.
                BRIDATOEnrRegle_api_el filtre = new BRIDATOEnrRegle_api_el { idReg = int.MinValue };
                filtre.idReg = cle;
                listeFiltre.Add(filtre);
            }

            // The search runs on the internal table so this instance's loaded records are not
            // overwritten. No match returns true.
            BRIDATOEnrRegle_api_el[] enrs = this.GetTableInterne().RecupererParFiltre(listeFiltre.ToArray());
            if(enrs.Length == 0) { return true; }
            return DeleteEnregistrements(enrs);
        }
        public bool DeleteEnregistrementsParRegle(int cle)
            => DeleteEnregistrementsParRegles(new[] { cle });

        private BRIDATOTableRegle_api_el GetTableInterne()
        {
            // si on a pas encore créé l'objet interne ou que sa connexion n'est pas la même que celle de cet objet
            // alors on crée l'objet interne
            if (tableInterne == null || tableInterne.cnx != this.cnx) {
                tableInterne = new BRIDATOTableRegle_api_el(this.cnx);
            }

            return tableInterne;
        }



        //****************************** définition des méthodes générales ******************
        //************* SUPPRESSION des données en table ****************
        public override bool DeleteEnregistrement(BRIDATOEnrRegle_api_el enregistrement)
        {
            if(enregistrement == null) { return true; }

            return DeleteEnregistrements(new[] { enregistrement });
        }
        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // The record is looked up by primary key on the internal table. If no row is found,
            // the method returns true.
            BRIDATOEnrRegle_api_el enregistrement = GetTableInterne().SelectUnEnregistrement(clePrimaire);
            if(enregistrement == null) { return true; }

            return DeleteEnregistrement(enregistrement);
        }
        public override bool DeleteEnregistrements(BRIDATOEnrRegle_api_el[] enrs)
        {
            if(enrs == null || !enrs.Any()) { return true; }
            return base.DeleteEnregistrements(enrs);
        }
        public override bool DeleteEnregistrements(string condition)
        {
            BRIDATOEnrRegle_api_el[] enrs = RecupererParCondition(condition);
            // The select runs on this instance, replacing its loaded records before the delete.
            if(!enrs.Any()) { return true; }
            return DeleteEnregistrements(enrs);
        }

        //*************** nombre d'objets du filtre ***********
        public int Compter(IEnumerable<BRIDATOEnrRegle_api_el> enrsFiltre = null)
        {
            string condition = "";
            if(enrsFiltre != null)
            {
                foreach(BRIDATOEnrRegle_api_el enrFiltre in enrsFiltre)
                {
                    // Each filter becomes a bracketed condition, and the conditions are joined
                    // with OR. An absent or empty filter counts every row that SQLCompte matches
                    // with an empty condition.
                    condition = outilSQL.ajouteCondition(condition, "(" + cnx.construitConditionFiltre(shema, enrFiltre) + ")", "OR");
                }
            }

            return SQLCompte(condition);
        }

        //***************** fonctions diverses *************
		    public int MaxClePrimaire() => (int)System.Math.Truncate(this.SQLMaximum(RAE_ID));
		    public BRIDATOTableRegle_api_el(BRIDATOBddCnx bddcnx): base(bddcnx)
        {
        }

        internal BRIDATOTableRegle_api_el(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
        { }

        /// <summary>
        /// Gives the base the record class used to build rows for this table.
        /// </summary>
        protected override System.Type getTypeEnregistrement() { return typeof(BRIDATOEnrRegle_api_el); }
    }
}

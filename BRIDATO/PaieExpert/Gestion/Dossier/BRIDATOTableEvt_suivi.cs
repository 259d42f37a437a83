using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BRIDATO.SQL;
using BRIDATO;

namespace BRIDATO.PaieExpert.Gestion.Dossier{
    /// <summary>
    /// Table access for EVT_SUIVI follow-up entries, keyed by ES_ID and linked to events through
    /// EVTS_ID. Reads are sorted by idId ascending.
    /// </summary>
    internal class BRIDATOTableEvt_suivi : BRIDATOTable<BRIDATOEnrEvt_suivi>
    {

        private const string ES_ID = "ES_ID"; 
        private const string EVTS_ID = "EVTS_ID"; 
        private const string ES_DATE_DEBUT = "ES_DATE_DEBUT"; 
        private const string ES_DATE_FIN = "ES_DATE_FIN"; 
        private const string ES_I_TYPE = "ES_I_TYPE"; 
        private BRIDATOTableEvt_suivi tableInterne = null;


            public BRIDATOTableEvt_suivi(BRIDATOBddCnx bddcnx) : base(bddcnx, false){ }
        internal BRIDATOTableEvt_suivi(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx,barchive){ }


        override protected System.Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrEvt_suivi);
        }

        /// <summary>
        /// /!\ ne pas utiliser cette propriété en dehors de la classe elle-même
        /// </summary>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public BRIDATOEnrEvt_suivi[] enregistrements { get { return base.enregistrements.OrderBy(enr => enr.idId).ToArray(); } }


        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public int SQLSelectEnregistrements(BRIDATOEnrEvt_suivi[] enrsFiltre, string psOrderBy = "", string psLimit = "")
        {
            return (base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit));
        }
        [Obsolete("Utiliser la méthode RecupererTous")]
        public void recupAll()
        {
            base.recupAll();
        }


        public BRIDATOEnrEvt_suivi[] RecupererTous()
        {
            base.recupAll();
            return enregistrements;
        }
        public BRIDATOEnrEvt_suivi[] RecupererParFiltre(params BRIDATOEnrEvt_suivi[] enrsFiltre)
        {
            return RecupererParFiltre(enrsFiltre, String.Empty, String.Empty);
        }
        public BRIDATOEnrEvt_suivi[] RecupererParFiltre(IEnumerable<BRIDATOEnrEvt_suivi> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // An empty filter gives an empty result, never a full-table select.
            if (enrsFiltre == null || !enrsFiltre.Any())
            {
                return new BRIDATOEnrEvt_suivi[0];
            }

            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);

            return enregistrements ?? new BRIDATOEnrEvt_suivi[0];
        }

        public BRIDATOEnrEvt_suivi[] RecupererParCondition(string condition)
        {
            // The condition is raw SQL text passed as is.
            base.SQLSelectEnregistrements(condition, "", "");
            return enregistrements;
        }
        /// <summary>
        /// Renvoi un array des enregistrements pour les clés primaires contenue dans cles.
        /// Si cles est null ou vide, renvoi un array vide.
        /// Si une clé n'a pas d'enregistrement, il n'y a pas d'enregistrement renvoyé.
        /// </summary>
        public BRIDATOEnrEvt_suivi[] RecupererParListeCles(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any()) return new BRIDATOEnrEvt_suivi[0];


            // Integer IN list. For {4}, the condition becomes "(table.ES_ID IN (4))". The
            // empty-input guard above keeps Substring(1) from throwing.
            string listeCles = "";
            foreach (int cle in cles) { listeCles += "," + cle.ToString(); }
            return (RecupererParCondition("(" + getNomTable() + "." + ES_ID + " IN (" + listeCles.Substring(1) + "))")); // substring : enlever la vigule en début de chaine
        }

        /// <summary>
        /// Renvoi un array des enregistrements pour les clés secondaires contenue dans cles.
        /// Si cles est null ou vide, renvoi un array vide.
        /// Si une clé n'a pas d'enregistrement, il n'y a pas d'enregistrement renvoyé.
        /// </summary>
        public BRIDATOEnrEvt_suivi[] RecupererParEvenementss(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any()) return new BRIDATOEnrEvt_suivi[0];
            
            string listeCles = "";
            foreach (int cle in cles) { listeCles += "," + cle.ToString(); }
            return (RecupererParCondition("(" + getNomTable() + "." + EVTS_ID + " IN (" + listeCles.Substring(1) + "))")); // substring : enlever la vigule en début de chaine
        }
        /// <summary>
        /// Renvoi un array des enregistrements pour la clé secondaire cle.
        /// Si la clé n'a pas d'enregistrement, il n'y a pas d'enregistrement renvoyé.
        /// </summary>
        public BRIDATOEnrEvt_suivi[] RecupererParEvenements(int cle)
        {
            return RecupererParEvenementss(new int[] { cle });
        }

        /// <summary>
        /// Supprime les enregistrements pour les clés secondaires contenues dans cles.
        /// Si cles est null ou vide, renvoi true.
        /// Si une clé n'a pas d'enregistrement, elle n'a pas d'effet particulier.
        /// </summary>
        public bool DeleteEnregistrementsParEvenementss(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any()) return true;
        
            // Filter records carry only idEvts and are ORed, so one select covers all the given
            // events.
            var enrsFiltre = new List<BRIDATOEnrEvt_suivi>(cles.Count());
            foreach (int cle in cles) {
                var enrFiltre = new BRIDATOEnrEvt_suivi { idEvts = int.MinValue };
                enrFiltre.idEvts = cle;
                enrsFiltre.Add(enrFiltre);
            }
            var enrs = GetTableInterne().RecupererParFiltre(enrsFiltre.ToArray());
        
            // Nothing matched, so the delete is skipped and success is returned.
            if (enrs.Length == 0) return true;
            return (DeleteEnregistrements(enrs));
        }
        /// <summary>
        /// Supprime les enregistrements pour la clé secondaire cle.
        /// Si la clé n'a pas d'enregistrement, elle n'a pas d'effet particulier.
        /// </summary>
        public bool DeleteEnregistrementsParEvenements(int cle)
        {
            return DeleteEnregistrementsParEvenementss(new int[] { cle});
        }


        private BRIDATOTableEvt_suivi GetTableInterne()
        {
            // Companion rebuilt whenever the connection of this instance differs.
            if (this.tableInterne == null || this.tableInterne.cnx != this.cnx){
                this.tableInterne = new BRIDATOTableEvt_suivi(this.cnx);
            }
            return tableInterne;
        }


        public override bool DeleteEnregistrement(BRIDATOEnrEvt_suivi enregistrement)
        {
            if(enregistrement == null) return true;
            return this.DeleteEnregistrements(new BRIDATOEnrEvt_suivi[] { enregistrement });
        }
        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // A missing key counts as already deleted and returns true.
            var enr = this.GetTableInterne().SelectUnEnregistrement(clePrimaire, null);
            if(enr == null) return true;
            return this.DeleteEnregistrement(enr);
        }
        public override bool DeleteEnregistrements(BRIDATOEnrEvt_suivi[] enrs)
        {
            if (enrs == null || !enrs.Any()) return true;
            return (base.DeleteEnregistrements(enrs));
        }
        public override bool DeleteEnregistrements(string condition)
        {
            // Selects first and then deletes the found records. An empty result returns true.
            var enrs = this.RecupererParCondition(condition);
            if (!enrs.Any()) return (true);
            return (this.DeleteEnregistrements(enrs));
        }


        /// <summary>
        /// Répond au nombre d'élément qui correspond aux filtres contenus dans enrsFiltre.
        /// Si enrsFiltre est null ou ne contient rien, répond le nombre d'élément total de la table.
        /// </summary>
        public int Compter(IEnumerable<BRIDATOEnrEvt_suivi> enrsFiltre = null)
        {
            string filtre = "";
            if (enrsFiltre != null)
            {
                foreach (var enrFiltre in enrsFiltre)
                {
                    // Each filter record is one ORed condition. An empty filtre counts every row.
                    filtre = outilSQL.ajouteCondition(filtre, "(" + cnx.construitConditionFiltre(this.shema, enrFiltre) + ")", "OR");
                }
            }
            return (base.SQLCompte(filtre));
        }    

        public int MaxClePrimaire()
        {
            // The maximum key is truncated and cast to int.
            return ((int)Math.Truncate(SQLMaximum(ES_ID, "")));
        }
    }
}

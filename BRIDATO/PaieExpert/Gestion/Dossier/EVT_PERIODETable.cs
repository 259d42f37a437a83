using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using BRIDATO.SQL;
using BRIDATO;

namespace BRIDATO.PaieExpert.Gestion.Dossier{
    /// <summary>
    /// Table access for EVT_PERIODE, per-period values of an employee event, keyed by EVTP_ID and
    /// linked through EVTS_ID. Reads are sorted by idId ascending.
    /// </summary>
    internal class BRIDATOTableEvt_periode : BRIDATOTable<BRIDATOEnrEvt_periode>
    {

        private const string EVTP_ID = "EVTP_ID"; 
        private const string EVTS_ID = "EVTS_ID"; 
        private const string EVTP_PERIODE = "EVTP_PERIODE"; 
        private const string EVTP_R_HEURES_PUBLIC_FRAGILE = "EVTP_R_HEURES_PUBLIC_FRAGILE"; 
        private const string EVTP_B_MODIFIER = "EVTP_B_MODIFIER"; 
        private const string EVTP_R_VALEUR = "EVTP_R_VALEUR"; 
        /// <summary>
        /// Lazily created companion on the same connection. It runs the filtered select inside
        /// DeleteEnregistrementsParEvenementss.
        /// </summary>
        private BRIDATOTableEvt_periode tableInterne = null;


            public BRIDATOTableEvt_periode(BRIDATOBddCnx bddcnx) : base(bddcnx, false){ }
        internal BRIDATOTableEvt_periode(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx,barchive){ }


        override protected System.Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrEvt_periode);
        }

        /// <summary>
        /// /!\ ne pas utiliser cette propriété en dehors de la classe elle-même
        /// </summary>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public BRIDATOEnrEvt_periode[] enregistrements { get { return base.enregistrements.OrderBy(enr => enr.idId).ToArray(); } }


        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public int SQLSelectEnregistrements(BRIDATOEnrEvt_periode[] enrsFiltre, string psOrderBy = "", string psLimit = "")
        {
            return (base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit));
        }
        [Obsolete("Utiliser la méthode RecupererTous")]
        public void recupAll()
        {
            base.recupAll();
        }


        public BRIDATOEnrEvt_periode[] RecupererTous()
        {
            base.recupAll();
            return enregistrements;
        }
        public BRIDATOEnrEvt_periode[] RecupererParFiltre(params BRIDATOEnrEvt_periode[] enrsFiltre)
        {
            return RecupererParFiltre(enrsFiltre, String.Empty, String.Empty);
        }
        public BRIDATOEnrEvt_periode[] RecupererParFiltre(IEnumerable<BRIDATOEnrEvt_periode> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // An empty or null filter returns no rows instead of selecting the whole table.
            if (enrsFiltre == null || !enrsFiltre.Any())
            {
                return new BRIDATOEnrEvt_periode[0];
            }

            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);

            return enregistrements ?? new BRIDATOEnrEvt_periode[0];
        }

        public BRIDATOEnrEvt_periode[] RecupererParCondition(string condition)
        {
            // Raw SQL condition with no escaping. Only integer-built conditions are produced
            // inside this class.
            base.SQLSelectEnregistrements(condition, "", "");
            return enregistrements;
        }
        /// <summary>
        /// Renvoi un array des enregistrements pour les clés primaires contenue dans cles.
        /// Si cles est null ou vide, renvoi un array vide.
        /// Si une clé n'a pas d'enregistrement, il n'y a pas d'enregistrement renvoyé.
        /// </summary>
        public BRIDATOEnrEvt_periode[] RecupererParListeCles(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any()) return new BRIDATOEnrEvt_periode[0];


            // Integer keys joined with commas. For {12, 15}, the condition is "(table.EVTP_ID IN
            // (12,15))". The leading comma is removed by Substring(1), which needs at least one
            // key.
            string listeCles = "";
            foreach (int cle in cles) { listeCles += "," + cle.ToString(); }
            return (RecupererParCondition("(" + getNomTable() + "." + EVTP_ID + " IN (" + listeCles.Substring(1) + "))")); // substring : enlever la vigule en début de chaine
        }

        /// <summary>
        /// Renvoi un array des enregistrements pour les clés secondaires contenue dans cles.
        /// Si cles est null ou vide, renvoi un array vide.
        /// Si une clé n'a pas d'enregistrement, il n'y a pas d'enregistrement renvoyé.
        /// </summary>
        public BRIDATOEnrEvt_periode[] RecupererParEvenementss(IEnumerable<int> cles)
        {
            // This guard keeps Substring(1) from running on an empty string.
            if (cles == null || !cles.Any()) return new BRIDATOEnrEvt_periode[0];
            
            string listeCles = "";
            foreach (int cle in cles) { listeCles += "," + cle.ToString(); }
            return (RecupererParCondition("(" + getNomTable() + "." + EVTS_ID + " IN (" + listeCles.Substring(1) + "))")); // substring : enlever la vigule en début de chaine
        }
        /// <summary>
        /// Renvoi un array des enregistrements pour la clé secondaire cle.
        /// Si la clé n'a pas d'enregistrement, il n'y a pas d'enregistrement renvoyé.
        /// </summary>
        public BRIDATOEnrEvt_periode[] RecupererParEvenements(int cle)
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
        
            // One filter record per event key, with only idEvts set. The records are combined with
            // OR, so rows of every listed event are removed.
            var enrsFiltre = new List<BRIDATOEnrEvt_periode>(cles.Count());
            foreach (int cle in cles) {
                var enrFiltre = new BRIDATOEnrEvt_periode { idEvts = int.MinValue };
                enrFiltre.idEvts = cle;
                enrsFiltre.Add(enrFiltre);
            }
            // Uses the companion instance, so the selected set is independent of this instance's
            // loaded records.
            var enrs = GetTableInterne().RecupererParFiltre(enrsFiltre.ToArray());
        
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


        private BRIDATOTableEvt_periode GetTableInterne()
        {
            // Recreated when the connection changes.
            if (this.tableInterne == null || this.tableInterne.cnx != this.cnx){
                this.tableInterne = new BRIDATOTableEvt_periode(this.cnx);
            }
            return tableInterne;
        }


        public override bool DeleteEnregistrement(BRIDATOEnrEvt_periode enregistrement)
        {
            if(enregistrement == null) return true;
            return this.DeleteEnregistrements(new BRIDATOEnrEvt_periode[] { enregistrement });
        }
        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // Reads the row by key before deleting. When the key is missing, the method does
            // nothing and returns true.
            var enr = this.GetTableInterne().SelectUnEnregistrement(clePrimaire, null);
            if(enr == null) return true;
            return this.DeleteEnregistrement(enr);
        }
        public override bool DeleteEnregistrements(BRIDATOEnrEvt_periode[] enrs)
        {
            if (enrs == null || !enrs.Any()) return true;
            return (base.DeleteEnregistrements(enrs));
        }
        public override bool DeleteEnregistrements(string condition)
        {
            // Deletes go record by record through the override and never send a raw DELETE with
            // the condition.
            var enrs = this.RecupererParCondition(condition);
            if (!enrs.Any()) return (true);
            return (this.DeleteEnregistrements(enrs));
        }


        /// <summary>
        /// Répond au nombre d'élément qui correspond aux filtres contenus dans enrsFiltre.
        /// Si enrsFiltre est null ou ne contient rien, répond le nombre d'élément total de la table.
        /// </summary>
        public int Compter(IEnumerable<BRIDATOEnrEvt_periode> enrsFiltre = null)
        {
            string filtre = "";
            if (enrsFiltre != null)
            {
                foreach (var enrFiltre in enrsFiltre)
                {
                    // Conditions from the filter records are ORed. With null or no records, filtre
                    // is "" and the whole table is counted.
                    filtre = outilSQL.ajouteCondition(filtre, "(" + cnx.construitConditionFiltre(this.shema, enrFiltre) + ")", "OR");
                }
            }
            return (base.SQLCompte(filtre));
        }    

        public int MaxClePrimaire()
        {
            // The maximum is truncated toward zero and then cast to int.
            return ((int)Math.Truncate(SQLMaximum(EVTP_ID, "")));
        }
    }



    /// <summary>
    /// Description d'un enregistrement de la table SQL.
    /// !!! Tous les champs SQL de l'enregistrement doivent obligatoirement avoir un attribut [BRIDATOAttributRubriqueBdd(champ dans BDD,PK ?)] 
    /// </summary> 
    [BRIDATOAttributTableBdd("EVT_PERIODE", false, false)]
    public class BRIDATOEnrEvt_periode : BRIDATOEnr
    {
#region Constantes liés aux métadonnées: Nom des classes pour le type et nom des champs de liaison

#endregion Enumération des attributs liés aux métadonnées: Nom des classes pour le type et nom des champs de liaison


#region Consructeurs

#endregion Consructeurs

    /// <summary>
    /// Constructeur par défaut
    /// </summary>
        public BRIDATOEnrEvt_periode()
        {
        }

        public override System.Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableEvt_periode);
        }
        public override String ToString()
        {
            return private_idId.ToString();
        }

#region Zone de propriétés SQL - Collones physiques


		[BRIDATOAttributRubriqueBdd("EVTP_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.CC_NOTNULL, true, false, 116, 0)]
		private int private_idId = 0;
        /// <summary>
        /// AUTOMATIQUE (AutoNumber), clé primaire de l'enregistrement;
        /// </summary>
		public int idId { get { return private_idId; } set { if (value != private_idId) { private_idId = value; AjouteHistoriqueModification("private_idId"); } } }

		[BRIDATOAttributRubriqueBdd("EVTS_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.CC_NOTNULL, true, false, 116, 0)]
		private int private_idEvts = 0;
        /// <summary>
        /// Cle étrangère SQL - Ce champ est une cache d'identification de evenements. La table liée est EVT_SALARIE
        /// </summary>
		public int idEvts { get { return private_idEvts; } set { if (value != private_idEvts) { private_idEvts = value; AjouteHistoriqueModification("private_idEvts"); } } }

		[BRIDATOAttributRubriqueBdd("EVTP_PERIODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.CC_NOTNULL, true, false, 116, 6)]
		private string private_sPeriode = "";
        /// <summary>
        /// Chaîne SQL - Champ périodique (6) par exemple: 20069 Première période de mai 2006, 20096 Juin 2006, 20097 Juillet 2006;
        /// </summary>
		public string sPeriode { get { return private_sPeriode; } set { if (String.IsNullOrEmpty(value)) { value = ""; } if (value != private_sPeriode) { if (!String.IsNullOrEmpty(value) && value.Length > 6) { value = value.Substring(0, 6); } private_sPeriode = value; AjouteHistoriqueModification("private_sPeriode"); } } }

		[BRIDATOAttributRubriqueBdd("EVTP_R_HEURES_PUBLIC_FRAGILE", false, "0", true, false, 116, 0)]
		private double private_rHeuresPublicFragile = 0;
        /// <summary>
        /// R, nombre d'heures de public fragile par période;
        /// </summary>
		public double rHeuresPublicFragile { get { return private_rHeuresPublicFragile; } set { if (value != private_rHeuresPublicFragile) { private_rHeuresPublicFragile = value; AjouteHistoriqueModification("private_rHeuresPublicFragile"); } } }

		/// <summary>
		/// Unlike the other columns, the default here is "false", and the attribute carries a
		/// different numeric argument (125).
		/// </summary>
		[BRIDATOAttributRubriqueBdd("EVTP_B_MODIFIER", false, "false", true, false, 125, 0)]
		private bool private_bModifier = false;
        /// <summary>
        /// Bool Si valeur différente alors on affiche dans le PG recap de déroulement 1 période sur 2.;
        /// </summary>
		public bool bModifier { get { return private_bModifier; } set { if (value != private_bModifier) { private_bModifier = value; AjouteHistoriqueModification("private_bModifier"); } } }

		/// <summary>
		/// The only nullable column. It is declared with CC_NULLVIDE and a true fifth argument, and
		/// null is kept as its own value distinct from 0.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("EVTP_R_VALEUR", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.CC_NULLVIDE, true, true, 137, 0)]
		private double? private_rValeur = null;
        /// <summary>
        /// Réel permettant de stocker le reliquat du mois d'avant. Important pour LRE-S31620;
        /// </summary>
		public double? rValeur { get { return private_rValeur; } set { if (value != private_rValeur) { private_rValeur = value; AjouteHistoriqueModification("private_rValeur"); } } }






#endregion Propriétés SQL - Collones physiques 
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using BRIDATO.SQL;
using BRIDATO;

namespace BRIDATO.PaieExpert.Gestion.Dossier{
    /// <summary>
    /// Table access for EVT_ACQUISITION_CP rows, one per establishment and date with a rate. Every
    /// read returns the rows sorted by idId ascending, whatever order the database gave.
    /// </summary>
    internal class BRIDATOTableEvt_acquisition_cp : BRIDATOTable<BRIDATOEnrEvt_acquisition_cp>
    {

        private const string EAC_ID = "EAC_ID"; 
        private const string ET_CODE = "ET_CODE"; 
        private const string ETAB_ID = "ETAB_ID"; 
        private const string EAC_DATE = "EAC_DATE"; 
        private const string EAC_R_TAUX = "EAC_R_TAUX"; 
        /// <summary>
        /// Second instance on the same connection, used by the delete-by-establishment path so its
        /// filtered select does not go through this instance's own select. Created lazily by
        /// GetTableInterne.
        /// </summary>
        private BRIDATOTableEvt_acquisition_cp tableInterne = null;


            /// <summary>
            /// Public entry point always opens on the live tables; only code in this assembly can
            /// ask for the archive form through the internal overload.
            /// </summary>
            public BRIDATOTableEvt_acquisition_cp(BRIDATOBddCnx bddcnx) : base(bddcnx, false){ }
        internal BRIDATOTableEvt_acquisition_cp(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx,barchive){ }


        override protected System.Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrEvt_acquisition_cp);
        }

        /// <summary>
        /// /!\ ne pas utiliser cette propriété en dehors de la classe elle-même
        /// </summary>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public BRIDATOEnrEvt_acquisition_cp[] enregistrements { get { return base.enregistrements.OrderBy(enr => enr.idId).ToArray(); } }


        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public int SQLSelectEnregistrements(BRIDATOEnrEvt_acquisition_cp[] enrsFiltre, string psOrderBy = "", string psLimit = "")
        {
            return (base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit));
        }
        [Obsolete("Utiliser la méthode RecupererTous")]
        public void recupAll()
        {
            base.recupAll();
        }


        public BRIDATOEnrEvt_acquisition_cp[] RecupererTous()
        {
            // recupAll fills base.enregistrements, and the sorted copy is read back just after.
            // The two calls must stay in this order.
            base.recupAll();
            return enregistrements;
        }
        public BRIDATOEnrEvt_acquisition_cp[] RecupererParFiltre(params BRIDATOEnrEvt_acquisition_cp[] enrsFiltre)
        {
            return RecupererParFiltre(enrsFiltre, String.Empty, String.Empty);
        }
        public BRIDATOEnrEvt_acquisition_cp[] RecupererParFiltre(IEnumerable<BRIDATOEnrEvt_acquisition_cp> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // An empty filter list returns an empty array rather than running a select with no
            // condition. Dropping this check could load the whole table.
            if (enrsFiltre == null || !enrsFiltre.Any())
            {
                return new BRIDATOEnrEvt_acquisition_cp[0];
            }

            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);

            // Falls back to an empty array, so callers never get null from this overload.
            return enregistrements ?? new BRIDATOEnrEvt_acquisition_cp[0];
        }

        public BRIDATOEnrEvt_acquisition_cp[] RecupererParCondition(string condition)
        {
            // The condition is passed to the database as raw SQL text. Callers must build it only
            // from trusted values, since nothing here escapes it.
            base.SQLSelectEnregistrements(condition, "", "");
            return enregistrements;
        }
        /// <summary>
        /// Renvoi un array des enregistrements pour les clés primaires contenue dans cles.
        /// Si cles est null ou vide, renvoi un array vide.
        /// Si une clé n'a pas d'enregistrement, il n'y a pas d'enregistrement renvoyé.
        /// </summary>
        public BRIDATOEnrEvt_acquisition_cp[] RecupererParListeCles(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any()) return new BRIDATOEnrEvt_acquisition_cp[0];


            // Builds the IN list from integers only, so no quoting is needed. Keys {3, 7} give
            // ",3,7", and Substring(1) then gives "3,7". Duplicate keys are kept in the list but
            // match each row only once.
            string listeCles = "";
            foreach (int cle in cles) { listeCles += "," + cle.ToString(); }
            return (RecupererParCondition("(" + getNomTable() + "." + EAC_ID + " IN (" + listeCles.Substring(1) + "))")); // substring : enlever la vigule en début de chaine
        }

        /// <summary>
        /// Renvoi un array des enregistrements pour les clés secondaires contenue dans cles.
        /// Si cles est null ou vide, renvoi un array vide.
        /// Si une clé n'a pas d'enregistrement, il n'y a pas d'enregistrement renvoyé.
        /// </summary>
        public BRIDATOEnrEvt_acquisition_cp[] RecupererParEtablissements(IEnumerable<int> cles)
        {
            // The emptiness check must come first: with no keys, listeCles stays "" and
            // Substring(1) would throw.
            if (cles == null || !cles.Any()) return new BRIDATOEnrEvt_acquisition_cp[0];
            
            string listeCles = "";
            foreach (int cle in cles) { listeCles += "," + cle.ToString(); }
            // The column is qualified with the table name, so the condition stays unambiguous if
            // the base select joins other tables.
            return (RecupererParCondition("(" + getNomTable() + "." + ETAB_ID + " IN (" + listeCles.Substring(1) + "))")); // substring : enlever la vigule en début de chaine
        }
        /// <summary>
        /// Renvoi un array des enregistrements pour la clé secondaire cle.
        /// Si la clé n'a pas d'enregistrement, il n'y a pas d'enregistrement renvoyé.
        /// </summary>
        public BRIDATOEnrEvt_acquisition_cp[] RecupererParEtablissement(int cle)
        {
            return RecupererParEtablissements(new int[] { cle });
        }

        /// <summary>
        /// Supprime les enregistrements pour les clés secondaires contenues dans cles.
        /// Si cles est null ou vide, renvoi true.
        /// Si une clé n'a pas d'enregistrement, elle n'a pas d'effet particulier.
        /// </summary>
        public bool DeleteEnregistrementsParEtablissements(IEnumerable<int> cles)
        {
            // Null or empty input means nothing to delete, and counts as success.
            if (cles == null || !cles.Any()) return true;
        
            // Each key becomes a filter record with only idEtab set. Per Compter, several filter
            // records are combined with OR, so rows of any listed establishment match.
            var enrsFiltre = new List<BRIDATOEnrEvt_acquisition_cp>(cles.Count());
            foreach (int cle in cles) {
                var enrFiltre = new BRIDATOEnrEvt_acquisition_cp { idEtab = int.MinValue };
                enrFiltre.idEtab = cle;
                enrsFiltre.Add(enrFiltre);
            }
            // The select runs on the internal table, so the later delete works on a fresh result
            // and not on whatever this instance last loaded.
            var enrs = GetTableInterne().RecupererParFiltre(enrsFiltre.ToArray());
        
            // No matching row counts as success, and the base delete is not called.
            if (enrs.Length == 0) return true;
            return (DeleteEnregistrements(enrs));
        }
        /// <summary>
        /// Supprime les enregistrements pour la clé secondaire cle.
        /// Si la clé n'a pas d'enregistrement, elle n'a pas d'effet particulier.
        /// </summary>
        public bool DeleteEnregistrementsParEtablissement(int cle)
        {
            return DeleteEnregistrementsParEtablissements(new int[] { cle});
        }


        private BRIDATOTableEvt_acquisition_cp GetTableInterne()
        {
            // Rebuilt when the connection of this instance has changed, so the helper never
            // queries through a stale connection.
            if (this.tableInterne == null || this.tableInterne.cnx != this.cnx){
                this.tableInterne = new BRIDATOTableEvt_acquisition_cp(this.cnx);
            }
            return tableInterne;
        }


        public override bool DeleteEnregistrement(BRIDATOEnrEvt_acquisition_cp enregistrement)
        {
            if(enregistrement == null) return true;
            return this.DeleteEnregistrements(new BRIDATOEnrEvt_acquisition_cp[] { enregistrement });
        }
        /// <summary>
        /// Loads the row by primary key first. A key with no row gives true, the same as a null
        /// record.
        /// </summary>
        public override bool DeleteEnregistrement(object clePrimaire)
        {
            var enr = this.GetTableInterne().SelectUnEnregistrement(clePrimaire, null);
            if(enr == null) return true;
            return this.DeleteEnregistrement(enr);
        }
        public override bool DeleteEnregistrements(BRIDATOEnrEvt_acquisition_cp[] enrs)
        {
            if (enrs == null || !enrs.Any()) return true;
            return (base.DeleteEnregistrements(enrs));
        }
        public override bool DeleteEnregistrements(string condition)
        {
            // Selects first and then deletes those records one set at a time, through the
            // record-based override, instead of sending a DELETE with the condition.
            var enrs = this.RecupererParCondition(condition);
            if (!enrs.Any()) return (true);
            return (this.DeleteEnregistrements(enrs));
        }


        /// <summary>
        /// Répond au nombre d'élément qui correspond aux filtres contenus dans enrsFiltre.
        /// Si enrsFiltre est null ou ne contient rien, répond le nombre d'élément total de la table.
        /// </summary>
        public int Compter(IEnumerable<BRIDATOEnrEvt_acquisition_cp> enrsFiltre = null)
        {
            string filtre = "";
            if (enrsFiltre != null)
            {
                foreach (var enrFiltre in enrsFiltre)
                {
                    // Each filter record becomes one bracketed condition, joined to the others
                    // with OR. With no filter records, filtre stays "" and SQLCompte counts the
                    // whole table.
                    filtre = outilSQL.ajouteCondition(filtre, "(" + cnx.construitConditionFiltre(this.shema, enrFiltre) + ")", "OR");
                }
            }
            return (base.SQLCompte(filtre));
        }    

        public int MaxClePrimaire()
        {
            // Truncate turns the numeric maximum from SQLMaximum into a whole number before the
            // cast to int.
            return ((int)Math.Truncate(SQLMaximum(EAC_ID, "")));
        }
    }



    /// <summary>
    /// Description d'un enregistrement de la table SQL.
    /// !!! Tous les champs SQL de l'enregistrement doivent obligatoirement avoir un attribut [BRIDATOAttributRubriqueBdd(champ dans BDD,PK ?)] 
    /// </summary> 
    [BRIDATOAttributTableBdd("EVT_ACQUISITION_CP", false, false)]
    public class BRIDATOEnrEvt_acquisition_cp : BRIDATOEnr
    {
#region Constantes liés aux métadonnées: Nom des classes pour le type et nom des champs de liaison

#endregion Enumération des attributs liés aux métadonnées: Nom des classes pour le type et nom des champs de liaison


#region Consructeurs

#endregion Consructeurs

    /// <summary>
    /// Constructeur par défaut
    /// </summary>
        public BRIDATOEnrEvt_acquisition_cp()
        {
        }

        public override System.Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableEvt_acquisition_cp);
        }
        public override String ToString()
        {
            // Shows only the primary key.
            return private_idId.ToString();
        }

#region Zone de propriétés SQL - Collones physiques


		[BRIDATOAttributRubriqueBdd("EAC_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.CC_NOTNULL, true, false, 190, 0)]
		private int private_idId = 0;
        /// <summary>
        /// NUMERO enregistrement, numéro automatique (AutoNumber) de chaque enregistrement, clé secondaire de chaque enregistrement, pas visible.PK
        /// </summary>
		public int idId { get { return private_idId; } set { if (value != private_idId) { private_idId = value; AjouteHistoriqueModification("private_idId"); } } }

		[BRIDATOAttributRubriqueBdd("ET_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.CC_NOTNULL, true, false, 190, 5)]
		private string private_sEtCode = "";
        /// <summary>
        /// Code de l'établissement item pour qui il faut stocker la dernière date de validation en inter sortie.
        /// </summary>
		public string sEtCode { get { return private_sEtCode; } set { if (String.IsNullOrEmpty(value)) { value = ""; } if (value != private_sEtCode) { if (!String.IsNullOrEmpty(value) && value.Length > 5) { value = value.Substring(0, 5); } private_sEtCode = value; AjouteHistoriqueModification("private_sEtCode"); } } }

		[BRIDATOAttributRubriqueBdd("ETAB_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.CC_NOTNULL, true, false, 190, 0)]
		private int private_idEtab = 0;
        /// <summary>
        /// Cle étrangère SQL - Ce champ est une cache d'identification de établissement. La table liée est ETABLIS
        /// </summary>
		public int idEtab { get { return private_idEtab; } set { if (value != private_idEtab) { private_idEtab = value; AjouteHistoriqueModification("private_idEtab"); } } }

		[BRIDATOAttributRubriqueBdd("EAC_DATE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.CC_NOTNULL, true, false, 190, 6)]
		private string private_sDate = "";
        /// <summary>
        /// Date;
        /// </summary>
		public string sDate { get { return private_sDate; } set { if (String.IsNullOrEmpty(value)) { value = ""; } if (value != private_sDate) { if (!String.IsNullOrEmpty(value) && value.Length > 6) { value = value.Substring(0, 6); } private_sDate = value; AjouteHistoriqueModification("private_sDate"); } } }

		/// <summary>
		/// The default is given as the string "0" and not the NOTNULL constant used by the other
		/// columns.
		/// </summary>
		[BRIDATOAttributRubriqueBdd("EAC_R_TAUX", false, "0", true, false, 190, 0)]
		private double private_rTaux = 0;
        /// <summary>
        /// Double;
        /// </summary>
		public double rTaux { get { return private_rTaux; } set { if (value != private_rTaux) { private_rTaux = value; AjouteHistoriqueModification("private_rTaux"); } } }






#endregion Propriétés SQL - Collones physiques 
    }
}

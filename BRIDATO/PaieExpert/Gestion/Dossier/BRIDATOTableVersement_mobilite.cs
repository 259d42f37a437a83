using BRIDATO.SQL;
using System.Linq;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{


    /// <summary>
    /// Classe permettant de gérer la table VERSEMENT_MOBILITE de la base de donnée courante
    /// </summary>
    internal class BRIDATOTableVersement_mobilite : BRIDATOTable<BRIDATOEnrVersement_mobilite>
    {
        #region Constantes
        /// <summary>identifiant unique</summary>
        private const string VM_ID = "VM_ID";
        /// <summary>Identifiant de l'Adhesion</summary>
        private const string ADH_ID = "ADH_ID";
        /// <summary>Période d'application</summary>
        private const string VM_PERIODE_APPLICATION = "VM_PERIODE_APPLICATION";
        /// <summary>Taux de versement</summary>
        private const string VM_R_TAUX = "VM_R_TAUX";
        /// <summary>Taux de versement</summary>
        private const string VM_R_TAUX_ADDITIONNEL = "VM_R_TAUX_ADDITIONNEL";
        /// <summary>Spécificité CP</summary>
        private const string VM_B_CAISSE_CP = "VM_B_CAISSE_CP";
        /// <summary>Abattement sur l'assietet de calcul du versement</summary>
        private const string VM_R_ABAT = "VM_R_ABAT";
        #endregion Constantes
        #region Variables
        /// <summary>
        /// Dernière table interne utilisée pour une utilisation
        /// uniquement transitoire ( DeleteEnregistrement... )
        /// </summary>
        private BRIDATOTableVersement_mobilite tableInterne;
        #endregion Variables

        #region Constructeurs
        /// <summary>
        /// Classe permettant de gérer la table VERSEMENT_MOBILITE de la base de donnée courante
        /// </summary>
        /// <param name="bddcnx"></param>
        public BRIDATOTableVersement_mobilite(BRIDATOBddCnx bddcnx) : base(bddcnx, false)
        {
        }
        /// <summary>
        /// Classe permettant de gérer la table VERSEMENT_MOBILITE de la base de donnée courante
        /// </summary>
        /// <param name="bddcnx">Objet de connexion à la base</param>
        /// <param name="barchive">Indique s'il s'agit de la table archive</param>
        internal BRIDATOTableVersement_mobilite(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
        {
        }
        #endregion Constructeurs
        /// <summary>
        /// The base table uses this type to map VERSEMENT_MOBILITE rows onto
        /// BRIDATOEnrVersement_mobilite.
        /// </summary>
        protected override System.Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrVersement_mobilite);
        }

        /// <summary>
        /// Enregistrements courants sélectionnés, mis à jour par les méthodes RetourneEnregistrements (RetourneEnregistrements) et SQLSelectEnregistrements (SQLSelectEnregistrements)
        /// </summary>
        [System.Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        new public BRIDATOEnrVersement_mobilite[] enregistrements { get { return base.enregistrements.OrderBy(enr => enr.idId).ToArray(); } }
        /// <summary>
        /// Fonction qui permet de récupérer l'ensemble des enregistrements que la table VERSEMENT_MOBILITE de la base de donnée peut fournir 
        /// C'est cette fonction qui remplie la propriété enregistrements
        /// </summary>
        /// <param name="enrsFiltre">Sélection d'enregistrements</param>
        /// <param name="psOrderBy">Order by de la requête</param>
        /// <param name="psLimit">limnit de la requête</param>
        /// <returns>retourne le nombres d'enregistrements</returns>
        [System.Obsolete("Utiliser la méthode RecupererParFiltre")]
        new public int SQLSelectEnregistrements(BRIDATOEnrVersement_mobilite[] enrsFiltre, string psOrderBy = "", string psLimit = "")
        {
            // Kept so older callers still compile; RecupererParFiltre performs the same select and
            // returns the rows.
            return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
        }
        /// <summary>
        /// Fonction qui permet de récupérer l'ensemble des enregistrements que la table VERSEMENT_MOBILITE de la base de donnée peut fournir 
        /// C'est cette fonction qui remplie la propriété enregistrements
        /// </summary>
        /// <remarks>ne fonctionne que sur une table sqlite</remarks>
        [System.Obsolete("Utiliser la méthode RecupererTous")]
        new public void recupAll()
        {
            // Kept for older callers; RecupererTous performs the same load and also returns the
            // rows.
            base.recupAll();
        }

        /// <summary>
        /// Retourne tous les enregistrements
        /// </summary>
        /// <returns>Tous les enregistrements de la table</returns>
        public BRIDATOEnrVersement_mobilite[] RecupererTous()
        {
            // The load fills the base record set, and the shadowed property returns it sorted by
            // VM_ID.
            base.recupAll();
            return enregistrements;
        }
        /// <summary>
        /// Fonction qui permet de récupérer l'ensemble des enregistrements de la table VERSEMENT_MOBILITE correspondant aux filtres 
        /// </summary>
        /// <param name="enrsFiltre">Sélection d'enregistrements</param>
        /// <returns>les enregistrements</returns>
        public BRIDATOEnrVersement_mobilite[] RecupererParFiltre(params BRIDATOEnrVersement_mobilite[] enrsFiltre)
        {
            // An empty params call returns an empty array without querying.
            return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }
        /// <summary>
        /// Fonction qui permet de récupérer l'ensemble des enregistrements de la table VERSEMENT_MOBILITE correspondant aux filtres 
        /// </summary>
        /// <param name="enrsFiltre">Sélection d'enregistrements</param>
        /// <param name="psOrderBy">Order by de la requête</param>
        /// <param name="psLimit">limnit de la requête</param>
        /// <returns>les enregistrements</returns>
        public BRIDATOEnrVersement_mobilite[] RecupererParFiltre(System.Collections.Generic.IEnumerable<BRIDATOEnrVersement_mobilite> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // With no filter, an empty array is returned rather than selecting the whole table.
            if (enrsFiltre == null || !enrsFiltre.Any())
                return new BRIDATOEnrVersement_mobilite[0];
            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            // Callers always get an array, never null.
            return enregistrements ?? new BRIDATOEnrVersement_mobilite[0];
        }

        /// <summary>
        /// Fonction qui permet de récupérer l'ensemble des enregistrements de la table VERSEMENT_MOBILITE correspondant à la condition 
        /// </summary>
        /// <param name="condition">Condition SQL ( where )</param>
        /// <returns>les enregistrements</returns>
        public BRIDATOEnrVersement_mobilite[] RecupererParCondition(string condition)
        {
            // The condition string is inserted into the WHERE clause unchanged.
            base.SQLSelectEnregistrements(condition, "", "");
            return enregistrements;
        }

        /// <summary>
        /// Fonction qui permet de récupérer l'ensemble des enregistrements de la table VERSEMENT_MOBILITE suivant leur identifiant
        /// </summary>
        /// <param name="cles">Clés primaires recherchées</param>
        /// <returns>les enregistrements</returns>
        public BRIDATOEnrVersement_mobilite[] RecupererParListeCles(System.Collections.Generic.IEnumerable<int> cles)
        {
            // An empty key list returns early because "IN ()" would not be valid SQL.
            if (cles == null || !cles.Any())
                return new BRIDATOEnrVersement_mobilite[0];

            string valeurs = "";
            foreach (var cle in cles)
            {
                // With keys 2 and 7 this builds ",2,7"; Substring(1) then strips the leading
                // comma.
                valeurs += "," + cle;
            }
            return RecupererParCondition("(" + this.getNomTable() + ".VM_ID IN (" + valeurs.Substring(1) + "))");
        }
        /// <summary>
        /// Fonction qui permet de récupérer l'ensemble des enregistrements de la table VERSEMENT_MOBILITE suivant leur adhesion
        /// </summary>
        /// <param name="cles">Clés primaires recherchées</param>
        /// <returns>les enregistrements</returns>
        public BRIDATOEnrVersement_mobilite[] RecupererParAdhesions(System.Collections.Generic.IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
                return new BRIDATOEnrVersement_mobilite[0];

            string valeurs = "";
            foreach (var cle in cles)
            {
                valeurs += "," + cle;
            }
            // This matches on ADH_ID, so all rate rows of each listed membership are returned.
            return RecupererParCondition("(" + this.getNomTable() + ".ADH_ID IN (" + valeurs.Substring(1) + "))");
        }
        /// <summary>
        /// Fonction qui permet de récupérer l'ensemble des enregistrements de la table VERSEMENT_MOBILITE suivant leur adhesion
        /// </summary>
        /// <param name="cle">Clé primaire recherché</param>
        /// <returns>les enregistrements</returns>
        public BRIDATOEnrVersement_mobilite[] RecupererParAdhesion(int cle)
        {
            return RecupererParAdhesions(new int[] { cle });
        }

        /// <summary>
        /// Deletes all rate rows of the given memberships. It returns true when none exist.
        /// </summary>
        public bool DeleteEnregistrementsParAdhesions(System.Collections.Generic.IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
                return true;
            // Each filter record sets only idAdh, so it matches on the membership alone.
            System.Collections.Generic.List<BRIDATOEnrVersement_mobilite> enrs = new System.Collections.Generic.List<BRIDATOEnrVersement_mobilite>(cles.Count());
            foreach (var cle in cles)
            {
                var enrFiltre = new BRIDATOEnrVersement_mobilite { idAdh = int.MinValue };
                enrFiltre.idAdh = cle;
                enrs.Add(enrFiltre);
            }
            // A separate internal table is used so this instance's selected set stays intact
            // during the delete.
            var enregs = GetTableInterne().RecupererParFiltre(enrs.ToArray());
            if (enregs.Length == 0)
                return true;

            return DeleteEnregistrements(enregs);
        }

        public bool DeleteEnregistrementsParAdhesion(int cle)
        {
            return DeleteEnregistrementsParAdhesions(new int[] { cle });
        }
        /// <summary>
        /// Récupérer ou créer la table interne
        /// </summary>
        /// <returns></returns>
        private BRIDATOTableVersement_mobilite GetTableInterne()
        {
            // The cached instance is replaced when the connection differs from the current one.
            if (tableInterne == null || tableInterne.cnx != cnx)
            {
                tableInterne = new BRIDATOTableVersement_mobilite(this.cnx);
            }
            return tableInterne;
        }
        public override bool DeleteEnregistrement(BRIDATOEnrVersement_mobilite enregistrement)
        {
            // A null record counts as already deleted.
            if (enregistrement == null)
                return true;
            return DeleteEnregistrements(new BRIDATOEnrVersement_mobilite[] { enregistrement });
        }
        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // The row is looked up by primary key first; a missing key returns true.
            var enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
            if (enr == null)
                return true;
            return DeleteEnregistrement(enr);
        }
        public override bool DeleteEnregistrements(BRIDATOEnrVersement_mobilite[] enrs)
        {
            // An empty or null array returns true without calling the base delete.
            if (enrs == null || !enrs.Any())
                return true;
            return base.DeleteEnregistrements(enrs);
        }

        public override bool DeleteEnregistrements(string condition)
        {
            // The rows are selected first and then deleted as records, not through a direct
            // conditional DELETE.
            var enrs = RecupererParCondition(condition);
            if (!enrs.Any())
                return true;
            return DeleteEnregistrements(enrs);
        }

        /// <summary>
        /// Retourner le nombre d'enregistrements dans la table suivant un filtre
        /// </summary>
        /// <param name="enrsFiltre">Sélection d'enregistrements sur laquelle est effectué le comptage
        /// null= tous</param>
        /// <returns></returns>
        public int Compter(System.Collections.Generic.IEnumerable<BRIDATOEnrVersement_mobilite> enrsFiltre = null)
        {
            string critere = "";
            if (enrsFiltre != null)
            {
                foreach (var enr in enrsFiltre)
                {
                    // Filter records are combined with OR; a null filter counts every row.
                    critere = outilSQL.ajouteCondition(critere, "(" + cnx.construitConditionFiltre(shema, enr) + ")", "OR");
                }
            }
            return base.SQLCompte(critere);
        }
        /// <summary>
        /// Retourner le plus grand identifiant
        /// </summary>
        /// <returns></returns>
        public int MaxClePrimaire()
        {
            // The floating maximum from SQLMaximum is truncated before the cast to int.
            return (int)System.Math.Truncate(base.SQLMaximum(VM_ID));
        }
    }
}

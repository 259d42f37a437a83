using BRIDATO.SQL;
using System.Linq;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{


    /// <summary>
    /// Classe permettant de gérer la table VEHICULE de la base de donnée courante
    /// </summary>
    internal class BRIDATOTableVehicule : BRIDATOTable<BRIDATOEnrVehicule>
    {
        #region Constantes
        /// <summary>Identifiant unique</summary>
        private const string VEH_ID = "VEH_ID";
        /// <summary>Identifiant du contrat :</summary>
        private const string CTT_ID = "CTT_ID";
        /// <summary>Type de véhicule :
        ///     1 = Voiture particulière
        ///     2 = Deux roues à moteur</summary>
        private const string VEH_I_TYPE_VEHICULE = "VEH_I_TYPE_VEHICULE";
        /// <summary>Puissance du véhicule
        ///     Voiture particulière :
        ///         1 = 3 CV
        ///         2 = 4 CV
        ///         3 = 5 CV
        ///         4 = 6 CV
        ///         5 = 7 CV
        ///          6 = 8 CV et plus
        ///     Deux roues à moteur :
        ///         7 = Cylindrée &lt;= 50 cm3
        ///         8 = Cylindrée &gt; 50 cm3
        ///             on peut ajouter +124 cm3</summary>
        private const string VEH_I_PUISSANCE = "VEH_I_PUISSANCE";
        /// <summary>Options des deux roues à moteur:
        ///     9 = Batterie lithium utilisée
        ///     10 = Vélo à assistance électrique (VAE)
        ///     11 = Vélo à assistance électrique de type speed-bike (VAE)
        ///     12 = Vélo à assistance électrique cargo (cyclodrone)
        ///     13 = Kit de motorisation électrique adapté sur véhicule
        ///         9 n'est utilisable que si la puissance est ( Cylindrée &gt; 50 cm3 + 124 cm3 )
        ///             ou véhicule électrique (VAE ou VAES ou VAEC)
        ///         10, 11 ou 12 ne sont utilisables que si la puissance est Cylindrée &lt;= 50 cm3</summary>
        private const string VEH_I_OPTION = "VEH_I_OPTION";
        #endregion Constantes
        #region Variables
        /// <summary>
        /// Dernière table interne utilisée pour une utilisation
        /// uniquement transitoire ( DeleteEnregistrement... )
        /// </summary>
        private BRIDATOTableVehicule tableInterne;
        #endregion Variables

        #region Constructeurs
        /// <summary>
        /// Classe permettant de gérer la table VEHICULE de la base de donnée courante
        /// </summary>
        /// <param name="bddcnx"></param>
        public BRIDATOTableVehicule(BRIDATOBddCnx bddcnx) : base(bddcnx, false)
        {
        }
        /// <summary>
        /// Classe permettant de gérer la table VEHICULE de la base de donnée courante
        /// </summary>
        /// <param name="bddcnx">Objet de connexion à la base</param>
        /// <param name="barchive">Indique s'il s'agit de la table archive</param>
        internal BRIDATOTableVehicule(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
        {
        }
        #endregion Constructeurs
        /// <summary>
        /// The base table uses this type to map VEHICULE rows onto BRIDATOEnrVehicule; it must
        /// match the record's getTypeBRIDATOTable pairing.
        /// </summary>
        protected override System.Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrVehicule);
        }

        /// <summary>
        /// Enregistrements courants sélectionnés, mis à jour par les méthodes RetourneEnregistrements (RetourneEnregistrements) et SQLSelectEnregistrements (SQLSelectEnregistrements)
        /// </summary>
        [System.Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        new public BRIDATOEnrVehicule[] enregistrements { get { return base.enregistrements.OrderBy(enr => enr.idId).ToArray(); } }
        /// <summary>
        /// Fonction qui permet de récupérer l'ensemble des enregistrements que la table VEHICULE de la base de donnée peut fournir 
        /// C'est cette fonction qui remplie la propriété enregistrements
        /// </summary>
        /// <param name="enrsFiltre">Sélection d'enregistrements</param>
        /// <param name="psOrderBy">Order by de la requête</param>
        /// <param name="psLimit">limnit de la requête</param>
        /// <returns>retourne le nombres d'enregistrements</returns>
        [System.Obsolete("Utiliser la méthode RecupererParFiltre")]
        new public int SQLSelectEnregistrements(BRIDATOEnrVehicule[] enrsFiltre, string psOrderBy = "", string psLimit = "")
        {
            // Kept so older callers still compile; RecupererParFiltre gives the same select but
            // returns the rows instead of a count.
            return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
        }
        /// <summary>
        /// Fonction qui permet de récupérer l'ensemble des enregistrements que la table VEHICULE de la base de donnée peut fournir 
        /// C'est cette fonction qui remplie la propriété enregistrements
        /// </summary>
        /// <remarks>ne fonctionne que sur une table sqlite</remarks>
        [System.Obsolete("Utiliser la méthode RecupererTous")]
        new public void recupAll()
        {
            // Kept for older callers; RecupererTous does the same load and also returns the rows.
            base.recupAll();
        }

        /// <summary>
        /// Retourne tous les enregistrements
        /// </summary>
        /// <returns>Tous les enregistrements de la table</returns>
        public BRIDATOEnrVehicule[] RecupererTous()
        {
            // The load fills the base record set, and the shadowed property then returns it sorted
            // by VEH_ID.
            base.recupAll();
            return enregistrements;
        }
        /// <summary>
        /// Fonction qui permet de récupérer l'ensemble des enregistrements de la table VEHICULE correspondant aux filtres 
        /// </summary>
        /// <param name="enrsFiltre">Sélection d'enregistrements</param>
        /// <returns>les enregistrements</returns>
        public BRIDATOEnrVehicule[] RecupererParFiltre(params BRIDATOEnrVehicule[] enrsFiltre)
        {
            // The params form lets a caller pass one or more filter records directly; an empty
            // call returns an empty array without querying.
            return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }
        /// <summary>
        /// Fonction qui permet de récupérer l'ensemble des enregistrements de la table VEHICULE correspondant aux filtres 
        /// </summary>
        /// <param name="enrsFiltre">Sélection d'enregistrements</param>
        /// <param name="psOrderBy">Order by de la requête</param>
        /// <param name="psLimit">limnit de la requête</param>
        /// <returns>les enregistrements</returns>
        public BRIDATOEnrVehicule[] RecupererParFiltre(System.Collections.Generic.IEnumerable<BRIDATOEnrVehicule> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // With no filter, an empty array is returned instead of running an unfiltered select
            // that would load the whole table.
            if (enrsFiltre == null || !enrsFiltre.Any())
                return new BRIDATOEnrVehicule[0];
            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            // Callers always get an array, never null, even when the base set was left unset.
            return enregistrements ?? new BRIDATOEnrVehicule[0];
        }

        /// <summary>
        /// Fonction qui permet de récupérer l'ensemble des enregistrements de la table VEHICULE correspondant à la condition 
        /// </summary>
        /// <param name="condition">Condition SQL ( where )</param>
        /// <returns>les enregistrements</returns>
        public BRIDATOEnrVehicule[] RecupererParCondition(string condition)
        {
            // The condition goes into the WHERE clause as written, so the caller is responsible
            // for its SQL content.
            base.SQLSelectEnregistrements(condition, "", "");
            return enregistrements;
        }

        /// <summary>
        /// Fonction qui permet de récupérer l'ensemble des enregistrements de la table VEHICULE suivant leur identifiant
        /// </summary>
        /// <param name="cles">Clés primaires recherchées</param>
        /// <returns>les enregistrements</returns>
        public BRIDATOEnrVehicule[] RecupererParListeCles(System.Collections.Generic.IEnumerable<int> cles)
        {
            // An empty key list would produce "IN ()", which is not valid SQL, so it returns
            // early.
            if (cles == null || !cles.Any())
                return new BRIDATOEnrVehicule[0];

            string valeurs = "";
            foreach (var cle in cles)
            {
                // Each key is prefixed with a comma, for example keys 4 and 9 give ",4,9";
                // Substring(1) then drops the leading comma to give "4,9".
                valeurs += "," + cle;
            }
            // The column is qualified with the table name so the condition stays unambiguous if
            // the base select joins other tables.
            return RecupererParCondition("(" + this.getNomTable() + ".VEH_ID IN (" + valeurs.Substring(1) + "))");
        }
        /// <summary>
        /// Fonction qui permet de récupérer l'ensemble des enregistrements de la table VEHICULE suivant leur contrat
        /// </summary>
        /// <param name="cles">Clés primaires recherchées</param>
        /// <returns>les enregistrements</returns>
        public BRIDATOEnrVehicule[] RecupererParContrats(System.Collections.Generic.IEnumerable<int> cles)
        {
            // An empty contract list returns early for the same reason as RecupererParListeCles,
            // to avoid an empty IN list.
            if (cles == null || !cles.Any())
                return new BRIDATOEnrVehicule[0];

            string valeurs = "";
            foreach (var cle in cles)
            {
                valeurs += "," + cle;
            }
            // This matches on CTT_ID, so every vehicle row of each listed contract is returned.
            return RecupererParCondition("(" + this.getNomTable() + ".CTT_ID IN (" + valeurs.Substring(1) + "))");
        }
        /// <summary>
        /// Fonction qui permet de récupérer l'ensemble des enregistrements de la table VEHICULE suivant leur contrat
        /// </summary>
        /// <param name="cle">Clé primaire recherché</param>
        /// <returns>les enregistrements</returns>
        public BRIDATOEnrVehicule[] RecupererParContrat(int cle)
        {
            // This wraps the single contract in a one-element array to reuse the list query.
            return RecupererParContrats(new int[] { cle });
        }

        /// <summary>
        /// Deletes every vehicle of the given contracts. It returns true when there is nothing to
        /// delete; otherwise it returns the result of the row deletion.
        /// </summary>
        public bool DeleteEnregistrementsParContrats(System.Collections.Generic.IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
                return true;
            // One filter record is built per contract, and only idCtt is set, so the filter
            // matches on that field alone.
            System.Collections.Generic.List<BRIDATOEnrVehicule> enrs = new System.Collections.Generic.List<BRIDATOEnrVehicule>(cles.Count());
            foreach (var cle in cles)
            {
                var enrFiltre = new BRIDATOEnrVehicule { idCtt = int.MinValue };
                enrFiltre.idCtt = cle;
                enrs.Add(enrFiltre);
            }
            // The lookup runs on a separate internal table so that this instance's own selected
            // set is not overwritten before the delete.
            var enregs = GetTableInterne().RecupererParFiltre(enrs.ToArray());
            if (enregs.Length == 0)
                return true;

            return DeleteEnregistrements(enregs);
        }

        public bool DeleteEnregistrementsParContrat(int cle)
        {
            return DeleteEnregistrementsParContrats(new int[] { cle });
        }
        /// <summary>
        /// Récupérer ou créer la table interne
        /// </summary>
        /// <returns></returns>
        private BRIDATOTableVehicule GetTableInterne()
        {
            // The internal table is rebuilt when the connection has changed, so it never queries
            // through a stale connection.
            if (tableInterne == null || tableInterne.cnx != cnx)
            {
                tableInterne = new BRIDATOTableVehicule(this.cnx);
            }
            return tableInterne;
        }
        public override bool DeleteEnregistrement(BRIDATOEnrVehicule enregistrement)
        {
            // A null record counts as already deleted and reports success.
            if (enregistrement == null)
                return true;
            return DeleteEnregistrements(new BRIDATOEnrVehicule[] { enregistrement });
        }
        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // The row is read by primary key first, so the record-based delete path is used; a
            // missing key counts as success.
            var enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
            if (enr == null)
                return true;
            return DeleteEnregistrement(enr);
        }
        public override bool DeleteEnregistrements(BRIDATOEnrVehicule[] enrs)
        {
            // An empty or null array returns true without calling the base delete.
            if (enrs == null || !enrs.Any())
                return true;
            return base.DeleteEnregistrements(enrs);
        }

        public override bool DeleteEnregistrements(string condition)
        {
            // The rows are selected first and deleted as records, so deletes always go through the
            // record path rather than a raw conditional DELETE.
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
        public int Compter(System.Collections.Generic.IEnumerable<BRIDATOEnrVehicule> enrsFiltre = null)
        {
            // Each filter record becomes a parenthesised condition, and the conditions are joined
            // with OR. An empty critere means the whole table is counted.
            string critere = "";
            if (enrsFiltre != null)
            {
                foreach (var enr in enrsFiltre)
                {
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
            // SQLMaximum returns a floating value, which is truncated toward zero before the cast
            // to int.
            return (int)System.Math.Truncate(base.SQLMaximum(VEH_ID));
        }
    }
}

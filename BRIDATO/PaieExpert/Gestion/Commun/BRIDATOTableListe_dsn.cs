using BRIDATO.SQL;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Gestion.Commun
{

    /// <summary>
    /// Table wrapper for DSN code lists. Selects put their results into the held records, and the
    /// lookup and delete helpers read from them.
    /// </summary>
    internal class BRIDATOTableListe_dsn : BRIDATOTable<BRIDATOEnrListe_dsn>
    {

        #region Colonnes
        // Nom des colonnes
        private const string LD_ID = "LD_ID", LD_DATATYPE = "LD_DATATYPE", LD_VALEUR = "LD_VALEUR", LD_LIB = "LD_LIB", LD_I_PHASE = "LD_I_PHASE";
        #endregion//Colonnes


        /// <summary>
        /// Second instance used by DeleteEnregistrement(object) so the key lookup does not replace
        /// the records this instance holds.
        /// </summary>
        BRIDATOTableListe_dsn tableInterne;

        #region Enregistrements

        /// <summary>
        /// NE PAS UTILISER CETTE PROPRIETE EN DEHORS DE LA CLASSE
        /// </summary>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrListe_dsn[] enregistrements { get { return base.enregistrements.OrderBy(enr => enr.idId).ToArray(); } }


        /// <summary>
        /// Charger les valeurs dans la table
        /// </summary>
        /// <param name="enrsFiltre">tableau de filtres. Les éléments sont reliés avec des AND</param>
        /// <param name="psOrderBy">Order By SQL</param>
        /// <param name="psLimit">Limit SQL</param>
        /// <returns>Nombre d'enregistrements</returns>
        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public new int SQLSelectEnregistrements(BRIDATOEnrListe_dsn[] enrsFiltre, string psOrderBy = "", string psLimit = "")
        {
            return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
        }

        /// <summary>
        /// Charger toute la Table sans ordre précis
        /// </summary>
        [Obsolete("Utiliser la méthode RecupererTous")]
        public new void recupAll()
        {
            base.recupAll();
        }

        /// <summary>
        /// Récupérer toutes les Liste_dsn
        /// </summary>
        /// <returns>Tous les enregistrements ou un tableau vide</returns>
        public BRIDATOEnrListe_dsn[] RecupererTous()
        {
            base.recupAll();
            return enregistrements;
        }

        /// <summary>
        /// Récupérer les Liste_dsn en fonction du filtre
        /// </summary>
        /// <param name="enrsFiltre">Elements à récupérer</param>
        /// <returns>Les enregistrements trouvés ou un tableau vide</returns>
        public BRIDATOEnrListe_dsn[] RecupererParFiltre(params BRIDATOEnrListe_dsn[] enrsFiltre)
        {
            return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }

        /// <summary>
        /// Récupérer les Liste_dsn en fonction du filtre
        /// </summary>
        /// <param name="enrsFiltre">Elements à récupérer</param>
        /// <param name="psOrderBy">Order By SQL</param>
        /// <param name="psLimit">Limit SQL</param>
        /// <returns>Les enregistrements trouvés ou un tableau vide</returns>
        public BRIDATOEnrListe_dsn[] RecupererParFiltre(IEnumerable<BRIDATOEnrListe_dsn> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // A null or empty filter returns an empty array without any query.
            if (enrsFiltre == null || !enrsFiltre.Any()) return new BRIDATOEnrListe_dsn[0];
            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            return enregistrements ?? new BRIDATOEnrListe_dsn[0];
        }

        /// <summary> 
        /// Récupérer les Liste_dsn en fonction d'une condition spécifique 
        /// </summary> 
        /// <param name="condition">Condition permettant de lever l'ambiguité en cas de 
        /// colones identiques entre plusieurs tables.</param>
        /// <returns>Les enregistrements trouvés ou un tableau vide</returns>  
        public BRIDATOEnrListe_dsn[] RecupererParCondition(string condition)
        {
            // The condition goes in as raw SQL and its values must already be quoted.
            base.SQLSelectEnregistrements(condition, "", "");

            return enregistrements;
        }

        /// <summary>
        /// Récupérer les Liste_dsn en fonction de leurs clés primaires
        /// </summary>
        /// <param name="cles">Clés primaires demandées</param>
        /// <returns>Les enregistrements trouvés ou un tableau vide</returns>
        public BRIDATOEnrListe_dsn[] RecupererParListeCles(IEnumerable<int> cles)
        {
            // Returns early because an empty list would produce "IN ()" and Substring(1) would
            // fail on an empty string.
            if (cles == null || !cles.Any())
                return new BRIDATOEnrListe_dsn[0];

            string condition = "";
            foreach (var item in cles)
            {
                // Builds ",1,2", and the leading comma is removed below.
                condition += "," + item;
            }

            return RecupererParCondition("(" + getNomTable() + "." + LD_ID + " IN (" + condition.Substring(1) + "))");
        }

        private BRIDATOTableListe_dsn GetTableInterne()
        {
            // Recreated whenever the connection differs, so lookups follow this instance's current
            // connection.
            if (tableInterne == null || tableInterne.cnx != cnx)
                tableInterne = new BRIDATOTableListe_dsn(cnx);

            return tableInterne;
        }

        /// <summary>
        ///  Supprimer l'enregistrement (mode Physique défini dans l'Enregistrement)
        /// </summary>
        /// <remarks>Attention, le mode de connexion doit être Physique</remarks>
        /// <returns>Résultat de la suppression</returns>
        override public bool DeleteEnregistrement(BRIDATOEnrListe_dsn enregistrement)
        {
            //Pas d'enregistrement, on passe
            if (enregistrement == null)
                return true;

            return DeleteEnregistrements(new[] { enregistrement });
        }

        /// <summary>
        ///  Supprimer l'enregistrement portant le clePrimaire (mode Physique défini dans l'Enregistrement)
        /// </summary>
        /// <remarks>Attention, le mode de connexion doit être Physique</remarks>
        /// <returns>Résultat de la suppression</returns>
        override public bool DeleteEnregistrement(object clePrimaire)
        {
            // A key with no matching row counts as a successful delete.
            BRIDATOEnrListe_dsn toDelete = GetTableInterne().SelectUnEnregistrement(clePrimaire);

            //Pas d'enregistrement, on passe
            if (toDelete == null)
                return true;

            return DeleteEnregistrement(toDelete);
        }

        /// <summary>
        /// Supprimer les enregistrements passés en paramètre (mode Physique défini dans l'Enregistrement)
        /// </summary>
        /// <remarks>Attention, le mode de connexion doit être Physique</remarks>
        /// <returns>Résultat de la suppression</returns>
        public override bool DeleteEnregistrements(BRIDATOEnrListe_dsn[] enrs)
        {
            //pas d'enregistrement donc on passe
            if (enrs == null || !enrs.Any())
                return true;

            return base.DeleteEnregistrements(enrs);
        }

        /// <summary>
        /// Supprimer les enregistrements vérifiant la condition passé en paramètre (mode Physique défini dans l'Enregistrement)
        /// </summary>
        /// <remarks>Attention, le mode de connexion doit être Physique</remarks>
        /// <returns>Résultat de la suppression</returns>
        public override bool DeleteEnregistrements(string condition)
        {
            BRIDATOEnrListe_dsn[] enregs = RecupererParCondition(condition);

            //L'ensemble est vide, rien à supprimer, on passe !
            if (!enregs.Any())
                return true;

            // Reached only when the condition matched at least one row.
            return DeleteEnregistrements(enregs);
        }

        #endregion//Enregistrements

        #region Contrôles

        /// <summary>
        /// Compte le nombre d'enregistrements dans la table
        /// </summary>
        /// <param name="enrsFiltre">Filtre</param>
        /// <returns>Nombre d'enregistrements</returns>
        public int Compter(IEnumerable<BRIDATOEnrListe_dsn> enrsFiltre = null)
        {
            String condition = "";

            if (enrsFiltre != null)
            {
                foreach (var item in enrsFiltre)
                {
                    // The filters are joined with OR; no filter counts every row.
                    condition = outilSQL.ajouteCondition(condition, "(" + cnx.construitConditionFiltre(shema, item) + ")", "OR");
                }
            }

            return SQLCompte(condition);
        }

        /// <summary>
        /// Donne la valeur maximum de la clé primaire dans la table
        /// </summary>
        /// <returns>Plus grande valeur de la clé primaire dans la table</returns>
        public int MaxClePrimaire()
        {
            // Truncates the maximum returned by the base before casting it to int.
            return (int)Math.Truncate(SQLMaximum(LD_ID));
        }
        #endregion//Contrôles

        #region Constructeurs (à ne pas modifier, pour des raisons de lisibilité)
        public BRIDATOTableListe_dsn(BRIDATOBddCnx bddcnx) : base(bddcnx) { }

        internal BRIDATOTableListe_dsn(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }
        #endregion

        #region Méthodes à ne pas modifier

        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrListe_dsn);
        }
        #endregion
    }

}

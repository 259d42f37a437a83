using BRIDATO.SQL;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Gestion.Commun
{

    /// <summary>
    /// Table wrapper for rule types. Its select, delete and count behaviour follows the other
    /// reference tables; no uniqueness check is made on save.
    /// </summary>
    internal class BRIDATOTableListe_type_regle : BRIDATOTable<BRIDATOEnrListe_type_regle>
    {

        #region Colonnes
        // Nom des colonnes
        private const string LTR_ID = "LTR_ID", LTR_I_TYPE = "LTR_I_TYPE", LTR_I_VALEUR = "LTR_I_VALEUR", LTR_LIBELLE = "LTR_LIBELLE", LTR_ID_PARENT = "LTR_ID_PARENT", LTR_I_TYPE_RGCP = "LTR_I_TYPE_RGCP", LTR_I_INVISIBLE = "LTR_I_INVISIBLE";
        #endregion//Colonnes


        /// <summary>
        /// Separate instance on the same connection, used for key lookups so the held records are
        /// not overwritten.
        /// </summary>
        BRIDATOTableListe_type_regle tableInterne;

        #region Enregistrements

        /// <summary>
        /// NE PAS UTILISER CETTE PROPRIETE EN DEHORS DE LA CLASSE
        /// </summary>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrListe_type_regle[] enregistrements { get { return base.enregistrements.OrderBy(enr => enr.idId).ToArray(); } }


        /// <summary>
        /// Charger les valeurs dans la table
        /// </summary>
        /// <param name="enrsFiltre">tableau de filtres. Les éléments sont reliés avec des AND</param>
        /// <param name="psOrderBy">Order By SQL</param>
        /// <param name="psLimit">Limit SQL</param>
        /// <returns>Nombre d'enregistrements</returns>
        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public new int SQLSelectEnregistrements(BRIDATOEnrListe_type_regle[] enrsFiltre, string psOrderBy = "", string psLimit = "")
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
        /// Récupérer toutes les Liste_type_regle
        /// </summary>
        /// <returns>Tous les enregistrements ou un tableau vide</returns>
        public BRIDATOEnrListe_type_regle[] RecupererTous()
        {
            base.recupAll();
            return enregistrements;
        }

        /// <summary>
        /// Récupérer les Liste_type_regle en fonction du filtre
        /// </summary>
        /// <param name="enrsFiltre">Elements à récupérer</param>
        /// <returns>Les enregistrements trouvés ou un tableau vide</returns>
        public BRIDATOEnrListe_type_regle[] RecupererParFiltre(params BRIDATOEnrListe_type_regle[] enrsFiltre)
        {
            return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }

        /// <summary>
        /// Récupérer les Liste_type_regle en fonction du filtre
        /// </summary>
        /// <param name="enrsFiltre">Elements à récupérer</param>
        /// <param name="psOrderBy">Order By SQL</param>
        /// <param name="psLimit">Limit SQL</param>
        /// <returns>Les enregistrements trouvés ou un tableau vide</returns>
        public BRIDATOEnrListe_type_regle[] RecupererParFiltre(IEnumerable<BRIDATOEnrListe_type_regle> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // A null or empty filter gives an empty array and skips the query.
            if (enrsFiltre == null || !enrsFiltre.Any()) return new BRIDATOEnrListe_type_regle[0];
            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            return enregistrements ?? new BRIDATOEnrListe_type_regle[0];
        }

        /// <summary> 
        /// Récupérer les Liste_type_regle en fonction d'une condition spécifique 
        /// </summary> 
        /// <param name="condition">Condition permettant de lever l'ambiguité en cas de 
        /// colones identiques entre plusieurs tables.</param>
        /// <returns>Les enregistrements trouvés ou un tableau vide</returns>  
        public BRIDATOEnrListe_type_regle[] RecupererParCondition(string condition)
        {
            // The raw SQL condition is not escaped here, so callers are responsible for quoting.
            base.SQLSelectEnregistrements(condition, "", "");

            return enregistrements;
        }

        /// <summary>
        /// Récupérer les Liste_type_regle en fonction de leurs clés primaires
        /// </summary>
        /// <param name="cles">Clés primaires demandées</param>
        /// <returns>Les enregistrements trouvés ou un tableau vide</returns>
        public BRIDATOEnrListe_type_regle[] RecupererParListeCles(IEnumerable<int> cles)
        {
            // Without this guard an empty list would produce an invalid "IN ()" clause.
            if (cles == null || !cles.Any())
                return new BRIDATOEnrListe_type_regle[0];

            string condition = "";
            foreach (var item in cles)
            {
                // The keys are ints, so they are written into the SQL without quoting.
                condition += "," + item;
            }

            return RecupererParCondition("(" + getNomTable() + "." + LTR_ID + " IN (" + condition.Substring(1) + "))");
        }

        private BRIDATOTableListe_type_regle GetTableInterne()
        {
            // The cached instance is replaced when the connection changes.
            if (tableInterne == null || tableInterne.cnx != cnx)
                tableInterne = new BRIDATOTableListe_type_regle(cnx);

            return tableInterne;
        }

        /// <summary>
        ///  Supprimer l'enregistrement (mode Physique défini dans l'Enregistrement)
        /// </summary>
        /// <remarks>Attention, le mode de connexion doit être Physique</remarks>
        /// <returns>Résultat de la suppression</returns>
        override public bool DeleteEnregistrement(BRIDATOEnrListe_type_regle enregistrement)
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
            // Looks up the row on the internal table; a missing row returns true.
            BRIDATOEnrListe_type_regle toDelete = GetTableInterne().SelectUnEnregistrement(clePrimaire);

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
        public override bool DeleteEnregistrements(BRIDATOEnrListe_type_regle[] enrs)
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
            BRIDATOEnrListe_type_regle[] enregs = RecupererParCondition(condition);

            //L'ensemble est vide, rien à supprimer, on passe !
            if (!enregs.Any())
                return true;

            // An empty match returns true before this line; non-empty sets go to the guarded array
            // overload.
            return DeleteEnregistrements(enregs);
        }

        #endregion//Enregistrements

        #region Contrôles

        /// <summary>
        /// Compte le nombre d'enregistrements dans la table
        /// </summary>
        /// <param name="enrsFiltre">Filtre</param>
        /// <returns>Nombre d'enregistrements</returns>
        public int Compter(IEnumerable<BRIDATOEnrListe_type_regle> enrsFiltre = null)
        {
            String condition = "";

            if (enrsFiltre != null)
            {
                foreach (var item in enrsFiltre)
                {
                    // Each filter is wrapped in parentheses and joined with OR; a null or empty
                    // filter counts the whole table.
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
            return (int)Math.Truncate(SQLMaximum(LTR_ID));
        }
        #endregion//Contrôles

        #region Constructeurs (à ne pas modifier, pour des raisons de lisibilité)
        public BRIDATOTableListe_type_regle(BRIDATOBddCnx bddcnx) : base(bddcnx) { }

        internal BRIDATOTableListe_type_regle(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }
        #endregion

        #region Méthodes à ne pas modifier

        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrListe_type_regle);
        }
        #endregion
    }

}

using BRIDATO.SQL;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Gestion.Commun
{

    /// <summary>
    /// Table wrapper for bodies such as social funds. No uniqueness check is made on save, so
    /// duplicate codes are not blocked here.
    /// </summary>
    internal class BRIDATOTableOrganisme : BRIDATOTable<BRIDATOEnrOrganisme>
    {

        #region Colonnes
        // Nom des colonnes
        private const string ORG_ID = "ORG_ID", ORG_CODE = "ORG_CODE", ORG_TYPE = "ORG_TYPE", ORG_SIRET = "ORG_SIRET", ORG_LIBELLE = "ORG_LIBELLE", ORG_ADRESSE_1 = "ORG_ADRESSE_1", ORG_ADRESSE_2 = "ORG_ADRESSE_2", ORG_CODE_POSTAL = "ORG_CODE_POSTAL", ORG_VILLE = "ORG_VILLE", ORG_CODE_DELEG = "ORG_CODE_DELEG";
        #endregion//Colonnes


        /// <summary>
        /// Internal instance for lookups by key, so the held records stay intact while deleting.
        /// </summary>
        BRIDATOTableOrganisme tableInterne;

        #region Enregistrements

        /// <summary>
        /// NE PAS UTILISER CETTE PROPRIETE EN DEHORS DE LA CLASSE
        /// </summary>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrOrganisme[] enregistrements { get { return base.enregistrements.OrderBy(enr => enr.idId).ToArray(); } }


        /// <summary>
        /// Charger les valeurs dans la table
        /// </summary>
        /// <param name="enrsFiltre">tableau de filtres. Les éléments sont reliés avec des AND</param>
        /// <param name="psOrderBy">Order By SQL</param>
        /// <param name="psLimit">Limit SQL</param>
        /// <returns>Nombre d'enregistrements</returns>
        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public new int SQLSelectEnregistrements(BRIDATOEnrOrganisme[] enrsFiltre, string psOrderBy = "", string psLimit = "")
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
        /// Récupérer toutes les Organisme
        /// </summary>
        /// <returns>Tous les enregistrements ou un tableau vide</returns>
        public BRIDATOEnrOrganisme[] RecupererTous()
        {
            base.recupAll();
            return enregistrements;
        }

        /// <summary>
        /// Récupérer les Organisme en fonction du filtre
        /// </summary>
        /// <param name="enrsFiltre">Elements à récupérer</param>
        /// <returns>Les enregistrements trouvés ou un tableau vide</returns>
        public BRIDATOEnrOrganisme[] RecupererParFiltre(params BRIDATOEnrOrganisme[] enrsFiltre)
        {
            return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }

        /// <summary>
        /// Récupérer les Organisme en fonction du filtre
        /// </summary>
        /// <param name="enrsFiltre">Elements à récupérer</param>
        /// <param name="psOrderBy">Order By SQL</param>
        /// <param name="psLimit">Limit SQL</param>
        /// <returns>Les enregistrements trouvés ou un tableau vide</returns>
        public BRIDATOEnrOrganisme[] RecupererParFiltre(IEnumerable<BRIDATOEnrOrganisme> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // A null or empty filter returns an empty array with no query.
            if (enrsFiltre == null || !enrsFiltre.Any()) return new BRIDATOEnrOrganisme[0];
            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            return enregistrements ?? new BRIDATOEnrOrganisme[0];
        }

        /// <summary> 
        /// Récupérer les Organisme en fonction d'une condition spécifique 
        /// </summary> 
        /// <param name="condition">Condition permettant de lever l'ambiguité en cas de 
        /// colones identiques entre plusieurs tables.</param>
        /// <returns>Les enregistrements trouvés ou un tableau vide</returns>  
        public BRIDATOEnrOrganisme[] RecupererParCondition(string condition)
        {
            // The condition is used as raw SQL, so quoting is the caller's responsibility.
            base.SQLSelectEnregistrements(condition, "", "");

            return enregistrements;
        }

        /// <summary>
        /// Récupérer les Organisme en fonction de leurs clés primaires
        /// </summary>
        /// <param name="cles">Clés primaires demandées</param>
        /// <returns>Les enregistrements trouvés ou un tableau vide</returns>
        public BRIDATOEnrOrganisme[] RecupererParListeCles(IEnumerable<int> cles)
        {
            // An empty key list returns early to avoid "IN ()" and a failing Substring(1).
            if (cles == null || !cles.Any())
                return new BRIDATOEnrOrganisme[0];

            string condition = "";
            foreach (var item in cles)
            {
                // Gives ",5,8", which becomes "5,8" inside the IN clause.
                condition += "," + item;
            }

            return RecupererParCondition("(" + getNomTable() + "." + ORG_ID + " IN (" + condition.Substring(1) + "))");
        }

        private BRIDATOTableOrganisme GetTableInterne()
        {
            // A new instance is created when none exists or when the connection has changed.
            if (tableInterne == null || tableInterne.cnx != cnx)
                tableInterne = new BRIDATOTableOrganisme(cnx);

            return tableInterne;
        }

        /// <summary>
        ///  Supprimer l'enregistrement (mode Physique défini dans l'Enregistrement)
        /// </summary>
        /// <remarks>Attention, le mode de connexion doit être Physique</remarks>
        /// <returns>Résultat de la suppression</returns>
        override public bool DeleteEnregistrement(BRIDATOEnrOrganisme enregistrement)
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
            // Loads the row by primary key; when it is not found the delete succeeds with nothing
            // to do.
            BRIDATOEnrOrganisme toDelete = GetTableInterne().SelectUnEnregistrement(clePrimaire);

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
        public override bool DeleteEnregistrements(BRIDATOEnrOrganisme[] enrs)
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
            BRIDATOEnrOrganisme[] enregs = GetTableInterne().RecupererParCondition(condition);

            //L'ensemble est vide, rien à supprimer, on passe !
            if (!enregs.Any())
                return true;

            return DeleteEnregistrements(enregs);
        }

        #endregion//Enregistrements

        #region Contrôles

        /// <summary>
        /// Compte le nombre d'enregistrements dans la table
        /// </summary>
        /// <param name="enrsFiltre">Filtre</param>
        /// <returns>Nombre d'enregistrements</returns>
        public int Compter(IEnumerable<BRIDATOEnrOrganisme> enrsFiltre = null)
        {
            String condition = "";

            if (enrsFiltre != null)
            {
                foreach (var item in enrsFiltre)
                {
                    // The filters are joined with OR; an empty condition counts all rows.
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
            return (int)Math.Truncate(SQLMaximum(ORG_ID));
        }
        #endregion//Contrôles

        #region Constructeurs (à ne pas modifier, pour des raisons de lisibilité)
        public BRIDATOTableOrganisme(BRIDATOBddCnx bddcnx) : base(bddcnx) { }

        internal BRIDATOTableOrganisme(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }
        #endregion

        #region Méthodes à ne pas modifier

        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrOrganisme);
        }
        #endregion
    }

}

using BRIDATO.SQL;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
    /// <summary>
    /// Table access for hour families keyed by the integer HF_ID. Deleting a family also deletes
    /// its hour types.
    /// </summary>
    internal class BRIDATOTableHeure_famille : BRIDATOTable<BRIDATOEnrHeure_famille>
    {
        /// <summary>
        /// Nom du champs HF_ID
        /// </summary>
        private const String HF_ID = "HF_ID";

        /// <summary>
        /// Nom du champs HF_LIBELLE
        /// </summary>
        private const String HF_LIBELLE = "HF_LIBELLE";

        /// <summary>
        /// Table interne utilisée pour les chargements lors des suppressions
        /// </summary>
        private BRIDATOTableHeure_famille tableInterne;

        /// <summary>
        /// Enregistrements inclus dans la table.
        /// </summary>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrHeure_famille[] enregistrements
        {
            get
            {
                // The getter sorts by idId and returns a new array on each read.
                return base.enregistrements.OrderBy(enr => enr.idId).ToArray();
            }
        }

        /// <summary>
        /// Retourne les enregistrement correspondant à la clause where des enregistrement passés en argument.
        /// le résultat est affectés aux enregistrements de l'instance
        /// </summary>
        /// <param name="enrsFiltre">Enregistrements modèles</param>
        /// <param name="psOrderBy">Ordre dans lequel doivent être les enregistrements (nom du champs SQL seul pour le moment)</param>
        /// <param name="psLimit">Restrictions sur les enregistrements à récupérer(par exemple : last sert à récupérer le dernier enregistrement)</param>
        /// <returns>Nombre d'enregistrements trouvés.</returns>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public new int SQLSelectEnregistrements(BRIDATOEnrHeure_famille[] enrsFiltre, String psOrderBy = "", String psLimit = "")
        {
            return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
        }

        /// <summary>
        /// Charge tous les identifiants enregistrementGrilles possibles.
        /// Attention, peut prendre un certain temps et ne pas être débrayable selon les implémentations (échec de portabilité).
        /// Si il y a trop d'enregistrements dans la table, il est préférable de passer par BRIDATOQuery.
        /// Remplace le résultat de la requête précédente par les nouveaux résultats.
        /// </summary>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        [Obsolete("Utiliser la méthode RecupererTous")]
        public new void recupAll()
        {
            base.recupAll();
        }

        /// <summary>
        /// Charge tous les enregistrementGrilles de la base.
        /// Attention, peut prendre un certain temps et ne pas être débrayable selon les implémentations (échec de portabilité).
        /// Si il y a trop d'enregistrements dans la table, il est préférable de passer par BRIDATOQuery.
        /// Les enregistrements sont triés selon l'ordre du code de la table.
        /// </summary>
        /// <returns>Enregistrements de la base</returns>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        public BRIDATOEnrHeure_famille[] RecupererTous()
        {
            base.recupAll();
            return enregistrements;
        }

        /// <summary>
        /// Retourne les enregistrements répondant à la requête
        /// </summary>
        /// <param name="enrsFiltre">
        /// Enregistrements déterminant les conditions de la requête. 
        /// Il n'est pas possible de filter après les opérations, le faire directement avec une requête.
        /// </param>
        /// <returns>Enregistrements répondant à la requête</returns>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        public BRIDATOEnrHeure_famille[] RecupererParFiltre(params BRIDATOEnrHeure_famille[] enrsFiltre)
        {
            // Called with no arguments, this returns an empty array, not every row.
            return this.RecupererParFiltre(enrsFiltre, String.Empty, String.Empty);
        }

        /// <summary>
        /// Retourne les enregistrements répondant à la requête
        /// </summary>
        /// <param name="enrsFiltre">
        /// Enregistrements déterminant les conditions de la requête. 
        /// Il n'est pas possible de filter après les opérations, le faire directement avec une requête.
        /// </param>
        /// <param name="psOrderBy">Ordre dans lequel doivent être les enregistrements (nom du champs SQL seul en cours)</param>
        /// <param name="psLimit">Restrictions sur les enregistrements à récupérer (par exemple : last sert à récupérer le dernier enregistrement)</param>
        /// <returns>Enregistrements répondant à la requête</returns>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        public BRIDATOEnrHeure_famille[] RecupererParFiltre(IEnumerable<BRIDATOEnrHeure_famille> enrsFiltre, String psOrderBy, String psLimit = "")
        {
            // An empty or null filter returns no rows without running a query.
            if (enrsFiltre == null || !enrsFiltre.Any())
            {
                return new BRIDATOEnrHeure_famille[0];
            }
            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            return enregistrements ?? new BRIDATOEnrHeure_famille[0];
        }

        /// <summary>
        /// Retourne les enregistrements répondant à la requête
        /// </summary>
        /// <param name="condition">Clause WHERE sous forme de chaine de caractères</param>
        /// <returns>Enregistrements répondant à la requête</returns>
        public BRIDATOEnrHeure_famille[] RecupererParCondition(String condition)
        {
            // The condition is passed to the base unchecked, and the result has no null fallback.
            base.SQLSelectEnregistrements(condition);
            return enregistrements;
        }

        /// <summary>
        /// Retourne les enregistrements répondant à la requête en filtrant avec la clé primaire
        /// </summary>
        /// <param name="cles">Liste des clés primaire selon lesquelles il faut filtrer</param>
        /// <returns>Enregistrements répondant à la requête</returns>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        public BRIDATOEnrHeure_famille[] RecupererParListeCles(IEnumerable<Int32> cles)
        {
            // This guard is required: with no keys, Substring(1) would throw on the empty string.
            if (cles == null || !cles.Any())
            {
                return new BRIDATOEnrHeure_famille[0];
            }
            String lacondition = "";
            foreach (Int32 cle in cles)
            {
                // The leading comma is removed afterwards. For example, keys 1, 2 and 5 give "IN
                // (1,2,5)".
                lacondition += ("," + cle.ToString());
            }
            return this.RecupererParCondition("(" + this.getNomTable() + "." + HF_ID + " IN (" + lacondition.Substring(1) + "))");
        }

        /// <summary>
        /// Supprime les enregistrements de cette table dans les tables de détails situées sur la même base de données que cette table.
        /// </summary>
        /// <param name="enrs">Tableau d'enregistrements dont il faut supprimer les enregistrements associés dans les tables de détails</param>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        private void SupprimerDansTablesDetails(BRIDATOEnrHeure_famille[] enrs)
        {
            // The hour families are linked to their hour types through their integer ids.
            IEnumerable<Int32> lescles = enrs.Select(e => e.idId);

            // Hour types are deleted before their families, so none is left referring to a deleted
            // family.
            new BRIDATOTableHeure_type(cnx).DeleteEnregistrementsParHeure_familles(lescles);
        }

        private BRIDATOTableHeure_famille GetTableInterne()
        {
            // The internal table is rebuilt when the connection has changed, so loads always use
            // the current cnx.
            if (tableInterne == null || tableInterne.cnx != cnx)
            {
                tableInterne = new BRIDATOTableHeure_famille(cnx);
            }
            return tableInterne;
        }

        /// <summary>
        /// Supprime l'enregistrement de la base de donnée et tous les enregistrements liés dans les tables dépendantent situées sur la même base.
        /// </summary>
        /// <param name="enregistrement">Enregistrement à supprimer</param>
        /// <returns>False si la suppression a échouée</returns>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        public override bool DeleteEnregistrement(BRIDATOEnrHeure_famille enregistrement)
        {
            if (enregistrement == null)
            {
                // A null record counts as a successful deletion.
                return true;
            }
            return this.DeleteEnregistrements(new[] { enregistrement });
        }

        /// <summary>
        /// Supprime l'enregistrement de la base de donnée et tous les enregistrements liés dans les tables dépendantent situées sur la même base.
        /// </summary>
        /// <param name="clePrimaire">Clé primaire de l'enregistrement à supprimer</param>
        /// <returns>False si la suppression a échouée</returns>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        public override bool DeleteEnregistrement(Object clePrimaire)
        {
            // The key is looked up on the internal table. A missing key is treated as already
            // deleted.
            BRIDATOEnrHeure_famille enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);

            if (enr == null)
            {
                return true;
            }
            return this.DeleteEnregistrement(enr);
        }

        /// <summary>
        /// Supprime les enregistrements de la base de donnée et tous les enregistrements liés dans les tables dépendantent situées sur la même base.
        /// </summary>
        /// <param name="enrs">Liste des enregistrements à supprimer</param>
        /// <returns>False si la suppression a échouée</returns>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        public override bool DeleteEnregistrements(BRIDATOEnrHeure_famille[] enrs)
        {
            if (enrs == null || !enrs.Any())
            {
                return true;
            }

            // The hour types are removed first. A failure in the base delete then leaves the
            // families without their types.
            this.SupprimerDansTablesDetails(enrs);
            return base.DeleteEnregistrements(enrs);
        }

        /// <summary>
        /// Supprime les enregistrements de la base de donnée et tous les enregistrements liés dans les tables dépendantent situées sur la même base.
        /// </summary>
        /// <param name="condition">Clause WHERE de type caractère</param>
        /// <returns>False si la suppression a échouée</returns>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        public override bool DeleteEnregistrements(string condition)
        {
            // The rows are loaded first so that the hour-type cascade applies to deletes by
            // condition too.
            BRIDATOEnrHeure_famille[] enrs = this.RecupererParCondition(condition);
            if (!enrs.Any())
            {
                return true;
            }
            return this.DeleteEnregistrements(enrs);
        }

        /// <summary>
        /// Comptage de l'enregistrements
        /// </summary>
        /// <param name="enrsFiltre">Enregistrements modèle</param>
        /// <returns>Nombre d'enregistrements qui vérifie la condition</returns>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        public int Compter(IEnumerable<BRIDATOEnrHeure_famille> enrsFiltre = null)
        {
            // An empty where counts the whole table. Templates are joined with OR.
            String where = "";
            if (enrsFiltre != null)
            {
                foreach (var enr in enrsFiltre)
                {
                    where = outilSQL.ajouteCondition(where, "(" + cnx.construitConditionFiltre(shema, enr) + ")", "OR");
                }
            }

            return SQLCompte(where);
        }

        /// <summary>
        /// Retourne le maximum présent sur le champ clé primaire de la table Heure_famille
        /// </summary>
        /// <returns>Valeur maximum du champ clé primaire de la table</returns>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        public Int32 MaxClePrimaire()
        {
            // The decimal maximum is truncated and then converted. ToInt32 throws if the value
            // exceeds the Int32 range.
            return Decimal.ToInt32(Math.Truncate(SQLMaximum(HF_ID)));
        }

        /// <summary>
        /// Constructeur de la classe BRIDATOTableHeure_famille
        /// </summary>
        /// <param name="bddcnx">Connexeion à la Bdd</param>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        /// <exception cref="ArgumentNullException">Si la connexion est null</exception>
        public BRIDATOTableHeure_famille(BRIDATOBddCnx bddcnx) : this(bddcnx, false)
        {
        }

        /// <summary>
        /// Constructeur de la classe BRIDATOTableHeure_famille
        /// </summary>
        /// <param name="bddcnx">Connexeion à la Bdd</param>
        /// <param name="barchive">Fonctionnement en mode archive</param>
        /// <exception cref="AccesBddException">En cas d'erreur lors de l'accès à la BDD</exception>
        /// <exception cref="ArgumentNullException">Si la connexion est null</exception>
        internal BRIDATOTableHeure_famille(BRIDATOBddCnx bddcnx, Boolean barchive = false) : base(bddcnx, barchive)
        {
        }

        /// <summary>
        /// Retourne le type des enregistrements
        /// </summary>
        /// <returns>Type des enregistrements</returns>
        protected override Type getTypeEnregistrement()
        {
            // The base uses this type to instantiate the records.
            return typeof(BRIDATOEnrHeure_famille);
        }
    }
}

namespace BRIDATO.PaieExpert.Gestion.Commun
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using BRIDATO.SQL;

    /// <summary>
    ///     Gère les requêtes sur la table Evt_famille
    /// </summary>
    internal class BRIDATOTableEvt_famille : BRIDATOTable<BRIDATOEnrEvt_famille>
    {
        /// <summary>
        ///     Le nom de la colonne EF_ID dans la BDD
        /// </summary>
        private const string EF_ID = "EF_ID";

        /// <summary>
        ///     Le nom de la colonne EF_LIBELLE dans la BDD
        /// </summary>
        private const string EF_LIBELLE = "EF_LIBELLE";

        /// <summary>
        ///     Le nom de la colonne EF_CODE dans la BDD
        /// </summary>
        private const string EF_CODE = "EF_CODE";

        /// <summary>
        ///     La table interne
        /// </summary>
        private BRIDATOTableEvt_famille tableInterne;

        /// <summary>
        ///     les enregistrements portés par cet objet
        /// </summary>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrEvt_famille[] enregistrements => base.enregistrements.OrderBy(enr => enr.sCode).ToArray();

        /// <summary>
        ///     récupère en BDD des enregistrements dans cet objet à partir d'un filtre
        /// </summary>
        /// <param name="enrsFiltre">enregistrements portant les valeurs permettant d'établir la requête</param>
        /// <param name="psOrderBy">permet de trier les résultats</param>
        /// <returns>
        ///     renvoie le nombre d'enregistrements récupérés en BDD
        /// </returns>
        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public new int SQLSelectEnregistrements(BRIDATOEnrEvt_famille[] enrsFiltre, string psOrderBy = "", string psLimit = "")
        {
            // Calls the base query directly. The results are loaded into this object, and the
            // return value is the count the base reports.
            return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
        }

        /// <summary>
        ///     Récupère tous les enregistrements
        /// </summary>
        [Obsolete("Utiliser la méthode RecupererTous")]
        public new void recupAll()
        {
            // Replaces this object's records with every row. Callers should prefer RecupererTous.
            base.recupAll();
        }

        /// <summary>
        ///     Récupère tous les enregistrements
        /// </summary>
        /// <returns>renvoie le résultat de la requête</returns>
        public BRIDATOEnrEvt_famille[] RecupererTous()
        {
            // Loads every row first; the property read on the next line sorts them by sCode, not
            // by id.
            base.recupAll();
            // Each read returns a new array ordered by code.
            return this.enregistrements;
        }

        /// <summary>
        ///     Récupère les enregistrements utilisant le filtre fourni
        /// </summary>
        /// <param name="enrsFiltre">le filtre</param>
        /// <returns>les enregistrements correspondants au filtre fourni</returns>
        public BRIDATOEnrEvt_famille[] RecupererParFiltre(params BRIDATOEnrEvt_famille[] enrsFiltre)
        {
            // Inline form of the filter query, with no ordering and no limit.
            return this.RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }

        /// <summary>
        ///     Récupère les enregistrements utilisant le filtre fourni
        /// </summary>
        /// <param name="enrsFiltre">le filtre</param>
        /// <param name="psOrderBy">Permet de trier les résultats</param>
        /// <returns>les enregistrements correspondants au filtre fourni</returns>
        public BRIDATOEnrEvt_famille[] RecupererParFiltre(IEnumerable<BRIDATOEnrEvt_famille> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // A null or empty filter, which also covers a null key list from
            // RecupererParListeCles, returns an empty array without a query.
            if (enrsFiltre == null || !enrsFiltre.Any())
                return new BRIDATOEnrEvt_famille[] { };
            // The filter sequence is copied to an array for the base select.
            this.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            // Falls back to an empty array so callers never receive null.
            return this.enregistrements ?? new BRIDATOEnrEvt_famille[] { };
        }

        /// <summary>
        ///     Condition est de la forme "(nom_colonne1=valeur1) AND (nom_colonne2=valeur2) ..."
        /// </summary>
        /// <param name="condition">la condition où les noms de table ne sont pas échappés par `</param>
        /// <returns>les enregistrements correspondants au filtre fait de conditions</returns>            
        public BRIDATOEnrEvt_famille[] RecupererParCondition(string condition)
        {
            // The condition is passed through unchanged, replacing this object's records.
            base.SQLSelectEnregistrements(condition, "", "");
            return this.enregistrements;
        }

        /// <param name="cles">Enumerable représentant une liste de valeurs de clés primaires</param>
        /// <summary>
        ///     Récupère les enregistrements dont les EF_CODE sont les listes de valeurs fournies
        /// </summary>
        public BRIDATOEnrEvt_famille[] RecupererParListeCles(IEnumerable<String> cles)
        {
            // Families are looked up by code rather than by id. Each code becomes a filter record
            // carrying only sCode. A null list stays null and yields an empty result.
            return this.RecupererParFiltre(cles?.Select(c => new BRIDATOEnrEvt_famille() {sCode = c}), "", "");
        }

        /// <summary>
        /// Supprime les enregistrements paramètres des évènements en BDD qui sont renseignés dans le paramètre enrs fourni à cet objet
        /// </summary>
        /// <param name="enrs"> Enregistrements à supprimer </param>
        private void SupprimerDansTablesDetails(BRIDATOEnrEvt_famille[] enrs)
        {
            // Families are linked to event parameters by code, not by EF_ID, so the codes are
            // collected. The query is lazy.
            IEnumerable<String> cles =
                from e in enrs
                select e.sCode;

            // The parameter table uses this table's connection, so the cascade runs on the same
            // connection.
            BRIDATOTableParam_evenement tableParametres = new BRIDATOTableParam_evenement(this.cnx);
            // Parameter rows of the families are removed before the families, so none refers to a
            // deleted family.
            tableParametres.DeleteEnregistrementsParEvt_familles(cles);
        }

        /// <summary>
        /// Permet de récupérer la table double servant au fonctionnement des fonctions de suppression sur cette table pour cette branche et avec cette connexion
        /// </summary>
        /// <returns> La table servant à supprimer </returns>
        private BRIDATOTableEvt_famille GetTableInterne()
        {
            // The cached internal table is reused only while it shares this object's connection.
            if (this.tableInterne != null && this.tableInterne.cnx == this.cnx) return this.tableInterne;
            // Assigns and returns in one step so later calls reuse it.
            return this.tableInterne = new BRIDATOTableEvt_famille(this.cnx);
        }

        /// <summary>
        ///     supprime cet enregistrement de la BDD ainsi que de cet objet
        /// </summary>
        /// <param name="enregistrement">l'objet enregistrement à supprimer, doit contenir la clé primaire de l'enregistrement en BDD à supprimer</param>
        /// <returns>true si la suppression a fonctionné, false sinon</returns>
        public override bool DeleteEnregistrement(BRIDATOEnrEvt_famille enregistrement)
        {
            // A null record means nothing to delete, which is success.
            if (enregistrement == null) return true;
            // Goes through the array overload so the event parameters are deleted first.
            return this.DeleteEnregistrements(new BRIDATOEnrEvt_famille[] { enregistrement });
        }

        /// <summary>
        ///     supprime cet enregistrement de la BDD ainsi que de cet objet
        /// </summary>
        /// <param name="clePrimaire">l'objet ou le tableau d'objets portant les valeurs de la clé primaire des enregistrements à supprimer en BDD</param>
        /// <returns>true si la suppression a fonctionné, false sinon</returns>
        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // The lookup goes through the internal table so this object's records stay as they
            // were.
            BRIDATOEnrEvt_famille enr = this.GetTableInterne().SelectUnEnregistrement(clePrimaire);
            // A missing row counts as a successful deletion.
            if (enr == null) return true;
            else return this.DeleteEnregistrement(enr);
        }

        /// <summary>
        ///     supprime des enregistrements de la BDD ainsi que de cet objet à partir du filtre fourni
        /// </summary>
        /// <param name="enrs">les enregistrements dont la clé primaire identifie l'enregistrement à supprimer en BDD</param>
        /// <returns>true si la suppression a fonctionné, false sinon</returns>
        public override bool DeleteEnregistrements(BRIDATOEnrEvt_famille[] enrs)
        {
            // An empty or null array returns true without touching the parameter table.
            if (enrs == null || !enrs.Any()) return true;
            // The details are deleted before the families. Their result is not checked; only the
            // next line decides the return value.
            this.SupprimerDansTablesDetails(enrs);
            return base.DeleteEnregistrements(enrs);
        }

        /// <summary>
        ///     Supprime des enregistrements en BDD selon la condition fournie
        /// </summary>
        /// <param name="condition">la condition où les noms de table ne sont pas échappés par `</param>
        /// <returns>true si la suppression a fonctionné, false sinon</returns>
        public override bool DeleteEnregistrements(string condition)
        {
            // The condition is resolved to records first so the parameter cascade can run. This
            // replaces this object's records.
            BRIDATOEnrEvt_famille[] enrsAsupprimer = this.RecupererParCondition(condition);
            // No matching row means nothing to delete, which is success.
            if (!enrsAsupprimer.Any()) return true;
            return this.DeleteEnregistrements(enrsAsupprimer);
        }

        /// <summary>
        ///     renvoie le nombre d'enregistrements en BDD correspondant au filtre des enregistrements fournis
        ///     ou au nombre d'enregistrements en BDD correspondant si le parametre enrsFiltre n'est pas fourni
        /// </summary>
        /// <param name="enrsFiltre">enregistrements portant les valeurs à compter</param>
        /// <returns>le nombre d'enregistrements en BDD correspondant au filtre fourni</returns>
        public int Compter(IEnumerable<BRIDATOEnrEvt_famille> enrsFiltre = null)
        {
            // An empty condition, from a null or empty filter, counts every family.
            String condition = "";
            if (enrsFiltre != null)
            {
                foreach (BRIDATOEnrEvt_famille enr in enrsFiltre)
                {
                    // Filter records are joined with OR, one parenthesised clause each.
                    condition = outilSQL.ajouteCondition(condition, "(" + cnx.construitConditionFiltre(this.shema, enr) + ")", "OR");
                }
            }
            return this.SQLCompte(condition);
        }

        /// <summary>
        ///     constructeur
        /// </summary>
        /// <param name="bddcnx">connection sur la bdd qui porte les données</param>
        public BRIDATOTableEvt_famille(BRIDATOBddCnx bddcnx)
            : base(bddcnx)
        {
        }

        /// <summary>
        ///     constructeur qui relie cette table vers la table archive si le deuxième paramètre est true
        /// </summary>
        /// <param name="bddcnx">connection sur la bdd qui supporte les données</param>
        /// <param name="barchive">
        ///     détermine si on va sur la table principale ou archive
        /// </param>
        internal BRIDATOTableEvt_famille(BRIDATOBddCnx bddcnx, bool barchive = false)
            : base(bddcnx, barchive)
        {
        }

        /// <summary>
        ///     Récupère le type des enregistrements que porte cette table
        /// </summary>
        /// <returns>Le type des enregistrements de cette table</returns>
        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrEvt_famille);
        }
    }
}

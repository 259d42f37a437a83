namespace BRIDATO.PaieExpert.Gestion.Commun
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using BRIDATO.SQL;

    /// <summary>
    ///     Gère les requêtes sur la table Elt_regle_param
    /// </summary>
    internal class BRIDATOTableElt_regle_param : BRIDATOTable<BRIDATOEnrElt_regle_param>
    {
        /// <summary>
        ///     Le nom de la colonne ERP_ID dans la BDD
        /// </summary>
        private const string ERP_ID = "ERP_ID";

        /// <summary>
        ///     Le nom de la colonne REG_ID dans la BDD
        /// </summary>
        private const string REG_ID = "REG_ID";

        /// <summary>
        ///     Le nom de la colonne ERP_R_VALEUR_SAISIE dans la BDD
        /// </summary>
        private const string ERP_R_VALEUR_SAISIE = "ERP_R_VALEUR_SAISIE";

        /// <summary>
        ///     Le nom de la colonne GRI_CODE dans la BDD
        /// </summary>
        private const string GRI_CODE = "GRI_CODE";

        /// <summary>
        ///     Le nom de la colonne REF_ID dans la BDD
        /// </summary>
        private const string REF_ID = "REF_ID";

        /// <summary>
        ///     Le nom de la colonne ERP_B_UTILE dans la BDD
        /// </summary>
        private const string ERP_B_UTILE = "ERP_B_UTILE";

        /// <summary>
        ///     Le nom de la colonne ERP_ELT_VAR dans la BDD
        /// </summary>
        private const string ERP_ELT_VAR = "ERP_ELT_VAR";

        /// <summary>
        ///     La table interne
        /// </summary>
        private BRIDATOTableElt_regle_param tableInterne;

        /// <summary>
        ///     les enregistrements portés par cet objet
        /// </summary>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrElt_regle_param[] enregistrements => base.enregistrements.OrderBy(enr => enr.idId).ToArray();

        /// <summary>
        ///     récupère en BDD des enregistrements dans cet objet à partir d'un filtre
        /// </summary>
        /// <param name="enrsFiltre">enregistrements portant les valeurs permettant d'établir la requête</param>
        /// <param name="psOrderBy">permet de trier les résultats</param>
        /// <returns>
        ///     renvoie le nombre d'enregistrements récupérés en BDD
        /// </returns>
        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public new int SQLSelectEnregistrements(BRIDATOEnrElt_regle_param[] enrsFiltre, string psOrderBy = "", string psLimit = "")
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
            // Replaces this object's records with every row of the table. Callers should prefer
            // RecupererTous.
            base.recupAll();
        }

        /// <summary>
        ///     Récupère tous les enregistrements
        /// </summary>
        /// <returns>renvoie le résultat de la requête</returns>
        public BRIDATOEnrElt_regle_param[] RecupererTous()
        {
            // Loads every row first; the property read on the next line returns them sorted by
            // idId.
            base.recupAll();
            // Each read builds a new array sorted by idId, so changing it does not change this
            // object.
            return this.enregistrements;
        }

        /// <summary>
        ///     Récupère les enregistrements utilisant le filtre fourni
        /// </summary>
        /// <param name="enrsFiltre">le filtre</param>
        /// <returns>les enregistrements correspondants au filtre fourni</returns>
        public BRIDATOEnrElt_regle_param[] RecupererParFiltre(params BRIDATOEnrElt_regle_param[] enrsFiltre)
        {
            // Convenience overload for inline filter records, with no ordering and no limit.
            return this.RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }

        /// <summary>
        ///     Récupère les enregistrements utilisant le filtre fourni
        /// </summary>
        /// <param name="enrsFiltre">le filtre</param>
        /// <param name="psOrderBy">Permet de trier les résultats</param>
        /// <returns>les enregistrements correspondants au filtre fourni</returns>
        public BRIDATOEnrElt_regle_param[] RecupererParFiltre(IEnumerable<BRIDATOEnrElt_regle_param> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // A null or empty filter returns an empty array without running any query.
            if (enrsFiltre == null || !enrsFiltre.Any())
                return new BRIDATOEnrElt_regle_param[] { };
            // The filter is copied to an array for the base select. A lazy sequence is enumerated
            // again here.
            this.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            // Falls back to an empty array so callers never receive null.
            return this.enregistrements ?? new BRIDATOEnrElt_regle_param[] { };
        }

        /// <summary>
        ///     Condition est de la forme "(nom_colonne1=valeur1) AND (nom_colonne2=valeur2) ..."
        /// </summary>
        /// <param name="condition">la condition où les noms de table ne sont pas échappés par `</param>
        /// <returns>les enregistrements correspondants au filtre fait de conditions</returns>            
        public BRIDATOEnrElt_regle_param[] RecupererParCondition(string condition)
        {
            // The condition is passed through unchanged. It replaces the records held by this
            // object.
            base.SQLSelectEnregistrements(condition, "", "");
            return this.enregistrements;
        }

        /// <param name="cles">Enumerable représentant une liste de valeurs de clés primaires</param>
        /// <summary>
        ///     Récupère les enregistrements dont les ERP_ID sont les listes de valeurs fournies
        /// </summary>
        public BRIDATOEnrElt_regle_param[] RecupererParListeCles(IEnumerable<int> cles)
        {
            // Must return before the string is built, because Substring(1) on an empty string
            // would throw.
            if (cles == null || !cles.Any()) return new BRIDATOEnrElt_regle_param[] { };
            string s = "";

            foreach (int e in cles)
            {
                // Keys {3, 9} build ",3,9", and the first comma is removed below.
                s += "," + e.ToString();
            }

            // For keys {3, 9} the condition is "(<table>.ERP_ID IN (3,9))".
            return RecupererParCondition("(" + base.getNomTable() + ".ERP_ID IN (" + s.Substring(1) + "))");
        }

        /// <summary>
        ///     Permet de récupérer la table double servant au fonctionnement des fonctions de suppression sur cette table pour cette branche et avec cette connexion
        /// </summary>
        /// <returns> La table servant à supprimer </returns>
        private BRIDATOTableElt_regle_param GetTableInterne()
        {
            // The cached internal table is reused only while it shares this object's connection.
            if (this.tableInterne != null && this.tableInterne.cnx == this.cnx) return this.tableInterne;
            // Assigns and returns in one step so later calls reuse it.
            return this.tableInterne = new BRIDATOTableElt_regle_param(this.cnx);
        }

        /// <summary>
        ///     supprime cet enregistrement de la BDD ainsi que de cet objet
        /// </summary>
        /// <param name="enregistrement">l'objet enregistrement à supprimer, doit contenir la clé primaire de l'enregistrement en BDD à supprimer</param>
        /// <returns>true si la suppression a fonctionné, false sinon</returns>
        public override bool DeleteEnregistrement(BRIDATOEnrElt_regle_param enregistrement)
        {
            // A null record means nothing to delete, which is success.
            if (enregistrement == null) return true;
            // Delegates to the array overload.
            return this.DeleteEnregistrements(new BRIDATOEnrElt_regle_param[] { enregistrement });
        }

        /// <summary>
        ///     supprime cet enregistrement de la BDD ainsi que de cet objet
        /// </summary>
        /// <param name="clePrimaire">l'objet ou le tableau d'objets portant les valeurs de la clé primaire des enregistrements à supprimer en BDD</param>
        /// <returns>true si la suppression a fonctionné, false sinon</returns>
        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // The lookup goes through the internal table so this object's records are not
            // replaced.
            BRIDATOEnrElt_regle_param enr = this.GetTableInterne().SelectUnEnregistrement(clePrimaire);
            // A key with no row counts as a successful deletion.
            if (enr == null) return true;
            else return this.DeleteEnregistrement(enr);
        }

        /// <summary>
        ///     supprime des enregistrements de la BDD ainsi que de cet objet à partir du filtre fourni
        /// </summary>
        /// <param name="enrs">les enregistrements dont la clé primaire identifie l'enregistrement à supprimer en BDD</param>
        /// <returns>true si la suppression a fonctionné, false sinon</returns>
        public override bool DeleteEnregistrements(BRIDATOEnrElt_regle_param[] enrs)
        {
            // Unlike the element table, parameters have no detail tables here, so the rows are
            // deleted directly. An empty or null array returns true.
            if (enrs == null || !enrs.Any()) return true;
            return base.DeleteEnregistrements(enrs);
        }

        /// <summary>
        ///     Supprime des enregistrements en BDD selon la condition fournie
        /// </summary>
        /// <param name="condition">la condition où les noms de table ne sont pas échappés par `</param>
        /// <returns>true si la suppression a fonctionné, false sinon</returns>
        public override bool DeleteEnregistrements(string condition)
        {
            // The condition is resolved to records first, which replaces this object's records.
            BRIDATOEnrElt_regle_param[] enrsAsupprimer = this.RecupererParCondition(condition);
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
        public int Compter(IEnumerable<BRIDATOEnrElt_regle_param> enrsFiltre = null)
        {
            // Stays empty when the filter is null or empty, and the count then covers the whole
            // table.
            String condition = "";
            if (enrsFiltre != null)
            {
                foreach (BRIDATOEnrElt_regle_param enr in enrsFiltre)
                {
                    // Filter records are OR-ed together: two records count rows matching either
                    // one.
                    condition = outilSQL.ajouteCondition(condition, "(" + cnx.construitConditionFiltre(this.shema, enr) + ")", "OR");
                }
            }
            return this.SQLCompte(condition);
        }

        /// <summary>
        ///     Renvoie la valeur maximum de la clé primaire de cette table en BDD
        /// </summary>
        /// <returns>La valeur maximum de la clé primaire de cette table en BDD</returns>
        public int MaxClePrimaire()
        {
            // The floating maximum is truncated before the int cast. For example, 12.0 gives 12.
            return (int)Math.Truncate(this.SQLMaximum(ERP_ID));
        }
        /// <summary>
        ///     constructeur
        /// </summary>
        /// <param name="bddcnx">connection sur la bdd qui porte les données</param>
        public BRIDATOTableElt_regle_param(BRIDATOBddCnx bddcnx)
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
        internal BRIDATOTableElt_regle_param(BRIDATOBddCnx bddcnx, bool barchive = false)
            : base(bddcnx, barchive)
        {
        }

        /// <summary>
        ///     Récupère le type des enregistrements que porte cette table
        /// </summary>
        /// <returns>Le type des enregistrements de cette table</returns>
        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrElt_regle_param);
        }
    }
}

namespace BRIDATO.PaieExpert.Gestion.Commun
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using BRIDATO.SQL;

    /// <summary>
    ///     Gère les requêtes sur la table Elt_regle_calcul
    /// </summary>
    internal class BRIDATOTableElt_regle_calcul : BRIDATOTable<BRIDATOEnrElt_regle_calcul>
    {
        /// <summary>
        ///     Le nom de la colonne ELT_ID dans la BDD
        /// </summary>
        private const string ELT_ID = "ELT_ID";
        
        /// <summary>
        ///     Le nom de la colonne REG_ID dans la BDD
        /// </summary>
        private const string REG_ID = "REG_ID";
        
        /// <summary>
        ///     Le nom de la colonne ELT_I_TYPE dans la BDD
        /// </summary>
        private const string ELT_I_TYPE = "ELT_I_TYPE";
        
        /// <summary>
        ///     Le nom de la colonne ELT_R_COEFF dans la BDD
        /// </summary>
        private const string ELT_R_COEFF = "ELT_R_COEFF";
        
        /// <summary>
        ///     Le nom de la colonne ELT_B_PRORATA_ES dans la BDD
        /// </summary>
        private const string ELT_B_PRORATA_ES = "ELT_B_PRORATA_ES";
        
        /// <summary>
        ///     Le nom de la colonne ELT_B_PRORATA_ABS dans la BDD
        /// </summary>
        private const string ELT_B_PRORATA_ABS = "ELT_B_PRORATA_ABS";
        
        /// <summary>
        ///     Le nom de la colonne ELT_B_PRORATA_TPS_PART dans la BDD
        /// </summary>
        private const string ELT_B_PRORATA_TPS_PART = "ELT_B_PRORATA_TPS_PART";
        
        /// <summary>
        ///     Le nom de la colonne REF_ID_LIM_MIN dans la BDD
        /// </summary>
        private const string REF_ID_LIM_MIN = "REF_ID_LIM_MIN";
        
        /// <summary>
        ///     Le nom de la colonne REF_ID_LIM_MAX dans la BDD
        /// </summary>
        private const string REF_ID_LIM_MAX = "REF_ID_LIM_MAX";
        
        /// <summary>
        ///     Le nom de la colonne ELT_R_LIMITE_MIN_SAISIE dans la BDD
        /// </summary>
        private const string ELT_R_LIMITE_MIN_SAISIE = "ELT_R_LIMITE_MIN_SAISIE";
        
        /// <summary>
        ///     Le nom de la colonne ELT_R_LIMITE_MAX_SAISIE dans la BDD
        /// </summary>
        private const string ELT_R_LIMITE_MAX_SAISIE = "ELT_R_LIMITE_MAX_SAISIE";
        
        /// <summary>
        ///     <para>Le nom de la colonne ELT_B_LIMITE_PRORATA_ES dans la BDD</para>
        ///     <para>Cette valeur correspond au prorata des entrées sorties en Saisie politique</para>
        /// </summary>
        private const string ELT_B_LIMITE_PRORATA_ES = "ELT_B_LIMITE_PRORATA_ES";
        
        /// <summary>
        ///     <para>Le nom de la colonne ELT_B_LIMITE_PRORATA_ABS dans la BDD</para>
        ///     <para>Cette valeur correspond au prorata des absences en Saisie politique</para>
        /// </summary>
        private const string ELT_B_LIMITE_PRORATA_ABS = "ELT_B_LIMITE_PRORATA_ABS";
        
        /// <summary>
        ///     <para>Le nom de la colonne ELT_B_LIMITE_PRORATA_TPS_PART dans la BDD</para>
        ///     <para>Cette valeur correspond au prorata du temps partiel en Saisie politique</para>
        /// </summary>
        private const string ELT_B_LIMITE_PRORATA_TPS_PART = "ELT_B_LIMITE_PRORATA_TPS_PART";

        /// <summary>
        ///     La table interne
        /// </summary>
        private BRIDATOTableElt_regle_calcul tableInterne;
        
        /// <summary>
        ///     les enregistrements portés par cet objet
        /// </summary>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrElt_regle_calcul[] enregistrements => base.enregistrements.OrderBy(enr => enr.idId).ToArray();

        /// <summary>
        ///     récupère en BDD des enregistrements dans cet objet à partir d'un filtre
        /// </summary>
        /// <param name="enrsFiltre">enregistrements portant les valeurs permettant d'établir la requête</param>
        /// <param name="psOrderBy">permet de trier les résultats</param>
        /// <returns>
        ///     renvoie le nombre d'enregistrements récupérés en BDD
        /// </returns>
        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public new int SQLSelectEnregistrements(BRIDATOEnrElt_regle_calcul[] enrsFiltre, string psOrderBy = "", string psLimit = "")
        {
            // Calls the base query directly so the hidden member keeps the base behaviour. The
            // results are loaded into this object's records, and the return value is the count the
            // base reports.
            return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
        }

        /// <summary>
        ///     Récupère tous les enregistrements
        /// </summary>
        [Obsolete("Utiliser la méthode RecupererTous")]
        public new void recupAll()
        {
            // Replaces this object's records with every row of the table. Callers should prefer
            // RecupererTous, which also returns them.
            base.recupAll();
        }

        /// <summary>
        ///     Récupère tous les enregistrements
        /// </summary>
        /// <returns>renvoie le résultat de la requête</returns>
        public BRIDATOEnrElt_regle_calcul[] RecupererTous()
        {
            // Loads every row into this object first; the property read on the next line then
            // returns them sorted by idId.
            base.recupAll();
            // Each read of enregistrements builds a new array sorted by idId, so changing the
            // returned array does not change this object's records.
            return this.enregistrements;
        }

        /// <summary>
        ///     Récupère les enregistrements utilisant le filtre fourni
        /// </summary>
        /// <param name="enrsFiltre">le filtre</param>
        /// <returns>les enregistrements correspondants au filtre fourni</returns>
        public BRIDATOEnrElt_regle_calcul[] RecupererParFiltre(params BRIDATOEnrElt_regle_calcul[] enrsFiltre)
        {
            // The params form lets callers pass one or several filter records inline. No ordering
            // and no limit are applied.
            return this.RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }

        /// <summary>
        ///     Récupère les enregistrements utilisant le filtre fourni
        /// </summary>
        /// <param name="enrsFiltre">le filtre</param>
        /// <param name="psOrderBy">Permet de trier les résultats</param>
        /// <returns>les enregistrements correspondants au filtre fourni</returns>
        public BRIDATOEnrElt_regle_calcul[] RecupererParFiltre(IEnumerable<BRIDATOEnrElt_regle_calcul> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // A null or empty filter returns an empty array without running any query. Callers get
            // no rows, not the whole table.
            if (enrsFiltre == null || !enrsFiltre.Any())
                return new BRIDATOEnrElt_regle_calcul[] { };
            // The filter is copied to an array because the base select takes an array. A lazy
            // sequence is therefore enumerated once here, after Any already enumerated it once
            // above.
            this.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            // Falls back to an empty array so callers never receive null from this method.
            return this.enregistrements ?? new BRIDATOEnrElt_regle_calcul[] { };
        }


        /// <summary>
        ///     Condition est de la forme "(nom_colonne1=valeur1) AND (nom_colonne2=valeur2) ..."
        /// </summary>
        /// <param name="condition">la condition où les noms de table ne sont pas échappés par `</param>
        /// <returns>les enregistrements correspondants au filtre fait de conditions</returns>            
        public BRIDATOEnrElt_regle_calcul[] RecupererParCondition(string condition)
        {
            // The condition is passed through unchanged, with no ordering and no limit. It
            // replaces the records this object already held.
            base.SQLSelectEnregistrements(condition, "", "");
            return this.enregistrements;
        }

        /// <param name="cles">Enumerable représentant une liste de valeurs de clés primaires</param>
        /// <summary>
        ///     Récupère les enregistrements dont les ELT_ID sont les listes de valeurs fournies
        /// </summary>
        public BRIDATOEnrElt_regle_calcul[] RecupererParListeCles(IEnumerable<int> cles)
        {
            // An empty key list must return before the string is built, because Substring(1) on an
            // empty string would throw.
            if (cles == null || !cles.Any()) return new BRIDATOEnrElt_regle_calcul[] { };
            // Each key is written with a leading comma, and the first comma is removed below. For
            // keys {4, 7} the text becomes ",4,7", then "4,7".
            string s = "";

            foreach (int e in cles)
            {
                s += "," + e.ToString();
            }

            // For keys {4, 7} the condition is "(<table>.ELT_ID IN (4,7))", with the table name
            // taken from the base class.
            return RecupererParCondition("(" + base.getNomTable() + ".ELT_ID IN (" + s.Substring(1) + "))");
        }

        /// <summary>
        ///     Récupère les enregistrements dont les REG_ID sont les listes de valeurs fournies
        /// </summary>
        /// <param name="cles">Enumerable représentant une liste de valeurs de clés primaires</param>
        public BRIDATOEnrElt_regle_calcul[] RecupererParRegles(IEnumerable<int> cles)
        {
            // Same guard as for ELT_ID: an empty list would make Substring(1) throw.
            if (cles == null || !cles.Any()) return new BRIDATOEnrElt_regle_calcul[] { };
            string s = "";

            foreach (int e in cles)
            {
                s += "," + e.ToString();
            }

            // Selects on REG_ID rather than on the primary key, so one rule can return several
            // elements.
            return RecupererParCondition("(" + base.getNomTable() + ".REG_ID IN (" + s.Substring(1) + "))");
        }

        /// <summary>
        ///     Récupère les enregistrements dont les REG_ID est la valeur fournie
        /// </summary>
        /// <param name="cle">la valeur de la clé primaire à rechercher</param>
        public BRIDATOEnrElt_regle_calcul[] RecupererParRegle(int cle)
        {
            // Wraps the single key in an array so it follows the same IN (...) path as a list.
            return this.RecupererParRegles(new int[] { cle });
        }

        /// <param name="cles">Enumerable représentant une liste de valeurs de clés primaires</param>
        /// <summary>
        ///     Supprime les enregistrements dont les REG_ID sont les listes de valeurs fournies
        /// </summary>
        /// <returns>true si la suppression a fonctionné, false sinon</returns>
        public bool DeleteEnregistrementsParRegles(IEnumerable<int> cles)
        {
            // Nothing to delete counts as success.
            if (cles == null || !cles.Any()) return true;
            // Each filter record carries only idReg, so the base filter builds its condition from
            // that rule id.
            List<BRIDATOEnrElt_regle_calcul> filtre = new List<BRIDATOEnrElt_regle_calcul>(cles.Count());
            foreach (int cle in cles)
            {
                BRIDATOEnrElt_regle_calcul enr = new BRIDATOEnrElt_regle_calcul { idReg = int.MinValue };
                enr.idReg = cle;
                filtre.Add(enr);
            }

            // The lookup goes through the internal table so the records held by this object are
            // not replaced by the search.
            BRIDATOEnrElt_regle_calcul[] enrs = this.GetTableInterne().RecupererParFiltre(filtre.ToArray());
            // No matching elements means nothing to delete, which is reported as success.
            if (enrs.Length == 0) return true;
            // Goes through the overridden DeleteEnregistrements, so the component and
            // absence-prorata detail rows are removed too.
            return this.DeleteEnregistrements(enrs);
        }

        /// <summary>
        ///     Supprime les enregistrements dont les REG_ID est la valeur fournie
        /// </summary>
        /// <param name="cle">La valeur de la clé primaire à supprimer</param>
        /// <returns>true si la suppression a fonctionné, false sinon</returns>
        public bool DeleteEnregistrementsParRegle(int cle)
        {
            // A single rule id is handled as a list of one.
            return this.DeleteEnregistrementsParRegles(new int[] { cle });
        }

        /// <summary>
        /// Supprime les enregistrements composants et proratas d'absences des règles de calcul en BDD qui sont renseignés dans le paramètre enrs fourni à cet objet
        /// </summary>
        /// <param name="enrs"> Enregistrements à supprimer </param>
        private void SupprimerDansTablesDetails(BRIDATOEnrElt_regle_calcul[] enrs)
        {
            // This query is lazy: each of the three detail deletions below enumerates the element
            // ids again.
            IEnumerable<int> cles =
                from e in enrs
                select e.idId;

            // The detail tables use this table's connection, so their deletions run on the same
            // connection as the main delete.
            BRIDATOTableElt_composant tableComposant = new BRIDATOTableElt_composant(this.cnx);
            tableComposant.DeleteEnregistrementsParElt_regle_calculs(cles);

            // Absence prorata rows are keyed by element id, like the component rows.
            BRIDATOTableElt_prorata_abs tableProratasAbs = new BRIDATOTableElt_prorata_abs(this.cnx);
            tableProratasAbs.DeleteEnregistrementsParElt_regle_calculs(cles);

            // The limit prorata rows for absences are removed as well, so that no detail row is
            // left pointing at a deleted element.
            BRIDATOTableElt_limite_prorata_abs tableProratasAbsSaisie = new BRIDATOTableElt_limite_prorata_abs(this.cnx);
            tableProratasAbsSaisie.DeleteEnregistrementsParElt_regle_calculs(cles);
        }

        /// <summary>
        /// Permet de récupérer la table double servant au fonctionnement des fonctions de suppression sur cette table pour cette branche et avec cette connexion
        /// </summary>
        /// <returns> La table servant à supprimer </returns>
        private BRIDATOTableElt_regle_calcul GetTableInterne()
        {
            // The cached internal table is reused only while it uses the same connection as this
            // object. If the connection changed, a new one is built.
            if (this.tableInterne != null && this.tableInterne.cnx == this.cnx) return this.tableInterne;
            // Assigns and returns in one step, so the next call reuses this instance.
            return this.tableInterne = new BRIDATOTableElt_regle_calcul(this.cnx);
        }

        /// <summary>
        ///     supprime cet enregistrement de la BDD ainsi que de cet objet
        /// </summary>
        /// <param name="enregistrement">l'objet enregistrement à supprimer, doit contenir la clé primaire de l'enregistrement en BDD à supprimer</param>
        /// <returns>true si la suppression a fonctionné, false sinon</returns>
        public override bool DeleteEnregistrement(BRIDATOEnrElt_regle_calcul enregistrement)
        {
            // A null record is treated as nothing to delete and reported as success.
            if (enregistrement == null) return true;
            // Goes through the array overload so the detail rows are deleted first.
            return this.DeleteEnregistrements(new BRIDATOEnrElt_regle_calcul[] { enregistrement });
        }

        /// <summary>
        ///     supprime cet enregistrement de la BDD ainsi que de cet objet
        /// </summary>
        /// <param name="clePrimaire">l'objet ou le tableau d'objets portant les valeurs de la clé primaire des enregistrements à supprimer en BDD</param>
        /// <returns>true si la suppression a fonctionné, false sinon</returns>
        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // The record is loaded through the internal table so this object's own records are
            // left untouched. The full record is needed to cascade to the details.
            BRIDATOEnrElt_regle_calcul enr = this.GetTableInterne().SelectUnEnregistrement(clePrimaire);
            // A key with no matching row counts as a successful deletion.
            if (enr == null) return true;
            else return this.DeleteEnregistrement(enr);
        }

        /// <summary>
        ///     supprime des enregistrements de la BDD ainsi que de cet objet à partir du filtre fourni
        /// </summary>
        /// <param name="enrs">les enregistrements dont la clé primaire identifie l'enregistrement à supprimer en BDD</param>
        /// <returns>true si la suppression a fonctionné, false sinon</returns>
        public override bool DeleteEnregistrements(BRIDATOEnrElt_regle_calcul[] enrs)
        {
            // An empty or null array deletes nothing and returns true, without touching the detail
            // tables.
            if (enrs == null || !enrs.Any()) return true;
            // The detail rows are removed before the elements themselves, so no detail row is left
            // referencing a deleted element. The detail deletions' own results are not checked.
            this.SupprimerDansTablesDetails(enrs);
            // Only this final deletion decides the return value.
            return base.DeleteEnregistrements(enrs);
        }

        /// <summary>
        ///     Supprime des enregistrements en BDD selon la condition fournie
        /// </summary>
        /// <param name="condition">la condition où les noms de table ne sont pas échappés par `</param>
        /// <returns>true si la suppression a fonctionné, false sinon</returns>
        public override bool DeleteEnregistrements(string condition)
        {
            // The condition is first resolved to records so the detail rows can be deleted along
            // with them. This replaces the records held by this object.
            BRIDATOEnrElt_regle_calcul[] enrsAsupprimer = this.RecupererParCondition(condition);
            // No row matches the condition, so there is nothing to delete, which is success.
            if (!enrsAsupprimer.Any()) return true;
            return this.DeleteEnregistrements(enrsAsupprimer);
        }

        /// <summary>
        ///     renvoie le nombre d'enregistrements en BDD correspondant au filtre des enregistrements fournis
        ///     ou au nombre d'enregistrements en BDD correspondant si le parametre enrsFiltre n'est pas fourni
        /// </summary>
        /// <param name="enrsFiltre">enregistrements portant les valeurs à compter</param>
        /// <returns>le nombre d'enregistrements en BDD correspondant au filtre fourni</returns>
        public int Compter(IEnumerable<BRIDATOEnrElt_regle_calcul> enrsFiltre = null)
        {
            // An empty condition, which happens when the filter is null or empty, counts every row
            // of the table.
            String condition = "";
            if (enrsFiltre != null)
            {
                foreach (BRIDATOEnrElt_regle_calcul enr in enrsFiltre)
                {
                    // Each filter record becomes one parenthesised clause, and clauses are joined
                    // with OR. Two records give "(c1) OR (c2)", so a row matching either one is
                    // counted.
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
            // The maximum comes back as a floating value and is truncated before the cast. For
            // example, 41.0 gives 41.
            return (int)Math.Truncate(this.SQLMaximum(ELT_ID));
        }
        /// <summary>
        ///     constructeur
        /// </summary>
        /// <param name="bddcnx">connection sur la bdd qui porte les données</param>
        public BRIDATOTableElt_regle_calcul(BRIDATOBddCnx bddcnx)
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
        internal BRIDATOTableElt_regle_calcul(BRIDATOBddCnx bddcnx, bool barchive = false)
            : base(bddcnx, barchive)
        {
        }

        /// <summary>
        ///     Récupère le type des enregistrements que porte cette table
        /// </summary>
        /// <returns>Le type des enregistrements de cette table</returns>
        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrElt_regle_calcul);
        }
    }
}

using BRIDATO.SQL;
using System;
using System.Collections.Generic;
using System.Linq;
using static BRIDATO.SQL.BRIDATOAttributRubriqueBdd;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
    /// Gestion de la table EVT_ACQUISITION_CP
    /// 
    /// *** Généré par CodeASQL - le 30/11/2020 à 17:21:35
    /// *** Ne pas modifier par la main, il sentirait la sueur humaine.
    /// 
    /// Contenu :
    ///     * BRIDATOTableEvt_acquisition_cp correspond à une "Table informatique" de la base de données.
    ///         Elle permet d'effectuer les opérations de select, update et delete en se basant sur l'objet BRIDATOEnrEvt_acquisition_cp.
    ///     * BRIDATOEnrEvt_acquisition_cp correspond à un "Enregistrement informatique" de la base de données.
    ///         Il représente un enregistrement avec les attributs (type) et valeurs de ses champs dans la base de données (à date).
    /// 
    /// Résumé des Tables informatiques :
    ///     * Tables principales :
    ///         EVT_ACQUISITION_CP
    ///         (ID) : Numéro Evt_acquisition_cp (préfixe EAC_)
    ///         Evénement de consommation d'acquisition des congés payés
    ///         Etendues de couverture : SALARIE
    ///     * Tables de liaisons :
    ///         (néant)
    ///     * Vues personnalisées :
    ///         (néant) - BRIDATOVueEvt_acquisition_cp
    ///
    internal class BRIDATOTableEvt_acquisition_cp : BRIDATOTable<BRIDATOEnrEvt_acquisition_cp>
    {
        /// Noms de champs communs pour les requêtes SQL

        private const string EAC_ID = "EAC_ID";
        private const string ET_CODE = "ET_CODE";
        private const string EAC_R_TAUX = "EAC_R_TAUX";



        /// <summary>
        /// Table interne à BRIDATOTableEvt_acquisition_cp utilisée pour ne pas perturber la table en cours d'utilisation
        /// </summary>
        private BRIDATOTableEvt_acquisition_cp tableInterne;

        /// <summary>
        /// Enumérations des enregistrements sélectionnés avec la méthode récent : SQLSelectEnregistrements(enrFiltrage, oOrderBy, nLimit).
        /// </summary>
        /// <returns>Tableau des enregistrements en cache</returns>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrEvt_acquisition_cp[] enregistrements
        {
            get
            {
                // Re-sorted by idId on every read, so callers get a stable ascending order
                // whatever order the base cache holds; the psOrderBy passed to a select is
                // therefore overridden here.
                return base.enregistrements.OrderBy(enr => enr.idId).ToArray<BRIDATOEnrEvt_acquisition_cp>();
            }
        }

        /// <summary>
        /// Surcharge la méthode récent pour Evt_acquisition_cp.
        /// Cette surcharge oblige de créer des Evt_acquisition_cp pour le filtrage (plutôt que q'un Evt_acquisition_cp en particulier).
        /// </summary>
        /// <param name="enrsFiltre">Carctéristiques des enregistrements Evt_acquisition_cp ciblés</param>
        /// <param name="psOrderBy">Permet d'ordonner le tableau d'enregistrements retourné par ordre de priorité des attributs de Evt_acquisition_cp</param>
        /// <param name="psLimit">Permet de limiter le nombre de résultat (utiliser pour la pagination); ce paramètre n'a d'effet que pour les bases de données relationnelles</param>
        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public new int SQLSelectEnregistrements(BRIDATOEnrEvt_acquisition_cp[] enrsFiltre, string psOrderBy = "", string psLimit = "")
            => base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);

        [Obsolete("Utiliser la méthode RecupererTous")]
        public new void recupAll()
            => base.recupAll();

        /// <summary>
        /// Reloads the whole table into the cache and returns it sorted by idId.
        /// </summary>
        public BRIDATOEnrEvt_acquisition_cp[] RecupererTous()
        {
            base.recupAll();
            return enregistrements;
        }

        /// <summary>
        /// Convenience overload: no ordering and no limit.
        /// </summary>
        public BRIDATOEnrEvt_acquisition_cp[] RecupererParFiltre(params BRIDATOEnrEvt_acquisition_cp[] enrsFiltre)
            => RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);

        /// <summary>
        /// Several filter records are combined by the base select; an empty or null filter returns
        /// an empty array without querying, rather than loading every row.
        /// </summary>
        public BRIDATOEnrEvt_acquisition_cp[] RecupererParFiltre(IEnumerable<BRIDATOEnrEvt_acquisition_cp> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // Guards the base call, which would otherwise run with no condition.
            if ((enrsFiltre == null) || !enrsFiltre.Any())
                return new BRIDATOEnrEvt_acquisition_cp[] { };

            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            return enregistrements ?? new BRIDATOEnrEvt_acquisition_cp[] { };
        }

        /// <summary>
        /// The condition is raw SQL passed through as is; an empty string is not guarded here.
        /// </summary>
        public BRIDATOEnrEvt_acquisition_cp[] RecupererParCondition(string condition)
        {
            base.SQLSelectEnregistrements(condition, "", "");
            return enregistrements;
        }

        /// <summary>
        /// Builds an IN list from integer keys, e.g. keys 3, 7, 12 give "(table.EAC_ID IN
        /// (3,7,12))".
        /// </summary>
        public BRIDATOEnrEvt_acquisition_cp[] RecupererParListeCles(IEnumerable<int> cles)
        {
            // Without this check Substring(1) would throw on an empty list and "IN ()" would be
            // invalid SQL.
            if ((cles == null) || !cles.Any())
                return new BRIDATOEnrEvt_acquisition_cp[] { };

            string conditions = "";
            foreach (int cle in cles)
                conditions += "," + cle.ToString();

            return RecupererParCondition("(" + this.getNomTable() + ".EAC_ID IN (" + conditions.Substring(1) + "))");
        }

        /// <summary>
        /// A separate table object for lookups so that its select does not overwrite this
        /// instance's cached records; it is rebuilt when the connection changes.
        /// </summary>
        private BRIDATOTableEvt_acquisition_cp GetTableInterne()
        {
            if (tableInterne == null || tableInterne.cnx != this.cnx)
                tableInterne = new BRIDATOTableEvt_acquisition_cp(this.cnx);
            return tableInterne;
        }



        public override bool DeleteEnregistrement(BRIDATOEnrEvt_acquisition_cp enregistrement)
        {
            // Deleting nothing counts as success.
            if (enregistrement == null)
                return true;
            return DeleteEnregistrements(new BRIDATOEnrEvt_acquisition_cp[] { enregistrement });
        }

        /// <summary>
        /// Looks the record up by key through the internal table; a missing key is treated as
        /// already deleted and returns true.
        /// </summary>
        public override bool DeleteEnregistrement(object clePrimaire)
        {
            BRIDATOEnrEvt_acquisition_cp enregistrement = GetTableInterne().SelectUnEnregistrement(clePrimaire);
            if (enregistrement == null)
                return true;
            return DeleteEnregistrement(enregistrement);
        }

        public override bool DeleteEnregistrements(BRIDATOEnrEvt_acquisition_cp[] enrs)
        {
            // Null or empty input is a successful no-op and never reaches the base delete.
            if ((enrs == null) || !enrs.Any())
                return true;
            return base.DeleteEnregistrements(enrs);
        }

        /// <summary>
        /// Selects matching rows first, so deletion goes through the record-based path; note this
        /// replaces this instance's cached records.
        /// </summary>
        public override bool DeleteEnregistrements(string condition)
        {
            BRIDATOEnrEvt_acquisition_cp[] enrs = RecupererParCondition(condition);
            if (!enrs.Any())
                return true;
            return DeleteEnregistrements(enrs);
        }

        /// <summary>
        /// Compter les éléments de la table
        /// </summary>
        /// <param name="enrsFiltre">Filtre facultatif des enregistrements inclus dans le décompte</param>
        /// <returns>Nombre d'enregistrements correspondant</returns>
        public int Compter(IEnumerable<BRIDATOEnrEvt_acquisition_cp> enrsFiltre = null)
        {
            // Filters are OR-ed, each wrapped in parentheses; a null or empty filter leaves the
            // condition empty and counts all rows.
            String SQLcondition = "";
            if (enrsFiltre != null)
                foreach (var enr in enrsFiltre)
                    SQLcondition = outilSQL.ajouteCondition(SQLcondition, "(" + this.cnx.construitConditionFiltre(this.shema, enr) + ")", "OR");

            return SQLCompte(SQLcondition);
        }

        /// <summary>
        /// Retourne la valeur maximun de la clé primaire
        /// </summary>
        /// <returns>Clé primaire maximun</returns>
        public int MaxClePrimaire() => Decimal.ToInt32(Math.Truncate(SQLMaximum(EAC_ID, "")));



        /// <summary>
        /// Public constructor always opens the live table (barchive false); the archive variant is
        /// internal only.
        /// </summary>
        public BRIDATOTableEvt_acquisition_cp(BRIDATOBddCnx bddcnx) : base(bddcnx, false)
        { }
        internal BRIDATOTableEvt_acquisition_cp(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) 
        { }



        protected override Type getTypeEnregistrement()
            => typeof(BRIDATOEnrEvt_acquisition_cp);
    }
}

/*
 * Loads and deletes ADHESION_LIGNE records on top of the generic BRIDATOTable base. Each retrieval
 * method first runs a base SQL select and then returns the enregistrements property, which sorts
 * the loaded records by idId. Null or empty key and filter lists return an empty array or true
 * without running a query. Every delete path ends in DeleteEnregistrements(array), which first
 * removes dependent rows in the regularisation and contract-line tables and then deletes the
 * lines. Lookups made for a delete run on a separate cached instance from GetTableInterne, so they
 * load into that instance rather than this one.
 */
using BRIDATO.SQL;
using BRIDATO.Util;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    internal class BRIDATOTableAdhesion_ligne : BRIDATOTable<BRIDATOEnrAdhesion_ligne>
    {
        /// <summary>
        /// The public constructor always passes false for the archive flag; only the internal
        /// constructor lets callers choose it.
        /// </summary>
        public BRIDATOTableAdhesion_ligne(BRIDATOBddCnx bddcnx) : base(bddcnx, false)
        {
        }
        internal BRIDATOTableAdhesion_ligne(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
        {
        }
        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrAdhesion_ligne);
        }

        #region Constantes des champs
        private const string AL_ID = "AL_ID";
        private const string ADH_ID = "ADH_ID";
        private const string AL_I_TYPE_BASE = "AL_I_TYPE_BASE";
        private const string AL_R_TAUX_GLOBAL = "AL_R_TAUX_GLOBAL";
        private const string AL_R_TAUX_SAL = "AL_R_TAUX_SAL";
        private const string AL_R_MONTANT_GLOBAL = "AL_R_MONTANT_GLOBAL";
        private const string AL_R_MONTANT_SAL = "AL_R_MONTANT_SAL";
        private const string AL_B_SOUMIS_CSG = "AL_B_SOUMIS_CSG";
        private const string AL_B_FORFAIT_SOC = "AL_B_FORFAIT_SOC";
        private const string AL_I_DELAIS_FRANCHISE = "AL_I_DELAIS_FRANCHISE";
        private const string AL_I_TYPE_EXCEDENT = "AL_I_TYPE_EXCEDENT";
        private const string AL_DATE_VALIDITE_DEB = "AL_DATE_VALIDITE_DEB";
        private const string AL_DATE_VALIDITE_FIN = "AL_DATE_VALIDITE_FIN";
        private const string AL_I_ASSIETTE_APP = "AL_I_ASSIETTE_APP";
        private const string AL_R_BASE_SAISIE = "AL_R_BASE_SAISIE";
        private const string AL_CODE_COTIS = "AL_CODE_COTIS";
        private const string AL_B_VISIBLE_BUL = "AL_B_VISIBLE_BUL";
        private const string AL_LIBELLE_BUL = "AL_LIBELLE_BUL";
        private const string AL_B_REGUL = "AL_B_REGUL";
        private const string AL_ID_MIXTE = "AL_ID_MIXTE";
        private const string AL_B_FORFAIT_SOC_16 = "AL_B_FORFAIT_SOC_16";
        #endregion

        #region Proprietes
        #region recuperation des enregistrements
        /// <summary>
        /// Returns a new array sorted in ascending idId order, so every method that returns this
        /// property yields records in that order, whatever psOrderBy was passed to SQL.
        /// </summary>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public BRIDATOEnrAdhesion_ligne[] enregistrements
        {
            get { return base.enregistrements.OrderBy(enr => enr.idId).ToArray(); }
        }
        #endregion
        #endregion

        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        new public int SQLSelectEnregistrements(BRIDATOEnrAdhesion_ligne[] enrsFiltre, string psOrderBy = "", string psLimit = "")
        {
            return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
        }
        [Obsolete("Utiliser la méthode RecupererTous")]
        new public void recupAll()
        {
            base.recupAll();
        }
        public BRIDATOEnrAdhesion_ligne[] RecupererTous()
        {
            base.recupAll();
            return enregistrements;
        }
        /// <summary>
        /// Calling this with no arguments returns an empty array, not every record.
        /// </summary>
        public BRIDATOEnrAdhesion_ligne[] RecupererParFiltre(params BRIDATOEnrAdhesion_ligne[] enrsFiltre)
        {
            return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }
        public BRIDATOEnrAdhesion_ligne[] RecupererParFiltre(IEnumerable<BRIDATOEnrAdhesion_ligne> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            if (enrsFiltre == null || !enrsFiltre.Any())
                return new BRIDATOEnrAdhesion_ligne[0];

            // The filters are copied to an array because the base method takes an array.
            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            return enregistrements ?? new BRIDATOEnrAdhesion_ligne[0];
        }
        public BRIDATOEnrAdhesion_ligne[] RecupererParCondition(string condition)
        {
            // appel base.SQLSelectEnregistrements en evitant les pieges type TableElement_professionnel.RecupererParCondition 
            // qui masque la méthode avec un nouveau paramètre optionnel
            base.SQLSelectEnregistrements(condition, "", "");

            return enregistrements;
        }
        /// <summary>
        /// Keys {3, 7, 12} build ",3,7,12", and Substring(1) drops the leading comma, so the
        /// condition becomes "(&lt;table&gt;.AL_ID IN (3,7,12))" with the name from getNomTable().
        /// </summary>
        public BRIDATOEnrAdhesion_ligne[] RecupererParListeCles(IEnumerable<Int32> cles)
        {
            if (cles == null || !cles.Any())
                return new BRIDATOEnrAdhesion_ligne[0];

            string loCondition = "";

            foreach (Int32 item in cles)
            {
                loCondition += $",{item}";
            }

            return RecupererParCondition($"({getNomTable()}.{AL_ID} IN ({loCondition.Substring(1)}))");
        }
        /// <summary>
        /// Builds the IN list the same way as RecupererParListeCles, but on ADH_ID.
        /// </summary>
        public BRIDATOEnrAdhesion_ligne[] RecupererParAdhesions(IEnumerable<Int32> cles)
        {
            if (cles == null || !cles.Any())
                return new BRIDATOEnrAdhesion_ligne[0];

            string loCondition = "";

            foreach (Int32 item in cles)
            {
                loCondition += $",{item}";
            }

            return RecupererParCondition($"({getNomTable()}.{ADH_ID} IN ({loCondition.Substring(1)}))");
        }
        public BRIDATOEnrAdhesion_ligne[] RecupererParAdhesion(Int32 cle)
        {
            return RecupererParAdhesions(new Int32[] { cle });
        }
        public bool DeleteEnregistrementsParAdhesions(IEnumerable<Int32> cles)
        {
            if (cles == null || !cles.Any())
                return true;

            // Builds one filter record per key, with only idAdh set.
            var filtres = new List<BRIDATOEnrAdhesion_ligne>(cles.Count());
            foreach (Int32 item in cles)
            {
                var loFiltre = new BRIDATOEnrAdhesion_ligne { idAdh = item };
                filtres.Add(loFiltre);
            }

            // Runs the lookup on the internal table, so this instance's loaded records are left as
            // they were.
            var loRetour = GetTableInterne().RecupererParFiltre(filtres.ToArray());
            if (!loRetour.Any())
                return true;

            // Goes through the overridden DeleteEnregistrements, so the detail rows are removed as
            // well.
            return DeleteEnregistrements(loRetour);
        }
        public bool DeleteEnregistrementsParAdhesion(Int32 cle)
        {
            return DeleteEnregistrementsParAdhesions(new Int32[] { cle });
        }
        /// <summary>
        /// Collects the idId of each line and deletes the rows that point to those ids in both
        /// detail tables, using this table's connection.
        /// </summary>
        private void SupprimerDansTablesDetails(BRIDATOEnrAdhesion_ligne[] enrs)
        {
            IEnumerable<int> loClesPrincipales = enrs.Select(e => e.idId);

            new BRIDATOTableElement_regul_cotisation(this.cnx).DeleteEnregistrementsParAdhesion_lignes(loClesPrincipales);
            new BRIDATOTableContrat_adhesion_ligne(this.cnx).DeleteEnregistrementsParAdhesion_lignes(loClesPrincipales);
        }
        /// <summary>
        /// Reuses the cached instance and creates a new one only when none exists or when this
        /// table's connection has changed.
        /// </summary>
        private BRIDATOTableAdhesion_ligne GetTableInterne()
        {
            // Permet de construire une table en fonction du cnx
            if (tableInterne == null || tableInterne.cnx != this.cnx)
                tableInterne = new BRIDATOTableAdhesion_ligne(this.cnx);

            return tableInterne;
        }
        private BRIDATOTableAdhesion_ligne tableInterne;
        #region edition des enregistrements ***************************
        public override bool DeleteEnregistrement(BRIDATOEnrAdhesion_ligne enregistrement)
        {
            if (enregistrement == null)
                return true;

            return DeleteEnregistrements(new BRIDATOEnrAdhesion_ligne[] { enregistrement });
        }
        /// <summary>
        /// Loads the record by key on the internal table; if no record is found, it returns true
        /// without deleting anything.
        /// </summary>
        public override bool DeleteEnregistrement(object clePrimaire)
        {
            BRIDATOEnrAdhesion_ligne enregLu = GetTableInterne().SelectUnEnregistrement(clePrimaire);

            if (enregLu == null)
                return true;

            return DeleteEnregistrement(enregLu);
        }
        public override bool DeleteEnregistrements(BRIDATOEnrAdhesion_ligne[] enrs)
        {
            if (enrs == null || !enrs.Any())
                return true;

            // Details are removed before the lines themselves; the method returns only the base
            // delete's result.
            SupprimerDansTablesDetails(enrs);

            return base.DeleteEnregistrements(enrs);
        }
        /// <summary>
        /// Loads the matching records first instead of deleting by the condition directly, so the
        /// detail cascade runs for each one.
        /// </summary>
        public override bool DeleteEnregistrements(string condition)
        {
            var loEnrs = RecupererParCondition(condition);

            if (!loEnrs.Any())
                return true;

            return DeleteEnregistrements(loEnrs);
        }
        #endregion
        /// <summary>
        /// Turns each filter record into a condition with cnx.construitConditionFiltre and combines
        /// the conditions with OR. A null filter leaves the condition empty.
        /// </summary>
        public int Compter(IEnumerable<BRIDATOEnrAdhesion_ligne> enrsFiltre = null)
        {
            string loCondition = "";
            if (enrsFiltre != null)
            {
                foreach (var enrFiltra in enrsFiltre)
                {
                    loCondition = outilSQL.ajouteCondition(loCondition, $"({cnx.construitConditionFiltre(shema, enrFiltra)})", "OR");
                }
            }

            return base.SQLCompte(loCondition);
        }

        /// <summary>
        /// Truncates the base maximum toward zero before the Int32 cast; for example, 57.0 becomes
        /// 57.
        /// </summary>
        public Int32 MaxClePrimaire()
        {
            return (Int32)Math.Truncate(base.SQLMaximum(AL_ID));
        }
    }
}

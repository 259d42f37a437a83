/*
 * Manages event parameter rows, typed as BRIDATOEnrParam_evenement, on top of the generic
 * BRIDATOTable. Reads go through filter rows or raw SQL conditions and come back sorted by idId
 * through the hidden enregistrements property. Every delete path ends in
 * DeleteEnregistrements(array). That method first removes the linked rows handled by
 * BRIDATOTableContrat_param_evt and BRIDATOTableParam_evenement_document for those ids, then
 * deletes the rows themselves. Lookups made only to find rows to delete run on a second instance
 * cached in tableInterne.
 */
namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    using System.Linq;
    using System.Collections.Generic;
    using System;

    using BRIDATO.SQL;
    using System.Data;

    internal class BRIDATOTableParam_evenement : BRIDATOTable<BRIDATOEnrParam_evenement>
    {
        #region champs d'enregistrement
        /// <summary>
        /// PE_ID serves as the key column in MaxClePrimaire and RecupererParamEvenements.
        /// </summary>
        private const string PE_ID = "PE_ID";
        private const string PE_LIBELLE = "PE_LIBELLE";
        private const string PE_I_COULEUR_FOND = "PE_I_COULEUR_FOND";
        private const string PE_I_COULEUR_STYLO = "PE_I_COULEUR_STYLO";
        private const string PE_B_INVISIBLE = "PE_B_INVISIBLE";
        private const string PE_R_JRS_ACQUIS_MOIS = "PE_R_JRS_ACQUIS_MOIS";
        private const string PE_R_TAUX_PROVISION = "PE_R_TAUX_PROVISION";
        private const string PE_I_DECOMPTE_JRS = "PE_I_DECOMPTE_JRS";
        private const string PE_I_MOIS_CLOTURE = "PE_I_MOIS_CLOTURE";
        private const string PE_B_RAZ_RELIQUAT = "PE_B_RAZ_RELIQUAT";
        private const string PE_UNITE = "PE_UNITE";
        private const string PE_B_JRS_FERIE = "PE_B_JRS_FERIE";
        private const string PE_B_SUBROGATION = "PE_B_SUBROGATION";
        private const string PE_B_MAINTIEN = "PE_B_MAINTIEN";
        private const string PE_DECOMPTE_ANC = "PE_DECOMPTE_ANC";
        private const string PE_MODE_CALCUL_DECOMPTE_ABS = "PE_MODE_CALCUL_DECOMPTE_ABS";
        private const string PE_I_ETAB_PAIEMENTS = "PE_I_ETAB_PAIEMENTS";
        private const string BQE_ID = "BQE_ID";
        private const string ORG_ID = "ORG_ID";
        private const string PE_NOM_PRENOM_CAISSE = "PE_NOM_PRENOM_CAISSE";
        private const string PE_TELEPHONE_CAISSE = "PE_TELEPHONE_CAISSE";
        private const string PE_MAIL_CAISSE = "PE_MAIL_CAISSE";
        private const string PE_IDENTIFIANT_CAISSE = "PE_IDENTIFIANT_CAISSE";
        private const string PE_I_TYPE_BRIDATO = "PE_I_TYPE_BRIDATO";
        private const string ET_CODE = "ET_CODE";
        private const string EF_CODE = "EF_CODE";
        private const string PE_B_RENONCE_FRACT = "PE_B_RENONCE_FRACT";
        private const string PE_I_DEB_PER_FORFAIT = "PE_I_DEB_PER_FORFAIT";
        private const string PE_R_TAUX1 = "PE_R_TAUX1";
        private const string PE_R_TAUX2 = "PE_R_TAUX2";
        private const string PE_R_TAUX3 = "PE_R_TAUX3";
        private const string PE_I_MODE_ACQUISITION = "PE_I_MODE_ACQUISITION";
        private const string PE_B_IMPACTE_ABS = "PE_B_IMPACTE_ABS";
        private const string PE_B_IMPACTE_CP = "PE_B_IMPACTE_CP";
        private const string PE_I_ARRONDI = "PE_I_ARRONDI";
        private const string PE_B_ACT_PAR_APLD = "PE_B_ACT_PAR_APLD";
        private const string PE_R_CPLT_EMPLOYEUR = "PE_R_CPLT_EMPLOYEUR";
        private const string PE_B_HRES_SUPP_STRUCT = "PE_B_HRES_SUPP_STRUCT";
        private const string PE_B_REINTEG_IND_OC = "PE_B_REINTEG_IND_OC";
        private const string PE_B_MAINTIEN_NET_STRICT = "PE_B_MAINTIEN_NET_STRICT";
        private const string ETAB_ID = "ETAB_ID";
        private const string PE_R_PRORATA_ABSENCE = "PE_R_PRORATA_ABSENCE";
        private const string PE_B_MAINT_RAPPEL_M_CLOTURE = "PE_B_MAINT_RAPPEL_M_CLOTURE";
        private const string PE_B_REG_EQUIVALENCE = "PE_B_REG_EQUIVALENCE";
        private const string PE_B_IGNORE_JRS_CHOMES_HEBDO = "PE_B_IGNORE_JRS_CHOMES_HEBDO";
        #endregion

        /// <summary>
        /// Second table on the same connection, built lazily by GetTableInterne and used for the
        /// lookups in DeleteEnregistrement(object) and DeleteEnregistrementsParEvt_types.
        /// </summary>
        private BRIDATOTableParam_evenement tableInterne;

        public BRIDATOTableParam_evenement(BRIDATOBddCnx bddcnx) : base(bddcnx, false)
        { }

        internal BRIDATOTableParam_evenement(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
        { }

        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrParam_evenement);
        }

        /// <summary>
        /// Each read sorts the rows loaded by the last select by idId into a new array. The methods
        /// below return through this property, so any psOrderBy passed to a select is replaced by
        /// this order.
        /// </summary>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrParam_evenement[] enregistrements
        {
            get
            {
                return base.enregistrements.OrderBy(enr => enr.idId).ToArray();
            }
        }

        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public new int SQLSelectEnregistrements(BRIDATOEnrParam_evenement[] enrsFiltre, string psOrderBy = "", string psLimit = "")
        {
            return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
        }

        [Obsolete("Utiliser la méthode RecupererTous")]
        public new void recupAll()
        {
            base.recupAll();
        }

        public BRIDATOEnrParam_evenement[] RecupererTous()
        {
            this.recupAll();
            return this.enregistrements;
        }

        public BRIDATOEnrParam_evenement[] RecupererParFiltre(params BRIDATOEnrParam_evenement[] enrsFiltre)
        {
            return this.RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }

        /// <summary>
        /// Null or empty filters return an empty array without querying; otherwise the filters go
        /// to the base select and the loaded rows come back sorted by id.
        /// </summary>
        public BRIDATOEnrParam_evenement[] RecupererParFiltre(IEnumerable<BRIDATOEnrParam_evenement> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            if (enrsFiltre == null || !enrsFiltre.Any())
            {
                return new BRIDATOEnrParam_evenement[0];
            }
            
            this.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            return this.enregistrements ?? new BRIDATOEnrParam_evenement[0];
        }

        /// <summary>
        /// condition is raw SQL text handed straight to the select.
        /// </summary>
        public BRIDATOEnrParam_evenement[] RecupererParCondition(string condition)
        {
            this.SQLSelectEnregistrements(condition, "", "");
            
            return this.enregistrements;
        }

        /// <summary>
        /// Builds an IN list from the ids. For {3, 7}, the loop gives ",3,7", Substring(1) drops
        /// the leading comma, and the condition becomes "(&lt;table&gt;.PE_ID IN (3,7))". The empty
        /// check comes first because Substring(1) on an empty string would throw.
        /// </summary>
        public BRIDATOEnrParam_evenement[] RecupererParListeCles(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
            {
                return new BRIDATOEnrParam_evenement[0];
            }
            
            string condition = "";
            foreach (int cle in cles)
            {
                condition += "," + cle;
            }

            return this.RecupererParCondition("(" + this.getNomTable() + ".PE_ID IN (" + condition.Substring(1) + "))");
        }

        /// <summary>
        /// Builds one filter row per type code, set on sEtCode, so rows matching any of the codes
        /// are returned. Null or no codes return an empty array.
        /// </summary>
        public BRIDATOEnrParam_evenement[] RecupererParEvt_types(IEnumerable<string> cles)
        {
            if (cles == null || !cles.Any())
            {
                return new BRIDATOEnrParam_evenement[0];
            }

            var filtres = new List<BRIDATOEnrParam_evenement>(cles.Count());
            foreach (string cle in cles)
            {
                BRIDATOEnrParam_evenement enrFiltre = new BRIDATOEnrParam_evenement { sEtCode = "VALEUR_TMP_FICHIER_TT" };
                enrFiltre.sEtCode = cle;
                filtres.Add(enrFiltre);
            }

            return this.RecupererParFiltre(filtres.ToArray());
        }

        public BRIDATOEnrParam_evenement[] RecupererParEvt_type(string cle)
        {
            return this.RecupererParEvt_types(new string[] { cle });
        }

        /// <summary>
        /// Finds the rows for the given type codes on the internal table, then deletes them through
        /// DeleteEnregistrements so their detail rows are removed too. No codes or no matching rows
        /// report success.
        /// </summary>
        public bool DeleteEnregistrementsParEvt_types(IEnumerable<string> cles)
        {
            if (cles == null || !cles.Any())
            {
                return true;
            }

            var filtres = new List<BRIDATOEnrParam_evenement>(cles.Count());
            foreach (string cle in cles)
            {
                BRIDATOEnrParam_evenement enrFiltre = new BRIDATOEnrParam_evenement { sEtCode = "VALEUR_TMP_FICHIER_TT" };
                enrFiltre.sEtCode = cle;
                filtres.Add(enrFiltre);
            }

            BRIDATOEnrParam_evenement[] enrs = this.GetTableInterne().RecupererParFiltre(filtres.ToArray());
            if (enrs.Length == 0)
            {
                return true;
            }

            return this.DeleteEnregistrements(enrs);
        }

        public bool DeleteEnregistrementsParEvt_type(string cle)
        {
            return this.DeleteEnregistrementsParEvt_types(new string[] { cle });
        }

        /// <summary>
        /// Supprime les lignes des tables de détail associées aux paramètres import événements supprimés de PARAM_EVENEMENT,
        /// pour ne pas avoir d'événements orphelins dans ces tables de détail.
        /// </summary>
        private void SupprimerDansTablesDetails(BRIDATOEnrParam_evenement[] enrs)
        {
            // Both detail tables receive the same id list, taken from the rows about to be deleted
            // and using this table's connection.
            IEnumerable<int> cles = enrs.Select(e => e.idId);
            new BRIDATOTableContrat_param_evt(cnx).DeleteEnregistrementsParParam_evenements(cles);
            new BRIDATOTableParam_evenement_document(cnx).DeleteEnregistrementsParParam_evenements(cles); 
        }

        private BRIDATOTableParam_evenement GetTableInterne()
        {
            if (this.tableInterne == null
                || this.tableInterne.cnx != this.cnx)
            {
                this.tableInterne = new BRIDATOTableParam_evenement(this.cnx);
            }
            
            return this.tableInterne;
        }

        /// <summary>
        /// A null row means nothing to delete and reports success.
        /// </summary>
        public override bool DeleteEnregistrement(BRIDATOEnrParam_evenement enregistrement)
        {
            if (enregistrement == null)
            {
                return true;
            }

            return this.DeleteEnregistrements(new[] { enregistrement });
        }

        /// <summary>
        /// Looks the row up by primary key on the internal table; a missing row reports success.
        /// </summary>
        public override bool DeleteEnregistrement(object clePrimaire)
        {
            var enr = this.GetTableInterne().SelectUnEnregistrement(clePrimaire);
            if (enr == null)
            {
                return true;
            }

            return this.DeleteEnregistrement(enr);
        }

        /// <summary>
        /// Detail rows go first, before the base delete of the rows themselves. Null or empty input
        /// skips both steps and returns true.
        /// </summary>
        public override bool DeleteEnregistrements(BRIDATOEnrParam_evenement[] enrs)
        {
            if (enrs == null || !enrs.Any())
            {
                return true;
            }

            this.SupprimerDansTablesDetails(enrs);
            return base.DeleteEnregistrements(enrs);
        }

        /// <summary>
        /// Loads the matching rows, then deletes them through the array overload so the detail
        /// tables are cleaned as well; when nothing matches, the method returns true.
        /// </summary>
        public override bool DeleteEnregistrements(string condition)
        {
            var enrs = this.RecupererParCondition(condition);
            if (!enrs.Any())
            {
                return true;
            }

            return this.DeleteEnregistrements(enrs);
        }

        /// <summary>
        /// Each filter is turned into a condition, wrapped in parentheses, and the conditions are
        /// joined with OR; a null list leaves the condition empty.
        /// </summary>
        public int Compter(IEnumerable<BRIDATOEnrParam_evenement> enrsFiltre = null)
        {
            string psCondition = "";
            if (enrsFiltre != null)
            {
                foreach (var enr in enrsFiltre)
                {
                    psCondition = outilSQL.ajouteCondition(psCondition, "(" + this.cnx.construitConditionFiltre(this.shema, enr) + ")", "OR");
                }
            }
            return this.SQLCompte(psCondition);
        }

        /// <summary>
        /// Returns the highest PE_ID; Math.Truncate drops any fractional part before the cast to
        /// int, so 12.0 gives 12.
        /// </summary>
        public int MaxClePrimaire()
        {
            return (int) Math.Truncate(this.SQLMaximum(PE_ID, ""));
        }

        /// <summary>
        /// Widens the ids to long for construitConditionIn on PE_ID and selects with the resulting
        /// condition; a null array throws in Select.
        /// </summary>
        public BRIDATOEnrParam_evenement[] RecupererParamEvenements(int[] paramEvtIds)
        {
            var filtre = outilSQL.construitConditionIn(paramEvtIds.Select(id => (long)id).ToArray(), PE_ID);

            return this.RecupererParCondition(filtre);
        }

        /// <summary>
        /// Builds one filter row per family code, set on sEfCode. An empty array returns an empty
        /// result through RecupererParFiltre without querying.
        /// </summary>
        public BRIDATOEnrParam_evenement[] RecupererParamsEvenementsParFamilles(string[] codesFamilles)
        {
            var listeParamEvenements = new List<BRIDATOEnrParam_evenement>();
            foreach (var codeFamille in codesFamilles)
            {
                listeParamEvenements.Add(new BRIDATOEnrParam_evenement
                {
                    sEfCode = codeFamille
                });
            }

            return this.RecupererParFiltre(listeParamEvenements.ToArray());
        }
    }
}

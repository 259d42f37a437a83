/*
 * Reads, deletes, counts and saves rule records through the generic base table, and handles their
 * child data. Each query loads rows into the base `enregistrements` and the results are read back
 * from there, so a select must run before its read. Reading rules can also attach their
 * conditions, criteria, criterion values, calculation elements, absence rubrics and linked rules.
 * Deleting rules first clears their child rows in eleven detail tables. Saving writes a rule and
 * its children, then removes stored children that are no longer in the rule's lists. Several
 * methods use new instances on the same connection, so the records loaded in the current instance
 * are not replaced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    /// <summary>
    /// Table of rule records, keyed on `REG_ID`; only that constant is used by the code below.
    /// </summary>
    internal class BRIDATOTableRegle : BRIDATOTable<BRIDATOEnrRegle>
    {
        //Constantes des noms d'attribut "metier" de l'enregistrement
        private const string REG_ID = "REG_ID";
        private const string REG_LIBELLE = "REG_LIBELLE";
        private const string REG_I_FAMILLE = "REG_I_FAMILLE";
        private const string REG_I_TYPE = "REG_I_TYPE";
        private const string REG_DATE_DEB = "REG_DATE_DEB";
        private const string REG_DATE_FIN = "REG_DATE_FIN";
        private const string REG_B_SOUMIS_COT = "REG_B_SOUMIS_COT";
        private const string REG_I_MODE_CALCUL = "REG_I_MODE_CALCUL";
        private const string REG_B_PRORATA_ES = "REG_B_PRORATA_ES";
        private const string REG_B_PRORATA_ABS = "REG_B_PRORATA_ABS";
        private const string REG_B_PRORATA_TPS_PART = "REG_B_PRORATA_TPS_PART";
        private const string REG_LIB_BUL = "REG_LIB_BUL";
        private const string REG_B_DEPART_SAL = "REG_B_DEPART_SAL";
        private const string REG_B_BASCULE_CP = "REG_B_BASCULE_CP";
        private const string REG_B_JANVIER = "REG_B_JANVIER";
        private const string REG_B_FEVRIER = "REG_B_FEVRIER";
        private const string REG_B_MARS = "REG_B_MARS";
        private const string REG_B_AVRIL = "REG_B_AVRIL";
        private const string REG_B_MAI = "REG_B_MAI";
        private const string REG_B_JUIN = "REG_B_JUIN";
        private const string REG_B_JUILLET = "REG_B_JUILLET";
        private const string REG_B_AOUT = "REG_B_AOUT";
        private const string REG_B_SEPTEMBRE = "REG_B_SEPTEMBRE";
        private const string REG_B_OCTOBRE = "REG_B_OCTOBRE";
        private const string REG_B_NOVEMBRE = "REG_B_NOVEMBRE";
        private const string REG_B_DECEMBRE = "REG_B_DECEMBRE";
        private const string REG_ID_LIEN = "REG_ID_LIEN";
        private const string REG_I_ARRONDI = "REG_I_ARRONDI";
        private const string REG_MEMO_COMMENTAIRE = "REG_MEMO_COMMENTAIRE";
        private const string REG_I_CODE = "REG_I_CODE";
        private const string ORG_ID = "ORG_ID";
        private const string REG_B_DANS_CALCUL_HS = "REG_B_DANS_CALCUL_HS";
        private const string REG_I_CHOIX_1 = "REG_I_CHOIX_1";
        private const string REG_I_CHOIX_2 = "REG_I_CHOIX_2";
        private const string REG_B_PROV_CP = "REG_B_PROV_CP";
        private const string REG_I_APPRECIATION = "REG_I_APPRECIATION";
        private const string REG_I_MODE_CALCUL_PRORATA = "REG_I_MODE_CALCUL_PRORATA";
        private const string REG_I_TYPE_SCENARIO = "REG_I_TYPE_SCENARIO";
        private const string REG_B_AFFECT_SAL = "REG_B_AFFECT_SAL";
        private const string REG_B_DEDUCT_BUL = "REG_B_DEDUCT_BUL";
        private const string REG_I_NB_MENSUEL = "REG_I_NB_MENSUEL";
        private const string REG_I_TYPE_VALEUR = "REG_I_TYPE_VALEUR";
        private const string REG_I_CADRE = "REG_I_CADRE";
        private const string REG_B_BAIL_SAL = "REG_B_BAIL_SAL";
        private const string REG_I_OPTION_EVAL = "REG_I_OPTION_EVAL";
        private const string REG_B_NECESSITE_SERVICE = "REG_B_NECESSITE_SERVICE";
        private const string REG_B_CONJOINTS_SAL = "REG_B_CONJOINTS_SAL";
        private const string REG_B_REDEVANCE = "REG_B_REDEVANCE";
        private const string REG_B_AUTRES_CHARGES = "REG_B_AUTRES_CHARGES";
        private const string REG_B_BENEF_CP = "REG_B_BENEF_CP";
        private const string REG_B_BENEF_ABSENCES = "REG_B_BENEF_ABSENCES";
        private const string REG_DATE_VERS_ORIGINE = "REG_DATE_VERS_ORIGINE";
        private const string REG_I_TYPE_MOTEUR = "REG_I_TYPE_MOTEUR";
        private const string REG_I_TYPE_ACHAT = "REG_I_TYPE_ACHAT";
        private const string REG_DATE_MISE_CIRCU = "REG_DATE_MISE_CIRCU";
        private const string REG_LIB_RETENU_BUL = "REG_LIB_RETENU_BUL";
        private const string REG_ID_LEGAL = "REG_ID_LEGAL";
        private const string REG_I_PRORATA_TEMPS_PARTIEL = "REG_I_PRORATA_TEMPS_PARTIEL";
        private const string REG_B_MAINTIEN = "REG_B_MAINTIEN";

        /// <summary>
        /// Second instance kept for key lookups, so that a lookup does not replace the records
        /// loaded in this one; `GetTableInterne` rebuilds it when the connection changes.
        /// </summary>
        BRIDATOTableRegle tableInterne;
        public BRIDATOTableRegle(BRIDATOBddCnx bddcnx) : base(bddcnx, false) { }
        /// <summary>
        /// A call with only a connection binds to the public constructor, because C# prefers the
        /// overload that needs no default value; both pass false for the archive flag.
        /// </summary>
        internal BRIDATOTableRegle(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }

        /// <summary>
        /// Supplies the record type to the base table.
        /// </summary>
        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrRegle);
        }

        /// <summary>
        /// Each read sorts the base records by `idId` into a new array, so every `Recuperer` method
        /// returns results in id order, whatever order the query used; `OrderBy` is stable, so a
        /// `psOrderBy` only decides the order among equal ids.
        /// </summary>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrRegle[] enregistrements => base.enregistrements.OrderBy(enr => enr.idId).ToArray();

        /// <summary>
        /// Returns the base count and leaves the rows in `enregistrements`; it does not return the
        /// records as `RecupererParFiltre` does.
        /// </summary>
        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public new int SQLSelectEnregistrements(BRIDATOEnrRegle[] enrsFiltre, string psOrderBy = "",
            string psLimit = "")
        {
            return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
        }

        [Obsolete("Utiliser la méthode RecupererTous")]
        public new void recupAll()
        {
            base.recupAll();
        }


        /// <summary>
        /// Loads every row, then returns them sorted by id through the hiding property.
        /// </summary>
        public BRIDATOEnrRegle[] RecupererTous()
        {
            base.recupAll();
            return enregistrements;
        }

        /// <summary>
        /// Convenience form with no ordering or limit; calling it with no arguments returns an
        /// empty array and runs no query.
        /// </summary>
        public BRIDATOEnrRegle[] RecupererParFiltre(params BRIDATOEnrRegle[] enrsFiltre)
        {
            return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }

        public BRIDATOEnrRegle[] RecupererParFiltre(IEnumerable<BRIDATOEnrRegle> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // A null or empty filter returns an empty array and runs no query. An empty condition
            // string in `RecupererParCondition` behaves differently and loads every row.
            if (enrsFiltre == null || !enrsFiltre.Any()) return new BRIDATOEnrRegle[]{};
            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            return enregistrements ?? new BRIDATOEnrRegle[] { };
        }

        /// <summary>
        /// `condition` is a raw SQL fragment passed to the base select with no ordering or limit.
        /// `RecupererReglesDuDossier` passes an empty condition to load every row.
        /// </summary>
        public BRIDATOEnrRegle[] RecupererParCondition(string condition)
        {
            base.SQLSelectEnregistrements(condition, "", "");
            return enregistrements;
        }

        public BRIDATOEnrRegle[] RecupererParListeCles(IEnumerable<int> cles)
        {
            // The early return also matters for the string below: `Substring(1)` on an empty `ids`
            // would throw.
            if (cles == null || !cles.Any())
                return new BRIDATOEnrRegle[]{};
            string ids = "";
            foreach (var cle in cles)
            {
                // Example: keys {3, 7} build ",3,7", and `Substring(1)` gives "3,7", so the
                // condition is "(table.REG_ID IN (3,7))". Duplicate keys are kept as they are.
                ids += "," + cle;
            }

            return RecupererParCondition($"({getNomTable()}.{REG_ID} IN ({ids.Substring(1)}))");
        }

        private void SupprimerDansTablesDetails(BRIDATOEnrRegle[] enrs)
        {
            // `ids` is a deferred LINQ query, so it is evaluated again by each delete call below.
            IEnumerable<int> ids = enrs.Select(e => e.idId);
            new BRIDATOTableCondition_regle(cnx).DeleteEnregistrementsParRegles(ids);
            new BRIDATOTableRu_prorata_abs(cnx).DeleteEnregistrementsParRegles(ids);
            new BRIDATOTableRegle_contrat(cnx).DeleteEnregistrementsParRegles(ids);
            new BRIDATOTableElt_regle_calcul(cnx).DeleteEnregistrementsParRegles(ids);
            new BRIDATOTableRegle_etablissement(cnx).DeleteEnregistrementsParRegles(ids);
            new BRIDATOTableRegle_organisme(cnx).DeleteEnregistrementsParRegles(ids);
            new BRIDATOTableTaux_organisme(cnx).DeleteEnregistrementsParRegles(ids);
            new BRIDATOTableElt_regle_param(cnx).DeleteEnregistrementsParRegles(ids);
            new BRIDATOTableElt_regle_donnees(cnx).DeleteEnregistrementsParRegles(ids);
            new BRIDATOTableCheques_vacances(cnx).DeleteEnregistrementsParRegles(ids);
            new BRIDATOTableValeur_frais_pro_perso(cnx).DeleteEnregistrementsParRegles(ids);
        }

        private BRIDATOTableRegle GetTableInterne()
        {
            // Compares connections by reference, so a table made on an earlier connection is not
            // reused.
            if (tableInterne == null || tableInterne.cnx != cnx)
                tableInterne = new BRIDATOTableRegle(cnx);
            return tableInterne;
        }

        public override bool DeleteEnregistrement(BRIDATOEnrRegle enregistrement)
        {
            // A null record counts as a successful delete of nothing.
            if (enregistrement == null)
                return true;
            return DeleteEnregistrements(new[] { enregistrement });
        }

        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // Looks the key up in the internal table so that this instance's loaded records stay
            // as they are; an unknown key returns true.
            BRIDATOEnrRegle enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
            if (enr == null)
                return true;
            return DeleteEnregistrement(enr);
        }

        public override bool DeleteEnregistrements(BRIDATOEnrRegle[] enrs)
        {
            if (enrs == null || !enrs.Any())
                return true;
            // Child rows are removed before the rule rows. Calling the base delete directly would
            // leave those rows in the detail tables.
            SupprimerDansTablesDetails(enrs);
            return base.DeleteEnregistrements(enrs);
        }

        public override bool DeleteEnregistrements(string condition)
        {
            // Loads the matching rows into this instance, replacing its records, and then goes
            // through the array overload so the detail tables are cleared as well.
            BRIDATOEnrRegle[] enrs = RecupererParCondition(condition);
            if (!enrs.Any()) return true;
            return DeleteEnregistrements(enrs);
        }

        public int Compter(IEnumerable<BRIDATOEnrRegle> enrsFiltre = null)
        {
            string condition = "";
            if (enrsFiltre != null)
                foreach (var enr in enrsFiltre)
                {
                    // Each filter record becomes a parenthesised condition, and
                    // `outilSQL.ajouteCondition` joins them with OR. A null or empty list leaves
                    // the condition as "", which is passed unchanged to `SQLCompte`.
                    condition = outilSQL.ajouteCondition(condition, "(" + cnx.construitConditionFiltre(shema, enr) + ")",
                        "OR");
                }

            return SQLCompte(condition);
        }
        
        public int MaxClePrimaire()
        {
            // Truncates before converting, so a maximum of 12.9 gives 12 instead of being rounded
            // up to 13. A value beyond the range of `int` makes `Convert.ToInt32` throw
            // `OverflowException`.
            return Convert.ToInt32(Math.Truncate(SQLMaximum(REG_ID)));
        }



        public BRIDATOEnrRegle[] RecupererReglesDuDossier()
        {
            // An empty condition selects every rule, and each one then gets its cascade data.
            base.SQLSelectEnregistrements("", "", "");
            return RecupererReglesAvecDonneesCascade(enregistrements);
        }

        public BRIDATOEnrRegle[] RecupererReglesDuDossierSelonFamille(int iFamille)
        {
            return RecupererReglesAvecDonneesCascade(RecupererParFiltre(new BRIDATOEnrRegle(){iFamille = iFamille}));
        }

        public BRIDATOEnrRegle[] RecupererReglesDuDossierSelonFamilles(int[] iFamilles)
        {
            // One filter record per family. An empty array produces no filters, so the result is
            // empty and no query runs.
            List<BRIDATOEnrRegle> filtre= new List<BRIDATOEnrRegle>();
            foreach (int iFamille in iFamilles)
            {
                filtre.Add(new BRIDATOEnrRegle() {iFamille = iFamille});
            }
            return RecupererReglesAvecDonneesCascade(RecupererParFiltre(filtre.ToArray()));
        }

        public BRIDATOEnrRegle[] RecupererReglesDuDossierSelonTypes(int[] iTypes)
        {
            // Same pattern as the family version, with one filter record per type value.
            List<BRIDATOEnrRegle> filtre= new List<BRIDATOEnrRegle>();
            foreach (int iType in iTypes)
            {
                filtre.Add(new BRIDATOEnrRegle() {iType = iType});
            }
            return RecupererReglesAvecDonneesCascade(RecupererParFiltre(filtre.ToArray()));
        }

        public BRIDATOEnrRegle[] RecupererRegles(IEnumerable<int> idsRegles)
        {
            // A new table is used so that the key query does not replace this instance's records.
            BRIDATOEnrRegle[] regles = new BRIDATOTableRegle(cnx).RecupererParListeCles(idsRegles);
            return RecupererReglesAvecDonneesCascade(regles);
        }

        public BRIDATOEnrRegle RecupererRegle(int regleID)
        {
            BRIDATOEnrRegle regle = new BRIDATOTableRegle(cnx).SelectUnEnregistrement(regleID);
            // The cascade skips nulls without removing them from the array it returns. If the
            // lookup yields null, `First()` returns that null and does not throw.
            return RecupererReglesAvecDonneesCascade(new BRIDATOEnrRegle[]{regle}).First();
        }

        public BRIDATOEnrRegle[] RecupererReglesDuneRegle(int regleID)
        {
            // Returns the rules whose `idIdLien` points at `regleID`, without their cascade data.
            BRIDATOEnrRegle enrFiltre = new BRIDATOEnrRegle();
            enrFiltre.idIdLien = regleID;
            return RecupererParFiltre(new BRIDATOEnrRegle[]{enrFiltre});
        }

        private BRIDATOEnrRegle[] RecupererReglesLieesAuxRegles(int[] idsRegles)
        {
            List<BRIDATOEnrRegle> enrsFiltre = new List<BRIDATOEnrRegle>();
            foreach (int idRegle in idsRegles)
            {
                // One filter record per parent id. An empty `idsRegles` array returns an empty
                // array and runs no query.
                BRIDATOEnrRegle enr = new BRIDATOEnrRegle() { idIdLien = int.MinValue };
                enr.idIdLien = idRegle;
                enrsFiltre.Add(enr);
            }
            return RecupererParFiltre(enrsFiltre.ToArray());
        }

        /// <summary>
        /// Complète les enregistrements des règles passées en paramètre avec leurs conditions, critères, etc.
        /// </summary>
        private void RecupererCascadeRegles(BRIDATOEnrRegle[] enrsRegles)
        {
            //On retire les enregistrements vides
            enrsRegles = enrsRegles.Where(enr => enr != null).ToArray();
            // With no rules left, none of the child queries run.
            if(enrsRegles.Length == 0)
                return;
            int[] ids = enrsRegles.Select(enr => enr.idId).ToArray();

            //Récupération des conditions liées à ces règles, des critères liés à ces conditions 
            //et enfin des valeurs des critères
            BRIDATOEnrCondition_regle[] conds = new BRIDATOTableCondition_regle(cnx).RecupererParRegles(ids);
            // Each level is queried with the ids of the level above: rule ids give the conditions,
            // condition ids give the condition criteria, and criterion ids give their values.
            BRIDATOEnrCondition_critere[] condsCrit = new BRIDATOTableCondition_critere(cnx).RecupererParCondition_regles(conds.Select(cond => cond.idId).ToArray());
            BRIDATOEnrCritere_valeurs[] critsVal = new BRIDATOTableCritere_valeurs(cnx).RecupererParCondition_criteres(condsCrit.Select(condCrit => condCrit.idId).ToArray());
            //Récupération des règles de calcul
            BRIDATOEnrElt_regle_calcul[] eltRegleCalculs = new BRIDATOTableElt_regle_calcul(cnx).RecupererEltsRegsCalculsDesRegles(ids);
            //Récupération des rubriques d'absences des règles
            BRIDATOEnrRu_prorata_abs[] rubAbs = new BRIDATOTableRu_prorata_abs(cnx).RecupererParRegles(ids);
            //Récupération des règles liées
            BRIDATOEnrRegle[] reglesLiees = RecupererReglesLieesAuxRegles(ids);
            
            //Affectation des données aux règles
            foreach (BRIDATOEnrRegle enr in enrsRegles)
            {
                // Matches children to parents in memory by their foreign keys. Every rule gets new
                // arrays, empty ones where nothing matches, which replace any earlier contents.
                enr.conditions = conds.Where(cond => cond.idReg == enr.idId).ToArray();
                foreach (BRIDATOEnrCondition_regle cond in enr.conditions)
                {
                    cond.criteres = condsCrit.Where(condCrit => condCrit.idCr == cond.idId).ToArray();
                    foreach (BRIDATOEnrCondition_critere critere in cond.criteres)
                    {
                        critere.criteres_valeurs = critsVal.Where(critVal => critVal.idCri == critere.idId).ToArray();
                    }
                }
                // Linked rules are attached one level deep only; their own conditions and children
                // are not loaded.
                enr.reglesLiees = reglesLiees.Where(reg => reg.idIdLien == enr.idId).ToArray();
                enr.reglesCalcul = eltRegleCalculs.Where(elt => elt.idReg == enr.idId).ToArray();
                enr.rubriquesProrataAbs = rubAbs.Where(rub => rub.idReg == enr.idId).ToArray();
            }
        }
        
                
        /// <summary>
        /// Fills the given array in place and returns the same array, including any null entries.
        /// </summary>
        private BRIDATOEnrRegle[] RecupererReglesAvecDonneesCascade(BRIDATOEnrRegle[] regles)
        {
            RecupererCascadeRegles(regles);
            return regles;
        }


        /// <summary>
        /// The list must be the complete set of rules. Example: the stored rules have ids 1, 2 and
        /// 3, and `regles` holds 1 and 3, so rule 2 and its detail rows are deleted. An empty
        /// `regles` deletes every rule, because `All` is true on an empty list.
        /// </summary>
        public void SauvegarderRegles(BRIDATOEnrRegle[] regles)
        {
            BRIDATOTableRegle tableRegle = new BRIDATOTableRegle(cnx);
            foreach (BRIDATOEnrRegle regle in regles)
            {
                tableRegle.SauvegarderRegle(regle);
            }

            BRIDATOEnrRegle[] reglesToDel = tableRegle.RecupererReglesDuDossier().Where(b => regles.All(o => o.idId != b.idId)).ToArray();
            tableRegle.DeleteEnregistrements(reglesToDel);
        }

        public int SauvegarderRegle(BRIDATOEnrRegle regle)
        {
            if (regle == null)
                throw new Util.BRIDATOException("Règle d'usage invalide");

            // An `idId` of 0 marks the record as new. Any other value is treated as an existing
            // row, whose id may not change.
            regle.gestionEnr.bFromBDD = (regle.idId != 0);
            if (regle.gestionEnr.bFromBDD && regle.isPropertyModifiee("idId"))
            {
                throw new Util.BRIDATOException("Impossible de modifier l'ID d'une règle d'usage");
            }
            // Saved through a new table; the id of the returned record is what this method
            // returns.
            int idRegle = new BRIDATOTableRegle(cnx).SauvegardeEnregistrement(regle).idId;

            BRIDATOTableCondition_regle tableCondReg = new BRIDATOTableCondition_regle(cnx);
            if (regle.conditions != null && regle.conditions.Count() > 0)
            {
                foreach (BRIDATOEnrCondition_regle condReg in regle.conditions)
                {
                    // Each child is given the rule's `idId` before its table saves it.
                    condReg.idReg = regle.idId;
                }
                tableCondReg.SauvegarderConditionRegles(regle.conditions);
            }

            BRIDATOTableElt_regle_calcul tableEltRegCalc = new BRIDATOTableElt_regle_calcul(cnx);
            if (regle.reglesCalcul != null && regle.reglesCalcul.Count() > 0)
            {
                foreach (BRIDATOEnrElt_regle_calcul eltCalc in regle.reglesCalcul)
                {
                    eltCalc.idReg = regle.idId;
                }
                tableEltRegCalc.SauvegarderEltsRegleCalcul(regle.reglesCalcul);
            }
            
            BRIDATOTableRu_prorata_abs tableRuProAbs = new BRIDATOTableRu_prorata_abs(cnx);
            if (regle.rubriquesProrataAbs != null && regle.rubriquesProrataAbs.Count() > 0)
            {
                foreach (BRIDATOEnrRu_prorata_abs ru in regle.rubriquesProrataAbs)
                {
                    ru.idReg = regle.idId;
                }
                tableRuProAbs.SauvegarderRubsProrataAbs(regle.rubriquesProrataAbs);
            }

            // A null list leaves the stored children untouched. An empty list deletes all of them,
            // because `All` over an empty list is true, so every stored row counts as removed.
            if (regle.conditions != null)
            {
                BRIDATOEnrCondition_regle[] condReglesToDel =
                    tableCondReg.RecupererConditionsRegleDuneRegle(regle.idId);
                if (condReglesToDel != null)
                {
                    // The check runs after the save above, so the children just saved are kept as
                    // long as their ids appear in the list.
                    BRIDATOEnrCondition_regle[] enrs = condReglesToDel.Where(b => regle.conditions.All(o => o.idId != b.idId)).ToArray();
                    tableCondReg.DeleteEnregistrements(enrs);
                }
            }
            if (regle.reglesCalcul != null)
            {
                // Same clean-up for calculation elements: stored elements whose id is not in
                // `reglesCalcul` are deleted.
                BRIDATOEnrElt_regle_calcul[] eltsRegleCalcul =
                    tableEltRegCalc.RecupererEltsRegleCalculDuneRegle(regle.idId);
                if (eltsRegleCalcul != null)
                {
                    BRIDATOEnrElt_regle_calcul[] enrs = eltsRegleCalcul.Where(b => regle.reglesCalcul.All(o => o.idId != b.idId)).ToArray();
                    tableEltRegCalc.DeleteEnregistrements(enrs);
                }
            }
            if (regle.rubriquesProrataAbs != null)
            {
                // Same clean-up for absence rubrics linked to this rule.
                BRIDATOEnrRu_prorata_abs[] rusToDel =
                    tableRuProAbs.RecupererParRegle(regle.idId);
                if (rusToDel != null)
                {
                    BRIDATOEnrRu_prorata_abs[] enrs = rusToDel.Where(b => regle.rubriquesProrataAbs.All(o => o.idId != b.idId)).ToArray();
                    tableRuProAbs.DeleteEnregistrements(enrs);
                }
            }
            // Returns the id taken from the saved record, not from `regle`.
            return idRegle;
        }
    }
}

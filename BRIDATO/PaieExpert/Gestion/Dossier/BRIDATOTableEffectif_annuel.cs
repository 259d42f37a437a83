/*
 * Provides typed queries, deletes and saves for annual headcount records over the generic
 * BRIDATOTable, keyed by EFFANN_ID and kept unique on the pair of ETAB_ID and EFFANN_DATE_ANNEE.
 * Reads either build example records combined with OR or write an SQL IN condition, run the base
 * select, and then return the loaded records sorted by idId. Deletes and saves short-circuit on
 * empty input and otherwise go through the batch overloads of the base class. Both save methods
 * reject a record whose establishment and year pair already belongs to another key. Some lookups
 * run on a second instance from GetTableInterne that shares this table's connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.SQL;
using Bridato.UtilsDivers;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    internal class BRIDATOTableEffectif_annuel : BRIDATOTable<BRIDATOEnrEffectif_annuel>
    {
        private const string EFFANN_ID = "EFFANN_ID";
        private const string ETAB_ID = "ETAB_ID";
        private const string EFFANN_DATE_ANNEE = "EFFANN_DATE_ANNEE";
        private const string EFFANN_R_VAL_SS_CALCUL = "EFFANN_R_VAL_SS_CALCUL";
        private const string EFFANN_R_VAL_SS_SAISIE = "EFFANN_R_VAL_SS_SAISIE";
        private const string EFFANN_R_VAL_GLOBAL_CALCUL = "EFFANN_R_VAL_GLOBAL_CALCUL";
        private const string EFFANN_R_VAL_GLOBAL_SAISIE = "EFFANN_R_VAL_GLOBAL_SAISIE";
        private const string EFFANN_CODE_AOT = "EFFANN_CODE_AOT";
        /// <summary>
        /// A second instance on the same connection, created lazily by GetTableInterne, used for
        /// lookups made while deleting by establishment, deleting by key and saving one record.
        /// </summary>
        private BRIDATOTableEffectif_annuel tableInterne;

        /// <summary>
        /// Null or empty years fall back to every record of the establishment; otherwise one
        /// example record per year is ORed, so years a and b for establishment 3 give (3, a) OR (3,
        /// b).
        /// </summary>
        public BRIDATOEnrEffectif_annuel[] RecupererParEtabSurAnnees(int idEtab, IEnumerable<string> annees)
        {
            if (annees == null || !annees.Any())
            {
                return this.RecupererParEtablissement(idEtab);
            }

            List<BRIDATOEnrEffectif_annuel> listeFiltre = new List<BRIDATOEnrEffectif_annuel>();

            foreach (string annee in annees)
            {
                listeFiltre.Add(new BRIDATOEnrEffectif_annuel() { idEtab = idEtab, sDateAnnee = annee });
            }

            return RecupererParFiltre(listeFiltre.ToArray());
        }

        /// <summary>
        /// A call with only a connection binds to this public constructor, because C# prefers the
        /// overload that needs no omitted optional argument, so such instances are never archive
        /// tables.
        /// </summary>
        public BRIDATOTableEffectif_annuel(BRIDATOBddCnx bddcnx)
            : base(bddcnx, bArchive: false)
        {
        }
        internal BRIDATOTableEffectif_annuel(BRIDATOBddCnx bddcnx, bool barchive = false)
            : base(bddcnx, barchive)
        {
        }

        protected override System.Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrEffectif_annuel);
        }

        /// <summary>
        /// Hides the base property and returns a new array of the loaded records sorted by idId on
        /// each read, so every Recuperer method returns key order.
        /// </summary>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public BRIDATOEnrEffectif_annuel[] enregistrements
        {
            get
            {
                return base.enregistrements.OrderBy(enr => enr.idId).ToArray();
            }
        }

        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public new int SQLSelectEnregistrements(BRIDATOEnrEffectif_annuel[] enrsFiltre, string psOrderBy = "", string psLimit = "")
        {
            return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
        }

        [Obsolete("Utiliser la méthode RecupererTous")]
        public new void recupAll()
        {
            base.recupAll();
        }

        /// <summary>
        /// Récupère tous les enregistrements de la table Effectif_annuel
        /// </summary>
        /// <returns>Tableau d'enregistrements</returns>
        public BRIDATOEnrEffectif_annuel[] RecupererTous()
        {
            // Loads every row into this instance, which replaces the records it held before.
            base.recupAll();

            return this.enregistrements;
        }

        /// <summary>
        /// Récupère les enregistrements par filtre
        /// Attention : l'opérateur est un OU
        /// </summary>
        /// <param name="enrsFiltre">Filtre des enregistrements à récupérer, l'opérateur est un OU</param>
        /// <returns>Tableau d'enregistrements</returns>

        public BRIDATOEnrEffectif_annuel[] RecupererParFiltre(params BRIDATOEnrEffectif_annuel[] enrsFiltre)
        {
            return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }

        /// <summary>
        /// Récupère les enregistrements par filtre
        /// Attention : l'opérateur est un OU
        /// </summary>
        /// <param name="enrsFiltre">Filtre des enregistrements à récupérer, l'opérateur est un OU</param>
        /// <param name="psOrderBy">La clause pour l'ordre d'affichage</param>
        /// <param name="psLimit">La limite de résultat</param>
        /// <returns>Tableau d'enregistrements</returns>
        public BRIDATOEnrEffectif_annuel[] RecupererParFiltre(IEnumerable<BRIDATOEnrEffectif_annuel> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // An empty or null filter returns an empty array without querying.
            if (enrsFiltre == null || !enrsFiltre.Any())
            {
                return new BRIDATOEnrEffectif_annuel[0];
            }

            // The select fills this instance's records, which the sorted enregistrements property
            // then reads back.
            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);

            return this.enregistrements ?? new BRIDATOEnrEffectif_annuel[] { };
        }

        /// <summary>
        /// Récupère les enregistrements de la table
        /// par condition
        /// </summary>
        /// <param name="condition">La condition de selection</param>
        /// <returns>Tableau d'enregistrements</returns>
        ///
        public BRIDATOEnrEffectif_annuel[] RecupererParCondition(string condition)
        {
            // The condition is passed to the base select as raw SQL text; unlike the filter
            // variant, there is no fallback to an empty array here.
            base.SQLSelectEnregistrements(condition);

            return this.enregistrements;
        }

        /// <summary>
        /// Récupère les enregistrements par les clés primaires
        /// </summary>
        /// <param name="cles">Tableau des clés primaires, l'opérateur est un OU</param>
        /// <returns>Tableau d'enregistrements</returns>
        public BRIDATOEnrEffectif_annuel[] RecupererParListeCles(IEnumerable<int> cles)
        {
            // The empty check also protects the Substring(1) call below, which would throw on an
            // empty string.
            if (cles == null || !cles.Any())
            {
                return new BRIDATOEnrEffectif_annuel[0];
            }
            string sCondVal = string.Empty;
            foreach (var cle in cles)
            {
                // Each key adds a leading comma and Substring(1) removes the first one, so keys 4
                // and 9 give "(T.EFFANN_ID IN (4,9))", where T is getNomTable().
                sCondVal += ("," + cle.ToString());
            }

            return RecupererParCondition("(" + this.getNomTable() + "." + BRIDATOTableEffectif_annuel.EFFANN_ID + " IN (" + sCondVal.Substring(1) + "))");
        }

        /// <summary>
        /// Récupère les enregistrements par les clés étrangères Etablissement
        /// </summary>
        /// <param name="cles">Tableau d'ID de Etablissement, l'opérateur est un OU</param>
        /// <returns>Tableau d'enregistrements</returns>
        public BRIDATOEnrEffectif_annuel[] RecupererParEtablissements(IEnumerable<int> cles)
        {
            // The same IN-list building as RecupererParListeCles, applied to the ETAB_ID column.
            if (cles == null || !cles.Any())
            {
                return new BRIDATOEnrEffectif_annuel[0];
            }
            string sCondVal = string.Empty;
            foreach (var cle in cles)
            {
                sCondVal += ("," + cle.ToString());
            }

            return RecupererParCondition("(" + this.getNomTable() + "." + BRIDATOTableEffectif_annuel.ETAB_ID + " IN (" + sCondVal.Substring(1) + "))");
        }

        /// <summary>
        /// Récupère les enregistrements par la clé étrangère Etablissement
        /// </summary>
        /// <param name="cle">ID de Etablissement</param>
        /// <returns>Tableau d'enregistrements</returns>
        public BRIDATOEnrEffectif_annuel[] RecupererParEtablissement(int cle)
        {
            return RecupererParEtablissements(new int[] { cle });
        }

        /// <summary>
        /// Récupère un enregistrement par ses colonnes assujetties à une clé unique
        /// </summary>
        /// <param name="_idEtab">Colonne</param>
        /// <param name="_sDateAnnee">Colonne</param>
        public BRIDATOEnrEffectif_annuel RecupererParCleUnique(int _idEtab, System.String _sDateAnnee)
        {
            // The record first gets Int32.MinValue and a fixed text, then the requested values are
            // assigned over them; FirstOrDefault returns the single match, or null when the pair
            // has no row.
            BRIDATOEnrEffectif_annuel enr = new BRIDATOEnrEffectif_annuel() { idEtab = Int32.MinValue, sDateAnnee = "VALEUR_TMP_FICHIER_TT" };
            enr.idEtab = _idEtab;
            enr.sDateAnnee = _sDateAnnee;
            return RecupererParFiltre(new BRIDATOEnrEffectif_annuel[] { enr }).FirstOrDefault();
        }

        /// <summary>
        /// Récupère les enregistrements par les colonnes assujetties à une clé unique
        /// </summary>
        /// <param name="liste">Liste décrivant les valeurs à passer à l'enregistrement en mode un OU</param>
        /// <returns>Liste des enregistrements</returns>
        public BRIDATOEnrEffectif_annuel[] RecupererParListeCleUnique(IEnumerable<(int _idEtab, System.String _sDateAnnee)> liste)
        {

            // A null list makes Count() throw; an empty list reaches RecupererParFiltre, which
            // returns an empty array without querying.
            List<BRIDATOEnrEffectif_annuel> listeEnr = new List<BRIDATOEnrEffectif_annuel>(liste.Count());
            foreach (var item in liste)
            {
                BRIDATOEnrEffectif_annuel enr = new BRIDATOEnrEffectif_annuel() { idEtab = Int32.MinValue, sDateAnnee = "VALEUR_TMP_FICHIER_TT" };
                enr.idEtab = item._idEtab;
                enr.sDateAnnee = item._sDateAnnee;
                listeEnr.Add(enr);

            }

            return RecupererParFiltre(listeEnr.ToArray());
        }

        public bool DeleteEnregistrementsParEtablissements(IEnumerable<int> cles)
        {
            // Having nothing to delete is reported as success.
            if (cles == null || !cles.Any())
            {
                return true;
            }

            List<BRIDATOEnrEffectif_annuel> listeSelection = new List<BRIDATOEnrEffectif_annuel>(cles.Count());

            foreach (var item in cles)
            {
                // Each example record sets only idEtab, and the records are ORed, so every row of
                // any listed establishment matches.
                BRIDATOEnrEffectif_annuel enr = new BRIDATOEnrEffectif_annuel();
                enr.idEtab = item;
                listeSelection.Add(enr);
            }

            // The lookup runs on the internal instance, and the rows it finds are then deleted
            // through this instance's batch override.
            BRIDATOEnrEffectif_annuel[] enrCible = GetTableInterne().RecupererParFiltre(listeSelection.ToArray());

            if (enrCible.Length == 0)
            {
                return true;
            }

            return this.DeleteEnregistrements(enrCible);
        }

        public bool DeleteEnregistrementsParEtablissement(int cle)
        {
            return DeleteEnregistrementsParEtablissements(new int[] { cle });
        }

        private BRIDATOTableEffectif_annuel GetTableInterne()
        {
            // The instance is rebuilt when this table's connection no longer matches the one it
            // was built with, so lookups always use the current connection.
            if (this.tableInterne == null || this.tableInterne.cnx != this.cnx)
            {
                this.tableInterne = new BRIDATOTableEffectif_annuel(this.cnx);
            }

            return this.tableInterne;
        }

        public override bool DeleteEnregistrement(BRIDATOEnrEffectif_annuel enregistrement)
        {
            // A null record counts as already deleted; otherwise it is wrapped in an array so that
            // every delete goes through the batch override.
            if (enregistrement == null)
            {
                return true;
            }
            return this.DeleteEnregistrements(new BRIDATOEnrEffectif_annuel[] { enregistrement });
        }

        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // A key with no matching row returns true without deleting anything.
            var enrCible = this.GetTableInterne().SelectUnEnregistrement(clePrimaire);

            if (enrCible == null)
            {
                return true;
            }

            return this.DeleteEnregistrement(enrCible);
        }

        public override bool DeleteEnregistrements(BRIDATOEnrEffectif_annuel[] enrs)
        {
            // Null or empty arrays return true without calling the base delete.
            if (enrs == null || !enrs.Any())
            {
                return true;
            }

            return base.DeleteEnregistrements(enrs);
        }

        public override bool DeleteEnregistrements(string condition)
        {
            // The condition is first resolved to records on this instance, which replaces its
            // loaded records, and the deletion then runs on those records instead of on the raw
            // condition.
            var enrCible = this.RecupererParCondition(condition);

            if (!enrCible.Any())
            {
                return true;
            }

            return this.DeleteEnregistrements(enrCible);
        }

        public int Compter(IEnumerable<BRIDATOEnrEffectif_annuel> enrsFiltre = null)
        {
            string cond = "";
            // Each example record becomes a bracketed condition joined with OR; a null or empty
            // filter leaves an empty condition and, unlike RecupererParFiltre, still calls
            // SQLCompte.
            if (enrsFiltre != null)
            {
                foreach (BRIDATOEnrEffectif_annuel fltr in enrsFiltre)
                {
                    cond = this.outilSQL.ajouteCondition(cond, "(" + this.cnx.construitConditionFiltre(this.shema, fltr) + ")", "OR");
                }
            }

            return this.SQLCompte(cond);
        }

        public int MaxClePrimaire()
        {
            // The maximum key is truncated toward zero and cast to int, so 17.0 becomes 17.
            return (int)Math.Truncate(this.SQLMaximum(BRIDATOTableEffectif_annuel.EFFANN_ID));
        }

        public override BRIDATOEnrEffectif_annuel[] SauvegardeEnregistrements(BRIDATOEnrEffectif_annuel[] enregistrements)
        {
            // Null entries are dropped before any check, and a null array makes Where throw.
            enregistrements = enregistrements.Where(o => o != null).ToArray();

            if (!enregistrements.Any())
            {
                return new BRIDATOEnrEffectif_annuel[] { };
            }

            // Duplicates within the batch are found by grouping on "idEtab;year", so two records
            // for establishment 5 and year x share the key "5;x" and raise the exception before
            // the database is queried.
            var doublon = enregistrements.GroupBy(o => o.idEtab + ";" + o.sDateAnnee).FirstOrDefault(g => g.Count() > 1);

            if (doublon != null)
            {
                throw new ViolationCleUniqueException("Impossible de sauvegarder deux \"Effectif Annuel\" identiques ({0} / {1})", doublon.First().idEtab, doublon.First().sDateAnnee);
            }

            string condition = "";

            foreach (BRIDATOEnrEffectif_annuel enr in enregistrements)
            {
                // For each record, this matches stored rows with the same establishment and year
                // but a different EFFANN_ID, for example ((T.ETAB_ID = 5) AND (T.EFFANN_DATE_ANNEE
                // = quoted x) AND (T.EFFANN_ID<>12)); the <> check keeps a record that is being
                // updated from clashing with its own row.
                condition = this.outilSQL.ajouteCondition(condition, string.Format("(({0}.{1} = {2}) AND ({3}.{4} = {5}) AND ({6}.{7}<>{8}))",
                                this.getNomTable(), BRIDATOTableEffectif_annuel.ETAB_ID, enr.idEtab,
                                this.getNomTable(), BRIDATOTableEffectif_annuel.EFFANN_DATE_ANNEE, this.outilSQL.Quote(enr.sDateAnnee),
                                this.getNomTable(), BRIDATOTableEffectif_annuel.EFFANN_ID, enr.idId), "OR");
            }


            // This select runs on this instance, so it replaces the records this instance had
            // loaded.
            BRIDATOEnrEffectif_annuel[] enregistrmentDejaExist = RecupererParCondition(condition);


            if (enregistrmentDejaExist.Any())
            {
                string sEnrDejaExistant = "";

                // Every clashing pair is listed in the message, not only the first one.
                foreach (var item in enregistrmentDejaExist)
                {
                    sEnrDejaExistant += string.Format("({0} / {1}) ", item.idEtab, item.sDateAnnee);
                }

                throw new ViolationCleUniqueException("\"Effectif Annuel\" déjà existants : " + sEnrDejaExistant);
            }


            return base.SauvegardeEnregistrements(enregistrements);
        }

        public override BRIDATOEnrEffectif_annuel SauvegardeEnregistrement(BRIDATOEnrEffectif_annuel enregistrement)
        {
            // A null record throws when its idEtab is read. The check uses the internal instance
            // and allows the match only when it is this same record, which is what lets an update
            // go through.
            var enrDejaExist = GetTableInterne().RecupererParCleUnique(enregistrement.idEtab, enregistrement.sDateAnnee);

            if (enrDejaExist != null
                   && enrDejaExist.idId != enregistrement.idId)
            {
                throw new ViolationCleUniqueException("\"Effectif Annuel\" déjà existant ({0} / {1})", enregistrement.idEtab, enregistrement.sDateAnnee);
            }

            return base.SauvegardeEnregistrement(enregistrement);
        }

    }
}

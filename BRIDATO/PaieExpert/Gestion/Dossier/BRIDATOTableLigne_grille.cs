namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    using BRIDATO.SQL;
    using BRIDATO.Util;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Table of grid lines whose logical unique key is grid code, date, input value 1 and input
    /// value 2; both save paths refuse duplicates of that key.
    /// </summary>
    internal class BRIDATOTableLigne_grille : BRIDATOTable<BRIDATOEnrLigne_grille>
    {
        private const string LGR_ID = "LGR_ID";
        private const string LGR_DATE = "LGR_DATE";
        private const string LGR_VAL_E1 = "LGR_VAL_E1";
        private const string LGR_VAL_E2 = "LGR_VAL_E2";
        private const string LGR_R_VAL_SORTIE = "LGR_R_VAL_SORTIE";
        private const string GRI_CODE = "GRI_CODE";
        private const string LGR_VAL_SORTIE_FRACTION = "LGR_VAL_SORTIE_FRACTION";

        /// <summary>
        /// Second table instance used for lookups that must not replace the records loaded in this
        /// one.
        /// </summary>
        private BRIDATOTableLigne_grille tableInterne;

        public BRIDATOTableLigne_grille(BRIDATOBddCnx bddcnx)
            : base(bddcnx, false)
        {
        }

        internal BRIDATOTableLigne_grille(BRIDATOBddCnx bddcnx, bool barchive = false)
            : base(bddcnx, barchive)
        {
        }

        /// <summary>
        /// Renvoie le type des enregistrements pour cette classe
        /// </summary>
        /// <returns>type des enregistrements</returns>
        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrLigne_grille);
        }

        /// <summary>
        /// Liste des enregistrements.
        /// </summary>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrLigne_grille[] enregistrements
        {
            // Records are always returned sorted by LGR_ID, whatever order the query produced.
            get { return base.enregistrements.OrderBy(enr => enr.idId).ToArray() ; }
        }

        /// <summary>
        /// Sélection en fonction d'un enregistrement (non null)
        /// </summary>
        /// <param name="enrsFiltre">Tableau d'enregistrements filtre (non null).</param>
        /// <param name="psOrderBy">préciser l'ordre de la recherche</param>
        /// <param name="psLimit">limiter le nombre d'enreg de la recherche</param>
        /// <returns>Retourne le nombre d'enregistrement trouvé</returns>
        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public int SQLSelectEnregistrements(
            BRIDATOEnrLigne_grille[] enrsFiltre,
            string psOrderBy = "",
            string psLimit = "")
        {
            return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy: psOrderBy, psLimit: psLimit);
        }

        /// <summary>
        /// Récupère tous les enregistrements de la classe.
        /// </summary>
        [Obsolete("Utiliser la méthode RecupererTous")]
        public new void recupAll()
        {
            base.recupAll();
        }

        /// <summary>
        /// Récupère tous les enregistrements de la classe.
        /// </summary>
        /// <returns>Tableau des enregistrements</returns>
        public BRIDATOEnrLigne_grille[] RecupererTous()
        {
            base.recupAll();
            return this.enregistrements;
        }

        /// <summary>
        /// Recherche des enregistrements par égalité sur les champs de l'enregistrement filtre
        /// </summary>
        /// <param name="enrsFiltre">enregistrement de filtrage des enregistrements à sélectionner</param>
        /// <returns>le tableau d'enregistrements sélectionnés</returns>
        public BRIDATOEnrLigne_grille[] RecupererParFiltre(params BRIDATOEnrLigne_grille[] enrsFiltre)
        {
            return this.RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }

        /// <summary>
        /// Recherche des enregistrements par égalité sur les champs de l'enregistrement filtre
        /// </summary>
        /// <param name="enrsFiltre">enregistrement de filtrage des enregistrements à sélectionner</param>
        /// <param name="psOrderBy">Clause de tri</param>
        /// <param name="psLimit">Limite du nombre d'enregistrements</param>
        /// <returns>le tableau d'enregistrements sélectionnés</returns>
        public BRIDATOEnrLigne_grille[] RecupererParFiltre(IEnumerable<BRIDATOEnrLigne_grille> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // Without a filter the base select is never run, so an empty result is returned rather
            // than the whole table.
            if (enrsFiltre == null
                || !enrsFiltre.Any())
            {
                return new BRIDATOEnrLigne_grille[0];
            }

            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy: psOrderBy, psLimit: psLimit);

            // The null fallback keeps the result non-null for callers that enumerate it.
            return this.enregistrements ?? new BRIDATOEnrLigne_grille[0];
        }

        /// <summary>
        /// Recherche des enregistrements en fonction d'une condition en sql
        /// </summary>
        /// <param name="condition">condition de sélection en SQL</param>
        /// <returns>le tableau d'enregistrements sélectionnés</returns>
        public BRIDATOEnrLigne_grille[] RecupererParCondition(string condition)
        {
            base.SQLSelectEnregistrements(condition, psOrderBy: "", psLimit: "");

            return this.enregistrements;
        }

        /// <summary>
        /// Recherche des enregistrements par les clé primaires
        /// </summary>
        /// <param name="cles">liste des clé primaires</param>
        /// <returns>Le tableau des enregistrements</returns>
        public BRIDATOEnrLigne_grille[] RecupererParListeCles(IEnumerable<int> cles)
        {
            if (cles == null
                || !cles.Any())
            {
                return new BRIDATOEnrLigne_grille[0];
            }

            // Builds ",3,7,9" and drops the leading comma, giving "(TABLE.LGR_ID IN (3,7,9))". The
            // empty check above matters because an empty list would make Substring(1) throw.
            var condition = "";
            foreach (var id in cles)
            {
                condition += "," + id.ToString();
            }

            return this.RecupererParCondition(
                                    "(" + this.getNomTable() + "." + LGR_ID
                                    + " IN (" + condition.Substring(1) + "))");
        }

        /// <summary>
        /// Recherche des enregistrements par les codes de grille
        /// </summary>
        /// <param name="cles">liste des codes de grille</param>
        /// <returns>Le tableau des enregistrements</returns>
        public BRIDATOEnrLigne_grille[] RecupererParGrilles(IEnumerable<string> cles)
        {
            if (cles == null
                || !cles.Any())
            {
                return new BRIDATOEnrLigne_grille[0];
            }

            // One filter record per code; the filters are combined so a line matching any of the
            // codes is returned.
            var enrsFiltre = new List<BRIDATOEnrLigne_grille>(cles.Count());
            foreach (var cle in cles)
            {
                var ligneGrille = new BRIDATOEnrLigne_grille
                {
                    sGriCode = cle
                };
                enrsFiltre.Add(ligneGrille);
            }

            return this.RecupererParFiltre(enrsFiltre.ToArray());
        }

        /// <summary>
        /// Recherche des enregistrements par le code de grille
        /// </summary>
        /// <param name="cle">La grille</param>
        /// <returns>Le tableau des enregistrements</returns>
        public BRIDATOEnrLigne_grille[] RecupererParGrille(string cle)
        {
            return this.RecupererParGrilles(new[] { cle });
        }

        public BRIDATOEnrLigne_grille RecupererParCleUnique(
                  string _sGriCode
                , string _dDate
                , string _sValE1
                , string _sValE2)
        {
            // The key fields are first set to a placeholder and then to the real values, so every
            // key field is assigned a value that differs from its starting one and is logged as
            // changed. This is done so the filter matches on them even when the real value equals
            // the field's default, such as an empty string.
            var ligneGrille = new BRIDATOEnrLigne_grille
                                  {
                                      sGriCode = "VALEUR_TMP_FICHIER_TT",
                                      dDate = _dDate,
                                      sValE1 = "VALEUR_TMP_FICHIER_TT",
                                      sValE2 = "VALEUR_TMP_FICHIER_TT"
                                  };
            ligneGrille.sGriCode = _sGriCode;
            ligneGrille.sValE1 = _sValE1;
            ligneGrille.sValE2 = _sValE2;
            // Returns null when no line matches; with several matches only the first by LGR_ID is
            // returned.
            return this.RecupererParFiltre(ligneGrille).FirstOrDefault();
        }

        public BRIDATOEnrLigne_grille[] RecupererParListeCleUnique(IEnumerable<(string _sGriCode
                , string _dDate
                , string _sValE1
                , string _sValE2)> liste)
        {
            var filtre = new List<BRIDATOEnrLigne_grille>(liste.Count());
            foreach (var (_sGriCode
                , _dDate
                , _sValE1
                , _sValE2) in liste)
            {
                // Same placeholder step as RecupererParCleUnique, for each tuple; a null list
                // throws on Count().
                var ligneGrille = new BRIDATOEnrLigne_grille
                {
                    sGriCode = "VALEUR_TMP_FICHIER_TT",
                    dDate = _dDate,
                    sValE1 = "VALEUR_TMP_FICHIER_TT",
                    sValE2 = "VALEUR_TMP_FICHIER_TT"
                };
                ligneGrille.sGriCode = _sGriCode;
                ligneGrille.sValE1 = _sValE1;
                ligneGrille.sValE2 = _sValE2;
                filtre.Add(ligneGrille);
            }
            return this.RecupererParFiltre(filtre.ToArray());
        }

        /// <summary>
        /// Supprime des enregistrements en fonction des codes de grille
        /// </summary>
        /// <param name="cles">liste des codes de grille</param>
        /// <returns>Vrai si tout est ok</returns>
        public bool DeleteEnregistrementsParGrilles(IEnumerable<string> cles)
        {
            if (cles == null
                || !cles.Any())
            {
                return true;
            }

            var liste = new List<BRIDATOEnrLigne_grille>(cles.Count());

            foreach (var cle in cles)
            {
                var enr = new BRIDATOEnrLigne_grille { sGriCode = "VALEUR_TMP_FICHIER_TT" };
                enr.sGriCode = cle;
                liste.Add(enr);
            }

            // The lookup goes through the internal table so the records loaded in this instance
            // are not replaced before deletion.
            var enrs = this.GetTableInterne().RecupererParFiltre(liste.ToArray());

            if (enrs.Length == 0)
            {
                return true;
            }

            return this.DeleteEnregistrements(enrs);
        }

        /// <summary>
        /// Supprime des enregistrements en fonction d'un code de grille
        /// </summary>
        /// <param name="cle">code de grille</param>
        /// <returns>Vrai si tout est ok</returns>
        public bool DeleteEnregistrementsParGrille(string cle)
        {
            return this.DeleteEnregistrementsParGrilles(new[] { cle });
        }

        /// <summary>
        /// Permet de prépare l'utilisation de table interne pour tous les grilles et afficheur
        /// </summary>
        private BRIDATOTableLigne_grille GetTableInterne()
        {
            // The internal table is rebuilt when the connection has changed, so lookups always use
            // the current connection.
            if (this.tableInterne == null
                || this.tableInterne.cnx != this.cnx)
            {
                this.tableInterne = new BRIDATOTableLigne_grille(this.cnx);
            }
            return this.tableInterne;
        }

        /// <summary>
        /// Supprimer un enregistrement à partir de sa clé primaire simple
        /// </summary>
        /// <param name="enregistrement">Clé primaire de l'enregistrement à supprimer</param>
        /// <returns>false si l'enregistrement n'a pas été supprimé</returns>
        public override bool DeleteEnregistrement(BRIDATOEnrLigne_grille enregistrement)
        {
            if (enregistrement == null)
            {
                // A null record counts as nothing to delete and reports success.
                return true;
            }
            return this.DeleteEnregistrements(new[] { enregistrement });
        }

        /// <summary>
        /// Supprimer un enregistrement à partir de sa clé primaire
        /// </summary>
        /// <param name="clePrimaire">Clé primaire de l'enregistrement à supprimer</param>
        /// <returns>false si l'enregistrement n'a pas été supprimé</returns>
        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // Pour être certains de supprimer également dans l'archive, on récupère d'abord l'enregistrement
            var enr = this.GetTableInterne().SelectUnEnregistrement(clePrimaire, default(bool?));
            // A key that no longer exists is treated as already deleted and returns true.
            if (enr == null)
            {
                return true;
            }
            return this.DeleteEnregistrement(enr);
        }

        /// <summary>
        /// Supprimer les enregistrements donnés.
        /// </summary>
        /// <param name="enrs">Les enregistrements à supprimer</param>
        public override bool DeleteEnregistrements(BRIDATOEnrLigne_grille[] enrs)
        {
            if (enrs == null || !enrs.Any())
            {
                return true;
            }
            return base.DeleteEnregistrements(enrs);
        }

        /// <summary>
        /// Supprimer les enregistrements selon une condition SQL
        /// </summary>
        /// <param name="condition">La condition de suppression</param>
        public override bool DeleteEnregistrements(string condition)
        {
            var enr = this.RecupererParCondition(condition);
            // Loads the matching records first, so the deletion goes through the record-based path
            // instead of a plain SQL delete.
            if (!enr.Any())
            {
                return true;
            }
            return this.DeleteEnregistrements(enr);
        }

        /// <summary>
        /// Compte le nombre d'enregistrements dans la table
        /// </summary>
        /// <param name="enrsFiltre">Les enregistrements de filtrage.</param>
        /// <returns>Retourne le nombre d'enregistrements trouvés</returns>
        public int Compter(IEnumerable<BRIDATOEnrLigne_grille> enrsFiltre = null)
        {
            var condition = "";

            if (enrsFiltre != null)
            {
                foreach (var enr in enrsFiltre)
                {
                    // Each filter record becomes one parenthesised condition, combined with OR;
                    // with no filter the condition stays empty and every row is counted.
                    condition = this.outilSQL.ajouteCondition(condition, "(" + this.cnx.construitConditionFiltre(
                        this.shema,
                        enr) + ")", "OR");
                }
            }

            return this.SQLCompte(condition);
        }

        /// <summary>
        /// Récupère la clef primaire de la table (clé non calculée)
        /// </summary>
        /// <returns>Renvoie la valeur maximum de la clé primaire</returns>
        public int MaxClePrimaire()
        {
            // The maximum is truncated toward zero before the cast, e.g. 42.0 becomes 42.
            return (int)Math.Truncate(this.SQLMaximum(LGR_ID, ""));
        }

        /// <summary>
        /// Enregistre des enregistrements de cette table
        /// </summary>
        /// <param name="enregistrements">enregistrements à sauvegarde</param>
        /// <returns>Enregistrements sauvegardés</returns>
        public override BRIDATOEnrLigne_grille[] SauvegardeEnregistrements(BRIDATOEnrLigne_grille[] enregistrements)
        {
            // Null entries are dropped, and an empty batch saves nothing and returns an empty
            // array.
            enregistrements = enregistrements.Where(o => o != null).ToArray();
            if (!enregistrements.Any())
            {
                return new BRIDATOEnrLigne_grille[0];
            }

            // Duplicates inside the batch are detected first, by joining the four key fields with
            // ";", e.g. "G1;20240101;A;B". No database round trip is needed for this check.
            var doublon = enregistrements.GroupBy(o => o.sGriCode + ";"
                                                               + o.dDate + ";"
                                                               + o.sValE1 + ";"
                                                               + o.sValE2)
                                             .FirstOrDefault(g => g.Count() > 1);
            if (doublon != null)
            {
                throw new ViolationCleUniqueException(
                    @"Impossible de sauvegarder deux ""Ligne Grille"" identiques ({0} / {1} / {2} / {3})",
                    doublon.First().sGriCode,
                    doublon.First().dDate,
                    doublon.First().sValE1, 
                    doublon.First().sValE2);
            }

            var condition = "";

            foreach (var enr in enregistrements)
            {
                // For each record, looks for a stored line with the same four key values but a
                // different LGR_ID, so a record can update itself without conflicting with its own
                // row.
                condition = this.outilSQL.ajouteCondition(condition, $"(({this.getNomTable()}.{GRI_CODE} = {this.outilSQL.Quote(enr.sGriCode)}) AND ({this.getNomTable()}.{LGR_DATE} = {this.outilSQL.Quote(enr.dDate)}) AND ({this.getNomTable()}.{LGR_VAL_E1} = {this.outilSQL.Quote(enr.sValE1)}) AND ({this.getNomTable()}.{LGR_VAL_E2} = {this.outilSQL.Quote(enr.sValE2)}) AND ({this.getNomTable()}.{LGR_ID}<>{enr.idId}))", "OR");
            }

            // Every conflict found is listed in the message, and the whole batch is refused before
            // anything is written.
            var listeDoublon = this.RecupererParCondition(condition);
            if (listeDoublon.Any())
            {
                string messageErreurDoublon = "";
                foreach (var enrDoublon in listeDoublon)
                {
                    messageErreurDoublon += "(" + enrDoublon.sGriCode
                                                         + " / " + enrDoublon.dDate
                                                         + " / " + enrDoublon.sValE1
                                                         + " / " + enrDoublon.sValE2 + ") ";
                }
                throw new ViolationCleUniqueException(
                    "\"Ligne Grille\" déjà existants : " + messageErreurDoublon);
            }
            return base.SauvegardeEnregistrements(enregistrements);
        }

        /// <summary>
        /// Enregistre un enregistrement de cette table
        /// </summary>
        /// <param name="enregistrement">enregistrement à sauvegarder</param>
        /// <returns>enregistrement sauvegardé</returns>
        public override BRIDATOEnrLigne_grille SauvegardeEnregistrement(BRIDATOEnrLigne_grille enregistrement)
        {
            // The lookup uses the internal table so the check does not overwrite this instance's
            // loaded records; a null record throws here.
            var existe = GetTableInterne().RecupererParCleUnique(enregistrement.sGriCode
                        , enregistrement.dDate
                        , enregistrement.sValE1
                        , enregistrement.sValE2);
            // Matching its own row (same idId) is an update, not a conflict.
            if (existe != null
                && existe.idId != enregistrement.idId)
            {
                throw new ViolationCleUniqueException(
                    @"""Ligne Grille"" déjà existant ({0} / {1} / {2} / {3})",
                    enregistrement.sGriCode,
                    enregistrement.dDate,
                    enregistrement.sValE1,
                    enregistrement.sValE2);
            }


            return base.SauvegardeEnregistrement(enregistrement);
        }

    }
}

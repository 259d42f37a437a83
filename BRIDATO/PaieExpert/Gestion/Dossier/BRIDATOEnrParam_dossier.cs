/*
 * Reads and writes dossier settings stored as key/value rows in the PARAM_DOSSIER table:
 * BRIDATOEnrParam_dossier is one row and BRIDATOTableParam_dossier is the table wrapper. A lookup
 * builds a filter row that carries only the key and passes it to RecupererParFiltre. That method
 * runs the base select and reads the loaded rows back sorted by key. Typed helpers turn single
 * values into booleans (exactly "1" means true), numbers or a default count. Every delete path
 * goes through the array overload of DeleteEnregistrements, and a delete by primary key first
 * looks the row up on a second instance cached in tableInterne.
 */
namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    using BRIDATO.SQL;

    using System;
    using System.Linq;
    using System.Collections.Generic;

    internal class BRIDATOTableParam_dossier : BRIDATOTable<BRIDATOEnrParam_dossier>
    {
        #region champs d'enregistrement

        private const string PD_CLE = "PD_CLE";
        private const string PD_VALEUR = "PD_VALEUR";

        #endregion

        /// <summary>
        /// Second table on the same connection, created lazily by GetTableInterne and used only for
        /// the primary-key lookup in DeleteEnregistrement(object).
        /// </summary>
        private BRIDATOTableParam_dossier tableInterne;

        /// <summary>
        /// Key strings stored in PD_CLE; several of them have typed accessors further down in this
        /// class.
        /// </summary>
        public static class Constantes
        {
            public const string ModeleBulletin = "MODELE_BULLETIN";

            public const string DeductionAbs = "MODE_DEDUCTION_ABS";

            public const string MajorationHeures = "MAJORATION_HEURES";

            public const string AncienneteJrsFeries = "ANCIENNETE_JRS_FERIES";

            public const string MasseSalariale = "MASSE_SALARIALE";

            public const string DecompteJrsOuvresAbsences = "DECOMPTE_JOURS_OUVRES_ABSENCE";
            /// <summary>
            /// Not a key: this is the count RecupererDecompteJrsOuvresAbsences returns when the
            /// DECOMPTE_JOURS_OUVRES_ABSENCE row is missing.
            /// </summary>
            public const int DefautNbJoursOuvresAbsences = 5;

            public const string Note = "NOTE";

            public const string EtabCentralisateur = "ETABLISSEMENT_CENTRALISATEUR";

            public const string DossierBloquePourRestauration = "BLOQUE_ACCES_RESTAU";

            /// <summary>
            /// Permet de savoir s'il faut faire une ventilation des lignes d'OD par salarié.
            /// Cette ventilation ne sera pas faite dans l'interface utilisateur. Il est possible
            /// de le changer dans les codes comptable dynamiques ENTETEODB et LIGNEODB
            /// </summary>
            public const string VentilationODSalarie = "OD_VENTILATION_SALARIE";

            /// <summary>
            /// Permet de connaitre le journal de l'OD par défaut dans les codes comptables dynamiques ENTETEODB et LIGNEODB.
            /// Valeur renseignée pendant à l'adaptation
            /// </summary>
            public const string JournalDefautOD = "OD_JOURNAL";

            /// <summary>
            /// Permet de connaitre le journal du règlement par virement par défaut dans les codes comptables dynamiques ENTETEODB et LIGNEODB.
            /// Sert à l'export comptable sous DECfacturation.
            /// Valeur renseignée pendant à l'adaptation
            /// </summary>
            public const string JournalDefautVirement = "VIR_JOURNAL";

            /// <summary>
            /// Longueur de compte comptable.
            /// </summary>
            public const string LongueurDeCompte = "COMPTA_LONGUEUR_COMPTE";
        }

        /// <summary>
        /// Opens the table in non-archive mode. A call with only a connection resolves to this
        /// overload rather than the internal one, because C# prefers the candidate that needs no
        /// optional argument filled in.
        /// </summary>
        public BRIDATOTableParam_dossier(BRIDATOBddCnx bddcnx) : base(bddcnx, false)
        { }

        internal BRIDATOTableParam_dossier(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
        { }

        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrParam_dossier);
        }

        /// <summary>
        /// Each read sorts the rows loaded by the last select by key and returns a new array, so
        /// callers get a stable order but not a live view. The methods of this class return through
        /// this property, not through the base one.
        /// </summary>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrParam_dossier[] enregistrements
        {
            get
            {
                return base.enregistrements.OrderBy(enr => enr.sCle).ToArray();
            }
        }

        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public new int SQLSelectEnregistrements(BRIDATOEnrParam_dossier[] enrsFiltre, string psOrderBy = "", string psLimit = "")
        {
            return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
        }

        [Obsolete("Utiliser la méthode RecupererTous")]
        public new void recupAll()
        {
            base.recupAll();
        }

        /// <summary>
        /// Loads every row, then returns them sorted by key.
        /// </summary>
        public BRIDATOEnrParam_dossier[] RecupererTous()
        {
            this.recupAll();
            return this.enregistrements;
        }

        public BRIDATOEnrParam_dossier[] RecupererParFiltre(params BRIDATOEnrParam_dossier[] enrsFiltre)
        {
            return this.RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }

        /// <summary>
        /// A null or empty filter returns an empty array without querying. Otherwise the filter
        /// rows go to the base select, and the result is the freshly loaded rows re-sorted by sCle,
        /// so any order given in psOrderBy is replaced in the returned array.
        /// </summary>
        public BRIDATOEnrParam_dossier[] RecupererParFiltre(IEnumerable<BRIDATOEnrParam_dossier> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            if (enrsFiltre == null || !enrsFiltre.Any())
            {
                return new BRIDATOEnrParam_dossier[0];
            }
            
            this.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            return this.enregistrements ?? new BRIDATOEnrParam_dossier[0];
        }

        /// <summary>
        /// condition is raw SQL text passed straight to the select; the matching rows come back
        /// sorted by key.
        /// </summary>
        public BRIDATOEnrParam_dossier[] RecupererParCondition(string condition)
        {
            this.SQLSelectEnregistrements(condition, "", "");
            
            return this.enregistrements;
        }

        /// <summary>
        /// Each key becomes a filter row with only sCle set, so {"NOTE", "OD_JOURNAL"} gives two
        /// filter rows and returns the rows found for those keys. A null list stays null through
        /// the ?. operator and so yields an empty array.
        /// </summary>
        public BRIDATOEnrParam_dossier[] RecupererParListeCles(IEnumerable<string> cles)
        {
            return this.RecupererParFiltre(
                cles?.Select(c => new BRIDATOEnrParam_dossier { sCle = c }),
                "",
                ""
            );
        }

        /// <summary>
        /// Reuses the cached instance only while it shares this table's connection; if cnx has been
        /// replaced, a new instance is built so the lookup uses the current connection.
        /// </summary>
        private BRIDATOTableParam_dossier GetTableInterne()
        {
            if (this.tableInterne == null
                || this.tableInterne.cnx != this.cnx)
            {
                this.tableInterne = new BRIDATOTableParam_dossier(this.cnx);
            }
            
            return this.tableInterne;
        }

        /// <summary>
        /// A null row counts as nothing to delete and reports success.
        /// </summary>
        public override bool DeleteEnregistrement(BRIDATOEnrParam_dossier enregistrement)
        {
            if (enregistrement == null)
            {
                return true;
            }

            return this.DeleteEnregistrements(new[] { enregistrement });
        }

        /// <summary>
        /// Loads the row by primary key on the internal table. A key with no row reports success;
        /// otherwise deletion continues through the row overload.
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
        /// Null or empty input reports success without calling the base delete.
        /// </summary>
        public override bool DeleteEnregistrements(BRIDATOEnrParam_dossier[] enrs)
        {
            if (enrs == null || !enrs.Any())
            {
                return true;
            }

            return base.DeleteEnregistrements(enrs);
        }

        /// <summary>
        /// Loads the rows matching the SQL condition into this instance, then deletes that exact
        /// set; a condition that matches nothing returns true.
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
        /// The connection turns each filter row into a condition, which is wrapped in parentheses,
        /// and the pieces are joined with OR. For example, filters on the keys NOTE and OD_JOURNAL
        /// give one condition that matches either key. A null list leaves the condition empty.
        /// </summary>
        public int Compter(IEnumerable<BRIDATOEnrParam_dossier> enrsFiltre = null)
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
        /// True only when the stored value is exactly "1"; a missing row or any other text,
        /// including "true", gives false.
        /// </summary>
        public bool RecupererAncienneteJrsFeries()
        {
            var valeur = this.RecupererValeurSelonCle(Constantes.AncienneteJrsFeries);

            return valeur != null && valeur == "1";
        }

        /// <summary>
        /// A missing row passes null to TryParse, which fails, so both a missing row and an
        /// unparsable value return null.
        /// </summary>
        public double? RecupererMasseSalariale()
        {
            if (!double.TryParse(this.RecupererValeurSelonCle(Constantes.MasseSalariale), out var masseSalariale))
            {
                return null;
            }

            return masseSalariale;
        }

        /// <summary>
        /// Only updates an existing MASSE_SALARIALE row; when none exists, nothing is created and
        /// the method returns null. The amount is written with the current culture's ToString and
        /// read back from the saved row with that culture's TryParse. The result is therefore the
        /// value as stored, or null if the saved text no longer parses.
        /// </summary>
        public double? SauvegarderMasseSalariale(double masseSalariale)
        {
            var filtre = new BRIDATOEnrParam_dossier
            {
                sCle = Constantes.MasseSalariale
            };

            var enrs = this.RecupererParFiltre(filtre);
            if (!enrs.Any())
            {
                return null;
            }

            var paramDossier = enrs[0];
            paramDossier.sValeur = masseSalariale.ToString();

            var paramdossierSauvegarde = this.SauvegardeEnregistrement(paramDossier);

            if (!double.TryParse(paramdossierSauvegarde.sValeur, out masseSalariale))
            {
                return null;
            }

            return masseSalariale;
        }

        /// <summary>
        /// Returns the value of the first row found for the key, or null when there is none. An
        /// empty stored value comes back as "" rather than null, because the setter turns null into
        /// "".
        /// </summary>
        private string RecupererValeurSelonCle(string cle)
        {
            var filtre = new BRIDATOEnrParam_dossier
            {
                sCle = cle
            };

            var enrs = this.RecupererParFiltre(filtre);
            if (!enrs.Any())
            {
                return null;
            }

            return enrs.First().sValeur;
        }

        /// <summary>
        /// Every requested key appears in the result: found keys map to their stored value and
        /// missing keys to null. For example, asking for NOTE and OD_JOURNAL when only NOTE exists
        /// gives {NOTE: its value, OD_JOURNAL: null}. Passing no keys gives an empty dictionary.
        /// </summary>
        public Dictionary<string, string> RecupererValeursParCles(params string[] cles)
        {
            if (cles == null || cles.Length == 0)
            {
                return new Dictionary<string, string>();
            }

            var enrs = this.RecupererParFiltre(cles.Select(c => new BRIDATOEnrParam_dossier { sCle = c }).ToArray());
            if (!enrs.Any())
            {
                return cles.ToDictionary(c => c, c => (string)null);
            }

            var dictionnaire = enrs.ToDictionary(enr => enr.sCle, enr => enr.sValeur);
            // Starts from the rows found, then adds each requested key that has no row, with a
            // null value.
            foreach (var cle in cles)
            {
                if (dictionnaire.ContainsKey(cle))
                {
                    continue;
                }

                dictionnaire.Add(cle, null);
            }

            return dictionnaire;
        }

        public string RecupererEtabCentralisateur()
        {
            return this.RecupererValeurSelonCle(Constantes.EtabCentralisateur);
        }

        public bool RecupererDossierBloqueRestauration()
        {
            // The dossier counts as blocked only when the value is exactly "1"; a missing row
            // means not blocked.
            return this.RecupererValeurSelonCle(Constantes.DossierBloquePourRestauration) == "1";
        }

        /// <summary>
        /// Falls back to 5 when the row is missing. A stored value must be an integer string,
        /// because int.Parse throws FormatException otherwise, including on an empty value.
        /// </summary>
        public int RecupererDecompteJrsOuvresAbsences()
        {
            var nbjoursOuvres = this.RecupererValeurSelonCle(Constantes.DecompteJrsOuvresAbsences);
            if (nbjoursOuvres != null)
            {
                return int.Parse(nbjoursOuvres);
            }
     
            return Constantes.DefautNbJoursOuvresAbsences;
        }

        /// <summary>
        /// Updates the existing row, or builds a new one with this key when none is found, and then
        /// saves it. Unlike SauvegarderMasseSalariale, this method creates the missing row.
        /// </summary>
        public void SauvegarderDecompteJrsOuvresAbsences(int joursOuvres)
        {
            var filtre = new BRIDATOEnrParam_dossier
            {
                sCle = Constantes.DecompteJrsOuvresAbsences
            };

            var enrs = this.RecupererParFiltre(filtre);

            var enr = !enrs.Any()
                    ? new BRIDATOEnrParam_dossier { sCle = Constantes.DecompteJrsOuvresAbsences }
                    : enrs.First();

            enr.sValeur = joursOuvres.ToString();
            this.SauvegardeEnregistrement(enr);
        }
    }

    /// <summary>
    /// One row of PARAM_DOSSIER: a key and its text value, each capped at 100 characters by its
    /// setter.
    /// </summary>
    [BRIDATOAttributTableBdd("PARAM_DOSSIER", false, false)]
    public class BRIDATOEnrParam_dossier : BRIDATOEnr
    {
        [BRIDATOAttributRubriqueBdd("PD_CLE", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSANSOBJET, true, false, 1, 100)]
        private string private_sCle = "";
        [BRIDATOAttributRubriqueBdd("PD_VALEUR", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSANSOBJET, true, false, 1, 100)]
        private string private_sValeur = "";

        public BRIDATOEnrParam_dossier()
        { }

        /// <summary>
        /// Links the row type back to BRIDATOTableParam_dossier.
        /// </summary>
        public override Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableParam_dossier);
        }

        public override string ToString()
        {
            return this.private_sCle.ToString();
        }

        /// <summary>
        /// Null and empty both store "". Longer values are cut to their first 100 characters, so a
        /// 120-character key keeps characters 1 to 100. A change is recorded under the backing
        /// field's name only when the new value differs from the current one.
        /// </summary>
        public string sCle
        {
            get { return this.private_sCle; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";
                if (value != this.private_sCle)
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (value.Length > 100) { value = value.Substring(0,100); }
                    }
                    this.private_sCle = value;
                    this.AjouteHistoriqueModification("private_sCle");
                }
            }
        }

        /// <summary>
        /// Same rules as sCle: null becomes "", values over 100 characters are truncated, and a
        /// change is recorded only when the value differs.
        /// </summary>
        public string sValeur
        {
            get { return this.private_sValeur; }
            set
            {
                if (string.IsNullOrEmpty(value)) value = "";
                if (value != this.private_sValeur)
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (value.Length > 100) { value = value.Substring(0,100); }
                    }
                    this.private_sValeur = value;
                    this.AjouteHistoriqueModification("private_sValeur");
                }
            }
        }

        /// <summary>Clé d'un paramètre propre à une installation, nom employé par le calcul de la DSN (partie 003).</summary>
        public string sIdInstall => sCle;
    }
}

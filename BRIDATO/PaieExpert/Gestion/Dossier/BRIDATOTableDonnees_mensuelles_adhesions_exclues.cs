/*
 * Gives read, count, delete and save access to the DONNEES_MENSUELLES_ADHESIONS_EXCLUES rows, one
 * BRIDATOEnrDonnees_mensuelles_adhesions_exclues per row. Each lookup builds either filter records
 * or an SQL condition and runs the base select, which loads rows into this instance. It then
 * returns them through the enregistrements property as a fresh array sorted by idId, so each new
 * select replaces the previously loaded set. Some lookups run on a second instance from
 * GetTableInterne, so their results do not disturb this instance's loaded records. Deletes first
 * fetch the matching rows and then delete those records, and saves reject any duplicate contract,
 * AL and period triple before calling the base save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.SQL;
using Bridato.UtilsDivers;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    //--------------------------------------------------------------------------
    class BRIDATOTableDonnees_mensuelles_adhesions_exclues : BRIDATOTable<BRIDATOEnrDonnees_mensuelles_adhesions_exclues>
    {
        /// <summary>
        /// Nom de la colonne SQL correspondant au champ 'idId' (Clé primaire)
        /// </summary>
        private const string DMAE_ID = "DMAE_ID";
        /// <summary>
        /// Nom de la colonne SQL correspondant au champ 'idCtt' 
        /// </summary>
        private const string CTT_ID = "CTT_ID";
        /// <summary>
        /// Nom de la colonne SQL correspondant au champ 'idAl' 
        /// </summary>
        private const string AL_ID = "AL_ID";
        /// <summary>
        /// Nom de la colonne SQL correspondant au champ 'sPeriode' 
        /// </summary>
        private const string DMAE_PERIODE = "DMAE_PERIODE";
        /// <summary>
        /// Nom de la colonne SQL correspondant au champ 'bExclu' 
        /// </summary>
        private const string DMAE_B_EXCLU = "DMAE_B_EXCLU";

        /// <summary>
        /// A second instance on the same connection, created on demand by GetTableInterne. Lookups
        /// run through it hold their rows there rather than in this instance.
        /// </summary>
        private BRIDATOTableDonnees_mensuelles_adhesions_exclues tableInterne;

        //--------------------------------------------------------------------------
        public BRIDATOTableDonnees_mensuelles_adhesions_exclues(BRIDATOBddCnx bddcnx) : base(bddcnx, false) { }

        //--------------------------------------------------------------------------
        internal BRIDATOTableDonnees_mensuelles_adhesions_exclues(BRIDATOBddCnx bddcnx, Boolean barchive = false) : base(bddcnx, barchive) { }

        //--------------------------------------------------------------------------
        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrDonnees_mensuelles_adhesions_exclues);
        }

        public BRIDATOEnrDonnees_mensuelles_adhesions_exclues[] RecupererParContratEtPeriode(int idCtt, string periode)
        {
            // A contract of 0, or a null or empty period, returns an empty array without any
            // query.
            if (idCtt == 0 || string.IsNullOrEmpty(periode))
                return new BRIDATOEnrDonnees_mensuelles_adhesions_exclues[0];

            // The filter sets only idCtt and sPeriode through their setters; every other field
            // keeps its default.
            BRIDATOEnrDonnees_mensuelles_adhesions_exclues enrFiltre = new BRIDATOEnrDonnees_mensuelles_adhesions_exclues() { idCtt = idCtt, sPeriode = periode };

            return RecupererParFiltre(enrFiltre);
        }
        
        public void SupprimerParContratEtPeriode(int idCtt, string periode)
        {
            if (idCtt == 0 || string.IsNullOrEmpty(periode))
                return;

            // The rows are fetched on this instance, replacing its loaded records, and then
            // deleted. A contract of 0 or an empty period does nothing.
            DeleteEnregistrements(RecupererParContratEtPeriode(idCtt, periode));
        }

        //--------------------------------------------------------------------------
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrDonnees_mensuelles_adhesions_exclues[] enregistrements
        {
            // Every read sorts again and builds a new array, so records returned by the lookup
            // methods come in ascending idId order.
            get
            {
                //le ToArray est nécessaire, car on fait du delete juste après(l'énumérable invoqué par delete va être évalué avant le delete, et du coup la denière it,ération foire)
                return base.enregistrements.OrderBy(enr => enr.idId).ToArray();
            }
        }

        /// <summary>
        /// Hides the base select with new but still delegates to it, returning the base's result
        /// rather than the loaded records.
        /// </summary>
        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public new int SQLSelectEnregistrements(BRIDATOEnrDonnees_mensuelles_adhesions_exclues[] enrsFiltre, string psOrderBy = "", string psLimit = "")
        {
            return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
        }

        [Obsolete("Utiliser la méthode RecupererTous")]
        public new void recupAll()
        {
            base.recupAll();
        }

        public BRIDATOEnrDonnees_mensuelles_adhesions_exclues[] RecupererTous()
        {
            // Loads every row through the base, then returns them sorted by idId through the
            // enregistrements property.
            base.recupAll();
            return enregistrements;
        }

        public BRIDATOEnrDonnees_mensuelles_adhesions_exclues[] RecupererParFiltre(params BRIDATOEnrDonnees_mensuelles_adhesions_exclues[] enrsFiltre)
        {
            // Forwards with an empty ORDER BY text and the default limit; calling it with no
            // arguments yields an empty array.
            return RecupererParFiltre(enrsFiltre, string.Empty);
        }

        public BRIDATOEnrDonnees_mensuelles_adhesions_exclues[] RecupererParFiltre(IEnumerable<BRIDATOEnrDonnees_mensuelles_adhesions_exclues> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // A null or empty filter list returns an empty array without running the select.
            if (enrsFiltre == null || !enrsFiltre.Any())
                return new BRIDATOEnrDonnees_mensuelles_adhesions_exclues[0];

            // The count returned by the base select is not used; the rows it loads into this
            // instance are read back through the sorted property.
            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);

            return enregistrements ?? new BRIDATOEnrDonnees_mensuelles_adhesions_exclues[0];
        }

        public BRIDATOEnrDonnees_mensuelles_adhesions_exclues[] RecupererParCondition(string condition)
        {
            // The condition text goes to the base select unchanged, with no ordering or limit, and
            // the loaded rows replace any earlier ones in this instance.
            base.SQLSelectEnregistrements(condition, "", "");

            return enregistrements;
        }

        public BRIDATOEnrDonnees_mensuelles_adhesions_exclues[] RecupererParListeCles(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
                return new BRIDATOEnrDonnees_mensuelles_adhesions_exclues[0];

            string listeValeurs = "";
            foreach (int cle in cles)
            {
                listeValeurs += "," + cle.ToString();
            }

            // Substring(1) drops the leading comma. For keys 3 and 7, the list ",3,7" becomes
            // "3,7", giving the condition "(<table name>.DMAE_ID IN (3,7))".
            return RecupererParCondition("(" + getNomTable() + "." + DMAE_ID + " IN (" + listeValeurs.Substring(1) + "))");
        }

        public BRIDATOEnrDonnees_mensuelles_adhesions_exclues[] RecupererParContrats(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
                return new BRIDATOEnrDonnees_mensuelles_adhesions_exclues[0];

            string listeValeurs = "";

            foreach (int cle in cles)
            {
                listeValeurs += "," + cle.ToString();
            }

            // Built the same way as RecupererParListeCles but on CTT_ID, so every row of each
            // listed contract is returned.
            return RecupererParCondition("(" + getNomTable() + "." + CTT_ID + " IN (" + listeValeurs.Substring(1) + "))");
        }

        public BRIDATOEnrDonnees_mensuelles_adhesions_exclues[] RecupererParContrat(int cle)
        {
            return RecupererParContrats(new[] { cle });
        }

        public BRIDATOEnrDonnees_mensuelles_adhesions_exclues RecupererParCleUnique(int _idCtt, int _idAl, string _sPeriode)
        {
            // Assigning int.MinValue and a different period first makes each real assignment below
            // differ from the stored value. The setter then logs it even when the real contract or
            // AL is 0 or the period is empty.
            BRIDATOEnrDonnees_mensuelles_adhesions_exclues enrFiltre = new BRIDATOEnrDonnees_mensuelles_adhesions_exclues() { idCtt = int.MinValue, idAl = int.MinValue, sPeriode = "VALEUR_TMP_FICHIER_TT" };
            enrFiltre.idCtt = _idCtt;
            enrFiltre.idAl = _idAl;
            enrFiltre.sPeriode = _sPeriode;

            // FirstOrDefault gives null when no row matches. The unique index declared on the
            // record type covers these same three columns.
            return RecupererParFiltre(enrFiltre).FirstOrDefault();
        }

        public BRIDATOEnrDonnees_mensuelles_adhesions_exclues[] RecupererParListeCleUnique(IEnumerable<(int, int, string)> liste)
        {
            // liste must not be null and is enumerated twice, once by Count() and once by the
            // loop. Item1 is the contract, Item2 the AL and Item3 the period; an empty list ends
            // as an empty array with no query.
            List<BRIDATOEnrDonnees_mensuelles_adhesions_exclues> filtres = new List<BRIDATOEnrDonnees_mensuelles_adhesions_exclues>(liste.Count());
            foreach (var item in liste)
            {
                BRIDATOEnrDonnees_mensuelles_adhesions_exclues enrFiltre = new BRIDATOEnrDonnees_mensuelles_adhesions_exclues() { idCtt = int.MinValue, idAl = int.MinValue, sPeriode = "VALEUR_TMP_FICHIER_TT" };
                enrFiltre.idCtt = item.Item1;
                enrFiltre.idAl = item.Item2;
                enrFiltre.sPeriode = item.Item3;
                filtres.Add(enrFiltre);
            }
            return RecupererParFiltre(filtres.ToArray());
        }

        public bool DeleteEnregistrementsParContrats(IEnumerable<int> cles)
        {
            // A null or empty list counts as success, with nothing deleted.
            if (cles == null || !cles.Any())
                return true;
            List<BRIDATOEnrDonnees_mensuelles_adhesions_exclues> enrsFiltre = new List<BRIDATOEnrDonnees_mensuelles_adhesions_exclues>(cles.Count());
            foreach (int cle in cles)
            {
                BRIDATOEnrDonnees_mensuelles_adhesions_exclues enrFiltre = new BRIDATOEnrDonnees_mensuelles_adhesions_exclues() { idCtt = int.MinValue };
                // Only idCtt is set, so each filter matches on the contract; the placeholder step
                // marks even a contract of 0 as changed.
                enrFiltre.idCtt = cle;
                enrsFiltre.Add(enrFiltre);
            }
            
            // The lookup runs on the inner table, so the rows about to be deleted do not replace
            // the records loaded in this instance.
            var enrsaSupprimer = GetTableInterne().RecupererParFiltre(enrsFiltre.ToArray());
            if (enrsaSupprimer.Length == 0)
                return true;
            return DeleteEnregistrements(enrsaSupprimer);
        }

        public bool DeleteEnregistrementsParContrat(int cle)
        {
            return DeleteEnregistrementsParContrats(new[] { cle });
        }

        private BRIDATOTableDonnees_mensuelles_adhesions_exclues GetTableInterne()
        {
            // Rebuilt when missing or when this instance's cnx no longer matches the one it was
            // made with. It always comes from the public constructor, so barchive is false.
            if (tableInterne == null || tableInterne.cnx != cnx)
                tableInterne = new BRIDATOTableDonnees_mensuelles_adhesions_exclues(cnx);
            return tableInterne;
        }

        public override bool DeleteEnregistrement(BRIDATOEnrDonnees_mensuelles_adhesions_exclues enregistrement)
        {
            // Null counts as success. Otherwise the record goes through the array overload and its
            // empty check.
            if (enregistrement == null)
                return true;

            return DeleteEnregistrements(new BRIDATOEnrDonnees_mensuelles_adhesions_exclues[] { enregistrement});
        }

        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // The row is read by primary key on the inner table, and an unknown key counts as a
            // successful delete.
            var enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
            if (enr == null)
                return true;

            return DeleteEnregistrement(enr);
        }

        public override bool DeleteEnregistrements(BRIDATOEnrDonnees_mensuelles_adhesions_exclues[] enrs)
        {
            // Nothing is passed to the base when there is nothing to delete, and the result is
            // then true.
            if (enrs == null || !enrs.Any())
                return true;
            return base.DeleteEnregistrements(enrs);
        }

        public override bool DeleteEnregistrements(string condition)
        {
            // Matching rows are first loaded on this instance, replacing its records, and are then
            // deleted through the record-based overload rather than by the condition itself.
            var enrsaSupprimer = RecupererParCondition(condition);
            if (!enrsaSupprimer.Any())
                return true;
            return DeleteEnregistrements(enrsaSupprimer);
        }

        /// <summary>
        /// Renvoie le nombre d'enregistrements présents dans la table.
        /// Si la liste enrsFiltre est vide, cette fonction renvoie le nombre total d'enregistrements présents dans la tables.
        /// Sinon, elle renvoie le nombre d'enregistrements vérifiant au moins l'un des enregistrements contenus dans enrsFiltre.
        /// </summary>
        /// <param name="enrsFiltre">Une énumérations d'un ou plusieurs enregistrements.</param>
        /// <returns>Le nombre d'enregistrements présents dans la table.</returns>
        public int Compter(IEnumerable<BRIDATOEnrDonnees_mensuelles_adhesions_exclues> enrsFiltre = null)
        {
            // With null or no filters, the condition stays empty and the whole table is counted.
            // Each filter becomes a parenthesised condition from cnx.construitConditionFiltre,
            // joined to the others with OR.
            string condition = "";
            if (enrsFiltre != null)
                foreach (BRIDATOEnrDonnees_mensuelles_adhesions_exclues enr in enrsFiltre)
                    condition = outilSQL.ajouteCondition(condition, $"({cnx.construitConditionFiltre(shema, enr)})", "OR");
            return SQLCompte(condition);
        }

        /// <summary>
        /// Renvoie la valeur maximale prise par le champ DMAE_ID ou 0 si la table est vide.
        /// </summary>
        /// <returns>La valeur maximale de ce champ dans la table ou 0 si la table est vide..</returns>
        public int MaxClePrimaire()
        {
            // Math.Truncate drops any fractional part before the int cast, so 57.0 becomes 57.
            return (int)Math.Truncate(SQLMaximum(DMAE_ID));
        }

        //--------------------------------------------------------------------------
        public override BRIDATOEnrDonnees_mensuelles_adhesions_exclues[] SauvegardeEnregistrements(BRIDATOEnrDonnees_mensuelles_adhesions_exclues[] enregistrements)
        {
            //Supprimer les null du tableau
            enregistrements = enregistrements.Where(o => o != null).ToArray();
            // From here on, enregistrements is the parameter, which hides the property of that
            // name. An array holding only nulls returns empty without saving.
            if (!enregistrements.Any())
                return new BRIDATOEnrDonnees_mensuelles_adhesions_exclues[0];

            //Vérifier qu'il n'y a pas des doublons dans la liste des enregistrements à sauvegarder.
            IEnumerable<BRIDATOEnrDonnees_mensuelles_adhesions_exclues> doublons = enregistrements.GroupBy(o => o.idCtt + ";" + o.idAl + ";" + o.sPeriode).FirstOrDefault(g => g.Count() > 1);
            // Records are grouped by the text idCtt;idAl;sPeriode, so 12, 4 and "ABC123" give
            // "12;4;ABC123". The first group with two or more members stops the save, and the
            // message shows that group's first record.
            if (doublons != null)
                throw new ViolationCleUniqueException("Impossible de sauvegarder deux \"Donnees Mensuelles Adhesions Exclues\" identiques ({0} / {1} / {2})", doublons.First().idCtt, doublons.First().idAl, doublons.First().sPeriode);

            //Vérifier qu'aucun des enregistrements à sauvegarder n'entrerait en conflit avec un enregistrement déjà présent en table.
            string conditionVerif = "";
            // One condition per record is joined with OR. DMAE_ID <> idId keeps a record from
            // conflicting with its own stored row, so an update that keeps its triple passes.
            foreach (BRIDATOEnrDonnees_mensuelles_adhesions_exclues enr in enregistrements)
                conditionVerif = outilSQL.ajouteCondition(conditionVerif, $"(({getNomTable()}.{CTT_ID} = {enr.idCtt}) AND ({getNomTable()}.{AL_ID} = {enr.idAl}) AND ({getNomTable()}.{DMAE_PERIODE} = {outilSQL.Quote(enr.sPeriode)}) AND ({getNomTable()}.{DMAE_ID}<>{enr.idId}))", "OR");
            // This select runs on this instance and replaces its loaded records before the base
            // save.
            BRIDATOEnrDonnees_mensuelles_adhesions_exclues[] enrsConflits = RecupererParCondition(conditionVerif);
            if (enrsConflits.Any())
            {
                string listeCritereRedondants = "";
                foreach (var o in enrsConflits)
                {
                    listeCritereRedondants += $"({o.idCtt} / {o.idAl} / {o.sPeriode}) ";
                }
                // The message lists every conflicting row found, and nothing is saved.
                throw new ViolationCleUniqueException($"\"Donnees Mensuelles Adhesions Exclues\" déjà existants : {listeCritereRedondants}");
            }

            return base.SauvegardeEnregistrements(enregistrements);
        }

        public override BRIDATOEnrDonnees_mensuelles_adhesions_exclues SauvegardeEnregistrement(BRIDATOEnrDonnees_mensuelles_adhesions_exclues enregistrement)
        {
            //Vérifier que l'enregistrement à sauvegarder n'entrera pas en conflit avec un enregistrement déjà présent en table.
            var enr = GetTableInterne().RecupererParCleUnique(enregistrement.idCtt, enregistrement.idAl, enregistrement.sPeriode);
            // An existing row with the same triple conflicts only when its key differs. The lookup
            // runs on the inner table, so this instance's loaded records stay in place.
            if (enr != null && enr.idId != enregistrement.idId)
                throw new ViolationCleUniqueException("\"Donnees Mensuelles Adhesions Exclues\" déjà existant ({0} / {1} / {2})", enregistrement.idCtt, enregistrement.idAl, enregistrement.sPeriode);

            return base.SauvegardeEnregistrement(enregistrement);
        }
    }
}

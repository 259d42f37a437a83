/*
 * Wraps the employee table: loading rows sorted by primary key, filtering them by example records,
 * key lists or raw conditions, counting them, deleting them together with dependent rows, and
 * storing a photo per employee. Read methods first run a base select, which fills
 * base.enregistrements, and then return the enregistrements property, which sorts those rows by
 * idId. Deletes first remove rows in four detail tables linked to the employee IDs, then the
 * employee rows themselves. Deleting by key or by condition first loads the matching records, so
 * the detail cleanup has IDs to work with.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BRIDATO.SQL;
using BRIDATO.PaieExpert.Gestion.Dossier;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    /// <summary>
    /// Provides access to the Salarie table.
    /// </summary>
    class BRIDATOTableSalarie : BRIDATOTable<BRIDATOEnrSalarie>
    {
        /// <summary>
        /// Column names of the table. SAL_ID is the key read by MaxClePrimaire, and SAL_EMAIL is
        /// matched by RecupererSalarie.
        /// </summary>
        private const string SAL_ID = "SAL_ID";
        private const string SAL_TITRE = "SAL_TITRE";
        private const string SAL_MATRICULE = "SAL_MATRICULE";
        private const string SAL_NOM_USAGE = "SAL_NOM_USAGE";
        private const string SAL_PRENOM = "SAL_PRENOM";
        private const string SAL_TEL = "SAL_TEL";
        private const string SAL_EMAIL = "SAL_EMAIL";
        private const string SAL_NIR = "SAL_NIR";
        private const string SAL_NOM_NAISSANCE = "SAL_NOM_NAISSANCE";
        private const string SAL_LIEU_NAISSANCE = "SAL_LIEU_NAISSANCE";
        private const string SAL_PAYS_NAISSANCE = "SAL_PAYS_NAISSANCE";
        private const string SAL_DATE_NAISSANCE = "SAL_DATE_NAISSANCE";
        private const string SAL_DEPART_NAISSANCE = "SAL_DEPART_NAISSANCE";
        private const string SAL_PAYS_NATIO = "SAL_PAYS_NATIO";
        private const string SAL_CODE_DISTRI_ETRANGER = "SAL_CODE_DISTRI_ETRANGER";
        private const string SAL_DOMI_FISCALE = "SAL_DOMI_FISCALE";
        private const string SAL_PSEUDO_ARTISTE = "SAL_PSEUDO_ARTISTE";
        private const string SAL_NUM_IMMAT_ARTISTE = "SAL_NUM_IMMAT_ARTISTE";
        private const string SAL_NUM_LIB_VOIE = "SAL_NUM_LIB_VOIE";
        private const string SAL_CPLT_ADRESSE = "SAL_CPLT_ADRESSE";
        private const string SAL_SERVICE_DISTRI = "SAL_SERVICE_DISTRI";
        private const string SAL_CODE_POSTAL = "SAL_CODE_POSTAL";
        private const string SAL_VILLE = "SAL_VILLE";
        private const string SAL_PAYS = "SAL_PAYS";
        private const string SAL_STATUT_FISCAL_ETRANGER = "SAL_STATUT_FISCAL_ETRANGER";
        private const string SAL_CUMUL_EMPLOI_RETRAITE = "SAL_CUMUL_EMPLOI_RETRAITE";
        private const string SAL_SITU_FAM = "SAL_SITU_FAM";
        private const string SAL_MEMO_COMMENTAIRE = "SAL_MEMO_COMMENTAIRE";
        private const string SAL_NUM_TITRE_SEJOUR = "SAL_NUM_TITRE_SEJOUR";
        private const string SAL_TYPE_TITRE_SEJOUR = "SAL_TYPE_TITRE_SEJOUR";
        private const string SAL_DATE_VALID_TITRE_SEJOUR = "SAL_DATE_VALID_TITRE_SEJOUR";
        private const string SAL_REGLEMENT = "SAL_REGLEMENT";
        private const string SAL_I_NB_AYANTS_DROIT = "SAL_I_NB_AYANTS_DROIT";
        private const string SAL_I_NB_ENFANTS = "SAL_I_NB_ENFANTS";
        private const string SAL_IBAN = "SAL_IBAN";
        private const string SAL_BIC = "SAL_BIC";
        private const string SAL_STATUT_BOETH = "SAL_STATUT_BOETH";
        private const string SAL_DATE_FIN_BOETH = "SAL_DATE_FIN_BOETH";
        private const string SAL_NOTE = "SAL_NOTE";

        /// <summary>
        /// Second instance on the same connection, used by DeleteEnregistrement(object) to look up
        /// a record by key. It is created lazily by GetTableInterne.
        /// </summary>
        private BRIDATOTableSalarie tableInterne;

        public BRIDATOTableSalarie(BRIDATOBddCnx bddcnx) : base(bddcnx, false)
        {
        }

        /// <summary>
        /// Lets internal callers choose the archive flag passed to the base. The public constructor
        /// always passes false.
        /// </summary>
        internal BRIDATOTableSalarie(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
        {
        }

        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrSalarie);
        }

        /// <summary>
        /// Retourne l'ensemble des enregistrements ordonnés sur le champ SAL_ID.
        /// </summary>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public BRIDATOEnrSalarie[] enregistrements
        {
            // Builds a new array, sorted ascending by idId, from the rows of the last select on
            // each access.
            get { return base.enregistrements.OrderBy(enr => enr.idId).ToArray(); }
        }

        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        new public int SQLSelectEnregistrements(BRIDATOEnrSalarie[] enrsFiltre, string psOrderBy = "", string psLimit = "")
        {
            return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
        }

        [Obsolete("Utiliser la méthode RecupererTous")]
        new public void recupAll()
        {
            base.recupAll();
        }

        public BRIDATOEnrSalarie[] RecupererTous()
        {
            // Loads every row into base.enregistrements, then returns them through the sorted
            // property.
            base.recupAll();
            return enregistrements;
        }

        public BRIDATOEnrSalarie[] RecupererParFiltre(params BRIDATOEnrSalarie[] enrsFiltre)
        {
            return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }

        public BRIDATOEnrSalarie[] RecupererParFiltre(IEnumerable<BRIDATOEnrSalarie> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // A null or empty filter returns an empty array without querying, rather than
            // returning every row.
            if (enrsFiltre == null || !enrsFiltre.Any())
            {
                return new BRIDATOEnrSalarie[] { };
            }
            // The row count returned by the base select is discarded; the result is read back from
            // the loaded records.
            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            return enregistrements ?? new BRIDATOEnrSalarie[] { };
        }

        public BRIDATOEnrSalarie[] RecupererParCondition(string condition)
        {
            // The condition text is passed unchanged into the query, with no ordering and no
            // limit.
            base.SQLSelectEnregistrements(condition, "", "");
            return enregistrements;
        }

        public BRIDATOEnrSalarie[] RecupererParListeCles(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
            {
                return new BRIDATOEnrSalarie[] { };
            }

            // Example: keys 3 and 7 build ",3,7"; Substring(1) drops the leading comma, giving
            // "(TABLE.SAL_ID IN (3,7))" with the table name from getNomTable.
            string liste = "";
            foreach (int c in cles)
            {
                liste += "," + c;
            }

            return RecupererParCondition("(" + getNomTable() + ".SAL_ID IN (" + liste.Substring(1) + "))");
        }

        private void SupprimerDansTablesDetails(BRIDATOEnrSalarie[] enrs)
        {
            // The IDs are computed lazily, so each of the four detail deletes below enumerates
            // enrs again.
            IEnumerable<int> listeIDSalarie = enrs.Select(e => e.idId);
            new BRIDATOTableContrat(cnx).DeleteEnregistrementsParSalaries(listeIDSalarie);
            new BRIDATOTableAnciennete(cnx).DeleteEnregistrementsParSalaries(listeIDSalarie);
            new BRIDATOTableAyant_droit(cnx).DeleteEnregistrementsParSalaries(listeIDSalarie);
            new BRIDATOTableValeur_reference(cnx).DeleteEnregistrementsParSalaries(listeIDSalarie);
        }

        private BRIDATOTableSalarie GetTableInterne()
        {
            // The instance is rebuilt when none exists yet or when this table's connection has
            // changed since it was created.
            if (tableInterne == null || tableInterne.cnx != cnx)
            {
                tableInterne = new BRIDATOTableSalarie(cnx);
            }
            return tableInterne;
        }

        public override bool DeleteEnregistrement(BRIDATOEnrSalarie enregistrement)
        {
            // A null record counts as a successful delete; nothing is removed.
            if (enregistrement == null)
            {
                return true;
            }
            return DeleteEnregistrements(new[] { enregistrement });
        }

        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // Looks the key up through the second instance. A key with no row returns true, with
            // nothing deleted.
            BRIDATOEnrSalarie enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
            if (enr == null)
            {
                return true;
            }
            return DeleteEnregistrement(enr);
        }

        public override bool DeleteEnregistrements(BRIDATOEnrSalarie[] enrs)
        {
            // A null or empty array is treated as success, without touching the detail tables.
            if (enrs == null || !enrs.Any())
            {
                return true;
            }
            // Detail rows are removed before the employee rows they refer to.
            SupprimerDansTablesDetails(enrs);
            return base.DeleteEnregistrements(enrs);
        }

        public override bool DeleteEnregistrements(string condition)
        {
            // Loads the matching records so their IDs are available for the detail cleanup. When
            // nothing matches, the method returns true.
            BRIDATOEnrSalarie[] enrs = RecupererParCondition(condition);
            if (!enrs.Any())
            {
                return true;
            }
            return DeleteEnregistrements(enrs);
        }

        public int Compter(IEnumerable<BRIDATOEnrSalarie> enrsFiltre = null)
        {
            // Each filter record becomes one parenthesised condition, and the conditions are
            // joined with OR, so a row is counted if it matches any record. A null filter leaves
            // the condition empty.
            string condition = "";
            if (enrsFiltre != null)
            {
                foreach (BRIDATOEnrSalarie enr in enrsFiltre)
                {
                    condition = outilSQL.ajouteCondition(condition, "(" + cnx.construitConditionFiltre(shema, enr) + ")", "OR");
                }
            }
            return base.SQLCompte(condition);
        }

        public int MaxClePrimaire()
        {
            // The maximum of SAL_ID comes back as a numeric value. It is truncated toward zero and
            // cast to int.
            return (int)Math.Truncate(this.SQLMaximum(SAL_ID, ""));
        }

        public BRIDATOEnrSalarie RecupererSalarie(string email)
        {
            // The email is quoted by outilSQL.Quote before it is placed in the condition. A record
            // is returned only when exactly one row matches; zero or several matches give null.
            BRIDATOEnrSalarie[] enrs = RecupererParCondition(SAL_EMAIL + "=" + outilSQL.Quote(email));
            if (enrs.Length == 1)
            {
                return enrs[0];
            }
            return null;
        }

        public bool RecupererPhoto(int idSalarie, FileInfo fichierSortie)
        {
            // An existing output file is deleted first, so the Exists check after the write
            // reflects only the new content.
            if (fichierSortie.Exists)
            {
                fichierSortie.Delete();
            }

            // The id is passed as a quoted string key, and the SAL_BLOB_PHOTO column is written
            // into fichierSortie.
            if (getBlobToFileDecrypDezip(outilSQL.Quote(idSalarie.ToString()), "SAL_BLOB_PHOTO", fichierSortie))
            {
                // FileInfo caches the file state, so Refresh is needed before Exists can see the
                // file just written.
                fichierSortie.Refresh();
                return fichierSortie.Exists;
            }

            return false;
        }

        public void SauvegarderPhoto(int idSalarie, FileInfo fichier)
        {
            // Stores the file in the SAL_BLOB_PHOTO column of the row with this id; RecupererPhoto
            // reads it back.
            base.setFilecrypziptoblob(idSalarie, "SAL_BLOB_PHOTO", fichier);
        }

        public void SupprimerPhoto(int idSalarie)
        {
            // An id of 0 is ignored, and no blob is deleted.
            if (idSalarie != 0)
            {
                base.delBlob(idSalarie, "SAL_BLOB_PHOTO");
            }
        }
    }
}

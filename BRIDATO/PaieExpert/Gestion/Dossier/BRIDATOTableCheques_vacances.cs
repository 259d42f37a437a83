/*
 * Gives read, count and delete operations on CHEQUES_VACANCES rows, held as
 * BRIDATOEnrCheques_vacances records, on top of BRIDATOTable. Each select fills this instance's
 * record list, returned sorted by idId through the hiding enregistrements property, and lookups by
 * rule use REG_ID. Every delete method ends in the array overload of DeleteEnregistrements. That
 * overload first deletes the rows of the cheques vacances contract table tied to the records'
 * identifiers, then the records themselves. Lookups by key or rule that deletes need run on a
 * lazily created second instance, so the caller's list is kept.
 */
using BRIDATO.SQL;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    //------------------------------------------------
    //CLASSE BRIDATOTableCheques_vacances 
    //table correspondant à : CHEQUES_VACANCES
    //------------------------------------------------
    internal class BRIDATOTableCheques_vacances : BRIDATO.SQL.BRIDATOTable<BRIDATOEnrCheques_vacances>
    {
        /// <summary>
        /// Column names of the table; CV_ID is the column whose maximum MaxClePrimaire reads.
        /// </summary>
        private const string CV_ID = "CV_ID";
        private const string CV_R_MTT_TOT = "CV_R_MTT_TOT";
        private const string CV_R_TX_INF_PMSS = "CV_R_TX_INF_PMSS";
        private const string CV_R_MTT_INF_PMSS = "CV_R_MTT_INF_PMSS";
        private const string CV_R_TX_SUPP_PMSS = "CV_R_TX_SUPP_PMSS";
        private const string CV_R_MTT_SUPP_PMSS = "CV_R_MTT_SUPP_PMSS";
        private const string CV_R_MTT_PART = "CV_R_MTT_PART";
        private const string REG_ID = "REG_ID";

        /// <summary>
        /// Second instance on the same connection, built by GetTableInterne; its selects fill its
        /// own list, not this one's.
        /// </summary>
        private BRIDATOTableCheques_vacances tableInterne;

        //--------------------------------------------
        //Constructeur 
        //
        //Parametres :
        //  bddcnx : bddcnx de la connexion à la base de données
        //  renvoi :
        //--------------------------------------------
        public BRIDATOTableCheques_vacances(BRIDATOBddCnx bddcnx) : base(bddcnx, false) { }

        /// <summary>
        /// Lets internal callers choose the archive flag; a call with only a connection binds to
        /// the public constructor, which passes false.
        /// </summary>
        internal BRIDATOTableCheques_vacances(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }

        //--------------------------------------------
        //getTypeEnregistrement
        //precise le type enregistrement correspondant
        //Parametres :
        //Renvoi :System.Type : type de l'enregistrement
        //--------------------------------------------
        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrCheques_vacances);
        }

        //--------------------------------------------
        //Enregistrements triés par identifiant
        //Parametres :
        //Renvoi :
        //--------------------------------------------
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrCheques_vacances[] enregistrements
        {
            get
            {
                // Sorted copy by idId on each read; reordering the returned array leaves the
                // stored list unchanged.
                return base.enregistrements.OrderBy(enr => enr.idId).ToArray();
            }
        }

        //--------------------------------------------
        //Sélection des enregistrements
        //parametres :
        //      enrsFiltre: tableau des enregistrements servant au filtre (en général 1 seul)
        //      psOrderBy : ORDER BY construit à l'extérieur
        //      psLimit : LIMIT construit à l'extérieur
        //Renvoi : int, nombre d'enregistrements
        // ATTENTION : c'est la dernière liste d'enregistrement qui est conservée en mémoire 
        //--------------------------------------------
        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public int SQLSelectEnregistrements(BRIDATOEnrCheques_vacances[] enrsFiltre, string psOrderBy = "", string psLimit = "")
        {
            return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
        }

        //----------------------------------------------
        // méthode recupAll
        //      Sélection de tous les enregistrements
        // ATTENTION : c'est la dernière liste d'enregistrement qui est conservée en mémoire 
        // Paramètres : 
        // Renvoi : 
        //----------------------------------------------
        [Obsolete("Utiliser la méthode RecupererTous")]
        public new void recupAll()
        {
            base.recupAll();
        }

        public BRIDATOEnrCheques_vacances[] RecupererTous()
        {
            // Loads all rows into the in-memory list, then returns them sorted by idId.
            base.recupAll();
            return this.enregistrements;
        }

        public BRIDATOEnrCheques_vacances[] RecupererParFiltre(params BRIDATOEnrCheques_vacances[] enrsFiltre)
        {
            return RecupererParFiltre(enrsFiltre, String.Empty, String.Empty);
        }

        public BRIDATOEnrCheques_vacances[] RecupererParFiltre(IEnumerable<BRIDATOEnrCheques_vacances> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // A null or empty filter returns an empty array with no select run.
            if (enrsFiltre == null || !enrsFiltre.Any())
            {
                return new BRIDATOEnrCheques_vacances[0];
            }
            else
            {
                // The select replaces this instance's list, which is then read back as the result.
                SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
                return this.enregistrements == null ? new BRIDATOEnrCheques_vacances[0] : this.enregistrements;
            }
        }

        public BRIDATOEnrCheques_vacances[] RecupererParCondition(string condition)
        {
            SQLSelectEnregistrements(condition);

#pragma warning disable CS0618 // Le type ou le membre est obsolète
            return this.enregistrements;
#pragma warning restore CS0618 // Le type ou le membre est obsolète
        }

        public BRIDATOEnrCheques_vacances[] RecupererParListeCles(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
            {
                return new BRIDATOEnrCheques_vacances[0];
            }

            // Leading comma removed by Substring(1): keys 5 and 8 give ",5,8", then
            // "(<table>.CV_ID IN (5,8))"; the empty check above keeps Substring(1) off an empty
            // string.
            string inClause = "";
            foreach (int cle in cles)
                inClause += "," + cle.ToString();

            return RecupererParCondition("(" + this.getNomTable() + ".CV_ID IN (" + inClause.Substring(1) + "))");
        }
        public BRIDATOEnrCheques_vacances[] RecupererParRegles(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
            {
                return new BRIDATOEnrCheques_vacances[0];
            }

            // Same construction on REG_ID, e.g. rule 2 gives "(<table>.REG_ID IN (2))".
            string inClause = "";
            foreach (int cle in cles)
                inClause += "," + cle.ToString();

            return RecupererParCondition("(" + this.getNomTable() + ".REG_ID IN (" + inClause.Substring(1) + "))");
        }

        public BRIDATOEnrCheques_vacances[] RecupererParRegle(int cle)
        {
            return RecupererParRegles(new int[] { cle });
        }

        public bool DeleteEnregistrementsParRegles(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
            {
                // No rules means nothing to delete, which counts as success.
                return true;
            }


            List<BRIDATOEnrCheques_vacances> enrs = new List<BRIDATOEnrCheques_vacances>(cles.Count());
            foreach (int cle in cles)
            {
                // Int32.MinValue first makes the idReg setter see a change, so
                // AjouteHistoriqueModification("private_idReg") runs even for rule 0, the field's
                // initial value; one filter record per rule.
                BRIDATOEnrCheques_vacances enr = new BRIDATOEnrCheques_vacances { idReg = Int32.MinValue };
                enr.idReg = cle;
                enrs.Add(enr);
            }

            // Filter select on the internal instance keeps this instance's list; the records found
            // go through the array overload, so their detail rows are deleted too.
            BRIDATOEnrCheques_vacances[] todelete = GetTableInterne().RecupererParFiltre(enrs.ToArray());
            if (todelete.Length == 0)
            {
                return true;
            }

            return this.DeleteEnregistrements(todelete);
        }

        public bool DeleteEnregistrementsParRegle(int cle)
        {
            return DeleteEnregistrementsParRegles(new int[] { cle });
        }

        #region Methodes surchargées

        //--------------------------------------------
        //Supprime des enregistrements dans les tables qui ont une relation de dépendance
        //Parametres :
        //  enrs : tableau d'enregistrements à supprimer
        //Renvoi : 
        //--------------------------------------------
        private void SupprimerDansTablesDetails(BRIDATOEnrCheques_vacances[] enrs)
        {

            // Select is deferred, so identifiers are read when the detail table enumerates them;
            // records with idId 4 and 9 pass keys 4 and 9.
            IEnumerable<int> cles = enrs.Select(e => e.idId);

            // A new detail table object on this instance's connection deletes the rows tied to
            // these cheques vacances identifiers.
            new BRIDATOTableCheques_vacances_contrat(this.cnx).DeleteEnregistrementsParCheques_vacancess(cles);
        }
        #endregion

        private BRIDATOTableCheques_vacances GetTableInterne()
        {
            // Rebuilt when missing or when its cnx differs from this instance's.
            if (tableInterne == null || tableInterne.cnx != cnx)
            {
                tableInterne = new BRIDATOTableCheques_vacances(cnx);
            }
            return tableInterne;
        }

        public override bool DeleteEnregistrement(BRIDATOEnrCheques_vacances enregistrement)
        {
            if (enregistrement == null)
            {
                return true;
            }
            // Wrapped so a single delete also removes the detail rows.
            return DeleteEnregistrements(new BRIDATOEnrCheques_vacances[] { enregistrement });
        }

        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // Looked up on the internal instance; an unknown key returns true with nothing
            // deleted.
            BRIDATOEnrCheques_vacances enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
            if (enr == null)
            {
                return true;
            }
            return DeleteEnregistrement(enr);
        }

        public override bool DeleteEnregistrements(BRIDATOEnrCheques_vacances[] enrs)
        {
            // Null or empty input returns true before any detail or base delete.
            if (enrs == null || !enrs.Any())
            {
                return true;
            }
            // Detail rows are deleted before the records themselves; the single, key, rule and
            // condition deletes all reach this line.
            SupprimerDansTablesDetails(enrs);
            return base.DeleteEnregistrements(enrs);
        }

        public override bool DeleteEnregistrements(string condition)
        {
            // This select replaces this instance's record list; the matches are deleted through
            // the array overload, details included.
            BRIDATOEnrCheques_vacances[] enrs = RecupererParCondition(condition);
            if (!enrs.Any())
            {
                return true;
            }
            return this.DeleteEnregistrements(enrs);
        }

        public int Compter(IEnumerable<BRIDATOEnrCheques_vacances> enrsFiltre = null)
        {
            string condition = "";

            if (enrsFiltre != null)
            {
                foreach (BRIDATOEnrCheques_vacances enr in enrsFiltre)
                {
                    // Each filter record gives a parenthesised condition from
                    // construitConditionFiltre, OR-joined to earlier ones by ajouteCondition; a
                    // null or empty filter leaves the condition empty.
                    condition = outilSQL.ajouteCondition(condition, "(" + cnx.construitConditionFiltre(this.shema, enr) + ")", "OR");
                }
            }
            return SQLCompte(condition);
        }

        public int MaxClePrimaire()
        {
            // The decimal maximum is truncated, then converted; Decimal.ToInt32 throws
            // OverflowException outside the int range.
            return Decimal.ToInt32(Math.Truncate(this.SQLMaximum(CV_ID, "")));
        }
    }
}

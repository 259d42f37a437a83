/*
 * Gives read, count and delete operations on BULLETINS_ANNULES_OU_OUBLIES rows, held as
 * BRIDATOEnrBulletins_annules_ou_oublies records, on top of the generic BRIDATOTable base. Each
 * select fills this instance's in-memory record list, and the Recuperer methods return that list
 * sorted by idId through the hiding enregistrements property. Lookups by contract either build
 * filter records or an IN condition on CTT_ID. Every delete method here ends in the array overload
 * of DeleteEnregistrements. The lookups by key or contract that deletes need run on a second,
 * lazily created instance, so the caller's current list is not replaced.
 */
using BRIDATO.SQL;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    //------------------------------------------------
    //CLASSE BRIDATOTableBulletins_annules_ou_oublies 
    //table correspondant à : BULLETINS_ANNULES_OU_OUBLIES
    //------------------------------------------------
    internal class BRIDATOTableBulletins_annules_ou_oublies : BRIDATO.SQL.BRIDATOTable<BRIDATOEnrBulletins_annules_ou_oublies>
    {
        /// <summary>
        /// Column names of the table; BAO_ID is the column whose maximum MaxClePrimaire reads.
        /// </summary>
        private const string BAO_ID = "BAO_ID";
        private const string BAO_B_BULLETIN_OUBLIE = "BAO_B_BULLETIN_OUBLIE";
        private const string BAO_B_BULLETIN_ANTERIEUR = "BAO_B_BULLETIN_ANTERIEUR";
        private const string BAO_PERIODE_OUBLIE_A_CALCULER = "BAO_PERIODE_OUBLIE_A_CALCULER";
        private const string BAO_PERIODE_BULLETIN_ANNULATION = "BAO_PERIODE_BULLETIN_ANNULATION";
        private const string CTT_ID = "CTT_ID";

        /// <summary>
        /// Second instance on the same connection, created on demand by GetTableInterne; selects
        /// run on it fill its own record list and leave this instance's list as it was.
        /// </summary>
        private BRIDATOTableBulletins_annules_ou_oublies tableInterne;

        //--------------------------------------------
        //Constructeur 
        //
        //Parametres :
        //  bddcnx : bddcnx de la connexion à la base de données
        //  renvoi :
        //--------------------------------------------
        public BRIDATOTableBulletins_annules_ou_oublies(BRIDATOBddCnx bddcnx) : base(bddcnx, false) { }

        /// <summary>
        /// Lets internal callers choose the archive flag; a call with only a connection binds to
        /// the public constructor above, which passes false.
        /// </summary>
        internal BRIDATOTableBulletins_annules_ou_oublies(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }

        //--------------------------------------------
        //getTypeEnregistrement
        //precise le type enregistrement correspondant
        //Parametres :
        //Renvoi :System.Type : type de l'enregistrement
        //--------------------------------------------
        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrBulletins_annules_ou_oublies);
        }

        //--------------------------------------------
        //Enregistrements triés par identifiant
        //Parametres :
        //Renvoi :
        //--------------------------------------------
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrBulletins_annules_ou_oublies[] enregistrements
        {
            get
            {
                // Sorts the base list by idId on each read and returns a new array, so callers get
                // ascending keys and reordering that array does not touch the stored list.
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
        public int SQLSelectEnregistrements(BRIDATOEnrBulletins_annules_ou_oublies[] enrsFiltre, string psOrderBy = "", string psLimit = "")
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

        public BRIDATOEnrBulletins_annules_ou_oublies[] RecupererTous()
        {
            // Loads every row into the in-memory list, then returns it sorted through the
            // enregistrements property.
            base.recupAll();
            return this.enregistrements;
        }

        public BRIDATOEnrBulletins_annules_ou_oublies[] RecupererParFiltre(params BRIDATOEnrBulletins_annules_ou_oublies[] enrsFiltre)
        {
            return RecupererParFiltre(enrsFiltre, String.Empty, String.Empty);
        }

        public BRIDATOEnrBulletins_annules_ou_oublies[] RecupererParFiltre(IEnumerable<BRIDATOEnrBulletins_annules_ou_oublies> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // A null or empty filter returns an empty array without running any select.
            if (enrsFiltre == null || !enrsFiltre.Any())
            {
                return new BRIDATOEnrBulletins_annules_ou_oublies[0];
            }
            else
            {
                // The select replaces this instance's record list and the result is read back from
                // it, so a later select on the same instance replaces it again.
                SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
                return this.enregistrements == null ? new BRIDATOEnrBulletins_annules_ou_oublies[0] : this.enregistrements;
            }
        }

        public BRIDATOEnrBulletins_annules_ou_oublies[] RecupererParCondition(string condition)
        {
            SQLSelectEnregistrements(condition);

#pragma warning disable CS0618 // Le type ou le membre est obsolète
            return this.enregistrements;
#pragma warning restore CS0618 // Le type ou le membre est obsolète
        }

        public BRIDATOEnrBulletins_annules_ou_oublies[] RecupererParListeCles(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
            {
                return new BRIDATOEnrBulletins_annules_ou_oublies[0];
            }

            // The IN list is built with a leading comma that Substring(1) strips: keys 3 and 7
            // give ",3,7", then "3,7", then "(<table>.BAO_ID IN (3,7))" with the name from
            // getNomTable; the empty check above keeps Substring(1) off an empty string.
            string inClause = "";
            foreach (int cle in cles)
                inClause += "," + cle.ToString();

            return RecupererParCondition("(" + this.getNomTable() + ".BAO_ID IN (" + inClause.Substring(1) + "))");
        }
        public BRIDATOEnrBulletins_annules_ou_oublies[] RecupererParContrats(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
            {
                return new BRIDATOEnrBulletins_annules_ou_oublies[0];
            }

            // Same construction on CTT_ID: a single key 12 gives "(<table>.CTT_ID IN (12))".
            string inClause = "";
            foreach (int cle in cles)
                inClause += "," + cle.ToString();

            return RecupererParCondition("(" + this.getNomTable() + ".CTT_ID IN (" + inClause.Substring(1) + "))");
        }

        public BRIDATOEnrBulletins_annules_ou_oublies[] RecupererParContrat(int cle)
        {
            return RecupererParContrats(new int[] { cle });
        }

        public bool DeleteEnregistrementsParContrats(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
            {
                // No contracts means nothing to delete, which counts as success.
                return true;
            }


            List<BRIDATOEnrBulletins_annules_ou_oublies> enrs = new List<BRIDATOEnrBulletins_annules_ou_oublies>(cles.Count());
            foreach (int cle in cles)
            {
                // Setting idCtt to Int32.MinValue before the key makes the setter see a change
                // each time, so AjouteHistoriqueModification("private_idCtt") is called even for
                // key 0, the field's initial value; one filter record is built per contract.
                BRIDATOEnrBulletins_annules_ou_oublies enr = new BRIDATOEnrBulletins_annules_ou_oublies { idCtt = Int32.MinValue };
                enr.idCtt = cle;
                enrs.Add(enr);
            }

            // The filter select runs on the internal instance so this instance's list is kept; the
            // records found are then deleted through this instance's array overload.
            BRIDATOEnrBulletins_annules_ou_oublies[] todelete = GetTableInterne().RecupererParFiltre(enrs.ToArray());
            if (todelete.Length == 0)
            {
                return true;
            }

            return this.DeleteEnregistrements(todelete);
        }

        public bool DeleteEnregistrementsParContrat(int cle)
        {
            return DeleteEnregistrementsParContrats(new int[] { cle });
        }

        private BRIDATOTableBulletins_annules_ou_oublies GetTableInterne()
        {
            // Rebuilt when none exists yet or when the cached instance's cnx no longer matches
            // this one's.
            if (tableInterne == null || tableInterne.cnx != cnx)
            {
                tableInterne = new BRIDATOTableBulletins_annules_ou_oublies(cnx);
            }
            return tableInterne;
        }

        public override bool DeleteEnregistrement(BRIDATOEnrBulletins_annules_ou_oublies enregistrement)
        {
            if (enregistrement == null)
            {
                return true;
            }
            // Wraps the single record so it takes the same path as a batch delete.
            return DeleteEnregistrements(new BRIDATOEnrBulletins_annules_ou_oublies[] { enregistrement });
        }

        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // The key is looked up on the internal instance; a key with no row returns true
            // without deleting anything.
            BRIDATOEnrBulletins_annules_ou_oublies enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
            if (enr == null)
            {
                return true;
            }
            return DeleteEnregistrement(enr);
        }

        public override bool DeleteEnregistrements(BRIDATOEnrBulletins_annules_ou_oublies[] enrs)
        {
            // Null or empty input returns true before reaching the base delete.
            if (enrs == null || !enrs.Any())
            {
                return true;
            }

            return base.DeleteEnregistrements(enrs);
        }

        public override bool DeleteEnregistrements(string condition)
        {
            // This select replaces this instance's own record list; the rows found go to the array
            // overload.
            BRIDATOEnrBulletins_annules_ou_oublies[] enrs = RecupererParCondition(condition);
            if (!enrs.Any())
            {
                return true;
            }
            return this.DeleteEnregistrements(enrs);
        }

        public int Compter(IEnumerable<BRIDATOEnrBulletins_annules_ou_oublies> enrsFiltre = null)
        {
            string condition = "";

            if (enrsFiltre != null)
            {
                foreach (BRIDATOEnrBulletins_annules_ou_oublies enr in enrsFiltre)
                {
                    // Each filter record becomes a parenthesised condition from
                    // cnx.construitConditionFiltre and the schema, joined to the previous ones
                    // with OR by outilSQL.ajouteCondition, e.g. two records give (filter 1) OR
                    // (filter 2); a null or empty filter leaves the condition empty.
                    condition = outilSQL.ajouteCondition(condition, "(" + cnx.construitConditionFiltre(this.shema, enr) + ")", "OR");
                }
            }
            return SQLCompte(condition);
        }

        public int MaxClePrimaire()
        {
            // SQLMaximum returns a decimal; Math.Truncate drops any fraction before
            // Decimal.ToInt32, which throws OverflowException outside the int range.
            return Decimal.ToInt32(Math.Truncate(this.SQLMaximum(BAO_ID, "")));
        }
    }
}

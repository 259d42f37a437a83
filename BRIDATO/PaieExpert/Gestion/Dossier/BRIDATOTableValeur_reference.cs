/*
 * Reads, counts, deletes and saves VALEUR_REFERENCE records through the BRIDATOTable base,
 * returning results as the instance's loaded records sorted by idId. Filtered reads take sample
 * records whose modified properties carry the values to match, while key-list reads build an IN
 * condition from integers. Each delete by key first fetches the matching rows through a second
 * table instance on the same connection, then deletes exactly those rows, returning true when
 * nothing matches. Saving refuses null records and a changed idId on a record loaded from the
 * database.
 */
using BRIDATO.SQL;
using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.Util;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    class BRIDATOTableValeur_reference : BRIDATOTable<BRIDATOEnrValeur_reference>
    {
        #region constantes de noms de champs
        /// <summary>
        /// These names repeat the column names declared on the record's fields and are used to
        /// build SQL conditions, so they must change together with those attributes.
        /// </summary>
        private const string VR_ID = "VR_ID";
        private const string REF_ID = "REF_ID";
        private const string VR_PERIODE = "VR_PERIODE";
        private const string ETAB_ID = "ETAB_ID";
        private const string SAL_ID = "SAL_ID";
        private const string CTT_ID = "CTT_ID";
        private const string VR_VALEUR = "VR_VALEUR";
        private const string VR_REF_LIBELLE = "VR_REF_LIBELLE";
        private const string PC_CODE = "PC_CODE";
        private const string VR_DATE_DEB = "VR_DATE_DEB";
        private const string VR_DATE_FIN = "VR_DATE_FIN";
        private const string VR_B_MAINTIEN = "VR_B_MAINTIEN";
        #endregion

        public BRIDATOTableValeur_reference(BRIDATOBddCnx bddcnx) : base(bddcnx)
        { }

        /// <summary>
        /// A call passing only the connection binds to the public constructor, since that overload
        /// needs no default argument; this one is reached only when barchive is given.
        /// </summary>
        internal BRIDATOTableValeur_reference(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
        { }

        //Utilisé par BRIDATOTable.recupAll pour créer des enregistrements vides
        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrValeur_reference);
        }

        #region enregistrements : ne pas utiliser en externe

        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public BRIDATOEnrValeur_reference[] enregistrements
        {
            // Each read sorts the base records by idId into a new array, so callers get ascending
            // primary-key order and the result is not the stored collection itself.
            get { return base.enregistrements.OrderBy(enr => enr.idId).ToArray(); }
        }

        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public new int SQLSelectEnregistrements(BRIDATOEnrValeur_reference[] enrsFiltre, string psOrderBy = "", string psLimit = "")
        {
            return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
        }

        [Obsolete("Utiliser la méthode RecupererTous")]
        public new void recupAll()
        {
            base.recupAll();
        }

        #endregion

        #region requetes courantes : ne pas modifier ou supprimer sans avertir l'équipe BRIDATO

        public BRIDATOEnrValeur_reference[] RecupererTous()
        {
            // Loads every row through the base, then returns them through the sorted property.
            base.recupAll();
            return enregistrements;
        }

        public BRIDATOEnrValeur_reference[] RecupererParFiltre(params BRIDATOEnrValeur_reference[] enrsFiltre)
        {
            return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }

        public BRIDATOEnrValeur_reference[] RecupererParFiltre(IEnumerable<BRIDATOEnrValeur_reference> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // A null or empty filter set returns an empty array and sends no query.
            if (enrsFiltre == null || !enrsFiltre.Any()) return new BRIDATOEnrValeur_reference[0];
            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            // The ?? makes the result a non-null array even when the base holds no records.
            return enregistrements ?? new BRIDATOEnrValeur_reference[0];
        }

        public BRIDATOEnrValeur_reference[] RecupererParCondition(string condition)
        {
            // The condition text goes unchanged to the base selection, with no ordering and no
            // limit.
            SQLSelectEnregistrements(condition, "", "");
            return enregistrements;
        }

        public BRIDATOEnrValeur_reference[] RecupererParListeCles(IEnumerable<int> cles)
        {
            // The empty check must come before Substring(1), which throws on the empty string left
            // when no key is appended.
            if (cles == null || !cles.Any()) return new BRIDATOEnrValeur_reference[0];
            string strCles = "";
            foreach (int cle in cles)
                strCles += "," + cle.ToString();

            // Each key is prefixed with a comma and Substring(1) drops the first one: keys 3 and 7
            // give ",3,7", then "3,7", then "(<table name>.VR_ID IN (3,7))".
            return RecupererParCondition("(" + getNomTable() + "." + VR_ID + " IN (" + strCles.Substring(1) + "))");
        }        

        public BRIDATOEnrValeur_reference[] RecupererParContrats(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any()) return new BRIDATOEnrValeur_reference[0];
            string strCles = "";
            foreach (int cle in cles)
                strCles += "," + cle.ToString();

            // Same construction as the primary-key list, filtering on the contract column CTT_ID.
            return RecupererParCondition("(" + getNomTable() + "." + CTT_ID + " IN (" + strCles.Substring(1) + "))");
        }
        public BRIDATOEnrValeur_reference[] RecupererParContrat(int cle)
        {
            // Wraps the key in a one-element array, giving the same IN condition with a single
            // value.
            return RecupererParContrats(new int[] { cle });
        }
        public BRIDATOEnrValeur_reference[] RecupererParEtablissements(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any()) return new BRIDATOEnrValeur_reference[0];
            string strCles = "";
            foreach (int cle in cles)
                strCles += "," + cle.ToString();

            return RecupererParCondition("(" + getNomTable() + "." + ETAB_ID + " IN (" + strCles.Substring(1) + "))");
        }
        public BRIDATOEnrValeur_reference[] RecupererParEtablissement(int cle)
        {
            return RecupererParEtablissements(new int[] { cle });
        }
        public BRIDATOEnrValeur_reference[] RecupererParReferences(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any()) return new BRIDATOEnrValeur_reference[0];
            string strCles = "";
            foreach (int cle in cles)
                strCles += "," + cle.ToString();

            // Keys are enumerated twice, once by Any and once by the loop, so a lazily computed
            // sequence is evaluated twice.
            return RecupererParCondition("(" + getNomTable() + "." + REF_ID + " IN (" + strCles.Substring(1) + "))");
        }
        public BRIDATOEnrValeur_reference[] RecupererParReference(int cle)
        {
            return RecupererParReferences(new int[] { cle });
        }
        public BRIDATOEnrValeur_reference[] RecupererParSalaries(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any()) return new BRIDATOEnrValeur_reference[0];
            string strCles = "";
            foreach (int cle in cles)
                strCles += "," + cle.ToString();

            return RecupererParCondition("(" + getNomTable() + "." + SAL_ID + " IN (" + strCles.Substring(1) + "))");
        }
        public BRIDATOEnrValeur_reference[] RecupererParSalarie(int cle)
        {
            return RecupererParSalaries(new int[] { cle });
        }


        public bool DeleteEnregistrementsParContrats(IEnumerable<int> cles)
        {
            // With no keys the method returns true without touching the database.
            if (cles == null || !cles.Any()) return true;
            List<BRIDATOEnrValeur_reference> enrs = new List<BRIDATOEnrValeur_reference>(cles.Count());
            foreach (int cle in cles)
            {
                // Passing through Int32.MinValue makes the setter see a change even when cle is 0,
                // the field's initial value, so idCtt is always recorded as a modified property of
                // the filter record; a key of Int32.MinValue itself is still recorded by the first
                // assignment.
                BRIDATOEnrValeur_reference enr = new BRIDATOEnrValeur_reference { idCtt = Int32.MinValue };
                enr.idCtt = cle;
                enrs.Add(enr);
            }
            // The lookup runs on the separate instance from GetTableInterne, so the read fills
            // that instance's records rather than this one's; only the rows found are then
            // deleted.
            BRIDATOEnrValeur_reference[] enrsBdd = GetTableInterne().RecupererParFiltre(enrs.ToArray());
            // No matching rows counts as success, and the delete is skipped.
            if (enrsBdd.Length == 0) return true;
            return DeleteEnregistrements(enrsBdd);
        }

        public bool DeleteEnregistrementsParContrat(int cle)
        {
            return DeleteEnregistrementsParContrats(new int[] { cle });
        }

        public bool DeleteEnregistrementsParEtablissements(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any()) return true;
            List<BRIDATOEnrValeur_reference> enrs = new List<BRIDATOEnrValeur_reference>(cles.Count());
            foreach (int cle in cles)
            {
                // Same MinValue step as for contracts, so establishment key 0 is still recorded as
                // a filter value.
                BRIDATOEnrValeur_reference enr = new BRIDATOEnrValeur_reference { idEtab = Int32.MinValue };
                enr.idEtab = cle;
                enrs.Add(enr);
            }
            BRIDATOEnrValeur_reference[] enrsBdd = GetTableInterne().RecupererParFiltre(enrs.ToArray());
            if (enrsBdd.Length == 0) return true;
            return DeleteEnregistrements(enrsBdd);
        }

        public bool DeleteEnregistrementsParEtablissement(int cle)
        {
            return DeleteEnregistrementsParEtablissements(new int[] { cle });
        }

        public bool DeleteEnregistrementsParReferences(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any()) return true;
            List<BRIDATOEnrValeur_reference> enrs = new List<BRIDATOEnrValeur_reference>(cles.Count());
            foreach (int cle in cles)
            {
                // Same MinValue step, so reference key 0 is still recorded on idRef.
                BRIDATOEnrValeur_reference enr = new BRIDATOEnrValeur_reference { idRef = Int32.MinValue };
                enr.idRef = cle;
                enrs.Add(enr);
            }
            BRIDATOEnrValeur_reference[] enrsBdd = GetTableInterne().RecupererParFiltre(enrs.ToArray());
            if (enrsBdd.Length == 0) return true;
            return DeleteEnregistrements(enrsBdd);
        }

        public bool DeleteEnregistrementsParReference(int cle)
        {
            return DeleteEnregistrementsParReferences(new int[] { cle });
        }

        public bool DeleteEnregistrementsParSalaries(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any()) return true;
            List<BRIDATOEnrValeur_reference> enrs = new List<BRIDATOEnrValeur_reference>(cles.Count());
            foreach (int cle in cles)
            {
                // Same MinValue step, so employee key 0 is still recorded on idSal.
                BRIDATOEnrValeur_reference enr = new BRIDATOEnrValeur_reference { idSal = Int32.MinValue };
                enr.idSal = cle;
                enrs.Add(enr);
            }
            BRIDATOEnrValeur_reference[] enrsBdd = GetTableInterne().RecupererParFiltre(enrs.ToArray());
            if (enrsBdd.Length == 0) return true;
            return DeleteEnregistrements(enrsBdd);
        }

        public bool DeleteEnregistrementsParSalarie(int cle)
        {
            return DeleteEnregistrementsParSalaries(new int[] { cle });
        }

        private BRIDATOTableValeur_reference tableInterne;
        private BRIDATOTableValeur_reference GetTableInterne()
        {
            // Created lazily on first use and rebuilt whenever this table's connection differs
            // from the one it was built with, so lookups always run on the current cnx.
            if (tableInterne == null || tableInterne.cnx != cnx)
                tableInterne = new BRIDATOTableValeur_reference(cnx);
            return tableInterne;
        }

        public override bool DeleteEnregistrement(BRIDATOEnrValeur_reference enregistrement)
        {
            // A null record is treated as already deleted and returns true.
            if (enregistrement == null) return true;
            return DeleteEnregistrements(new BRIDATOEnrValeur_reference[] { enregistrement });
        }

        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // The primary key is resolved through the internal instance; an unknown key returns
            // true without deleting anything.
            BRIDATOEnrValeur_reference enrBdd = GetTableInterne().SelectUnEnregistrement(clePrimaire);
            if (enrBdd == null) return true;
            return DeleteEnregistrement(enrBdd);
        }

        public override bool DeleteEnregistrements(BRIDATOEnrValeur_reference[] enrs)
        {
            // Null or empty arrays return true before the base delete is reached.
            if (enrs == null || !enrs.Any()) return true;
            return base.DeleteEnregistrements(enrs);
        }

        public override bool DeleteEnregistrements(string condition)
        {
            // The condition is first resolved into records on this instance, so the deletion goes
            // through the array overload with its empty check.
            BRIDATOEnrValeur_reference[] enrs = RecupererParCondition(condition);
            if (!enrs.Any()) return true;
            return DeleteEnregistrements(enrs);
        }

        public int Compter(IEnumerable<BRIDATOEnrValeur_reference> enrsFiltre = null)
        {
            string strCondition = "";
            if (enrsFiltre != null)
                foreach (BRIDATOEnrValeur_reference filtre in enrsFiltre)
                    strCondition = outilSQL.ajouteCondition(strCondition, "(" + cnx.construitConditionFiltre(shema, filtre) + ")", "OR");
            return SQLCompte(strCondition);
        }

        public int MaxClePrimaire()
        {
            // SQLMaximum returns a decimal; Math.Truncate drops any fraction (41.0 gives 41) and
            // Decimal.ToInt32 throws OverflowException for a value outside the int range.
            return Decimal.ToInt32(Math.Truncate(SQLMaximum(VR_ID, "")));
        }

        #endregion

        #region requetes

        /// <summary>
        /// Retourne la liste des valeurs référence d'un contrat
        /// <param name="idContrat"> Identifiant unique du contrat dont on souhaite les valeurs de références </param>
        /// <param name="periode"> Peut être renseigné au format MMyyyy pour ne récupérer que les valeurs référence d'une période donnée </param>
        /// </summary>
        public BRIDATOEnrValeur_reference[] RecupererValeursReferenceDunContrat(int idContrat, string periode)
        {
            // idCtt goes through Int32.MinValue so contract 0 is still recorded; sPeriode is
            // recorded only when periode is non-empty, because the setter turns null into "",
            // which equals the initial value, and a longer value is cut to six characters,
            // "ABCDEFG" becoming "ABCDEF".
            BRIDATOEnrValeur_reference valeur_reference = new BRIDATOEnrValeur_reference { idCtt = Int32.MinValue };
            valeur_reference.idCtt = idContrat;
            valeur_reference.sPeriode = periode;
            return RecupererParFiltre(valeur_reference);
        }

        /// <summary>
        /// Retourne la liste des valeurs référence d'un contrat portant sur l'identifiant de valeur référence donné
        /// </summary>
        /// <param name="idContrat"> Identifiant unique du contrat dont on souhaite les valeurs de références </param>
        /// <param name="idRef"> Identifiant de valeur référence </param>
        public BRIDATOEnrValeur_reference[] RecupererValeursReferenceDunContratSelonIdRef(int idContrat, int idRef)
        {
            BRIDATOEnrValeur_reference valeur_reference = new BRIDATOEnrValeur_reference { idCtt = Int32.MinValue };
            // idRef is assigned straight from its initial value 0, so an idRef of 0 is not
            // recorded as modified on the filter record, unlike idCtt.
            valeur_reference.idCtt = idContrat;
            valeur_reference.idRef = idRef;
            return RecupererParFiltre(valeur_reference);
        }

        /// <summary>
        /// Retourne la liste des valeurs référence d'une liste de contrats portant sur la période donnée
        /// </summary>
        /// <param name="cles"> Liste des identifiants de contrats que l'on souhaite consulter </param>
        /// <param name="periode"> Période au format MMyyyy des valeurs de références souhaiées</param>
        public BRIDATOEnrValeur_reference[] RecupererParContratsSurPeriode(IEnumerable<int> cles, string periode)
        {
            // Null or empty key lists return an empty array without a query.
            if (cles == null || cles.Count() == 0) return new BRIDATOEnrValeur_reference[0];

            List<BRIDATOEnrValeur_reference> valeursReferenceFiltre = new List<BRIDATOEnrValeur_reference>(cles.Count());
            foreach (int cle in cles)
            {
                // One filter record per contract, each carrying the same period; all are sent in a
                // single RecupererParFiltre call.
                BRIDATOEnrValeur_reference valeurReference = new BRIDATOEnrValeur_reference { idCtt = Int32.MinValue };
                valeurReference.idCtt = cle;
                valeurReference.sPeriode = periode;
                valeursReferenceFiltre.Add(valeurReference);
            }
                
            return RecupererParFiltre(valeursReferenceFiltre.ToArray());
        } 

        #endregion

        #region sauvegarde

        /// <summary>
        /// Sauvegarde une valeur référence
        /// </summary>
        /// <param name="valeurReference">Valeur référence à sauvegarder</param>
        /// <exception cref="BRIDATO.Util.BRIDATOException">Si la valeur référence est null ou si l'on tente de modifier un ID de valeur référence existant</exception>
        public void SauvegarderValeurReference(BRIDATOEnrValeur_reference valeurReference)
        {
            if (valeurReference == null)
                throw new BRIDATOException("Valeur référence invalide");
            // An ID change is rejected only for records loaded from the database; a new record may
            // have idId set before saving.
            if (valeurReference.gestionEnr.bFromBDD && valeurReference.isPropertyModifiee("idId"))
                throw new BRIDATOException("Impossible de modifier l'ID d'une valeur référence");
            // The save runs through a new table instance on the same connection, not through this
            // instance.
            new BRIDATOTableValeur_reference(cnx).SauvegardeEnregistrement(valeurReference);
        }

        /// <summary>
        /// Sauvegarde un tableau de valeur référence
        /// </summary>
        /// <param name="valeursReference">Valeurs référence à sauvegarder</param>
        /// <exception cref="BRIDATO.Util.BRIDATOException">Si la valeur référence est null ou si l'on tente de modifier un ID de valeur référence existant</exception>
        public void SauvegarderValeursReference(BRIDATOEnrValeur_reference[] valeursReference)
        {
            // Records are saved one by one, so an exception on a null element leaves the earlier
            // ones saved; a null array makes foreach throw NullReferenceException.
            foreach (BRIDATOEnrValeur_reference valeurReference in valeursReference)
                SauvegarderValeurReference(valeurReference);
        }
        #endregion

    }
}

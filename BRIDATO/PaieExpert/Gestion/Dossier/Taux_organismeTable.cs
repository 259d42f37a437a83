using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    #region CodeGenere
    /// <summary>
    /// Table gérant les instances de BRIDATOEnrTaux_organisme.
    /// </summary>
    class BRIDATOTableTaux_organisme : BRIDATO.SQL.BRIDATOTable<BRIDATOEnrTaux_organisme>
    {
        /// <summary>Colonne du SGBD</summary>
        private const string TO_ID = "TO_ID";
        /// <summary>Colonne du SGBD</summary>
        private const string TTO_ID = "TTO_ID";
        /// <summary>Colonne du SGBD</summary>
        private const string REG_ID = "REG_ID";
        /// <summary>Colonne du SGBD</summary>
        private const string TO_DATE_DEB = "TO_DATE_DEB";
        /// <summary>Colonne du SGBD</summary>
        private const string TO_LIBELLE = "TO_LIBELLE";
        /// <summary>Colonne du SGBD</summary>
        private const string TO_R_TAUX_GLOBAL = "TO_R_TAUX_GLOBAL";
        /// <summary>Colonne du SGBD</summary>
        private const string TO_R_TAUX_PAT = "TO_R_TAUX_PAT";
        /// <summary>Colonne du SGBD</summary>
        private const string TO_R_REPARTITION_PAT = "TO_R_REPARTITION_PAT";
        /// <summary>Colonne du SGBD</summary>
        private const string TO_FAMILLE_ORG = "TO_FAMILLE_ORG";
        /// <summary>Table de travail pour les fonctions internes</summary>
        private BRIDATOTableTaux_organisme tableInterne;

        /// <summary>Contructeur
        /// </summary>
        public BRIDATOTableTaux_organisme(BRIDATO.SQL.BRIDATOBddCnx bddcnx) : base(bddcnx)
        {

        }
        
        /// <summary>Constructeur avec indication de l'archive
        /// </summary>
        internal BRIDATOTableTaux_organisme(BRIDATO.SQL.BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
        {

        }

        /// <summary>
        /// Retourne le type d'enregistrements contenus dans la table
        /// </summary>
        /// <returns>Type d'enregistrements</returns>
        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrTaux_organisme);
        }

        /// <summary>
        /// Retourne le tableau des enregistrements qui ont été récupérés.
        /// </summary>
        /// <returns>Un tableau d'enregistrements de type BRIDATOEnrTaux_organisme.</returns>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même", false)]
        new public BRIDATOEnrTaux_organisme[] enregistrements
        {
            get
            {
                // Results come back sorted by TO_ID whatever order the base table holds them in,
                // so callers get a stable order. Every call builds a new array, so changing it
                // does not touch the base collection.
                return base.enregistrements.OrderBy(enr => enr.idId).ToArray();
            }
        }

        /// <summary>
        /// Recupère l'ensemble des enregistrements correspondant aux enregistrements filtre.
        /// </summary>
        /// <param name="enrsFiltre">les enregistrements filtres</param>
        /// <param name="psOrderBy">Clause de tri des résultats</param>
        /// <param name="psLimit">Limiter le nombre de résultats</param>
        /// <returns>Le nombre d'enregistrements récupérés</returns>
        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        new public int SQLSelectEnregistrements(BRIDATOEnrTaux_organisme[] enrsFiltre, string psOrderBy = "", string psLimit = "")
        {
            return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
        }

        /// <summary>Methode pour la recuperation de toutes les données
        /// </summary>
        [Obsolete("Utiliser la méthode RecupererTous")]
        new public void recupAll()
        {
            base.recupAll();
        }

        /// <summary>
        /// Recupère l'ensemble des enregistrements de la table.
        /// </summary>
        /// <returns>Un tableau d'enregistrement de type BRIDATOEnrTaux_organisme</returns>
        public BRIDATOEnrTaux_organisme[] RecupererTous()
        {
            base.recupAll();
            return enregistrements;
        }

        /// <summary>
        /// Recupère l'ensemble des enregistrements correspondant aux enregistrements filtre.
        /// </summary>
        /// <param name="enrsFiltre">les enregistrements filtres</param>
        /// <returns>Un tableau d'enregistrement de type BRIDATOEnrTaux_organisme</returns>
        public BRIDATOEnrTaux_organisme[] RecupererParFiltre(params BRIDATOEnrTaux_organisme[] enrsFiltre)
        {
            return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }

        /// <summary>
        /// Recupère l'ensemble des enregistrements correspondant aux enregistrements filtre.
        /// </summary>
        /// <param name="enrsFiltre">les enregistrements filtres</param>
        /// <param name="psOrderBy">Clause de tri des résultats</param>
        /// <param name="psLimit">Limiter le nombre de résultats</param>
        /// <returns>Un tableau d'enregistrement de type BRIDATOEnrTaux_organisme</returns>
        public BRIDATOEnrTaux_organisme[] RecupererParFiltre(IEnumerable<BRIDATOEnrTaux_organisme> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // A null or empty filter returns an empty array without querying. Passing no filter
            // therefore never means "all rows"; RecupererTous covers that.
            if (enrsFiltre == null || !enrsFiltre.Any())
                return new BRIDATOEnrTaux_organisme[0];

            // The filter records are matched against the database by the base class, and their
            // results replace what this table instance held before.
            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            // Falls back to an empty array so callers never get null, even when the base select
            // found nothing.
            return enregistrements ?? new BRIDATOEnrTaux_organisme[0];
        }

        /// <summary>
        /// Recupère l'ensemble des enregistrements correspondant à la condition.
        /// </summary>
        /// <param name="condition">Condition SQL</param>
        /// <returns>Un tableau d'enregistrement de type BRIDATOEnrTaux_organisme</returns>
        public BRIDATOEnrTaux_organisme[] RecupererParCondition(string condition)
        {
            base.SQLSelectEnregistrements(condition, "", "");
            return enregistrements;
        }

        /// <summary>
        /// Recupère l'ensemble des enregistrements correspondant aux TO_ID des enregistrements filtre.
        /// </summary>
        /// <param name="cles">collection d'identifiants</param>
        /// <returns>Un tableau d'enregistrement de type BRIDATOEnrTaux_organisme</returns>
        public BRIDATOEnrTaux_organisme[] RecupererParListeCles(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
                return new BRIDATOEnrTaux_organisme[0];

            // Keys are ints, so formatting them into the IN list cannot inject text. Duplicates
            // are passed on as they are.
            string lsTmp = "";
            foreach (int idId in cles)
            {
                lsTmp += "," + idId.ToString();
            }
            // Substring(1) drops the leading comma built by the loop. For keys 3, 7 and 12 the
            // condition is "(TAUX_ORGANISME.TO_ID IN (3,7,12))", assuming getNomTable returns that
            // name. The empty case has already returned, so the string always holds at least one
            // key here.
            return RecupererParCondition("(" + getNomTable() + "." + TO_ID + " IN (" + lsTmp.Substring(1) + "))");
        }

        /// <summary>
        /// Recupère l'ensemble des enregistrements correspondant aux REG_ID des enregistrements filtre.
        /// </summary>
        /// <param name="cles">collection d'identifiants</param>
        /// <returns>Un tableau d'enregistrement de type BRIDATOEnrTaux_organisme</returns>
        public BRIDATOEnrTaux_organisme[] RecupererParRegles(IEnumerable<int> cles)
        {
            // Returning early matters here too: an empty key list would make Substring(1) fail on
            // an empty string and would also produce an invalid IN ().
            if (cles == null || !cles.Any())
                return new BRIDATOEnrTaux_organisme[0];

            string lsTmp = "";
            foreach (int idReg in cles)
            {
                lsTmp += "," + idReg.ToString();
            }
            // Same IN-list build as RecupererParListeCles, but on REG_ID, so every rate attached
            // to the given rules is returned.
            return RecupererParCondition("(" + getNomTable() + "." + REG_ID + " IN (" + lsTmp.Substring(1) + "))");
        }

        /// <summary>
        /// Recupère l'ensemble des enregistrements correspondant à REG_ID.
        /// </summary>
        /// <param name="cle">identifiant</param>
        /// <returns>Un tableau d'enregistrement de type BRIDATOEnrTaux_organisme</returns>
        public BRIDATOEnrTaux_organisme[] RecupererParRegle(int cle)
        {
            return RecupererParRegles(new int[] { cle });
        }

        /// <summary>
        /// Supprime les enregistrements filtrés par leur REG_ID
        /// </summary>
        /// <param name="cles">collection d'identifiants</param>
        /// <returns>si l'opération c'est bien passé.</returns>
        public bool DeleteEnregistrementsParRegles(IEnumerable<int> cles)
        {
            // Nothing to delete counts as success.
            if (cles == null || !cles.Any())
                return true;

            // One filter record per rule, each with only idReg set; the filters are ORed, so every
            // rate of any listed rule matches.
            List<BRIDATOEnrTaux_organisme> filtres = new List<BRIDATOEnrTaux_organisme>(cles.Count());
            foreach (int idReg in cles)
            {
                BRIDATOEnrTaux_organisme enrFiltre = new BRIDATOEnrTaux_organisme { idReg = int.MinValue };
                enrFiltre.idReg = idReg;
                filtres.Add(enrFiltre);
            }

            // The lookup goes through the internal table so that this instance's loaded records
            // are not replaced while it deletes.
            BRIDATOEnrTaux_organisme[] enrs = GetTableInterne().RecupererParFiltre(filtres.ToArray());
            // When the rules have no rates left, the call reports success without reaching the
            // base delete.
            if (!enrs.Any())
            {
                return true;
            }
            return DeleteEnregistrements(enrs);
        }

        /// <summary>
        /// Supprime les enregistrements filtrés par leur REG_ID
        /// </summary>
        /// <param name="cle">identifiant</param>
        /// <returns>si l'opération c'est bien passé.</returns>
        public bool DeleteEnregistrementsParRegle(int cle)
        {
            return DeleteEnregistrementsParRegles(new int[] { cle });
        }

        private BRIDATOTableTaux_organisme GetTableInterne()
        {
            // The internal table is rebuilt when the connection has changed, so lookups always run
            // on the same connection as this table.
            if (tableInterne == null || tableInterne.cnx != cnx)
                tableInterne = new BRIDATOTableTaux_organisme(cnx);
            return tableInterne;
        }

        /// <summary>
        /// Supprime de l'enregistrement de la table
        /// </summary>
        /// <param name="enregistrement">Enregistrement à effacer</param>
        /// <returns>si l'opération c'est bien passé.</returns>
        public override bool DeleteEnregistrement(BRIDATOEnrTaux_organisme enregistrement)
        {
            // A null record is a no-op that reports success.
            if (enregistrement == null)
                return true;

            return DeleteEnregistrements(new BRIDATOEnrTaux_organisme[] { enregistrement });
        }

        /// <summary>
        /// Supprime de l'enregistrement de la table contenant la Clé primaire
        /// </summary>
        /// <param name="clePrimaire">Valeur de la clé primaire identifiant l'instance à effacer</param>
        /// <returns>si l'opération c'est bien passé.</returns>
        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // The record is first loaded by its key so the delete goes through the record-based
            // path. A key with no row counts as already deleted and returns true.
            BRIDATOEnrTaux_organisme enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
            if (enr == null)
                return true;

            return DeleteEnregistrement(enr);
        }

        /// <summary>
        /// Supprime de l'enregistrement de la table
        /// </summary>
        /// <param name="enrs">enregistrements à effacer</param>
        /// <returns>si l'opération c'est bien passé.</returns>
        public override bool DeleteEnregistrements(BRIDATOEnrTaux_organisme[] enrs)
        {
            // Empty or null input returns true before reaching the base class, so it never sees an
            // empty batch.
            if (enrs == null || !enrs.Any())
                return true;

            return base.DeleteEnregistrements(enrs);
        }

        /// <summary>
        /// Supprime de l'enregistrement de la table
        /// </summary>
        /// <param name="condition">condition SQL</param>
        /// <returns>si l'opération c'est bien passé.</returns>
        public override bool DeleteEnregistrements(string condition)
        {
            // The condition reloads this instance's records before they are deleted.
            BRIDATOEnrTaux_organisme[] enrs = RecupererParCondition(condition);

            if (!enrs.Any())
                return true;

            return DeleteEnregistrements(enrs);
        }

        /// <summary>
        /// retourne le nombre d'enregistrements de la table
        /// </summary>
        /// <param name="enrsFiltre">enregistrements filtres</param>
        /// <returns>Nombre d'enregistrements</returns>
        public int Compter(IEnumerable<BRIDATOEnrTaux_organisme> enrsFiltre = null)
        {
            string filtreSql = "";

            // Each filter adds a parenthesised condition joined by OR. With a null or empty filter
            // the condition stays empty and, presumably, every row is counted.
            if (enrsFiltre != null)
                foreach (BRIDATOEnrTaux_organisme enrFiltre in enrsFiltre)
                    filtreSql = outilSQL.ajouteCondition(filtreSql, "(" + cnx.construitConditionFiltre(shema, enrFiltre) + ")", "OR");
            
            return SQLCompte(filtreSql);
        }

        /// <summary>
        /// Retourne le maximum de la clé primaire
        /// </summary>
        /// <returns>Valeur maxi</returns>
        public int MaxClePrimaire()
        {
            // SQLMaximum returns a floating value; the fractional part is dropped before the cast
            // to int.
            return (int)Math.Truncate(SQLMaximum(TO_ID));
        }
    }

    /// <summary>
    /// Class BRIDATOEnrTaux_organisme
    /// GENERE AUTOMATIQUEMENT !!!! NE PAS MODIFIER !!!!
    /// 
    /// 
    /// </summary>
    [BRIDATO.SQL.BRIDATOAttributTableBdd("TAUX_ORGANISME", false, false)]
    public class BRIDATOEnrTaux_organisme : BRIDATO.SQL.BRIDATOEnr
    {
        // Variables privées de la table
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("TO_ID", true, default(BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 77, 0)]
        private int private_idId;
        /// <summary>
        /// Foreign key to the rate type; the extra constructor sets it.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("TTO_ID", false, default(BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 77, 0)]
        private int private_idTto;
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("REG_ID", false, default(BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 77, 0)]
        private int private_idReg;
        /// <summary>
        /// Stored as an 8-character string in the DATESQL format; DateDeb gives a typed view of it.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("TO_DATE_DEB", false, default(BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 77, 8)]
        private string private_dDateDeb = "";
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("TO_LIBELLE", false, default(BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 77, 100)]
        private string private_sLibelle = "";
        /// <summary>
        /// The three rates can be null, so a missing rate stays distinct from a zero rate.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("TO_R_TAUX_GLOBAL", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLDONNEENUM, true, true, 77, 0)]
        private double? private_rTauxGlobal;
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("TO_R_TAUX_PAT", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLDONNEENUM, true, true, 77, 0)]
        private double? private_rTauxPat;
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("TO_R_REPARTITION_PAT", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.ACDSQLDONNEENUM, true, true, 77, 0)]
        private double? private_rRepartitionPat;
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("TO_FAMILLE_ORG", false, default(BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 77, 100)]
        private string private_sFamilleOrg = "";


        /// <summary>
        /// Constructeur
        /// </summary>
        public BRIDATOEnrTaux_organisme() : base()
        {
        }

        /// <summary>
        /// Retourne le type de la table associé
        /// </summary>
        /// <returns>Type de la table</returns>
        public override Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableTaux_organisme);
        }

        /// <summary>
        /// Retourne la chaine de caractère représentant l'enregistrement
        /// </summary>
        /// <returns>Chaine de caractères</returns>
        public override string ToString()
        {
            return private_idId.ToString();
        }



        /// <summary>
        /// TO_ID
        /// </summary>
        public int idId
        {
            get { return private_idId; }
            set
            {
                // History is recorded only on a real change, so assigning the same value does not
                // mark the record as modified.
                if (value != private_idId)
                {
                    private_idId = value;
                    AjouteHistoriqueModification("private_idId");
                }
            }
        }
        /// <summary>
        /// TTO_ID
        /// </summary>
        public int idTto
        {
            get { return private_idTto; }
            set
            {
                if (value != private_idTto)
                {
                    private_idTto = value;
                    AjouteHistoriqueModification("private_idTto");
                }
            }
        }
        /// <summary>
        /// REG_ID
        /// </summary>
        public int idReg
        {
            get { return private_idReg; }
            set
            {
                if (value != private_idReg)
                {
                    private_idReg = value;
                    AjouteHistoriqueModification("private_idReg");
                }
            }
        }
        /// <summary>
        /// TO_DATE_DEB
        /// </summary>
        public string dDateDeb
        {
            get { return private_dDateDeb; }
            set
            {
                // Null is stored as "", which also means "no date" for DateDeb.
                if (value == null)
                    value = "";

                if (value != private_dDateDeb)
                {
                    // An invalid non-empty date throws, and the field keeps its old value. An
                    // empty string is always accepted.
                    if (!string.IsNullOrEmpty(value) && !BRIDATO.Util.BRIDATODate.DateValide(value, BRIDATO.Util.BRIDATODate.Format.DATESQL))
                    {
                        throw new BRIDATO.SQL.BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                    }
                    private_dDateDeb = value; 
                    AjouteHistoriqueModification("private_dDateDeb");
                }
            }
        }
        /// <summary>
        /// TO_LIBELLE
        /// </summary>
        public string sLibelle
        {
            get { return private_sLibelle; }
            set
            {
                if (value == null)
                    value = "";

                if (value != private_sLibelle)
                {
                    // Text beyond the column width of 100 is cut silently rather than rejected.
                    if (!string.IsNullOrEmpty(value) && value.Length > 100)
                        value = value.Substring(0, 100);

                    private_sLibelle = value;
                    AjouteHistoriqueModification("private_sLibelle");
                }
            }
        }
        /// <summary>
        /// TO_R_TAUX_GLOBAL
        /// </summary>
        public double? rTauxGlobal
        {
            get { return private_rTauxGlobal; }
            set
            {
                // The nullable comparison treats null and a value as different, so going from or
                // to null is recorded as a change.
                if ((value != private_rTauxGlobal))
                {
                    private_rTauxGlobal = value;
                    AjouteHistoriqueModification("private_rTauxGlobal");
                }
            }
        }
        /// <summary>
        /// TO_R_TAUX_PAT
        /// </summary>
        public double? rTauxPat
        {
            get { return private_rTauxPat; }
            set
            {
                if ((value != private_rTauxPat))
                {
                    private_rTauxPat = value;
                    AjouteHistoriqueModification("private_rTauxPat");
                }
            }
        }
        /// <summary>
        /// TO_R_REPARTITION_PAT
        /// </summary>
        public double? rRepartitionPat
        {
            get { return private_rRepartitionPat; }
            set
            {
                if ((value != private_rRepartitionPat))
                {
                    private_rRepartitionPat = value;
                    AjouteHistoriqueModification("private_rRepartitionPat");
                }
            }
        }
        /// <summary>
        /// TO_FAMILLE_ORG
        /// </summary>
        public string sFamilleOrg
        {
            get { return private_sFamilleOrg; }
            set
            {
                if (value == null)
                    value = "";

                if (value != private_sFamilleOrg)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 100)
                        value = value.Substring(0, 100);

                    private_sFamilleOrg = value;
                    AjouteHistoriqueModification("private_sFamilleOrg");
                }
            }
        }
        #endregion

        /// <summary>
        /// Date d'effet
        /// </summary>
        public DateTime? DateDeb
        {
            get
            {
                // An empty date string gives null rather than a parse failure.
                if (!string.IsNullOrEmpty(dDateDeb))
                    return BRIDATO.Util.BRIDATODate.DateChaineVersDateTime(dDateDeb, BRIDATO.Util.BRIDATODate.Format.DATESQL);
                else
                    return null;
            }
            set
            {
                // Null clears the stored date to ""; any other value goes through dDateDeb, so the
                // same validation and history tracking apply.
                dDateDeb = (value.HasValue ? BRIDATO.Util.BRIDATODate.DateTimeVersDateChaine(value.Value, BRIDATO.Util.BRIDATODate.Format.DATESQL) : string.Empty);
            }
        }

        /// <summary>
        /// Constructeur surchargé
        /// </summary>
        public BRIDATOEnrTaux_organisme(int tto) : this()
        {
            // Creates a record already attached to rate type tto, with that assignment recorded in
            // history.
            idTto = tto;
        }
    } //--- Fin classe BRIDATOEnrTaux_organisme
} //--- Fin du Namespace

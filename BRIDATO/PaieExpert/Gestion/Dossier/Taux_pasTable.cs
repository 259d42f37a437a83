using System;
using System.Collections.Generic;
using System.Linq;
using Bridato.UtilsDivers;
using Bridato.UtilsDivers.Kbm.Auto;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    #region CodeGenere
    /// <summary>
    /// Table gérant les instances de BRIDATOEnrTaux_pas.
    /// </summary>
    class BRIDATOTableTaux_pas : BRIDATO.SQL.BRIDATOTable<BRIDATOEnrTaux_pas>
    {
        /// <summary>Colonne du SGBD</summary>
        private const string TP_ID = "TP_ID";
        /// <summary>Colonne du SGBD</summary>
        private const string TP_DATE_CRM = "TP_DATE_CRM";
        /// <summary>Colonne du SGBD</summary>
        private const string TP_R_TAUX_IMPORT = "TP_R_TAUX_IMPORT";
        /// <summary>Colonne du SGBD</summary>
        private const string TP_IDENTIFIANT_CRM = "TP_IDENTIFIANT_CRM";
        /// <summary>Colonne du SGBD</summary>
        private const string TP_SAL_ID = "TP_SAL_ID";
        /// <summary>Table de travail pour les fonctions internes</summary>
        private BRIDATOTableTaux_pas tableInterne;

        /// <summary>Contructeur
        /// </summary>
        public BRIDATOTableTaux_pas(BRIDATO.SQL.BRIDATOBddCnx bddcnx) : base(bddcnx)
        {

        }
        
        /// <summary>Constructeur avec indication de l'archive
        /// </summary>
        internal BRIDATOTableTaux_pas(BRIDATO.SQL.BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
        {

        }

        /// <summary>
        /// Retourne le type d'enregistrements contenus dans la table
        /// </summary>
        /// <returns>Type d'enregistrements</returns>
        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrTaux_pas);
        }

        /// <summary>
        /// Recupère l'ensemble des enregistrements correspondant aux TP_SAL_ID des enregistrements filtre.
        /// </summary>
        /// <param name="cles">collection d'identifiants</param>
        /// <returns>Un tableau d'enregistrement de type BRIDATOEnrTaux_pas</returns>
        public BRIDATOEnrTaux_pas[] RecupererParSalaries(IEnumerable<int> cles)
        {
            // An empty or null list returns an empty array without any query.
            if (cles == null || !cles.Any())
                return new BRIDATOEnrTaux_pas[0];
            
            // One filter record per employee, each with only idSal set. The filters are ORed by
            // the base select, so all rates of every listed employee come back.
            List<BRIDATOEnrTaux_pas> filtres = new List<BRIDATOEnrTaux_pas>(cles.Count());
            foreach (int idSal in cles)
            {
                BRIDATOEnrTaux_pas enrFiltre = new BRIDATOEnrTaux_pas { idSal = int.MinValue };
                enrFiltre.idSal = idSal;
                filtres.Add(enrFiltre);
            }
            // Goes through the public RecupererParFiltre on this instance, so the records this
            // table held before are replaced.
            return RecupererParFiltre(filtres.ToArray());
        }

        /// <summary>
        /// Recupère l'ensemble des enregistrements correspondant à TP_SAL_ID.
        /// </summary>
        /// <param name="cle">identifiant</param>
        /// <returns>Un tableau d'enregistrement de type BRIDATOEnrTaux_pas</returns>
        public BRIDATOEnrTaux_pas[] RecupererParSalarie(int cle)
        {
            return RecupererParSalaries(new int[] { cle });
        }

        /// <summary>
        /// Retourne le tableau des enregistrements qui ont été récupérés.
        /// </summary>
        /// <returns>Un tableau d'enregistrements de type BRIDATOEnrTaux_pas.</returns>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même", false)]
        new public BRIDATOEnrTaux_pas[] enregistrements
        {
            get
            {
                // Results come back sorted by TP_ID, so callers get a stable order, and every read
                // makes a new copy.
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
        new public int SQLSelectEnregistrements(BRIDATOEnrTaux_pas[] enrsFiltre, string psOrderBy = "", string psLimit = "")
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
        /// <returns>Un tableau d'enregistrement de type BRIDATOEnrTaux_pas</returns>
        public BRIDATOEnrTaux_pas[] RecupererTous()
        {
            base.recupAll();
            return enregistrements;
        }

        /// <summary>
        /// Recupère l'ensemble des enregistrements correspondant aux enregistrements filtre.
        /// </summary>
        /// <param name="enrsFiltre">les enregistrements filtres</param>
        /// <returns>Un tableau d'enregistrement de type BRIDATOEnrTaux_pas</returns>
        public BRIDATOEnrTaux_pas[] RecupererParFiltre(params BRIDATOEnrTaux_pas[] enrsFiltre)
        {
            return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }

        /// <summary>
        /// Recupère l'ensemble des enregistrements correspondant aux enregistrements filtre.
        /// </summary>
        /// <param name="enrsFiltre">les enregistrements filtres</param>
        /// <param name="psOrderBy">Clause de tri des résultats</param>
        /// <param name="psLimit">Limiter le nombre de résultats</param>
        /// <returns>Un tableau d'enregistrement de type BRIDATOEnrTaux_pas</returns>
        public BRIDATOEnrTaux_pas[] RecupererParFiltre(IEnumerable<BRIDATOEnrTaux_pas> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // With no filter there is no query; an empty filter never means "all rows".
            if (enrsFiltre == null || !enrsFiltre.Any())
                return new BRIDATOEnrTaux_pas[0];

            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            // Falls back to an empty array so callers never get null.
            return enregistrements ?? new BRIDATOEnrTaux_pas[0];
        }

        /// <summary>
        /// Recupère l'ensemble des enregistrements correspondant à la condition.
        /// </summary>
        /// <param name="condition">Condition SQL</param>
        /// <returns>Un tableau d'enregistrement de type BRIDATOEnrTaux_pas</returns>
        public BRIDATOEnrTaux_pas[] RecupererParCondition(string condition)
        {
            base.SQLSelectEnregistrements(condition, "", "");
            return enregistrements;
        }

        /// <summary>
        /// Recupère l'ensemble des enregistrements correspondant aux TP_ID des enregistrements filtre.
        /// </summary>
        /// <param name="cles">collection d'identifiants</param>
        /// <returns>Un tableau d'enregistrement de type BRIDATOEnrTaux_pas</returns>
        public BRIDATOEnrTaux_pas[] RecupererParListeCles(IEnumerable<int> cles)
        {
            if (cles == null || !cles.Any())
                return new BRIDATOEnrTaux_pas[0];

            string lsTmp = "";
            foreach (int idId in cles)
            {
                lsTmp += "," + idId.ToString();
            }
            // Substring(1) drops the leading comma; for keys 5 and 9 the condition is
            // "(<table>.TP_ID IN (5,9))". The early return above keeps the list from being empty.
            return RecupererParCondition("(" + getNomTable() + "." + TP_ID + " IN (" + lsTmp.Substring(1) + "))");
        }

        private BRIDATOTableTaux_pas GetTableInterne()
        {
            // The internal table is rebuilt when the connection changes, so deletes by key read
            // through the current connection.
            if (tableInterne == null || tableInterne.cnx != cnx)
                tableInterne = new BRIDATOTableTaux_pas(cnx);
            return tableInterne;
        }

        /// <summary>
        /// Supprime de l'enregistrement de la table
        /// </summary>
        /// <param name="enregistrement">Enregistrement à effacer</param>
        /// <returns>si l'opération c'est bien passé.</returns>
        public override bool DeleteEnregistrement(BRIDATOEnrTaux_pas enregistrement)
        {
            if (enregistrement == null)
                return true;

            return DeleteEnregistrements(new BRIDATOEnrTaux_pas[] { enregistrement });
        }

        /// <summary>
        /// Supprime de l'enregistrement de la table contenant la Clé primaire
        /// </summary>
        /// <param name="clePrimaire">Valeur de la clé primaire identifiant l'instance à effacer</param>
        /// <returns>si l'opération c'est bien passé.</returns>
        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // A key with no matching row counts as already deleted and returns true.
            BRIDATOEnrTaux_pas enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
            if (enr == null)
                return true;

            return DeleteEnregistrement(enr);
        }

        /// <summary>
        /// Supprime de l'enregistrement de la table
        /// </summary>
        /// <param name="enrs">enregistrements à effacer</param>
        /// <returns>si l'opération c'est bien passé.</returns>
        public override bool DeleteEnregistrements(BRIDATOEnrTaux_pas[] enrs)
        {
            // An empty batch is never passed to the base delete and reports success.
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
            BRIDATOEnrTaux_pas[] enrs = RecupererParCondition(condition);

            if (!enrs.Any())
                return true;

            return DeleteEnregistrements(enrs);
        }

        /// <summary>
        /// retourne le nombre d'enregistrements de la table
        /// </summary>
        /// <param name="enrsFiltre">enregistrements filtres</param>
        /// <returns>Nombre d'enregistrements</returns>
        public int Compter(IEnumerable<BRIDATOEnrTaux_pas> enrsFiltre = null)
        {
            string filtreSql = "";

            // Filters are ORed; with no filter the condition stays empty.
            if (enrsFiltre != null)
                foreach (BRIDATOEnrTaux_pas enrFiltre in enrsFiltre)
                    filtreSql = outilSQL.ajouteCondition(filtreSql, "(" + cnx.construitConditionFiltre(shema, enrFiltre) + ")", "OR");
            
            return SQLCompte(filtreSql);
        }

        /// <summary>
        /// Retourne le maximum de la clé primaire
        /// </summary>
        /// <returns>Valeur maxi</returns>
        public int MaxClePrimaire()
        {
            // The maximum is truncated to an integer key.
            return (int)Math.Truncate(SQLMaximum(TP_ID));
        }
    }

    /// <summary>
    /// Class BRIDATOEnrTaux_pas
    /// GENERE AUTOMATIQUEMENT !!!! NE PAS MODIFIER !!!!
    /// 
    /// 
    /// </summary>
    [BRIDATO.SQL.BRIDATOAttributTableBdd("TAUX_PAS", false, false)]
    [KbmIndexDefCompletAttribute("CLEUNIQUE", Bridato.UtilsDivers.Kbm.IndexOption.Unique, "TP_SAL_ID", "TP_DATE_CRM")]
    public class BRIDATOEnrTaux_pas : BRIDATO.SQL.BRIDATOEnr
    {
        // Variables privées de la table
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("TP_ID", true, default(BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 23, 0)]
        private int private_idId;
        /// <summary>
        /// Together with TP_SAL_ID this date makes up the unique index CLEUNIQUE, so one employee
        /// can have only one rate per receipt date.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("TP_DATE_CRM", false, default(BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 23, 8)]
        private string private_dDateCrm = "";
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("TP_R_TAUX_IMPORT", false, default(BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 23, 0)]
        private double private_rTauxImport;
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("TP_IDENTIFIANT_CRM", false, default(BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst), true, false, 23, 18)]
        private string private_sIdentifiantCrm = "";
        /// <summary>
        /// This is the only column with a default of "0" for the employee id.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("TP_SAL_ID", false, "0", true, false, 23, 0)]
        private int private_idSal;


        /// <summary>
        /// Constructeur
        /// </summary>
        public BRIDATOEnrTaux_pas() : base()
        {
        }

        /// <summary>
        /// Retourne le type de la table associé
        /// </summary>
        /// <returns>Type de la table</returns>
        public override Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableTaux_pas);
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
        /// TP_ID
        /// </summary>
        public int idId
        {
            get { return private_idId; }
            set
            {
                if (value != private_idId)
                {
                    private_idId = value;
                    AjouteHistoriqueModification("private_idId");
                }
            }
        }
        /// <summary>
        /// TP_DATE_CRM
        /// </summary>
        public string dDateCrm
        {
            get { return private_dDateCrm; }
            set
            {
                if (value == null)
                    value = "";

                if (value != private_dDateCrm)
                {
                    // An invalid non-empty date throws before assignment; an empty string clears
                    // it.
                    if (!string.IsNullOrEmpty(value) && !BRIDATO.Util.BRIDATODate.DateValide(value, BRIDATO.Util.BRIDATODate.Format.DATESQL))
                    {
                        throw new BRIDATO.SQL.BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                    }
                    private_dDateCrm = value; 
                    AjouteHistoriqueModification("private_dDateCrm");
                }
            }
        }
        /// <summary>
        /// TP_R_TAUX_IMPORT
        /// </summary>
        public double rTauxImport
        {
            get { return private_rTauxImport; }
            set
            {
                if (value != private_rTauxImport)
                {
                    private_rTauxImport = value;
                    AjouteHistoriqueModification("private_rTauxImport");
                }
            }
        }
        /// <summary>
        /// TP_IDENTIFIANT_CRM
        /// </summary>
        public string sIdentifiantCrm
        {
            get { return private_sIdentifiantCrm; }
            set
            {
                if (value == null)
                    value = "";

                if (value != private_sIdentifiantCrm)
                {
                    // The identifier is cut to the column width of 18 characters with no error.
                    if (!string.IsNullOrEmpty(value) && value.Length > 18)
                        value = value.Substring(0, 18);

                    private_sIdentifiantCrm = value;
                    AjouteHistoriqueModification("private_sIdentifiantCrm");
                }
            }
        }
        /// <summary>
        /// TP_SAL_ID
        /// </summary>
        public int idSal
        {
            get { return private_idSal; }
            set
            {
                if (value != private_idSal)
                {
                    private_idSal = value;
                    AjouteHistoriqueModification("private_idSal");
                }
            }
        }
        #endregion

        /// <summary>
        /// Date de fin de validité
        /// </summary>
        public DateTime? DateValidite
        {
            get
            {
                // End of validity is the last day of the second month after receipt: a rate
                // received on 15 March is valid until 31 May. No date gives null.
                if (!string.IsNullOrEmpty(dDateCrm))
                    return BRIDATO.Util.BRIDATODate.DateChaineVersDateTime(dDateCrm, BRIDATO.Util.BRIDATODate.Format.DATESQL).AddMonths(2).DernierJourDuMois();
                else
                    return null;
            }
            // The setter does nothing, because the value is always derived from dDateCrm;
            // assigning it has no effect.
            set
            {
                //don't set
            }
        }
    } //--- Fin classe BRIDATOEnrTaux_pas
} //--- Fin du Namespace

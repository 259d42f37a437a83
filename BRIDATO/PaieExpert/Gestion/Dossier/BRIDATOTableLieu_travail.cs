using System;
using System.Collections.Generic;
using System.Linq;

using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    /// <summary>
    /// Table access for LIEU_TRAVAIL records. Every read method replaces the records this instance
    /// holds, and returns them sorted by idId.
    /// </summary>
    internal class BRIDATOTableLieu_travail : BRIDATOTable<BRIDATOEnrLieu_travail>
    {
        #region constantes nom des champs
        private const String LT_ID = "LT_ID";
        private const String LT_LIBELLE = "LT_LIBELLE";
        private const String LT_SIRET = "LT_SIRET";
        private const String LT_APET = "LT_APET";
        private const String LT_NUM_LIB = "LT_NUM_LIB";
        private const String LT_CODE_POSTAL = "LT_CODE_POSTAL";
        private const String LT_VILLE = "LT_VILLE";
        private const String LT_PAYS = "LT_PAYS";
        private const String LT_NATURE_JURIDIQUE = "LT_NATURE_JURIDIQUE";
        private const String LT_CODE_INSEE = "LT_CODE_INSEE";
        private const String LT_CODE_DISTRI_ETRAGER = "LT_CODE_DISTRI_ETRAGER";
        private const String LT_CPLT_ADRESSE = "LT_CPLT_ADRESSE";
        private const String LT_SERVICE_DISTRI = "LT_SERVICE_DISTRI";
        private const String LT_CODE_DISTRI_ETRANGER = "LT_CODE_DISTRI_ETRANGER";
        #endregion

        /// <summary>
        /// Constructeur
        /// </summary>
        public BRIDATOTableLieu_travail(BRIDATOBddCnx bddcnx) : base(bddcnx, false) { }

        /// <summary>
        /// Constructeur avec choix de la BDD d'archive si bArchive est à true
        /// </summary>
        internal BRIDATOTableLieu_travail(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }

        /// <summary>
        /// Gives the base class the record type to build for each row read.
        /// </summary>
        protected override Type getTypeEnregistrement() => typeof(BRIDATOEnrLieu_travail);

        /// Enregistrements (ordonnés) de la table
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrLieu_travail[] enregistrements => base.enregistrements.OrderBy(enr => enr.idId).ToArray();

        /// <summary>
        /// Hides the base method so that callers are steered to RecupererParFiltre, which also
        /// handles a null or empty filter.
        /// </summary>
        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public new Int32 SQLSelectEnregistrements(BRIDATOEnrLieu_travail[] enrsFiltre, String psOrderBy = "", String psLimit = "")
            => base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);

        /// <summary>
        /// Hides the base method so that callers are steered to RecupererTous, which also returns
        /// the loaded records.
        /// </summary>
        [Obsolete("Utiliser la méthode RecupererTous")]
        public new void recupAll() => base.recupAll();

        /// <summary>
        /// Récupère tous les enregistrements de la table et les retournes
        /// </summary>
        public BRIDATOEnrLieu_travail[] RecupererTous()
        {
            // Loads every row into this instance. The enregistrements property then returns them
            // ordered by idId.
            base.recupAll();
            return enregistrements;
        }

        /// <summary>
        /// Récupère les enregistrements de la table correspondant au filtre et les retournes
        /// </summary>
        /// <param name="enrsFiltre">Enregistrements sur lesquelles le filtre est effectué</param>
        /// <returns>enregistrements récupérés</returns>
        public BRIDATOEnrLieu_travail[] RecupererParFiltre(params BRIDATOEnrLieu_travail[] enrsFiltre) => RecupererParFiltre(enrsFiltre, String.Empty, String.Empty);

        /// <summary>
        /// Récupère les enregistrements de la table correspondant au filtre et les retournes
        /// </summary>
        /// <param name="enrsFiltre">Enregistrements sur lesquelles le filtre est effectué</param>
        /// <param name="psOrderBy">optionnel : la clause Order by de requête</param>
        /// <param name="psLimit">optionnel : la clause Limit de la requête</param>
        /// <returns>enregistrements récupérés</returns>
        public BRIDATOEnrLieu_travail[] RecupererParFiltre(IEnumerable<BRIDATOEnrLieu_travail> enrsFiltre, String psOrderBy, String psLimit = "")
        {
            // A null or empty filter returns an empty array and sends no query. Nothing is matched
            // in that case, not everything.
            if (enrsFiltre == null || !enrsFiltre.Any()) return new BRIDATOEnrLieu_travail[0]; // on ne prend aucun enregistrement
            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit); // on prend tous les enregistrements qui correspondent aux enregistrements filtres
            // Guards against the loaded set being null, so callers always get an array.
            return enregistrements ?? new BRIDATOEnrLieu_travail[0];
        }

        /// <summary>
        /// Renvoie les enregistrements sur lesquels porte une condition sql
        /// La table interne est mises à jour avec les enregistrements renvoyé
        /// </summary>
        /// <param name="condition">condition sous forme de string qui sera mise entre parenthèses 
        /// lors de la construction de la requête</param>
        /// <returns>enregistrements récupérés</returns>
        public BRIDATOEnrLieu_travail[] RecupererParCondition(String condition)
        {
            // The condition replaces the records loaded in this instance. No ordering or limit is
            // added here; the sort comes from enregistrements.
            base.SQLSelectEnregistrements(condition, "", "");
            return enregistrements;
        }

        /// <summary>
        /// Récupère les enregistrements à partir de leur clés primaires
        /// </summary>
        /// <param name="cles">clés primaires des enregistrements</param>
        /// <returns>enregistrements récupérés</returns>
        public BRIDATOEnrLieu_travail[] RecupererParListeCles(IEnumerable<int> cles)
        {
            // No keys gives an empty array without a query, because an empty IN () list is not
            // valid SQL.
            if (cles == null || !cles.Any()) return new BRIDATOEnrLieu_travail[0];
            String toutesClesWhere = "";
            // The keys are ints, so they are joined unquoted. For keys 3, 7 and 9 this builds
            // ",3,7,9", and Substring(1) drops the leading comma to give "3,7,9".
            foreach (int cle in cles) toutesClesWhere += "," + cle;
            return RecupererParCondition($"({getNomTable()}.{LT_ID} IN ({toutesClesWhere.Substring(1)}))");
        }

        /// <summary>
        /// Renvoie la table interne, recréée si la connexion a changé.
        /// </summary>
        private BRIDATOTableLieu_travail GetTableInterne()
        {
            // The helper table is built lazily and rebuilt whenever this instance's connection
            // object differs, so lookups always use the current connection.
            if (tableInterne == null || tableInterne.cnx != cnx)
                tableInterne = new BRIDATOTableLieu_travail(cnx);
            return tableInterne;
        }
        /// <summary>
        /// Reused across calls so that a key lookup does not create a new table each time.
        /// </summary>
        private BRIDATOTableLieu_travail tableInterne; // table des lieux utilisée par les méthodes pour éviter de créer la table à chaque appel
        #region surcharge des suppressions
        public override bool DeleteEnregistrement(BRIDATOEnrLieu_travail enregistrement)
        {
            // Deleting a null record counts as success, and nothing is sent.
            if (enregistrement == null)
                return true;
            else
                return DeleteEnregistrements(new BRIDATOEnrLieu_travail[] { enregistrement });
        }

        public override bool DeleteEnregistrement(Object clePrimaire)
        {
            // The key lookup goes through the separate internal table, so it does not replace the
            // records loaded in this instance. A key with no row counts as a successful delete.
            BRIDATOEnrLieu_travail enregistrement = GetTableInterne().SelectUnEnregistrement(clePrimaire);
            if (enregistrement == null)
                return true;
            else
                return DeleteEnregistrement(enregistrement);
        }

        public override bool DeleteEnregistrements(BRIDATOEnrLieu_travail[] enrs)
        {
            // A null or empty array counts as success without calling the base delete.
            if (enrs == null || !enrs.Any())
                return true;
            else
                return base.DeleteEnregistrements(enrs);
        }
        public override bool DeleteEnregistrements(String condition)
        {
            // This loads the matching rows into this instance, replacing its current records,
            // before they are deleted one set at a time. If nothing matches, it succeeds without
            // deleting.
            BRIDATOEnrLieu_travail[] enrs = RecupererParCondition(condition);
            if (!enrs.Any())
                return true;
            else
                return DeleteEnregistrements(enrs);
        }
        #endregion surcharge des suppressions

        /// <summary>
        /// Compte les enregistrements de la table répondant à un filtre donnée
        /// </summary>
        /// <param name="enrsFiltre">les enregistrement type caractérisant le Filtre à appliquer</param>
        /// <returns>le nombre d'enregistrement dans la table</returns>
        public int Compter(IEnumerable<BRIDATOEnrLieu_travail> enrsFiltre = null)
        {
            // Each filter record becomes one parenthesised condition, and these are joined with
            // OR. With a null or empty filter the condition stays "", and that empty condition is
            // what gets passed to the count.
            String condition = "";
            if (enrsFiltre != null)
                foreach (BRIDATOEnrLieu_travail enrFiltre in enrsFiltre)
                    condition = outilSQL.ajouteCondition(condition, $"({cnx.construitConditionFiltre(shema, enrFiltre)})", "OR");
            // The count runs in the database and does not load or replace the records held by this
            // instance.
            return base.SQLCompte(condition);
        }

        /// <summary>
        /// Renvoie la valeur maximum en base de la clef primaire
        /// </summary>
        public int MaxClePrimaire()
            => Decimal.ToInt32(Math.Truncate(base.SQLMaximum(LT_ID))); // on passe d'un décimal à un entier      
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Bridato.UtilsDivers;
using BRIDATO.Util;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    #region Table interne

    /// <summary>
    /// Data access for the EXONERATION table. Records are returned sorted by idId.
    /// </summary>
    internal class BRIDATOTableExoneration : BRIDATOTable<BRIDATOEnrExoneration>
    {
        #region Constantes

        private const string EXO_ID = "EXO_ID";
        private const string ADH_ID = "ADH_ID";
        private const string EXO_B_OUTRE_MER = "EXO_B_OUTRE_MER";
        private const string EXO_I_OUTRE_MER_DISPO = "EXO_I_OUTRE_MER_DISPO";
        private const string EXO_I_OUTRE_MER_BAREM = "EXO_I_OUTRE_MER_BAREM";
        private const string EXO_B_ZRD = "EXO_B_ZRD";
        private const string EXO_B_ZFU = "EXO_B_ZFU";
        private const string EXO_I_TAUX_ZRD = "EXO_I_TAUX_ZRD";
        private const string EXO_I_TAUX_ZFU = "EXO_I_TAUX_ZFU";

        #endregion Constantes

        /// <summary>
        /// Constructeur
        /// </summary>
        public BRIDATOTableExoneration(BRIDATOBddCnx bddcnx) : base(bddcnx) { }

        internal BRIDATOTableExoneration(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }

        /// <summary>
        /// Retourne le type d'enregistrement associé
        /// </summary>
        protected override Type getTypeEnregistrement() { return typeof(BRIDATOEnrExoneration); }

        #region Propriétés

        /// <summary>
        /// Liste des enregistrements sous forme de tableau d'enregistrements
        /// </summary>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public BRIDATOEnrExoneration[] enregistrements => base.enregistrements.OrderBy(enr => enr.idId).ToArray();

        #endregion Propriétés

        #region Méthodes d'instance

        /// <summary>
        /// Génère une requête Select (utilisée par listeClePrimaire)
        /// </summary>
        /// <param name="enrsFiltre">Enregistrements utilisés en tant que filtre</param>
        /// <param name="psOrderBy">Ordre des enregistrements</param>
        /// <param name="psLimit">Limite les valeurs récupérées</param>
        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public int SQLSelectEnregistrements(BRIDATOEnrExoneration[] enrsFiltre, string psOrderBy = "", string psLimit = "")
            => base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);

        /// <summary>
        /// Récupère tous les enregistrements
        /// </summary>
        [Obsolete("Utiliser la méthode RecupererTous")]
        public void recupAll() => base.recupAll();

        /// <summary>
        /// Récupère tous les enregistrements
        /// </summary>
        public BRIDATOEnrExoneration[] RecupererTous()
        {
            base.recupAll();
            return enregistrements;
        }

        /// <summary>
        /// Récupère les enregistrements correspondant aux filtres
        /// </summary>
        /// <param name="enrsFiltre">Enregistrements utilisés en tant que filtre</param>
        public BRIDATOEnrExoneration[] RecupererParFiltre(params BRIDATOEnrExoneration[] enrsFiltre)
            => RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);

        /// <summary>
        /// Récupère les enregistrements correspondant aux filtres
        /// </summary>
        /// <param name="enrsFiltre">Enregistrements utilisés en tant que filtre</param>
        /// <param name="psOrderBy">Ordre des enregistrements</param>
        /// <param name="psLimit">Limite les valeurs récupérées</param>
        public BRIDATOEnrExoneration[] RecupererParFiltre(IEnumerable<BRIDATOEnrExoneration> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            if (enrsFiltre == null || !enrsFiltre.Any())
                return new BRIDATOEnrExoneration[0];

            // The filter records are passed to the base select, and the sorted list is returned,
            // or an empty array if it is null.
            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            return enregistrements ?? new BRIDATOEnrExoneration[0];
        }

        /// <summary>
        /// Récupère les enregistrements correspondant à une condition
        /// </summary>
        /// <param name="condition">condition de sélection</param>
        public BRIDATOEnrExoneration[] RecupererParCondition(string condition)
        {
            base.SQLSelectEnregistrements(condition, "", "");
            return enregistrements;
        }

        /// <summary>
        /// Méthode permettant de supprimer un enregistrement
        /// </summary>
        /// <param name="enregistrement">Enregistrement à supprimer</param>
        public override bool DeleteEnregistrement(BRIDATOEnrExoneration enregistrement)
            => enregistrement == null || DeleteEnregistrements(new BRIDATOEnrExoneration[] { enregistrement });

        /// <summary>
        /// Méthode permettant de supprimer un enregistrement
        /// </summary>
        /// <param name="clePrimaire">Cle primaire</param>
        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // The lookup runs on a separate instance so this table's current record list is kept.
            // A missing key returns true.
            var annuaire = GetTableInterne().SelectUnEnregistrement(clePrimaire);
            return annuaire == null || this.DeleteEnregistrement(annuaire);
        }

        /// <summary>
        /// Méthode permettant de supprimer plusieurs enregistrements
        /// </summary>
        /// <param name="enrs">Tableau d'enregistrements à supprimer</param>
        public override bool DeleteEnregistrements(BRIDATOEnrExoneration[] enrs)
        {
            // A null or empty array deletes nothing and reports success. Unlike event types,
            // exemptions have no detail rows to cascade to here.
            if (enrs == null || !enrs.Any()) { return true; }

            return base.DeleteEnregistrements(enrs);
        }

        /// <summary>
        /// Méthode permettant de supprimer plusieurs enregistrements
        /// </summary>
        /// <param name="condition">condition de suppression</param>
        public override bool DeleteEnregistrements(string condition)
        {
            // Records are fetched first and then deleted through the array overload. If nothing
            // matches, the result is true.
            var enregistrements = RecupererParCondition(condition);
            return !enregistrements.Any() || DeleteEnregistrements(enregistrements);
        }

        private BRIDATOTableExoneration tableInterne;
        private BRIDATOTableExoneration GetTableInterne()
        {
            // The helper table is recreated when the connection changes, so it always uses the
            // current connection.
            if (tableInterne == null || tableInterne.cnx != this.cnx )
                tableInterne = new BRIDATOTableExoneration(cnx);

            return tableInterne;
        }

        #endregion Méthodes d'instance

        #region Méthodes de classe

        /// <summary>
        /// Récupère les enregistrements par liste de clés primaires
        /// </summary>
        /// <param name="cles">liste de clé primaire</param>
        public BRIDATOEnrExoneration[] RecupererParListeCles(IEnumerable<int> cles)
        {
            // The empty check is required because Substring(1) below would throw on an empty
            // criterion.
            if (cles == null || !cles.Any())
                return new BRIDATOEnrExoneration[0];

            string critere = "";
            // The ids are appended with a leading comma that Substring(1) then removes. For
            // example, keys 3 and 7 give ",3,7", which becomes "3,7" and produces EXO_ID IN (3,7).
            // Duplicate ids simply repeat in the list.
            foreach (int id in cles)
                critere += "," + id.ToString();

            // The column is qualified with the table name returned by getNomTable, so it resolves
            // against the table actually queried.
            string condition = $"({ getNomTable() }.EXO_ID IN ({critere.Substring(1)}))";

            return RecupererParCondition(condition);
        }

        /// <summary>
        /// Compte le nombre d'enregistrements issu d'un filtre
        /// </summary>
        /// <param name="enrsFiltre">Enregistrements utilisés en tant que filtre</param>
        public int Compter(IEnumerable<BRIDATOEnrExoneration> enrsFiltre = null)
        {
            // A row is counted when it matches any one of the filter records, since they are
            // joined with OR.
            string filtre = "";
            if (enrsFiltre != null)
                foreach (var enr in enrsFiltre)
                    filtre = outilSQL.ajouteCondition(filtre, $"({cnx.construitConditionFiltre(shema, enr)})", "OR");
            return SQLCompte(filtre);
        }

        /// <summary>
        /// Max de la clé primaire de la table en cours
        /// </summary>
        public int MaxClePrimaire()
        {
            // SQLMaximum returns a number with a fractional part, which is truncated and then cast
            // to int.
            return (int)(Math.Truncate(SQLMaximum(EXO_ID)));
        }

        /// <summary>
        /// Permet de récupérer la ou les exonérations par adhésions
        /// </summary>
        public BRIDATOEnrExoneration[] RecupererParAdhesions(IEnumerable<int> cles)
        {
            // The adhesion ids form an ADH_ID IN list, built the same way as the key list. An
            // empty list returns an empty array before Substring(1) could fail.
            if (cles == null || !cles.Any())
                return new BRIDATOEnrExoneration[0];

            string critere = "";
            foreach (int id in cles)
                critere += "," + id.ToString();

            string condition = $"({ getNomTable() }.ADH_ID IN ({critere.Substring(1)}))";

            return RecupererParCondition(condition);
        }

        /// <summary>
        /// Permet de récupérer la ou les exonérations par adhésion
        /// </summary>
        public BRIDATOEnrExoneration[] RecupererParAdhesion(int cle)
        {
            return RecupererParAdhesions(new int[] { cle });
        }

        /// <summary>
        /// Supression de l'exonération en fonction d'une adhésion
        /// </summary>
        public bool DeleteEnregistrementsParAdhesions(IEnumerable<int> cles)
        {
            // With no adhesion there is nothing to delete, and the method reports success.
            if (cles == null || !cles.Any()) return true;

            // One filter record is created per adhesion with only idAdh set. Combined with OR,
            // they select every exemption belonging to any of these adhesions.
            var filtre = new List<BRIDATOEnrExoneration>(cles.Count());
            foreach (int id in cles)
            {
                BRIDATOEnrExoneration budget = new BRIDATOEnrExoneration();
                budget.idAdh = id;
                filtre.Add(budget);
            }

            // The search runs through the separate instance so the records currently loaded here
            // are not overwritten.
            BRIDATOEnrExoneration[] enrs = GetTableInterne().RecupererParFiltre(filtre.ToArray());
            // When no exemption is found, the method returns success without calling the delete.
            if (enrs.Length == 0) return true;
            return DeleteEnregistrements(enrs);
        }

        /// <summary>
        /// Supression de l'exonération en fonction d'une adhésion
        /// </summary>
        public bool DeleteEnregistrementsParAdhesion(int cle)
        {
            return DeleteEnregistrementsParAdhesions(new int[] { cle });
        }


        #endregion

    }

    #endregion Table interne

    #region Enregistrement

    /// <summary>
    /// Classe pour stocker un enregistrement de la table EXONERATION
    /// </summary>
    [BRIDATOAttributTableBdd("EXONERATION", false, false)]
    public class BRIDATOEnrExoneration : BRIDATOEnr
    {

        /// <summary>
        /// Barème des Exonérations des charges
        /// </summary>
        [TailleEnChaine(1)]
        public enum Baremes
        {
            /// <summary>
            /// The numeric values 1 to 3 are the stored scale codes.
            /// </summary>
            [System.ComponentModel.Description("Moins de 11 salariés")]
            Moins11Sal = 1,

            [System.ComponentModel.Description("Sectoriel")]
            Sectoriel = 2,

            [System.ComponentModel.Description("Compétitivité")]
            Compet = 3
        }

        /// <summary>
        /// Barème des exonérations Outre Mer
        /// </summary>
        [TailleEnChaine(1)]
        public enum Dispositifs
        {

            /// <summary>
            /// The numeric values 1 to 4 are the stored codes for the overseas schemes.
            /// </summary>
            [System.ComponentModel.Description("Compétitivité")]
            Compet = 1,

            [System.ComponentModel.Description("Compétitivité renforcée")]
            CompetRenforcee = 2,

            [System.ComponentModel.Description("Innovation et croissance")]
            InnovCroissance = 3,

            [System.ComponentModel.Description("Saint-Barthélemy et Saint-Martin")]
            StBarthelemyStMartin = 4
        }

        [BRIDATOAttributRubriqueBdd("EXO_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.JAMAIS, true, false, 124, 0)]
        private int private_idId = default;
        public int idId
        {
            get { return private_idId; }
            set { if (value != private_idId) { private_idId = value; AjouteHistoriqueModification("private_idId"); } }
        }

        [BRIDATOAttributRubriqueBdd("ADH_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.JAMAIS, true, false, 124, 0)]
        private int private_idAdh = default;
        public int idAdh
        {
            get { return private_idAdh; }
            set { if (value != private_idAdh) { private_idAdh = value; AjouteHistoriqueModification("private_idAdh"); } }
        }

        /// <summary>
        /// The column has a default of "false" and is a non-nullable boolean.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EXO_B_OUTRE_MER", false, "false", true, false, 124, 0)]
        private bool private_bOutreMer = default;
        public bool bOutreMer { get { return private_bOutreMer; } set { if (value != private_bOutreMer) { private_bOutreMer = value; AjouteHistoriqueModification("private_bOutreMer"); } } }

        /// <summary>
        /// The column is nullable, so null means no scheme has been chosen. Use it together with
        /// bOutreMer.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EXO_I_OUTRE_MER_DISPO", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, true, 124, 0)]
        private int? private_iOutreMerDispo = default;
        public int? iOutreMerDispo
        {
            get { return private_iOutreMerDispo; }
            // Comparing nullable values treats null as different from any number, so clearing a
            // set value is still recorded in the history.
            set { var valAffecter = value; if (valAffecter != private_iOutreMerDispo) { private_iOutreMerDispo = valAffecter; AjouteHistoriqueModification("private_iOutreMerDispo"); } }
        }

        [BRIDATOAttributRubriqueBdd("EXO_I_OUTRE_MER_BAREM", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, true, 124, 0)]
        private int? private_iOutreMerBarem = default;
        public int? iOutreMerBarem
        {
            get { return private_iOutreMerBarem; }
            set { var valAffecter = value; if (valAffecter != private_iOutreMerBarem) { private_iOutreMerBarem = valAffecter; AjouteHistoriqueModification("private_iOutreMerBarem"); } }
        }

        [BRIDATOAttributRubriqueBdd("EXO_B_ZRD", false, "false", true, false, 128, 0)]
        private bool private_bZrd = default;
        public bool bZrd { get { return private_bZrd; } set { if (value != private_bZrd) { private_bZrd = value; AjouteHistoriqueModification("private_bZrd"); } } }

        [BRIDATOAttributRubriqueBdd("EXO_B_ZFU", false, "false",true, false, 128, 0)]
        private bool private_bZfu = default;
        public bool bZfu { get { return private_bZfu; } set { if (value != private_bZfu) { private_bZfu = value; AjouteHistoriqueModification("private_bZfu"); } } }

        /// <summary>
        /// The rate column is nullable, and null means no rate is stored for this zone.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EXO_I_TAUX_ZRD", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, true, 128, 0)]
        private int? private_iTauxZrd = default;
        public int? iTauxZrd
        {
            get { return private_iTauxZrd; }
            set { var valAffecter = value; if (valAffecter != private_iTauxZrd) { private_iTauxZrd = valAffecter; AjouteHistoriqueModification("private_iTauxZrd"); } }
        }

        [BRIDATOAttributRubriqueBdd("EXO_I_TAUX_ZFU", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, true, 128, 0)]
        private int? private_iTauxZfu = default;
        public int? iTauxZfu
        {
            get { return private_iTauxZfu; }
            set { var valAffecter = value; if (valAffecter != private_iTauxZfu) { private_iTauxZfu = valAffecter; AjouteHistoriqueModification("private_iTauxZfu"); } }
        }

        /// <summary>
        /// Retourne le type de la table associée
        /// </summary>
        override public Type getTypeBRIDATOTable() { return typeof(BRIDATOTableExoneration); }
        public override string ToString() { return this.private_idId.ToString(); }
    }

    #endregion Enregistrement
}

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BRIDATO.Util;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    #region Table interne

    /// <summary>
    /// Classe spécifique à la gestion de la table EVT_TYPE
    /// </summary>
    internal class BRIDATOTableEvt_type : BRIDATOTable<BRIDATOEnrEvt_type>
    {
        #region Constantes

        /// <summary>
        /// Column names of EVT_TYPE; the code shown here does not read these constants.
        /// </summary>
        private const string ET_CODE = "ET_CODE";
        private const string ET_LIBELLE = "ET_LIBELLE";
        private const string EF_CODE = "EF_CODE";
        private const string ET_I_COULEUR_FOND = "ET_I_COULEUR_FOND";
        private const string ET_I_COULEUR_STYLO = "ET_I_COULEUR_STYLO";
        private const string ET_B_FAVORI = "ET_B_FAVORI";

        #endregion Constantes

        /// <summary>
        /// Constructeur
        /// </summary>
        public BRIDATOTableEvt_type(BRIDATOBddCnx bddcnx) : base(bddcnx) { }

        internal BRIDATOTableEvt_type(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }

        /// <summary>
        /// Retourne le type d'enregistrement associé
        /// </summary>
        protected override Type getTypeEnregistrement() { return typeof(BRIDATOEnrEvt_type); }

        #region Propriétés

        /// <summary>
        /// Liste des enregistrements sous forme de tableau d'enregistrements
        /// </summary>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public BRIDATOEnrEvt_type[] enregistrements => base.enregistrements.OrderBy(enr => enr.sCode).ToArray();

        #endregion Propriétés

        #region Méthodes d'instance

        /// <summary>
        /// Génère une requête Select (utilisée par listeClePrimaire)
        /// </summary>
        /// <param name="enrsFiltre">Enregistrements utilisés en tant que filtre</param>
        /// <param name="psOrderBy">Ordre des enregistrements</param>
        /// <param name="psLimit">Limite les valeurs récupérées</param>
        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public int SQLSelectEnregistrements(BRIDATOEnrEvt_type[] enrsFiltre, string psOrderBy = "", string psLimit = "")
            => base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);

        /// <summary>
        /// Récupère tous les enregistrements
        /// </summary>
        [Obsolete("Utiliser la méthode RecupererTous")]
        public void recupAll() => base.recupAll();

        /// <summary>
        /// Récupère tous les enregistrements
        /// </summary>
        public BRIDATOEnrEvt_type[] RecupererTous()
        {
            // recupAll fills the base record list, and enregistrements then returns that list
            // sorted.
            base.recupAll();
            return enregistrements;
        }

        /// <summary>
        /// Récupère les enregistrements correspondant aux filtres
        /// </summary>
        /// <param name="enrsFiltre">Enregistrements utilisés en tant que filtre</param>
        public BRIDATOEnrEvt_type[] RecupererParFiltre(params BRIDATOEnrEvt_type[] enrsFiltre)
            => RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);

        /// <summary>
        /// Récupère les enregistrements correspondant aux filtres
        /// </summary>
        /// <param name="enrsFiltre">Enregistrements utilisés en tant que filtre</param>
        /// <param name="psOrderBy">Ordre des enregistrements</param>
        /// <param name="psLimit">Limite les valeurs récupérées</param>
        public BRIDATOEnrEvt_type[] RecupererParFiltre(IEnumerable<BRIDATOEnrEvt_type> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // A null or empty filter returns an empty array without querying. This stops an empty
            // filter from being sent on and possibly matching the whole table.
            if (enrsFiltre == null || !enrsFiltre.Any())
                return new BRIDATOEnrEvt_type[0];

            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            // The base list may be null after the select, so callers always receive an array.
            return enregistrements ?? new BRIDATOEnrEvt_type[0];
        }

        /// <summary>
        /// Récupère les enregistrements correspondant à une condition
        /// </summary>
        /// <param name="condition">condition de sélection</param>
        public BRIDATOEnrEvt_type[] RecupererParCondition(string condition)
        {
            // The condition string goes straight to the SQL select, so the caller is responsible
            // for its content.
            base.SQLSelectEnregistrements(condition, "", "");
            return enregistrements;
        }

        /// <summary>
        /// Récupère les enregistrements par liste de clés primaires
        /// </summary>
        /// <param name="cles">liste de clé primaire</param>
        public BRIDATOEnrEvt_type[] RecupererParListeCles(IEnumerable<string> cles)
            => RecupererParFiltre(cles?.Select(c => new BRIDATOEnrEvt_type() { sCode = c }), "", "");

        /// <summary>
        /// Méthode permettant de supprimer un enregistrement
        /// </summary>
        /// <param name="enregistrement">Enregistrement à supprimer</param>
        public override bool DeleteEnregistrement(BRIDATOEnrEvt_type enregistrement)
            => enregistrement == null || DeleteEnregistrements(new BRIDATOEnrEvt_type[] { enregistrement });

        /// <summary>
        /// Méthode permettant de supprimer un enregistrement
        /// </summary>
        /// <param name="clePrimaire">Cle primaire</param>
        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // The lookup runs on a separate table instance, so this table's loaded record list is
            // not replaced. A key that is not found is treated as already deleted.
            var annuaire = GetTableInterne().SelectUnEnregistrement(clePrimaire);
            return annuaire == null || this.DeleteEnregistrement(annuaire);
        }

        /// <summary>
        /// Supprimer dans toutes les tables impactées
        /// </summary>
        /// <param name="enrs">Liste des enregistrements à supprimer</param>
        private void SupprimerDansTablesDetails(BRIDATOEnrEvt_type[] enrs)
        {
            // The detail rows in PARAM_EVENEMENT that refer to these type codes are deleted first.
            IEnumerable<string> lstEvt_types = enrs.Select(e => e.sCode);
            BRIDATOTableParam_evenement tParam_evenements = new BRIDATOTableParam_evenement(cnx);
            tParam_evenements.DeleteEnregistrementsParEvt_types(lstEvt_types);
        }

        /// <summary>
        /// Méthode permettant de supprimer plusieurs enregistrements
        /// </summary>
        /// <param name="enrs">Tableau d'enregistrements à supprimer</param>
        public override bool DeleteEnregistrements(BRIDATOEnrEvt_type[] enrs)
        {
            if (enrs == null || !enrs.Any()) { return true; }

            // Dependent rows must go before the types themselves, otherwise detail rows would be
            // left pointing at deleted codes.
            SupprimerDansTablesDetails(enrs);

            return base.DeleteEnregistrements(enrs);
        }

        /// <summary>
        /// Méthode permettant de supprimer plusieurs enregistrements
        /// </summary>
        /// <param name="condition">condition de suppression</param>
        public override bool DeleteEnregistrements(string condition)
        {
            // Records are loaded first so that deleting by condition also runs the cascade.
            // Deleting directly by condition would skip it.
            var enregistrements = RecupererParCondition(condition);
            return !enregistrements.Any() || DeleteEnregistrements(enregistrements);
        }

        private BRIDATOTableEvt_type tableInterne;
        private BRIDATOTableEvt_type GetTableInterne()
        {
            // The helper instance is rebuilt whenever the connection has changed, so it never
            // queries through an old connection.
            if (tableInterne == null || tableInterne.cnx != this.cnx )
                tableInterne = new BRIDATOTableEvt_type(cnx);

            return tableInterne;
        }

        #endregion Méthodes d'instance

        #region Méthodes de classe

        /// <summary>
        /// Compte le nombre d'enregistrements issu d'un filtre
        /// </summary>
        /// <param name="enrsFiltre">Enregistrements utilisés en tant que filtre</param>
        public int Compter(IEnumerable<BRIDATOEnrEvt_type> enrsFiltre = null)
        {
            // The filter records are joined with OR, so a row matching any of them is counted. A
            // null or empty list gives an empty filter, which is passed to SQLCompte as is.
            string filtre = "";
            if (enrsFiltre != null)
                foreach (var enr in enrsFiltre)
                    filtre = outilSQL.ajouteCondition(filtre, $"({cnx.construitConditionFiltre(shema, enr)})", "OR");
            return SQLCompte(filtre);
        }

        /// <summary>
        /// Récupère les types d'évènements favoris dossier
        /// </summary>
        public BRIDATOEnrEvt_type[] RecupererEvtTypesFavorisDossier()
        {
            // Only bFavori is set, so the filter selects favourite types on that flag.
            BRIDATOEnrEvt_type evt_type = new BRIDATOEnrEvt_type()
            {
                bFavori = true
            };

            return RecupererParFiltre(evt_type);

        }

        #endregion

    }

    #endregion Table interne

    #region Enregistrement

    /// <summary>
    /// Classe pour stocker un enregistrement de la table EVT_TYPE
    /// </summary>
    [BRIDATOAttributTableBdd("EVT_TYPE", false, false)]
    public class BRIDATOEnrEvt_type : BRIDATOEnr
    {
        [BRIDATOAttributRubriqueBdd("ET_CODE", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.JAMAIS, true, false, 43, 10)]
        private string private_sCode = "";
        public string sCode
        {
            get => private_sCode;
            set
            {
                if (value == null) value = "";
                if (value != private_sCode)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 10) value = value.Substring(0, 10);
                    private_sCode = value;
                    AjouteHistoriqueModification("private_sCode");
                }
            }
        }

        [BRIDATOAttributRubriqueBdd("ET_LIBELLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.JAMAIS, true, false, 43, 150)]
        private string private_sLibelle = "";
        public string sLibelle
        {
            get => private_sLibelle;
            set
            {
                if (value == null) value = "";
                if (value != private_sLibelle)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 150) value = value.Substring(0, 150);
                    private_sLibelle = value;
                    AjouteHistoriqueModification("private_sLibelle");
                }
            }
        }

        [BRIDATOAttributRubriqueBdd("EF_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.JAMAIS, true, false, 43, 10)]
        private string private_sEfCode = "";
        public string sEfCode
        {
            get => private_sEfCode;
            set
            {
                if (value == null) value = "";
                if (value != private_sEfCode)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 10) value = value.Substring(0, 10);
                    private_sEfCode = value;
                    AjouteHistoriqueModification("private_sEfCode");
                }
            }
        }
                

        [BRIDATOAttributRubriqueBdd("ET_I_COULEUR_FOND", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.JAMAIS, true, false, 183, 0)]

        private int private_iCouleurFond = default;
        public int iCouleurFond { get { return private_iCouleurFond; } set { if (value != private_iCouleurFond) { private_iCouleurFond = value; AjouteHistoriqueModification("private_iCouleurFond"); } } }

        [BRIDATOAttributRubriqueBdd("ET_I_COULEUR_STYLO", false, "16777215", true, false, 183, 0)]
        private int private_iCouleurStylo= default;
        public int iCouleurStylo { get { return private_iCouleurStylo; } set { if (value != private_iCouleurStylo) { private_iCouleurStylo = value; AjouteHistoriqueModification("private_iCouleurStylo"); } } }

        [BRIDATOAttributRubriqueBdd("ET_B_FAVORI", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.JAMAIS, true, false, 183, 0)]
        private bool private_bFavori = default;
        public bool bFavori { get { return private_bFavori; } set { if (value != private_bFavori) { private_bFavori = value; AjouteHistoriqueModification("private_bFavori"); } } }


        /// <summary>
        /// Retourne le type de la table associée
        /// </summary>
        override public Type getTypeBRIDATOTable() { return typeof(BRIDATOTableEvt_type); }
        public override string ToString() { return this.private_sCode.ToString(); }
    }

    #endregion Enregistrement
}

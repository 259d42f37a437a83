/*
 * Holds one HEURE_ETABLISSEMENT row. Each private field is bound to a column through its
 * attribute. Each public property writes its field and records the field name with
 * AjouteHistoriqueModification, but only when the new value differs from the stored one. Writing
 * an equal value therefore leaves the change history untouched. The table class allows for this by
 * assigning Int32.MinValue before a filter value. getTypeBRIDATOTable ties the row to
 * BRIDATOTableHeure_etablissement, which loads, filters and deletes these rows.
 */
using BRIDATO.SQL;
using System;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    [BRIDATOAttributTableBdd("HEURE_ETABLISSEMENT", false, false)]
    public class BRIDATOEnrHeure_etablissement : BRIDATOEnr
    {
        #region attributs
        /// <summary>
        /// Of the attributes in this class, only HE_ID has true as its second argument. The table
        /// class treats it as the key in RecupererParListeCles, MaxClePrimaire and the cascade into
        /// Heure_contrat.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("HE_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.Aucune, true, false, 130, 0)]
        private int private_idId;
        /// <summary>
        /// HP_ID holds the id of a BRIDATOEnrHeure_parametrage row. Deleting that setting also
        /// deletes this link.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("HP_ID", false, "0", true, false, 138, 0)]
        private int private_idHp;
        /// <summary>
        /// ETAB_ID is the column that RecupererParEtablissements and
        /// DeleteEnregistrementsParEtablissements select or delete on.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("ETAB_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Aucune, true, false, 130, 0)]
        private int private_idEtab;
        [BRIDATOAttributRubriqueBdd("HE_I_ORDRE", false, "0", true, false, 130, 0)]
        private int private_iOrdre;
        [BRIDATOAttributRubriqueBdd("HE_B_VISIBLE", false, "false", true, false, 130, 0)]
        private bool private_bVisible;
        [BRIDATOAttributRubriqueBdd("REF_ID", false, "0", true, false, 138, 0)]
        private int private_idRef;

        #endregion

        #region constructeur
        public BRIDATOEnrHeure_etablissement() { }
        #endregion

        #region getTypeBRIDATOTable
        public override Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableHeure_etablissement);
        }
        #endregion

        #region ToString
        /// <summary>
        /// Gives only the HE_ID value as text, e.g. 42 becomes "42", with none of the other
        /// columns.
        /// </summary>
        public override string ToString()
        {
            return private_idId.ToString();
        }
        #endregion

        #region Pour chaque colonne SQL un attribut public
        public int idId
        {
            get { return private_idId; }
            // On a new record the field already holds 0, so setting 0 adds no history entry. Only
            // a real change is recorded.
            set
            { if (value != private_idId) { private_idId = value; AjouteHistoriqueModification("private_idId"); } }
        }

        public int idHp
        {
            get { return private_idHp; }
            set
            { if (value != private_idHp) { private_idHp = value; AjouteHistoriqueModification("private_idHp"); } }
        }

        public int idEtab
        {
            get { return private_idEtab; }
            set
            { if (value != private_idEtab) { private_idEtab = value; AjouteHistoriqueModification("private_idEtab"); } }
        }

        public int iOrdre
        {
            get { return private_iOrdre; }
            set
            { if (value != private_iOrdre) { private_iOrdre = value; AjouteHistoriqueModification("private_iOrdre"); } }
        }

        public bool bVisible
        {
            get { return private_bVisible; }
            set
            { if (value != private_bVisible) { private_bVisible = value; AjouteHistoriqueModification("private_bVisible"); } }
        }

        public int idRef
        {
            get { return private_idRef; }
            set
            { if (value != private_idRef) { private_idRef = value; AjouteHistoriqueModification("private_idRef"); } }
        }
        #endregion

    }
}

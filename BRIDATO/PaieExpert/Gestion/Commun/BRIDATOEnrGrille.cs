/*
 * Maps one row of the GRILLE table onto a record. The row holds a code and label, the
 * GRI_I_TYPE_SORTIE and GRI_I_TYPE numbers, and two parallel entries E1 and E2, each with a
 * reference, a label, a one-character type and an int reference id. It also holds six
 * GRI_B_SORTIE_* booleans split into _SAL and _PAT sets. Every property writes its field only when
 * the new value differs, then passes the field's name to AjouteHistoriqueModification. String
 * properties also map null to "" and cut to the attribute's last argument. getTypeBRIDATOTable
 * returns BRIDATOTableGrille.
 */
using System;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
    [BRIDATOAttributTableBdd("GRILLE", false, false)]
    public class BRIDATOEnrGrille : BRIDATOEnr
    {
        /// <summary>
        /// GRI_CODE is the only column marked true in the second attribute argument and is what
        /// ToString returns; its 16-character limit is enforced by sCode's setter.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("GRI_CODE", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATOValeurPasModifieeBase, true,false, 1, 16)]
        private String private_sCode="";

        [BRIDATOAttributRubriqueBdd("GRI_LIB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATOValeurPasModifieeBase, true,false, 1, 64)]
        private String private_sLib="";

        /// <summary>
        /// Unlike the text columns, the int columns carry "0" as their third attribute argument
        /// instead of BRIDATOValeurPasModifieeBase, and the bool columns carry "false".
        /// </summary>
        [BRIDATOAttributRubriqueBdd("GRI_I_TYPE_SORTIE", false, "0", true,false, 1, 0)]
        private int private_iTypeSortie;

        /// <summary>
        /// E1 and E2 columns come in matching pairs with identical limits: references 32
        /// characters, labels 64, types 1, ids int. Setting one side never touches the other.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("GRI_REF_VAL_E1", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATOValeurPasModifieeBase, true,false, 1, 32)]
        private String private_sRefValE1="";

        [BRIDATOAttributRubriqueBdd("GRI_REF_VAL_E2", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATOValeurPasModifieeBase, true,false, 1, 32)]
        private String private_sRefValE2="";

        [BRIDATOAttributRubriqueBdd("GRI_LIB_VAL_E1", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATOValeurPasModifieeBase, true,false, 1, 64)]
        private String private_sLibValE1="";

        [BRIDATOAttributRubriqueBdd("GRI_LIB_VAL_E2", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATOValeurPasModifieeBase, true,false, 1, 64)]
        private String private_sLibValE2="";

        [BRIDATOAttributRubriqueBdd("GRI_B_SORTIE_BASE_SAL", false, "false", true,false, 1, 0)]
        private bool private_bSortieBaseSal;

        [BRIDATOAttributRubriqueBdd("GRI_B_SORTIE_TAUX_SAL", false, "false", true,false, 1, 0)]
        private bool private_bSortieTauxSal;

        [BRIDATOAttributRubriqueBdd("GRI_B_SORTIE_MTT_SAL", false, "false", true,false, 1, 0)]
        private bool private_bSortieMttSal;

        [BRIDATOAttributRubriqueBdd("GRI_B_SORTIE_BASE_PAT", false, "false", true,false, 1, 0)]
        private bool private_bSortieBasePat;

        [BRIDATOAttributRubriqueBdd("GRI_B_SORTIE_TAUX_PAT", false, "false", true,false, 1, 0)]
        private bool private_bSortieTauxPat;

        [BRIDATOAttributRubriqueBdd("GRI_B_SORTIE_MTT_PAT", false, "false", true,false, 1, 0)]
        private bool private_bSortieMttPat;

        [BRIDATOAttributRubriqueBdd("GRI_I_TYPE", false, "0", true,false, 1, 0)]
        private int private_iType;

        /// <summary>
        /// The attribute carries "N" as its third argument while the field itself starts as ""; the
        /// setter keeps only the first character of what it receives.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("GRI_TYP_VAL_E1", false, "N", true,false, 1, 1)]
        private String private_sTypValE1="";

        [BRIDATOAttributRubriqueBdd("GRI_TYP_VAL_E2", false, "N", true,false, 1, 1)]
        private String private_sTypValE2="";

        [BRIDATOAttributRubriqueBdd("REF_ID_VAL_E1", false, "0", true,false, 1, 0)]
        private int private_idRefValE1;

        [BRIDATOAttributRubriqueBdd("REF_ID_VAL_E2", false, "0", true,false, 1, 0)]
        private int private_idRefValE2;
        public BRIDATOEnrGrille() : base()
        {
        }

        public override Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableGrille);
        }
        #region private_sCode

        /// <summary>
        /// Returns the GRI_CODE text; the field starts as "" and sCode never stores null.
        /// </summary>
        public override string ToString()
        {
            return private_sCode.ToString();
        }

        public string sCode
        {
            get
            {
                return private_sCode;
            }
            set
            {
                if (string.IsNullOrEmpty(value)) { value = ""; }
                // The equality test runs after null is mapped to "", so assigning null while "" is
                // stored reports nothing.
                if (value != private_sCode)
                {
                    // A 20-character code is cut to its first 16. Because the test above runs
                    // first, a 17-character value whose first 16 match the stored code still
                    // triggers a history call, even though the field ends unchanged.
                    if (!string.IsNullOrEmpty(value) && value.Length > 16) { value = value.Substring(0, 16); }
                    private_sCode = value;
                    AjouteHistoriqueModification("private_sCode");
                }
            }
        }
        #endregion

        #region private_sLib

        public string sLib
        {
            get
            {
                return private_sLib;
            }
            set
            {
                if (string.IsNullOrEmpty(value)) { value = ""; }
                if (value != private_sLib)
                {
                    // Labels are cut to 64 characters: a 70-character label keeps characters 0 to
                    // 63.
                    if (!string.IsNullOrEmpty(value) && value.Length > 64) { value = value.Substring(0, 64); }
                    private_sLib = value;
                    AjouteHistoriqueModification("private_sLib");
                }
            }
        }
        #endregion

        #region private_iTypeSortie

        public int iTypeSortie
        {
            get
            {
                return private_iTypeSortie;
            }
            set
            {
                // Any int is accepted, negatives included; only a differing value is stored and
                // reported.
                if (value != private_iTypeSortie)
                {
                    private_iTypeSortie = value;
                    AjouteHistoriqueModification("private_iTypeSortie");
                }
            }
        }
        #endregion

        #region private_sRefValE1

        public string sRefValE1
        {
            get
            {
                return private_sRefValE1;
            }
            set
            {
                if (string.IsNullOrEmpty(value)) { value = ""; }
                if (value != private_sRefValE1)
                {
                    // References keep at most 32 characters. The text in sRefValE1 is independent
                    // of idRefValE1, and no property here keeps the two in step.
                    if (!string.IsNullOrEmpty(value) && value.Length > 32) { value = value.Substring(0, 32); }
                    private_sRefValE1 = value;
                    AjouteHistoriqueModification("private_sRefValE1");
                }
            }
        }
        #endregion

        #region private_sRefValE2

        public string sRefValE2
        {
            get
            {
                return private_sRefValE2;
            }
            set
            {
                if (string.IsNullOrEmpty(value)) { value = ""; }
                if (value != private_sRefValE2)
                {
                    // Same 32-character cut as sRefValE1, applied to the E2 reference.
                    if (!string.IsNullOrEmpty(value) && value.Length > 32) { value = value.Substring(0, 32); }
                    private_sRefValE2 = value;
                    AjouteHistoriqueModification("private_sRefValE2");
                }
            }
        }
        #endregion

        #region private_sLibValE1

        public string sLibValE1
        {
            get
            {
                return private_sLibValE1;
            }
            set
            {
                if (string.IsNullOrEmpty(value)) { value = ""; }
                if (value != private_sLibValE1)
                {
                    // E1 labels keep at most 64 characters, as GRI_LIB_VAL_E1's last attribute
                    // argument states.
                    if (!string.IsNullOrEmpty(value) && value.Length > 64) { value = value.Substring(0, 64); }
                    private_sLibValE1 = value;
                    AjouteHistoriqueModification("private_sLibValE1");
                }
            }
        }
        #endregion

        #region private_sLibValE2

        public string sLibValE2
        {
            get
            {
                return private_sLibValE2;
            }
            set
            {
                if (string.IsNullOrEmpty(value)) { value = ""; }
                if (value != private_sLibValE2)
                {
                    // The E2 label is cut to 64 characters like its E1 counterpart.
                    if (!string.IsNullOrEmpty(value) && value.Length > 64) { value = value.Substring(0, 64); }
                    private_sLibValE2 = value;
                    AjouteHistoriqueModification("private_sLibValE2");
                }
            }
        }
        #endregion

        #region private_bSortieBaseSal

        public bool bSortieBaseSal
        {
            get
            {
                return private_bSortieBaseSal;
            }
            set
            {
                // Each bool setter reports only a real flip: setting true on a field already true
                // does nothing, while true then false reports twice.
                if (value != private_bSortieBaseSal)
                {
                    private_bSortieBaseSal = value;
                    AjouteHistoriqueModification("private_bSortieBaseSal");
                }
            }
        }
        #endregion

        #region private_bSortieTauxSal

        public bool bSortieTauxSal
        {
            get
            {
                return private_bSortieTauxSal;
            }
            set
            {
                // The six flag setters are independent: turning this one on leaves the other _SAL
                // and _PAT flags as they are.
                if (value != private_bSortieTauxSal)
                {
                    private_bSortieTauxSal = value;
                    AjouteHistoriqueModification("private_bSortieTauxSal");
                }
            }
        }
        #endregion

        #region private_bSortieMttSal

        public bool bSortieMttSal
        {
            get
            {
                return private_bSortieMttSal;
            }
            set
            {
                if (value != private_bSortieMttSal)
                {
                    private_bSortieMttSal = value;
                    AjouteHistoriqueModification("private_bSortieMttSal");
                }
            }
        }
        #endregion

        #region private_bSortieBasePat

        public bool bSortieBasePat
        {
            get
            {
                return private_bSortieBasePat;
            }
            set
            {
                if (value != private_bSortieBasePat)
                {
                    private_bSortieBasePat = value;
                    AjouteHistoriqueModification("private_bSortieBasePat");
                }
            }
        }
        #endregion

        #region private_bSortieTauxPat

        public bool bSortieTauxPat
        {
            get
            {
                return private_bSortieTauxPat;
            }
            set
            {
                if (value != private_bSortieTauxPat)
                {
                    private_bSortieTauxPat = value;
                    AjouteHistoriqueModification("private_bSortieTauxPat");
                }
            }
        }
        #endregion

        #region private_bSortieMttPat

        public bool bSortieMttPat
        {
            get
            {
                return private_bSortieMttPat;
            }
            set
            {
                if (value != private_bSortieMttPat)
                {
                    private_bSortieMttPat = value;
                    AjouteHistoriqueModification("private_bSortieMttPat");
                }
            }
        }
        #endregion

        #region private_iType

        public int iType
        {
            get
            {
                return private_iType;
            }
            set
            {
                // iType, like iTypeSortie, accepts any int without a range check; its attribute's
                // third argument "0" equals the field's initial value.
                if (value != private_iType)
                {
                    private_iType = value;
                    AjouteHistoriqueModification("private_iType");
                }
            }
        }
        #endregion

        #region private_sTypValE1

        public string sTypValE1
        {
            get
            {
                return private_sTypValE1;
            }
            set
            {
                if (string.IsNullOrEmpty(value)) { value = ""; }
                if (value != private_sTypValE1)
                {
                    // Only one character survives: "NUM" becomes "N", and "" stays "" because the
                    // emptiness check skips the cut.
                    if (!string.IsNullOrEmpty(value) && value.Length > 1) { value = value.Substring(0, 1); }
                    private_sTypValE1 = value;
                    AjouteHistoriqueModification("private_sTypValE1");
                }
            }
        }
        #endregion

        #region private_sTypValE2

        public string sTypValE2
        {
            get
            {
                return private_sTypValE2;
            }
            set
            {
                if (string.IsNullOrEmpty(value)) { value = ""; }
                if (value != private_sTypValE2)
                {
                    // The E2 type follows the same one-character rule as sTypValE1; each needs its
                    // own assignment.
                    if (!string.IsNullOrEmpty(value) && value.Length > 1) { value = value.Substring(0, 1); }
                    private_sTypValE2 = value;
                    AjouteHistoriqueModification("private_sTypValE2");
                }
            }
        }
        #endregion

        #region private_idRefValE1

        public int idRefValE1
        {
            get
            {
                return private_idRefValE1;
            }
            set
            {
                // idRefValE1 is stored without any lookup of a referenced row; 0 is both the
                // field's initial value and the attribute's third argument.
                if (value != private_idRefValE1)
                {
                    private_idRefValE1 = value;
                    AjouteHistoriqueModification("private_idRefValE1");
                }
            }
        }
        #endregion

        #region private_idRefValE2

        public int idRefValE2
        {
            get
            {
                return private_idRefValE2;
            }
            set
            {
                // Changing idRefValE2 leaves sRefValE2 and sLibValE2 untouched; no property here
                // updates one from another.
                if (value != private_idRefValE2)
                {
                    private_idRefValE2 = value;
                    AjouteHistoriqueModification("private_idRefValE2");
                }
            }
        }
        #endregion

    }
}

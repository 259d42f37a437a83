/*
 * Maps a row of the CONV_COL table, keyed by the five-character code in CC_CODE, to an object
 * whose string setters turn null into "", cut text to the column width and report each change to
 * AjouteHistoriqueModification. getTypeBRIDATOTable ties the record to BRIDATOTableConv_col. Two
 * nested enums list collective agreement codes by their numbers.
 */
namespace BRIDATO.PaieExpert.Gestion.Commun
{
    using System.ComponentModel;
    using BRIDATO.SQL;

    /// <summary>Code CCN (CONV_COL) BRIDATOEnrConv_col</summary>
    [BRIDATOAttributTableBdd("CONV_COL", false, false)]
    public class BRIDATOEnrConv_col : BRIDATOEnr
    {
        #region Constructeurs

        public BRIDATOEnrConv_col() : base()
        {
        }
        #endregion

        #region VirtualMethod
        /// <summary>Retourne le type BRIDATOTable associé à cet enregistrement</summary>
        public override System.Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableConv_col);
        }

        public override string ToString()
        {
            // Shows the code alone, so a record that has not been filled yet prints as an empty
            // string.
            return this.private_sCode.ToString();
        }

        /// <summary>
        /// Each member's numeric value is the agreement number itself, so (int)CCNEauxembouteillees
        /// gives 1513, the same number shown in its Description text.
        /// </summary>
        public enum CCNNonMajoHrSuppDim
        {
            [Description("CCN Eaux embouteillées (1513)")]
            CCNEauxembouteillees = 1513,
        }

        /// <summary>
        /// Code 1513 is in this enum and in CCNNonMajoHrSuppDim, so a test against one enum does
        /// not exclude the other.
        /// </summary>
        public enum CCNNonMajoHrSuppJferie
        {
            [Description("CCN Coiffure (2596)")]
            CCNCoiffure = 2596,

            [Description("CCN Eaux embouteillées (1513)")]
            CCNEauxembouteillees = 1513,
        }
        #endregion

        #region Champs associés aux colonnes de la table

        /// <summary>
        /// The last attribute argument, 5, is the same width the sCode setter cuts to, and the
        /// second argument, true, marks this column as the key.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("CC_CODE", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAUT, true, false, 1, 5)] private string private_sCode = "";
        /// <summary>Code CC_CODE sCode</summary>
        public string sCode
        {
            get { return this.private_sCode; }
            // The comparison happens before truncation, so assigning "ABCDEFG" over a stored
            // "ABCDE" stores "ABCDE" again and still records a change. Assigning null over ""
            // records nothing, because null is first turned into "".
            set { if (string.IsNullOrEmpty(value)) { value = ""; }; if (value != this.private_sCode) { if (!string.IsNullOrEmpty(value)) { if ((value.Length > 5)) { value = value.Substring(0, 5); } }; this.private_sCode = value; AjouteHistoriqueModification(nameof(private_sCode)); } }
        }
        [BRIDATOAttributRubriqueBdd("CC_MEMO_INTITULE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAUT, true, false, 1, 65536)] private string private_sIntitule = "";
        /// <summary>Intitulé CC_MEMO_INTITULE sIntitule</summary>
        public string sIntitule
        {
            get { return this.private_sIntitule; }
            // The setter keeps at most 65536 characters, matching the last attribute argument. A
            // longer text loses its tail without any error.
            set { if (string.IsNullOrEmpty(value)) { value = ""; }; if (value != this.private_sIntitule) { if (!string.IsNullOrEmpty(value)) { if ((value.Length > 65536)) { value = value.Substring(0, 65536); } }; this.private_sIntitule = value; AjouteHistoriqueModification(nameof(private_sIntitule)); } }
        }
        [BRIDATOAttributRubriqueBdd("CC_METIER", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAUT, true, false, 1, 24)] private string private_sMetier = "";
        /// <summary>Métier CC_METIER sMetier</summary>
        public string sMetier
        {
            get { return this.private_sMetier; }
            // The setter keeps at most 24 characters, so "ABCDEFGHIJKLMNOPQRSTUVWXYZ" is stored as
            // its first 24 letters.
            set { if (string.IsNullOrEmpty(value)) { value = ""; }; if (value != this.private_sMetier) { if (!string.IsNullOrEmpty(value)) { if ((value.Length > 24)) { value = value.Substring(0, 24); } }; this.private_sMetier = value; AjouteHistoriqueModification(nameof(private_sMetier)); } }
        }

        #endregion
    }
}

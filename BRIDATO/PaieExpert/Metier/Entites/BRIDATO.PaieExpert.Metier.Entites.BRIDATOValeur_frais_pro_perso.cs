/*
 * Holds one VFP_ row: three text codes, a double value and a REG_ID link, mapped to columns
 * through KbmFieldAttribute. Each text code is kept in a private field whose property stores and
 * returns "" in place of null. The identifier and the numeric members are attributed
 * auto-properties. The record constructor copies a BRIDATOEnrValeur_frais_pro_perso into the
 * entity, and CopierValeursVersEnr copies it back without touching the record's idId.
 */
using System;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;

using BRIDATO.PaieExpert.Gestion.Dossier;

namespace BRIDATO.PaieExpert.Metier.Entites {

    public sealed class BRIDATOValeur_frais_pro_perso {

        #region Membres privés
        [KbmFieldAttribute("VFP_CODE", FieldType.String, 50)]
        private string private_sCode;
        /// <summary>
        /// sCodeColonne and sTypeCode map to 100-character columns and sCode to 50; the setters
        /// accept longer strings unchanged.
        /// </summary>
        [KbmFieldAttribute("VFP_CODE_COLONNE", FieldType.String, 100)]
        private string private_sCodeColonne;
        [KbmFieldAttribute("VFP_TYPE_CODE", FieldType.String, 100)]
        private string private_sTypeCode;
        #endregion Membres privés

        #region Accesseurs
        [KbmFieldAttribute("VFP_ID", FieldType.Integer)]
        public int idId { set; get; }
        public string sCode {
            get {
                // An unassigned field is null and an empty one is "", and both reach the caller as
                // "".
                if (!string.IsNullOrEmpty(private_sCode)) {
                    return private_sCode;
                }
                return "";
            }
            set {
                // Storing "" instead of null keeps every later read and copy free of null.
                if (value == null) {
                    value = "";
                }
                private_sCode = value;
            }
        }
        public string sCodeColonne {
            get {
                if (!string.IsNullOrEmpty(private_sCodeColonne)) {
                    return private_sCodeColonne;
                }
                return "";
            }
            set {
                if (value == null) {
                    value = "";
                }
                private_sCodeColonne = value;
            }
        }
        public string sTypeCode {
            get {
                if (!string.IsNullOrEmpty(private_sTypeCode)) {
                    return private_sTypeCode;
                }
                return "";
            }
            set {
                if (value == null) {
                    value = "";
                }
                private_sTypeCode = value;
            }
        }
        [KbmFieldAttribute("VFP_R_VALEUR", FieldType.Double)]
        public double rValeur { set; get; }
        /// <summary>
        /// idReg is declared after rValeur and is copied last in both directions.
        /// </summary>
        [KbmFieldAttribute("REG_ID", FieldType.Integer)]
        public int idReg { set; get; }
        #endregion Accesseurs

        #region Constructeurs
        /// <summary>
        /// Builds an empty entity: idId, rValeur and idReg are 0 and the codes read as "".
        /// </summary>
        public BRIDATOValeur_frais_pro_perso()
            : base() {
        }

        /// <summary>
        /// Copies all six values from the record, idId included.
        /// </summary>
        public BRIDATOValeur_frais_pro_perso(BRIDATOEnrValeur_frais_pro_perso _BRIDATOEnrValeur_frais_pro_perso) {
            this.idId = _BRIDATOEnrValeur_frais_pro_perso.idId;
            this.sCode = _BRIDATOEnrValeur_frais_pro_perso.sCode;
            this.sCodeColonne = _BRIDATOEnrValeur_frais_pro_perso.sCodeColonne;
            this.sTypeCode = _BRIDATOEnrValeur_frais_pro_perso.sTypeCode;
            this.rValeur = _BRIDATOEnrValeur_frais_pro_perso.rValeur;
            this.idReg = _BRIDATOEnrValeur_frais_pro_perso.idReg;
        }
        #endregion Constructeurs

        #region methodes internes
        /// <summary>
        /// Writes five values; idId is left out, so the record keeps its identifier.
        /// </summary>
        internal void CopierValeursVersEnr(ref BRIDATOEnrValeur_frais_pro_perso enr) {
            enr.sCode = this.sCode;
            enr.sCodeColonne = this.sCodeColonne;
            enr.sTypeCode = this.sTypeCode;
            enr.rValeur = this.rValeur;
            enr.idReg = this.idReg;
        }
        #endregion methodes internes
    }
}

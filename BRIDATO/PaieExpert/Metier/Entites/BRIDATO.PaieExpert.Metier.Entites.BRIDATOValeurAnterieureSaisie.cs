/*
 * Holds one VAS_ row, keyed by contract, rubric and element index, with a double value and two
 * period strings, mapped to columns through KbmFieldAttribute. The string members sit in private
 * fields whose properties read and write "" in place of null. The numeric members are attributed
 * auto-properties. A BRIDATOEnrValeur_anterieure_saisie fills the entity through the second
 * constructor, and CopierValeursVersEnr writes every value back to such a record except its
 * identifier.
 */
using System;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;

using BRIDATO.PaieExpert.Gestion.Dossier;

namespace BRIDATO.PaieExpert.Metier.Entites {

    public sealed class BRIDATOValeurAnterieureSaisie {

        #region Membres privés
        /// <summary>
        /// Despite its prefix, dDatePeriode is held as a string mapped to an 8-character column,
        /// not as a date type.
        /// </summary>
        [KbmFieldAttribute("VAS_DATE_PERIODE", FieldType.String, 8)]
        private string private_dDatePeriode;
        [KbmFieldAttribute("VAS_PERIODE_MODIFICATION", FieldType.String, 6)]
        private string private_sPeriodeModification;
        #endregion Membres privés

        #region Accesseurs
        [KbmFieldAttribute("VAS_ID", FieldType.Integer)]
        public int idId { set; get; }
        [KbmFieldAttribute("CTT_ID", FieldType.Integer)]
        public int idCtt { set; get; }
        [KbmFieldAttribute("RUB_ID", FieldType.Integer)]
        public int idRub { set; get; }
        /// <summary>
        /// Integer index of the element within the rubric given by idRub; it is stored and copied
        /// as is, with no range check.
        /// </summary>
        [KbmFieldAttribute("VAS_I_ELEMENT_RUB", FieldType.Integer)]
        public int iElementRub { set; get; }
        public string dDatePeriode {
            get {
                // Returns "" both for a never-assigned (null) field and for an empty one.
                if (!string.IsNullOrEmpty(private_dDatePeriode)) {
                    return private_dDatePeriode;
                }
                return "";
            }
            set {
                // Null becomes "", so a record value of null is stored as an empty period string.
                if (value == null) {
                    value = "";
                }
                private_dDatePeriode = value;
            }
        }
        [KbmFieldAttribute("VAS_R_VALEUR", FieldType.Double)]
        public double rValeur { set; get; }
        public string sPeriodeModification {
            get {
                if (!string.IsNullOrEmpty(private_sPeriodeModification)) {
                    return private_sPeriodeModification;
                }
                return "";
            }
            set {
                if (value == null) {
                    value = "";
                }
                private_sPeriodeModification = value;
            }
        }
        #endregion Accesseurs

        #region Constructeurs
        /// <summary>
        /// Every number starts at 0 and both strings read as "" until set.
        /// </summary>
        public BRIDATOValeurAnterieureSaisie()
            : base() {
        }

        /// <summary>
        /// Takes all seven values from the record, identifier included.
        /// </summary>
        public BRIDATOValeurAnterieureSaisie(BRIDATOEnrValeur_anterieure_saisie _BRIDATOEnrValeur_anterieure_saisie) {
            this.idId = _BRIDATOEnrValeur_anterieure_saisie.idId;
            this.idCtt = _BRIDATOEnrValeur_anterieure_saisie.idCtt;
            this.idRub = _BRIDATOEnrValeur_anterieure_saisie.idRub;
            this.iElementRub = _BRIDATOEnrValeur_anterieure_saisie.iElementRub;
            this.dDatePeriode = _BRIDATOEnrValeur_anterieure_saisie.dDatePeriode;
            this.rValeur = _BRIDATOEnrValeur_anterieure_saisie.rValeur;
            this.sPeriodeModification = _BRIDATOEnrValeur_anterieure_saisie.sPeriodeModification;
        }
        #endregion Constructeurs

        #region methodes internes
        /// <summary>
        /// Six values are written and idId is skipped, so the record keeps its own key.
        /// </summary>
        internal void CopierValeursVersEnr(ref BRIDATOEnrValeur_anterieure_saisie enr) {
            enr.idCtt = this.idCtt;
            enr.idRub = this.idRub;
            enr.iElementRub = this.iElementRub;
            enr.dDatePeriode = this.dDatePeriode;
            enr.rValeur = this.rValeur;
            enr.sPeriodeModification = this.sPeriodeModification;
        }
        #endregion methodes internes
    }
}

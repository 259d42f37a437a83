/*
 * Maps MOTIF_ABS rows onto BRIDATOEnrMotif_abs records, keyed by the text code MA_CODE rather than
 * an integer id, and names BRIDATOTableMotif_abs as their table. Besides the code and labels, a
 * record carries two colour integers, an order, three flags, a MA_CAISSE text and a long for
 * MA_I_PDC. The text setters turn null into "" and cut text to the length given as each
 * attribute's last argument: 20, 100, 10 and 20. Every setter stores its value and calls
 * AjouteHistoriqueModification only on a real change.
 */
namespace BRIDATO.PaieExpert.Gestion.Dossier {
    using BRIDATO.SQL;
    using BRIDATO.Util;
    using System;

    [BRIDATOAttributTableBdd("MOTIF_ABS", false)]
    public class BRIDATOEnrMotif_abs : BRIDATOEnr {
        /// <summary>
        /// Key column: a string of at most 20 characters, written 0x14 in the attribute. ToString
        /// returns it.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("MA_CODE", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAULT, true, false, 0x1, 0x14)]
        private string private_sCode;
        [BRIDATOAttributRubriqueBdd("MA_LIBELLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAULT, true, false, 0x1, 100)]
        private string private_sLibelle;
        [BRIDATOAttributRubriqueBdd("MA_I_COULEUR_FOND", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAULT, true, false, 0x1, 0)]
        private int private_iCouleurFond;
        [BRIDATOAttributRubriqueBdd("MA_I_COULEUR_STYLO", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAULT, true, false, 0x1, 0)]
        private int private_iCouleurStylo;
        [BRIDATOAttributRubriqueBdd("MA_LIBCOUR", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAULT, true, false, 0x1, 10)]
        private string private_sLibcour;
        [BRIDATOAttributRubriqueBdd("MA_I_ORDRE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAULT, true, false, 0x1, 0)]
        private int private_iOrdre;
        [BRIDATOAttributRubriqueBdd("MA_B_DECOMPTE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAULT, true, false, 0x1, 0)]
        private bool private_bDecompte;
        [BRIDATOAttributRubriqueBdd("MA_CAISSE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAULT, true, false, 0x1, 20)]
        private string private_sCaisse;
        [BRIDATOAttributRubriqueBdd("MA_B_INVISIBLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAULT, true, false, 0x1, 0)]
        private bool private_bInvisible;
        [BRIDATOAttributRubriqueBdd("MA_I_PDC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAULT, true, false, 0x1, 0)]
        private long private_idIPdc;
        [BRIDATOAttributRubriqueBdd("MA_B_ALERTE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAULT, true, false, 0x1, 0)]
        private bool private_bAlerte;

        /// <summary>
        /// All four text fields start empty; numbers start at 0 and flags at false.
        /// </summary>
        public BRIDATOEnrMotif_abs() {
            this.private_sCode = "";
            this.private_sLibelle = "";
            this.private_sLibcour = "";
            this.private_sCaisse = "";
        }

        public override Type getTypeBRIDATOTable() {
            return typeof(BRIDATOTableMotif_abs);
        }

        /// <summary>
        /// Prints the code itself: a record with code "A1" gives "A1".
        /// </summary>
        public override string ToString() {
            return this.private_sCode.ToString();
        }

        public string sCode {
            get {
                return this.private_sCode;
            }
            set {
                if (string.IsNullOrEmpty(value)) {
                    value = "";
                }
                // The comparison happens after null and empty are normalised to "", so clearing an
                // empty code records nothing.
                if (value != this.private_sCode) {
                    // A 25-character code keeps only its first 20 characters, so two codes that
                    // share those 20 characters end up equal.
                    if (!string.IsNullOrEmpty(value) && (value.Length > 20)) {
                        value = value.Substring(0, 20);
                    }
                    this.private_sCode = value;
                    base.AjouteHistoriqueModification("private_sCode");
                }
            }
        }

        public string sLibelle {
            get {
                return this.private_sLibelle;
            }
            set {
                if (string.IsNullOrEmpty(value)) {
                    value = "";
                }
                if (value != this.private_sLibelle) {
                    // Label limit is 100 characters, matching the attribute's last argument.
                    if (!string.IsNullOrEmpty(value) && (value.Length > 100)) {
                        value = value.Substring(0, 100);
                    }
                    this.private_sLibelle = value;
                    base.AjouteHistoriqueModification("private_sLibelle");
                }
            }
        }

        public int iCouleurFond {
            get {
                return this.private_iCouleurFond;
            }
            set {
                // The colour is stored as a plain int with no range check; only a different value
                // is recorded.
                if (value != this.private_iCouleurFond) {
                    this.private_iCouleurFond = value;
                    base.AjouteHistoriqueModification("private_iCouleurFond");
                }
            }
        }

        public int iCouleurStylo {
            get {
                return this.private_iCouleurStylo;
            }
            set {
                if (value != this.private_iCouleurStylo) {
                    this.private_iCouleurStylo = value;
                    base.AjouteHistoriqueModification("private_iCouleurStylo");
                }
            }
        }

        public string sLibcour {
            get {
                return this.private_sLibcour;
            }
            set {
                if (string.IsNullOrEmpty(value)) {
                    value = "";
                }
                if (value != this.private_sLibcour) {
                    // The short label is limited to 10 characters: a 12-character "ABCDEFGHIJKL"
                    // is stored as "ABCDEFGHIJ".
                    if (!string.IsNullOrEmpty(value) && (value.Length > 10)) {
                        value = value.Substring(0, 10);
                    }
                    this.private_sLibcour = value;
                    base.AjouteHistoriqueModification("private_sLibcour");
                }
            }
        }

        public int iOrdre {
            get {
                return this.private_iOrdre;
            }
            set {
                // The order value is kept as given, with no check on sign or uniqueness.
                if (value != this.private_iOrdre) {
                    this.private_iOrdre = value;
                    base.AjouteHistoriqueModification("private_iOrdre");
                }
            }
        }

        public bool bDecompte {
            get {
                return this.private_bDecompte;
            }
            set {
                // The bool setters follow the same rule: assigning the current flag value adds no
                // history entry.
                if (value != this.private_bDecompte) {
                    this.private_bDecompte = value;
                    base.AjouteHistoriqueModification("private_bDecompte");
                }
            }
        }

        public string sCaisse {
            get {
                return this.private_sCaisse;
            }
            set {
                if (string.IsNullOrEmpty(value)) {
                    value = "";
                }
                if (value != this.private_sCaisse) {
                    // MA_CAISSE text is limited to 20 characters, matching its attribute.
                    if (!string.IsNullOrEmpty(value) && (value.Length > 20)) {
                        value = value.Substring(0, 20);
                    }
                    this.private_sCaisse = value;
                    base.AjouteHistoriqueModification("private_sCaisse");
                }
            }
        }

        public bool bInvisible {
            get {
                return this.private_bInvisible;
            }
            set {
                if (value != this.private_bInvisible) {
                    this.private_bInvisible = value;
                    base.AjouteHistoriqueModification("private_bInvisible");
                }
            }
        }

        /// <summary>
        /// Stored as a long, the only 64-bit field in the record; the setter compares and records
        /// changes like the int setters.
        /// </summary>
        public long idIPdc {
            get {
                return this.private_idIPdc;
            }
            set {
                if (value != this.private_idIPdc) {
                    this.private_idIPdc = value;
                    base.AjouteHistoriqueModification("private_idIPdc");
                }
            }
        }

        public bool bAlerte {
            get {
                return this.private_bAlerte;
            }
            set {
                if (value != this.private_bAlerte) {
                    this.private_bAlerte = value;
                    base.AjouteHistoriqueModification("private_bAlerte");
                }
            }
        }
    }
}

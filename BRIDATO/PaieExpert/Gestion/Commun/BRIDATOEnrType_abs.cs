/*
 * Maps TYPE_ABS rows, a key and a label, onto BRIDATOEnrType_abs records loaded through
 * BRIDATOTableType_abs; the two types name each other through getTypeEnregistrement and
 * getTypeBRIDATOTable. Setters change a field only when its value differs, then log the field name
 * through AjouteHistoriqueModification.
 */
namespace BRIDATO.PaieExpert.Gestion.Commun {
    using BRIDATO.SQL;
    using BRIDATO.Util;
    using System;

    internal class BRIDATOTableType_abs : BRIDATOTable<BRIDATOEnrType_abs> {

        public BRIDATOTableType_abs(BRIDATOBddCnx bddcnx) : this(bddcnx, false) { }

        internal BRIDATOTableType_abs(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }

        protected override Type getTypeEnregistrement() {
            return typeof(BRIDATOEnrType_abs);
        }
    }

    [BRIDATOAttributTableBdd("TYPE_ABS", false)]
    public class BRIDATOEnrType_abs : BRIDATOEnr {
        [BRIDATOAttributRubriqueBdd("TA_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAULT, true, false, 10, 0)]
        private int private_idId;
        [BRIDATOAttributRubriqueBdd("TA_LIBELLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAULT, true, false, 10, 100)]
        private string private_sLibelle;

        /// <summary>
        /// The label starts empty so it is never null on a new record; the key starts at 0.
        /// </summary>
        public BRIDATOEnrType_abs() {
            this.private_sLibelle = "";
        }

        public override Type getTypeBRIDATOTable() {
            return typeof(BRIDATOTableType_abs);
        }

        public override string ToString() {
            return this.private_idId.ToString();
        }

        public int idId {
            get {
                return this.private_idId;
            }
            set {
                // Reassigning the current id leaves the history untouched.
                if (value != this.private_idId) {
                    this.private_idId = value;
                    base.AjouteHistoriqueModification("private_idId");
                }
            }
        }

        public string sLibelle {
            get {
                return this.private_sLibelle;
            }
            set {
                // Null becomes "" before the comparison, so setting null on an empty label records
                // nothing; text over 100 characters is cut to 100, matching the attribute's last
                // argument.
                if (string.IsNullOrEmpty(value)) {
                    value = "";
                }
                if (value != this.private_sLibelle) {
                    if (!string.IsNullOrEmpty(value) && (value.Length > 100)) {
                        value = value.Substring(0, 100);
                    }
                    this.private_sLibelle = value;
                    base.AjouteHistoriqueModification("private_sLibelle");
                }
            }
        }
    }
}

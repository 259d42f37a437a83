/*
 * Maps TYPE_TAUX_RETRAITE rows onto BRIDATOEnrType_taux_retraite records and pairs them with
 * BRIDATOTableType_taux_retraite, each type returning the other from getTypeBRIDATOTable and
 * getTypeEnregistrement. A record holds an integer key and two texts, a label and a family, each
 * limited to 100 characters. Setters turn null into "", cut long text, and only a real change
 * updates the field and calls AjouteHistoriqueModification with the field name.
 */
namespace BRIDATO.PaieExpert.Gestion.Commun {
    using BRIDATO.SQL;
    using BRIDATO.Util;
    using System;

    internal class BRIDATOTableType_taux_retraite : BRIDATOTable<BRIDATOEnrType_taux_retraite> {

        public BRIDATOTableType_taux_retraite(BRIDATOBddCnx bddcnx) : this(bddcnx, false) { }

        internal BRIDATOTableType_taux_retraite(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }

        protected override Type getTypeEnregistrement() {
            return typeof(BRIDATOEnrType_taux_retraite);
        }
    }

    [BRIDATOAttributTableBdd("TYPE_TAUX_RETRAITE", false)]
    public class BRIDATOEnrType_taux_retraite : BRIDATOEnr {
        /// <summary>
        /// Key column; the same TTR_ID name appears as the idTtr column of TAUX_RETRAITE records.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("TTR_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAULT, true, false, 6, 0)]
        private int private_idId;
        [BRIDATOAttributRubriqueBdd("TTR_LIBELLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAULT, true, false, 6, 100)]
        private string private_sLibelle;
        [BRIDATOAttributRubriqueBdd("TTR_FAMILLE_COT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAULT, true, false, 6, 100)]
        private string private_sFamilleCot;

        /// <summary>
        /// Both texts start empty, so the getters never return null on a new record.
        /// </summary>
        public BRIDATOEnrType_taux_retraite() {
            this.private_sLibelle = "";
            this.private_sFamilleCot = "";
        }

        public override Type getTypeBRIDATOTable() {
            return typeof(BRIDATOTableType_taux_retraite);
        }

        public override string ToString() {
            return this.private_idId.ToString();
        }

        public int idId {
            get {
                return this.private_idId;
            }
            set {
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
                if (string.IsNullOrEmpty(value)) {
                    value = "";
                }
                // The comparison runs on the normalised value, so null over "" counts as no
                // change.
                if (value != this.private_sLibelle) {
                    if (!string.IsNullOrEmpty(value) && (value.Length > 100)) {
                        value = value.Substring(0, 100);
                    }
                    this.private_sLibelle = value;
                    base.AjouteHistoriqueModification("private_sLibelle");
                }
            }
        }

        public string sFamilleCot {
            get {
                return this.private_sFamilleCot;
            }
            set {
                if (string.IsNullOrEmpty(value)) {
                    value = "";
                }
                // Same rule as the label: null becomes "" first, and a changed value longer than
                // 100 characters keeps only its first 100.
                if (value != this.private_sFamilleCot) {
                    if (!string.IsNullOrEmpty(value) && (value.Length > 100)) {
                        value = value.Substring(0, 100);
                    }
                    this.private_sFamilleCot = value;
                    base.AjouteHistoriqueModification("private_sFamilleCot");
                }
            }
        }
    }

}

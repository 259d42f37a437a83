/*
 * Maps TYPE_PARAM_EVT rows, each linking a PE_ID and a TA_ID under its own TPE_ID key, onto
 * BRIDATOEnrType_param_evt records read and written through BRIDATOTableType_param_evt. All three
 * properties are integers. Each setter stores a value only when it differs, then records the
 * field's name through AjouteHistoriqueModification, so reassigning the same id leaves the history
 * unchanged.
 */
namespace BRIDATO.PaieExpert.Gestion.Commun {
    using BRIDATO.SQL;
    using BRIDATO.Util;
    using System;

    /// <summary>
    /// Typed table; apart from the constructors, its only member of its own tells the base class to
    /// build BRIDATOEnrType_param_evt records.
    /// </summary>
    internal class BRIDATOTableType_param_evt : BRIDATOTable<BRIDATOEnrType_param_evt> {
        public BRIDATOTableType_param_evt(BRIDATOBddCnx bddcnx) : this(bddcnx, false) { }

        internal BRIDATOTableType_param_evt(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }

        protected override Type getTypeEnregistrement() {
            return typeof(BRIDATOEnrType_param_evt);
        }
    }

    [BRIDATOAttributTableBdd("TYPE_PARAM_EVT", false)]
    public class BRIDATOEnrType_param_evt : BRIDATOEnr {
        /// <summary>
        /// Key column, the only field whose second attribute argument is true; ToString prints it.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("TPE_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAULT, true, false, 10, 0)]
        private int private_idId;
        [BRIDATOAttributRubriqueBdd("PE_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAULT, true, false, 10, 0)]
        private int private_idPe;
        [BRIDATOAttributRubriqueBdd("TA_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAULT, true, false, 10, 0)]
        private int private_idTa;

        /// <summary>
        /// There are no text fields to initialise; all three ids start at 0.
        /// </summary>
        public BRIDATOEnrType_param_evt() {
        }

        public override Type getTypeBRIDATOTable() {
            return typeof(BRIDATOTableType_param_evt);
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

        public int idPe {
            get {
                return this.private_idPe;
            }
            set {
                // An equal id returns early, so no modification is logged.
                if (value != this.private_idPe) {
                    this.private_idPe = value;
                    base.AjouteHistoriqueModification("private_idPe");
                }
            }
        }

        public int idTa {
            get {
                return this.private_idTa;
            }
            set {
                if (value != this.private_idTa) {
                    this.private_idTa = value;
                    base.AjouteHistoriqueModification("private_idTa");
                }
            }
        }
    }

}

/*
 * Maps ORG_VERS_TRANSPORT rows onto BRIDATOEnrOrg_vers_transport records whose table type is
 * BRIDATOTableOrg_vers_transport. Each row links a VT_ID and an ADH_ID under an OVT_ID key. Every
 * setter stores a new id only when it differs, then logs the field name through
 * AjouteHistoriqueModification.
 */
namespace BRIDATO.PaieExpert.Gestion.Dossier {
    using BRIDATO.SQL;
    using BRIDATO.Util;
    using System;

    [BRIDATOAttributTableBdd("ORG_VERS_TRANSPORT", false)]
    public class BRIDATOEnrOrg_vers_transport : BRIDATOEnr {
        /// <summary>
        /// Key column, the only field with true as the second attribute argument; ToString prints
        /// it.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("OVT_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAULT, true, false, 0x3, 0)]
        private int private_idId;
        [BRIDATOAttributRubriqueBdd("VT_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAULT, true, false, 0x3, 0)]
        private int private_idVt;
        [BRIDATOAttributRubriqueBdd("ADH_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAULT, true, false, 0x4, 0)]
        private int private_idAdh;

        /// <summary>
        /// There are no text fields, so the ids simply start at 0.
        /// </summary>
        public BRIDATOEnrOrg_vers_transport() {
        }

        public override Type getTypeBRIDATOTable() {
            return typeof(BRIDATOTableOrg_vers_transport);
        }

        public override string ToString() {
            return this.private_idId.ToString();
        }

        public int idId {
            get {
                return this.private_idId;
            }
            set {
                // Reassigning the current id returns early and logs nothing.
                if (value != this.private_idId) {
                    this.private_idId = value;
                    base.AjouteHistoriqueModification("private_idId");
                }
            }
        }

        public int idVt {
            get {
                return this.private_idVt;
            }
            set {
                if (value != this.private_idVt) {
                    this.private_idVt = value;
                    base.AjouteHistoriqueModification("private_idVt");
                }
            }
        }

        public int idAdh {
            get {
                return this.private_idAdh;
            }
            set {
                if (value != this.private_idAdh) {
                    this.private_idAdh = value;
                    base.AjouteHistoriqueModification("private_idAdh");
                }
            }
        }
    }
}

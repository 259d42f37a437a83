/*
 * Maps rows of the TAUX_RETRAITE table onto BRIDATOEnrTaux_retraite records and gives them a typed
 * table class, BRIDATOTableTaux_retraite. Each of the two types returns the other, the record from
 * getTypeBRIDATOTable and the table from getTypeEnregistrement, and that is how they are paired.
 * Every property setter stores its field only when the new value differs, then passes the field's
 * own name to AjouteHistoriqueModification, so assigning an unchanged value records nothing. The
 * label and family setters turn null into an empty string and cut text to 100 characters, the
 * attribute's last argument.
 */
namespace BRIDATO.PaieExpert.Gestion.Commun {
    using BRIDATO.SQL;
    using BRIDATO.Util;
    using System;

    /// <summary>
    /// Typed table over the rate records; apart from the constructors, its only member of its own
    /// reports which record type to build.
    /// </summary>
    internal class BRIDATOTableTaux_retraite : BRIDATOTable<BRIDATOEnrTaux_retraite> {
        
        /// <summary>
        /// Public entry point that forwards with barchive false, so callers outside the assembly
        /// cannot choose the archive flag.
        /// </summary>
        public BRIDATOTableTaux_retraite(BRIDATOBddCnx bddcnx) : this(bddcnx, false) { }

        internal BRIDATOTableTaux_retraite(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive) { }

        /// <summary>
        /// Counterpart of BRIDATOEnrTaux_retraite.getTypeBRIDATOTable; the base table uses it to
        /// know which record type to create.
        /// </summary>
        protected override Type getTypeEnregistrement() {
            return typeof(BRIDATOEnrTaux_retraite);
        }
    }

    [BRIDATOAttributTableBdd("TAUX_RETRAITE", false)]
    public class BRIDATOEnrTaux_retraite : BRIDATOEnr {
        /// <summary>
        /// Key column: in this record, only this field has true as the second attribute argument,
        /// and ToString prints it.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("TR_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAULT, true, false, 6, 0)]
        private int private_idId;
        [BRIDATOAttributRubriqueBdd("TTR_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAULT, true, false, 6, 0)]
        private int private_idTtr;
        /// <summary>
        /// Start date kept as text; DateDeb converts it to and from DateTime.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("TR_DATE_DEB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAULT, true, false, 6, 8)]
        private string private_dDateDeb;
        [BRIDATOAttributRubriqueBdd("TR_LIBELLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAULT, true, false, 6, 100)]
        private string private_sLibelle;
        /// <summary>
        /// Nullable rate, where null stays distinct from 0; the other two rates follow the same
        /// pattern.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("TR_R_TAUX_GLOBAL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, true, 6, 0)]
        private double? private_rTauxGlobal;
        [BRIDATOAttributRubriqueBdd("TR_R_TAUX_PAT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, true, 6, 0)]
        private double? private_rTauxPat;
        [BRIDATOAttributRubriqueBdd("TR_R_REPARTITION_PAT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, true, 6, 0)]
        private double? private_rRepartitionPat;
        [BRIDATOAttributRubriqueBdd("REG_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAULT, true, false, 6, 0)]
        private int private_idReg;
        [BRIDATOAttributRubriqueBdd("TR_FAMILLE_ORG", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.DEFAULT, true, false, 6, 100)]
        private string private_sFamilleOrg;

        /// <summary>
        /// DateTime view over dDateDeb: an empty string reads as null, and assigning null stores an
        /// empty string.
        /// </summary>
        public DateTime? DateDeb
        {
            get
            {
                if (!String.IsNullOrEmpty(dDateDeb))
                    return BRIDATODate.DateChaineVersDateTime(dDateDeb, BRIDATODate.Format.aaaammjj);
                return null;
            }
            set
            {
                // Writes through the dDateDeb property, not the field, so that setter's
                // validation, exception and history entry all apply here too.
                dDateDeb = value == null ? string.Empty : BRIDATODate.DateTimeVersDateChaine(value.Value, BRIDATODate.Format.aaaammjj);
            }
        }

        /// <summary>
        /// Text fields start empty, so a new record never returns null text; ints start at 0 and
        /// rates at null.
        /// </summary>
        public BRIDATOEnrTaux_retraite() {
            this.private_dDateDeb = "";
            this.private_sLibelle = "";
            this.private_sFamilleOrg = "";
        }

        public override Type getTypeBRIDATOTable() {
            return typeof(BRIDATOTableTaux_retraite);
        }

        /// <summary>
        /// Prints the key: a record with idId 42 gives "42".
        /// </summary>
        public override string ToString() {
            return this.private_idId.ToString();
        }

        public int idId {
            get {
                return this.private_idId;
            }
            set {
                // An equal value returns without touching the field or the history.
                if (value != this.private_idId) {
                    this.private_idId = value;
                    // The recorded name is the private field's own name, as in every setter here;
                    // keep this string in step if the field is renamed.
                    base.AjouteHistoriqueModification("private_idId");
                }
            }
        }

        public int idTtr {
            get {
                return this.private_idTtr;
            }
            set {
                if (value != this.private_idTtr) {
                    this.private_idTtr = value;
                    base.AjouteHistoriqueModification("private_idTtr");
                }
            }
        }

        public string dDateDeb {
            get {
                return this.private_dDateDeb;
            }
            set {
                // Null and empty both become "", so clearing an already empty date records no
                // change.
                if (string.IsNullOrEmpty(value)) {
                    value = "";
                }
                if (value != this.private_dDateDeb) {
                    // Runs only after the change test and before storing: an invalid non-empty
                    // date throws BRIDATOEnrExceptionDateInvalide and leaves both the field and
                    // the history as they were.
                    if (!string.IsNullOrEmpty(value) && !BRIDATODate.DateValide(value, BRIDATODate.Format.jjmmaaaa)) {
                        throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                    }
                    this.private_dDateDeb = value;
                    base.AjouteHistoriqueModification("private_dDateDeb");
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
                    // Longer text is cut to its first 100 characters; a 130-character label keeps
                    // only the first 100.
                    if (!string.IsNullOrEmpty(value) && (value.Length > 100)) {
                        value = value.Substring(0, 100);
                    }
                    this.private_sLibelle = value;
                    base.AjouteHistoriqueModification("private_sLibelle");
                }
            }
        }

        public double? rTauxGlobal {
            get {
                return this.private_rTauxGlobal;
            }
            set {
                double? private_rTauxGlobal = this.private_rTauxGlobal;
                double? nullable2 = value;
                // Treated as unchanged only when both value and presence match. Going from null to
                // 0 gives 0 == 0 but different HasValue, so the 0 is stored and recorded.
                if (!((private_rTauxGlobal.GetValueOrDefault() == nullable2.GetValueOrDefault()) && (private_rTauxGlobal.HasValue == nullable2.HasValue))) {
                    this.private_rTauxGlobal = value;
                    base.AjouteHistoriqueModification("private_rTauxGlobal");
                }
            }
        }

        public double? rTauxPat {
            get {
                return this.private_rTauxPat;
            }
            set {
                double? private_rTauxPat = this.private_rTauxPat;
                double? nullable2 = value;
                if (!((private_rTauxPat.GetValueOrDefault() == nullable2.GetValueOrDefault()) && (private_rTauxPat.HasValue == nullable2.HasValue))) {
                    this.private_rTauxPat = value;
                    base.AjouteHistoriqueModification("private_rTauxPat");
                }
            }
        }

        public double? rRepartitionPat {
            get {
                return this.private_rRepartitionPat;
            }
            set {
                double? private_rRepartitionPat = this.private_rRepartitionPat;
                double? nullable2 = value;
                if (!((private_rRepartitionPat.GetValueOrDefault() == nullable2.GetValueOrDefault()) && (private_rRepartitionPat.HasValue == nullable2.HasValue))) {
                    this.private_rRepartitionPat = value;
                    base.AjouteHistoriqueModification("private_rRepartitionPat");
                }
            }
        }

        public int idReg {
            get {
                return this.private_idReg;
            }
            set {
                if (value != this.private_idReg) {
                    this.private_idReg = value;
                    base.AjouteHistoriqueModification("private_idReg");
                }
            }
        }

        public string sFamilleOrg {
            get {
                return this.private_sFamilleOrg;
            }
            set {
                if (string.IsNullOrEmpty(value)) {
                    value = "";
                }
                if (value != this.private_sFamilleOrg) {
                    // Same limit as the label: anything past 100 characters is dropped before
                    // storing.
                    if (!string.IsNullOrEmpty(value) && (value.Length > 100)) {
                        value = value.Substring(0, 100);
                    }
                    this.private_sFamilleOrg = value;
                    base.AjouteHistoriqueModification("private_sFamilleOrg");
                }
            }
        }
    }
}

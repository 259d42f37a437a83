/*
 * Pairs a table class with the record class for GESTION_BASE_ASSUJ rows.
 * BRIDATOTableGestion_base_assuj reports BRIDATOEnrGestion_base_assuj through
 * getTypeEnregistrement, and the record points back through getTypeBRIDATOTable. The record maps
 * an int id and five text columns. Each property turns null into "", ignores an unchanged value,
 * cuts text to the attribute's last argument and passes the field's name to
 * AjouteHistoriqueModification.
 */
using System;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
    internal class BRIDATOTableGestion_base_assuj : BRIDATOTable<BRIDATOEnrGestion_base_assuj>
    {
        /// <summary>
        /// A one-argument call binds to this constructor rather than the internal one, because C#
        /// prefers the overload that needs no default argument; both pass false to the base.
        /// </summary>
        public BRIDATOTableGestion_base_assuj(BRIDATOBddCnx bddcnx) : base(bddcnx, false)
        {

        }

        /// <summary>
        /// barchive is forwarded unchanged to BRIDATOTable; when omitted it is false, the same as
        /// with the public constructor.
        /// </summary>
        internal BRIDATOTableGestion_base_assuj(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
        {

        }

        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrGestion_base_assuj);
        }
    }
    [BRIDATOAttributTableBdd("GESTION_BASE_ASSUJ", false, false)]
    public class BRIDATOEnrGestion_base_assuj : BRIDATOEnr
    {
        /// <summary>
        /// GBA_ID is the only column here marked true in the second attribute argument, and
        /// ToString returns it.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("GBA_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATOValeurPasModifieeBase, true,false, 1, 0)]
        private int private_idId;

        [BRIDATOAttributRubriqueBdd("GBA_CODE_BA", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATOValeurPasModifieeBase, true,false, 1, 5)]
        private String private_sCodeBa="";

        [BRIDATOAttributRubriqueBdd("GBA_TYPE_CAISSE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATOValeurPasModifieeBase, true,false, 1, 2)]
        private String private_sTypeCaisse="";

        [BRIDATOAttributRubriqueBdd("GBA_CODE_CPT_BA", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATOValeurPasModifieeBase, true,false, 1, 255)]
        private String private_sCodeCptBa="";

        /// <summary>
        /// Column GBA_CODE_CI is held in the field named private_sNepasutiliser1, while
        /// private_sCodeCi holds GBA_MEMO_CODE_CI. Property names follow the field names, not the
        /// column names.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("GBA_CODE_CI", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATOValeurPasModifieeBase, true,false, 1, 255)]
        private String private_sNepasutiliser1="";

        /// <summary>
        /// This column differs from the others in its sixth attribute argument, 27 instead of 1,
        /// and allows up to 65536 characters.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("GBA_MEMO_CODE_CI", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATOValeurPasModifieeBase, true,false, 27, 65536)]
        private String private_sCodeCi="";
        public BRIDATOEnrGestion_base_assuj() : base()
        {
        }

        public override Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableGestion_base_assuj);
        }
        #region private_idId

        public override string ToString()
        {
            return private_idId.ToString();
        }

        public int idId
        {
            get
            {
                return private_idId;
            }
            set
            {
                if (value != private_idId)
                {
                    private_idId = value;
                    AjouteHistoriqueModification("private_idId");
                }
            }
        }
        #endregion

        #region private_sCodeBa

        public string sCodeBa
        {
            get
            {
                return private_sCodeBa;
            }
            set
            {
                if (string.IsNullOrEmpty(value)) { value = ""; }
                if (value != private_sCodeBa)
                {
                    // The code keeps at most 5 characters: "ABCDEFG" is stored as "ABCDE".
                    if (!string.IsNullOrEmpty(value) && value.Length > 5) { value = value.Substring(0, 5); }
                    private_sCodeBa = value;
                    AjouteHistoriqueModification("private_sCodeBa");
                }
            }
        }
        #endregion

        #region private_sTypeCaisse

        public string sTypeCaisse
        {
            get
            {
                return private_sTypeCaisse;
            }
            set
            {
                if (string.IsNullOrEmpty(value)) { value = ""; }
                if (value != private_sTypeCaisse)
                {
                    // Only two characters are kept; a one-character value is stored as is.
                    if (!string.IsNullOrEmpty(value) && value.Length > 2) { value = value.Substring(0, 2); }
                    private_sTypeCaisse = value;
                    AjouteHistoriqueModification("private_sTypeCaisse");
                }
            }
        }
        #endregion

        #region private_sCodeCptBa

        public string sCodeCptBa
        {
            get
            {
                return private_sCodeCptBa;
            }
            set
            {
                if (string.IsNullOrEmpty(value)) { value = ""; }
                if (value != private_sCodeCptBa)
                {
                    // 255-character cap: 300 characters of text are stored as the first 255, with
                    // a single history call.
                    if (!string.IsNullOrEmpty(value) && value.Length > 255) { value = value.Substring(0, 255); }
                    private_sCodeCptBa = value;
                    AjouteHistoriqueModification("private_sCodeCptBa");
                }
            }
        }
        #endregion

        #region private_sNepasutiliser1

        public string sNepasutiliser1
        {
            get
            {
                return private_sNepasutiliser1;
            }
            set
            {
                if (string.IsNullOrEmpty(value)) { value = ""; }
                if (value != private_sNepasutiliser1)
                {
                    if (!string.IsNullOrEmpty(value) && value.Length > 255) { value = value.Substring(0, 255); }
                    private_sNepasutiliser1 = value;
                    AjouteHistoriqueModification("private_sNepasutiliser1");
                }
            }
        }
        #endregion

        #region private_sCodeCi

        public string sCodeCi
        {
            get
            {
                return private_sCodeCi;
            }
            set
            {
                if (string.IsNullOrEmpty(value)) { value = ""; }
                if (value != private_sCodeCi)
                {
                    // Text up to 65536 characters is kept whole; longer input is cut at that point
                    // without error.
                    if (!string.IsNullOrEmpty(value) && value.Length > 65536) { value = value.Substring(0, 65536); }
                    private_sCodeCi = value;
                    AjouteHistoriqueModification("private_sCodeCi");
                }
            }
        }
        #endregion

    }
}

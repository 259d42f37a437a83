/*
 * Maps one row of table REFERENTIEL_CONV onto four fields, each bound to a column by its
 * attribute, and exposes them through properties. A setter stores the new value and calls
 * AjouteHistoriqueModification with the backing field's name, but only when the value differs from
 * the current one, so untouched properties are never reported as modified. getTypeBRIDATOTable
 * pairs this record with BRIDATOTableReferentiel_conv.
 */
using BRIDATO.SQL;
using BRIDATO.Util;
using System;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
    [BRIDATOAttributTableBdd("REFERENTIEL_CONV", false, false)]
    public class BRIDATOEnrReferentiel_conv : BRIDATO.SQL.BRIDATOEnr
    {
        public BRIDATOEnrReferentiel_conv() : base() { }

        [BRIDATOAttributRubriqueBdd("RC_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUTOINCREMENT, true, false, 0x30, 0)]
        private int private_idId = 0;

        [BRIDATOAttributRubriqueBdd("RV_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUTOINCREMENT, true, false, 0x2f, 0)]
        private int private_idNeplusutiliser = 0;

        [BRIDATOAttributRubriqueBdd("RA_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUTOINCREMENT, true, false, 0x39, 0)]
        private int private_idRa = 0;

        [BRIDATOAttributRubriqueBdd("PC_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUTOINCREMENT, true, false, 0x2f, 20)]
        private string private_sPcCode = "";

        public override System.Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableReferentiel_conv);
        }

        /// <summary>
        /// The text form is the RC_ID value alone, for example "42" when idId is 42, or "0" for a
        /// record that was never assigned an id; no other column appears in it.
        /// </summary>
        public override string ToString()
        {
            return private_idId.ToString();
        }

        #region Getters/Setters accesseurs
        public int idId
        {
            get { return private_idId; }
            set
            {
                if (value != private_idId)
                {
                    private_idId = value; AjouteHistoriqueModification("private_idId");
                }
            }
        }

        public int idNeplusutiliser
        {
            get { return private_idNeplusutiliser; }
            set
            {
                if (value != private_idNeplusutiliser)
                {
                    private_idNeplusutiliser = value; AjouteHistoriqueModification("private_idNeplusutiliser");
                }
            }
        }

        /// <summary>
        /// A null is stored as an empty string. The length cut runs after the comparison, so with a
        /// 20-character value X stored, setting X followed by "Z" passes the inequality and is cut
        /// back to X. A modification is then logged even though the stored text is unchanged.
        /// </summary>
        public string sPcCode
        {
            get { return private_sPcCode; }
            set
            {
                if (value == null) value = "";
                if (value != private_sPcCode)
                {
                    if (!string.IsNullOrEmpty(value) && (value.Length > 20)) value = value.Substring(0, 20);
                    private_sPcCode = value; AjouteHistoriqueModification("private_sPcCode");
                }
            }
        }

        /// <summary>
        /// Setting the value already held changes nothing and logs no modification.
        /// </summary>
        public int idRa
        {
            get { return private_idRa; }
            set
            {
                if (value != private_idRa)
                {
                    private_idRa = value; AjouteHistoriqueModification("private_idRa");
                }
            }
        }
        #endregion /* Getters/Setters accesseurs */

    }
}

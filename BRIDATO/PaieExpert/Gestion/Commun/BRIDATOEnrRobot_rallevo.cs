/*
 * Defines the table and record classes for ROBOT_RALLEVO. Its rows pair an integer id with
 * two-character codes, four condition texts of up to 255 characters, a four-character pay plan
 * code and two memo columns. The record and table classes refer to each other through
 * getTypeBRIDATOTable and getTypeEnregistrement. A setter writes its backing field and then calls
 * AjouteHistoriqueModification with that field's name, doing both only when the incoming value
 * differs from the stored one.
 */
using BRIDATO.SQL;
using BRIDATO.Util;
using System;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
    /// <summary>
    /// Table class for ROBOT_RALLEVO records. The public constructor always opens the non-archive
    /// form.
    /// </summary>
    internal class BRIDATOTableRobot_rallevo : BRIDATOTable<BRIDATOEnrRobot_rallevo>
    {
        /// <summary>
        /// A one-argument call binds here rather than to the internal constructor, since C# prefers
        /// the candidate that needs no default argument.
        /// </summary>
        public BRIDATOTableRobot_rallevo(BRIDATOBddCnx bddcnx) : base(bddcnx, false)
        {
        }

        /// <summary>
        /// Callers in the same assembly may pass true; the flag reaches the base constructor
        /// unchanged.
        /// </summary>
        internal BRIDATOTableRobot_rallevo(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
        {

        }

        /// <summary>
        /// Returns the record type, which matches the generic argument given to BRIDATOTable.
        /// </summary>
        protected override System.Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrRobot_rallevo);
        }
    }
    /// <summary>
    /// Record class for table ROBOT_RALLEVO. Every text setter turns null into an empty string,
    /// compares with the stored value, and only then cuts to the column length. A modification is
    /// recorded only when the compared values differ.
    /// </summary>
    [BRIDATOAttributTableBdd("ROBOT_RALLEVO", false, false)]
    public class BRIDATOEnrRobot_rallevo : BRIDATO.SQL.BRIDATOEnr
    {
        public BRIDATOEnrRobot_rallevo() : base() { }

        /// <summary>
        /// Column ROB_ID starts at 0, so a new record's ToString gives "0" until an id is assigned.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("ROB_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUTOINCREMENT, true, false, 0x1, 0)]
        private int private_idId = 0;

        [BRIDATOAttributRubriqueBdd("ROB_STATUT_RC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUTOINCREMENT, true, false, 0x1, 2)]
        private string private_sStatutRc = "";

        [BRIDATOAttributRubriqueBdd("ROB_NATURE_CONTRAT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUTOINCREMENT, true, false, 0x1, 2)]
        private string private_sNatureContrat = "";

        [BRIDATOAttributRubriqueBdd("ROB_CONDITION1", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUTOINCREMENT, true, false, 0x1, 255)]
        private string private_sCondition1 = "";

        [BRIDATOAttributRubriqueBdd("ROB_INTITULE_CONTRAT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUTOINCREMENT, true, false, 0x1, 2)]
        private string private_sIntituleContrat = "";

        [BRIDATOAttributRubriqueBdd("ROB_CONDITION2", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUTOINCREMENT, true, false, 0x1, 255)]
        private string private_sCondition2 = "";

        [BRIDATOAttributRubriqueBdd("ROB_MEMO_CONV_COL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUTOINCREMENT, true, false, 0x1, 65536)]
        private string private_sConvCol = "";

        [BRIDATOAttributRubriqueBdd("ROB_CONDITION3", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUTOINCREMENT, true, false, 0x1, 255)]
        private string private_sCondition3 = "";

        [BRIDATOAttributRubriqueBdd("ROB_STATUT_CONV", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUTOINCREMENT, true, false, 0x1, 2)]
        private string private_sStatutConv = "";

        [BRIDATOAttributRubriqueBdd("ROB_CONDITION4", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUTOINCREMENT, true, false, 0x1, 255)]
        private string private_sCondition4 = "";

        [BRIDATOAttributRubriqueBdd("ROB_PLAN_PAIE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUTOINCREMENT, true, false, 0x1, 4)]
        private string private_sPlanPaie = "";

        [BRIDATOAttributRubriqueBdd("ROB_MEMO_COMMENTAIRES", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUTOINCREMENT, true, false, 0x1, 65536)]
        private string private_sCommentaires = "";

        /// <summary>
        /// Names the table class declared above in this file.
        /// </summary>
        public override System.Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableRobot_rallevo);
        }

        public override string ToString()
        {
            return private_idId.ToString();
        }

        #region Getters/Setters accesseurs
        /// <summary>
        /// Reassigning the current id is ignored, and nothing is logged.
        /// </summary>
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

        /// <summary>
        /// Two-character code column, so "ABC" is stored as "AB". With "AB" already stored, setting
        /// "ABC" still logs a modification: the comparison sees "ABC" as different, and only
        /// afterwards is the value cut back to "AB".
        /// </summary>
        public string sStatutRc
        {
            get { return private_sStatutRc; }
            set
            {
                if (value == null) value = "";
                if (value != private_sStatutRc)
                {
                    if (!string.IsNullOrEmpty(value) && (value.Length > 2)) value = value.Substring(0, 2);
                    private_sStatutRc = value; AjouteHistoriqueModification("private_sStatutRc");
                }
            }
        }

        /// <summary>
        /// Setting null over an empty value is not a change: null first becomes "", which then
        /// equals the stored "", so nothing is written or logged.
        /// </summary>
        public string sNatureContrat
        {
            get { return private_sNatureContrat; }
            set
            {
                if (value == null) value = "";
                if (value != private_sNatureContrat)
                {
                    if (!string.IsNullOrEmpty(value) && (value.Length > 2)) value = value.Substring(0, 2);
                    private_sNatureContrat = value; AjouteHistoriqueModification("private_sNatureContrat");
                }
            }
        }

        /// <summary>
        /// Condition columns hold at most 255 characters. A 300-character string keeps its first
        /// 255 and silently loses the rest, with no exception.
        /// </summary>
        public string sCondition1
        {
            get { return private_sCondition1; }
            set
            {
                if (value == null) value = "";
                if (value != private_sCondition1)
                {
                    if (!string.IsNullOrEmpty(value) && (value.Length > 255)) value = value.Substring(0, 255);
                    private_sCondition1 = value; AjouteHistoriqueModification("private_sCondition1");
                }
            }
        }

        /// <summary>
        /// Shares the two-character limit of sStatutRc, including the case where a longer value
        /// with the same first two characters is logged as a change.
        /// </summary>
        public string sIntituleContrat
        {
            get { return private_sIntituleContrat; }
            set
            {
                if (value == null) value = "";
                if (value != private_sIntituleContrat)
                {
                    if (!string.IsNullOrEmpty(value) && (value.Length > 2)) value = value.Substring(0, 2);
                    private_sIntituleContrat = value; AjouteHistoriqueModification("private_sIntituleContrat");
                }
            }
        }

        /// <summary>
        /// Shares the 255-character limit of sCondition1.
        /// </summary>
        public string sCondition2
        {
            get { return private_sCondition2; }
            set
            {
                if (value == null) value = "";
                if (value != private_sCondition2)
                {
                    if (!string.IsNullOrEmpty(value) && (value.Length > 255)) value = value.Substring(0, 255);
                    private_sCondition2 = value; AjouteHistoriqueModification("private_sCondition2");
                }
            }
        }

        /// <summary>
        /// The memo column is capped at 65536 characters, the same limit as sCommentaires. Text
        /// beyond that is dropped without notice.
        /// </summary>
        public string sConvCol
        {
            get { return private_sConvCol; }
            set
            {
                if (value == null) value = "";
                if (value != private_sConvCol)
                {
                    if (!string.IsNullOrEmpty(value) && (value.Length > 65536)) value = value.Substring(0, 65536);
                    private_sConvCol = value; AjouteHistoriqueModification("private_sConvCol");
                }
            }
        }

        /// <summary>
        /// Shares the 255-character limit of sCondition1.
        /// </summary>
        public string sCondition3
        {
            get { return private_sCondition3; }
            set
            {
                if (value == null) value = "";
                if (value != private_sCondition3)
                {
                    if (!string.IsNullOrEmpty(value) && (value.Length > 255)) value = value.Substring(0, 255);
                    private_sCondition3 = value; AjouteHistoriqueModification("private_sCondition3");
                }
            }
        }

        /// <summary>
        /// Two-character code column, handled like sStatutRc.
        /// </summary>
        public string sStatutConv
        {
            get { return private_sStatutConv; }
            set
            {
                if (value == null) value = "";
                if (value != private_sStatutConv)
                {
                    if (!string.IsNullOrEmpty(value) && (value.Length > 2)) value = value.Substring(0, 2);
                    private_sStatutConv = value; AjouteHistoriqueModification("private_sStatutConv");
                }
            }
        }

        /// <summary>
        /// The last of the four condition columns, with the same 255-character cut.
        /// </summary>
        public string sCondition4
        {
            get { return private_sCondition4; }
            set
            {
                if (value == null) value = "";
                if (value != private_sCondition4)
                {
                    if (!string.IsNullOrEmpty(value) && (value.Length > 255)) value = value.Substring(0, 255);
                    private_sCondition4 = value; AjouteHistoriqueModification("private_sCondition4");
                }
            }
        }

        /// <summary>
        /// Pay plan column of 4 characters, so "ABCDE" becomes "ABCD" and "AB" is stored as is.
        /// </summary>
        public string sPlanPaie
        {
            get { return private_sPlanPaie; }
            set
            {
                if (value == null) value = "";
                if (value != private_sPlanPaie)
                {
                    if (!string.IsNullOrEmpty(value) && (value.Length > 4)) value = value.Substring(0, 4);
                    private_sPlanPaie = value; AjouteHistoriqueModification("private_sPlanPaie");
                }
            }
        }

        /// <summary>
        /// The literal "private_sCommentaires" is written by hand, so renaming the backing field
        /// leaves it unchanged.
        /// </summary>
        public string sCommentaires
        {
            get { return private_sCommentaires; }
            set
            {
                if (value == null) value = "";
                if (value != private_sCommentaires)
                {
                    if (!string.IsNullOrEmpty(value) && (value.Length > 65536)) value = value.Substring(0, 65536);
                    private_sCommentaires = value; AjouteHistoriqueModification("private_sCommentaires");
                }
            }
        }
        #endregion /* Getters/Setters accesseurs */

    }
}

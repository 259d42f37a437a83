/*
 * Maps a row of table REGLE_API_EL, which holds its own id RAE_ID and two integer columns, REG_ID
 * and API_ID, behind change-tracked properties. A setter writes the field and calls
 * AjouteHistoriqueModification with the backing field's name only when the new value differs.
 * Assigning the same number twice therefore logs at most one change. getTypeBRIDATOTable links the
 * record to BRIDATOTableRegle_api_el.
 */
using BRIDATO.SQL;
using BRIDATO.Util;
using System;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
    [BRIDATOAttributTableBdd("REGLE_API_EL", false, false)]
    public class BRIDATOEnrRegle_api_el : BRIDATO.SQL.BRIDATOEnr
    {
        public BRIDATOEnrRegle_api_el() : base() { }

        [BRIDATOAttributRubriqueBdd("RAE_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUTOINCREMENT, true, false, 0x36, 0)]
        private int private_idId = 0;

        [BRIDATOAttributRubriqueBdd("REG_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUTOINCREMENT, true, false, 0x36, 0)]
        private int private_idReg = 0;

        [BRIDATOAttributRubriqueBdd("API_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUTOINCREMENT, true, false, 0x36, 0)]
        private int private_idApi = 0;

        public override System.Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableRegle_api_el);
        }

        /// <summary>
        /// Returns RAE_ID as text, which is "0" for a fresh record because the field starts at 0.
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

        /// <summary>
        /// The name passed to AjouteHistoriqueModification is a hand-written literal of the backing
        /// field, so renaming private_idReg leaves that string unchanged.
        /// </summary>
        public int idReg
        {
            get { return private_idReg; }
            set
            {
                if (value != private_idReg)
                {
                    private_idReg = value; AjouteHistoriqueModification("private_idReg");
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as idReg: an equal value is ignored, and a different one is
        /// stored and logged under "private_idApi".
        /// </summary>
        public int idApi
        {
            get { return private_idApi; }
            set
            {
                if (value != private_idApi)
                {
                    private_idApi = value; AjouteHistoriqueModification("private_idApi");
                }
            }
        }
        #endregion /* Getters/Setters accesseurs */

    }
}

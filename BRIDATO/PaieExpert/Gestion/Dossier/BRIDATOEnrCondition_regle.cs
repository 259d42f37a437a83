/*
 * Holds one row of CONDITION_REGLE, the rule-level parent of the criterion conditions: a key, a
 * rule reference and a label of at most 50 characters. Setters mark the field in the modification
 * history only on an actual change, and criteres carries the child criterion records that
 * BRIDATOTableCondition_regle loads and saves in cascade.
 */
using System;

using BRIDATO.SQL;
using BRIDATO.Util;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    [BRIDATOAttributTableBdd("CONDITION_REGLE", false, false)]
    public class BRIDATOEnrCondition_regle : BRIDATOEnr
    {
        [BRIDATOAttributRubriqueBdd("CR_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.VIDE, true, false, 1, 0)]
        private int private_idId = 0;
        [BRIDATOAttributRubriqueBdd("REG_ID", false, "0", true, false, 1, 0)]
        private int private_idReg = 0;
        [BRIDATOAttributRubriqueBdd("CR_LIBELLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.VIDE, true, false, 1, 50)]
        private string private_sLibelle = "";

        public BRIDATOEnrCondition_regle()
        {
        }

        public override Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableCondition_regle);
        }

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

        public int idReg
        {
            get
            {
                return private_idReg;
            }
            set
            {
                if (value != private_idReg)
                {
                    private_idReg = value;
                    AjouteHistoriqueModification("private_idReg");
                }
            }
        }


        public string sLibelle
        {
            get
            {
                return private_sLibelle;
            }
            set
            {
                // Null is turned into an empty string before the comparison, so the stored label
                // is never null and assigning null to an empty label records nothing.
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != private_sLibelle)
                {
                    // Truncation matches the 50-character column length: a 60-character label
                    // keeps its first 50 characters.
                    if (!String.IsNullOrEmpty(value) && value.Length > 50)
                    {
                        value = value.Substring(0, 50);
                    }
                    private_sLibelle = value;
                    AjouteHistoriqueModification("private_sLibelle");
                }
            }
        }

        /// <summary>
        /// When saving, null skips the children entirely, while an empty array deletes every stored
        /// criterion of this condition together with their values.
        /// </summary>
        public BRIDATOEnrCondition_critere[] criteres { get; set; }
    }
}

/*
 * Holds one row of CONDITION_CRITERE: three integer columns mapped by attributes on private
 * fields, exposed through properties whose setters record a change only when the new value differs
 * from the stored one. The criteres_valeurs array carries no column attribute;
 * BRIDATOTableCondition_critere fills it when loading and reads it when saving.
 */
using System;

using BRIDATO.SQL;
using BRIDATO.Util;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    [BRIDATOAttributTableBdd("CONDITION_CRITERE", false, false)]
    public class BRIDATOEnrCondition_critere : BRIDATOEnr
    {
        [BRIDATOAttributRubriqueBdd("CRI_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.VIDE, true, false, 1, 0)]
        private int private_idId = 0;
        [BRIDATOAttributRubriqueBdd("CR_ID", false, "0", true, false, 1, 0)]
        private int private_idCr = 0;
        [BRIDATOAttributRubriqueBdd("REF_ID", false, "0", true, false, 1, 0)]
        private int private_idRef = 0;

        public BRIDATOEnrCondition_critere()
        {
        }

        public override Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableCondition_critere);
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
                // Assigning the current value does nothing, so a record left at 0 and set to 0 is
                // not marked as modified; the history entry uses the field name, not the property
                // name.
                if (value != private_idId)
                {
                    private_idId = value;
                    AjouteHistoriqueModification("private_idId");
                }
            }
        }

        public int idCr
        {
            get
            {
                return private_idCr;
            }
            set
            {
                if (value != private_idCr)
                {
                    private_idCr = value;
                    AjouteHistoriqueModification("private_idCr");
                }
            }
        }


        public int idRef
        {
            get
            {
                return private_idRef;
            }
            set
            {
                if (value != private_idRef)
                {
                    private_idRef = value;
                    AjouteHistoriqueModification("private_idRef");
                }
            }
        }

        /// <summary>
        /// Null and empty differ when saving: null leaves stored values untouched, while an empty
        /// array makes the save delete every stored value of this condition.
        /// </summary>
        public BRIDATOEnrCritere_valeurs[] criteres_valeurs { get; set; }
    }
}

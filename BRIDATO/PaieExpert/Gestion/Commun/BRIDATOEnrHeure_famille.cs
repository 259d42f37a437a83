/*
 * Maps a HEURE_FAMILLE row onto a record with an int HF_ID and a label of up to 50 characters.
 * Each property stores, and reports through AjouteHistoriqueModification, only a value that
 * differs from the current one. ToString returns the id as text; for example, 7 gives "7".
 */
using System;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
    [BRIDATOAttributTableBdd("HEURE_FAMILLE", false, false)]
    public class BRIDATOEnrHeure_famille : BRIDATOEnr
    {
        /// <summary>
        /// HF_ID is the column marked true in the second attribute argument, and its value is what
        /// ToString returns.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("HF_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATOValeurPasModifieeBase, true,false, 46, 0)]
        private int private_idId;

        [BRIDATOAttributRubriqueBdd("HF_LIBELLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATOValeurPasModifieeBase, true,false, 46, 50)]
        private String private_sLibelle="";
        public BRIDATOEnrHeure_famille() : base()
        {
        }

        public override Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableHeure_famille);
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

        #region private_sLibelle

        public string sLibelle
        {
            get
            {
                return private_sLibelle;
            }
            set
            {
                if (string.IsNullOrEmpty(value)) { value = ""; }
                if (value != private_sLibelle)
                {
                    // A 60-character label is stored as its first 50 characters.
                    if (!string.IsNullOrEmpty(value) && value.Length > 50) { value = value.Substring(0, 50); }
                    private_sLibelle = value;
                    AjouteHistoriqueModification("private_sLibelle");
                }
            }
        }
        #endregion

    }
}

/*
 * Maps a HEURE_TYPE row onto a record holding its own HT_ID, an HF_ID column and a label of up to
 * 50 characters. Properties store and report to AjouteHistoriqueModification only differing
 * values. getTypeBRIDATOTable returns BRIDATOTableHeure_type, and ToString returns HT_ID as text.
 */
using System;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
    [BRIDATOAttributTableBdd("HEURE_TYPE", false, false)]
    public class BRIDATOEnrHeure_type : BRIDATOEnr
    {
        [BRIDATOAttributRubriqueBdd("HT_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATOValeurPasModifieeBase, true,false, 46, 0)]
        private int private_idId;

        /// <summary>
        /// HF_ID is the same column name that serves as the id of BRIDATOEnrHeure_famille. Here its
        /// second attribute argument is false, and idHf's setter accepts any int without checking
        /// that such a row exists.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("HF_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATOValeurPasModifieeBase, true,false, 46, 0)]
        private int private_idHf;

        [BRIDATOAttributRubriqueBdd("HT_LIBELLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATOValeurPasModifieeBase, true,false, 46, 50)]
        private String private_sLibelle="";
        public BRIDATOEnrHeure_type() : base()
        {
        }

        public override Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableHeure_type);
        }
        #region private_idId

        public override string ToString()
        {
            // ToString gives the id, so a record still holding the int default prints "0".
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

        #region private_idHf

        public int idHf
        {
            get
            {
                return private_idHf;
            }
            set
            {
                if (value != private_idHf)
                {
                    private_idHf = value;
                    AjouteHistoriqueModification("private_idHf");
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
                    // Labels longer than 50 characters lose the excess: 55 characters in, 50
                    // stored.
                    if (!string.IsNullOrEmpty(value) && value.Length > 50) { value = value.Substring(0, 50); }
                    private_sLibelle = value;
                    AjouteHistoriqueModification("private_sLibelle");
                }
            }
        }
        #endregion

    }
}

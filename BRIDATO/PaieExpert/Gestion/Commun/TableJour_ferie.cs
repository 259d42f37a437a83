/*
 * Pairs the JOUR_FERIE table class with its record class, each naming the other through
 * getTypeEnregistrement and getTypeBRIDATOTable. The record holds an int id, a code of up to 10
 * characters, separate day, month and year ints, and a label of up to 100 characters. Properties
 * store, and report to AjouteHistoriqueModification, only values that differ from the current
 * ones. ToString returns JF_ID.
 */
using System;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
    internal class BRIDATOTableJour_ferie : BRIDATOTable<BRIDATOEnrJour_ferie>
    {
        /// <summary>
        /// With one argument, C# chooses this public constructor over the internal one because it
        /// needs no default; barchive ends up false either way.
        /// </summary>
        public BRIDATOTableJour_ferie(BRIDATOBddCnx bddcnx) : base(bddcnx, false)
        {

        }

        /// <summary>
        /// Passing true is the only way to give BRIDATOTable a barchive value other than false.
        /// </summary>
        internal BRIDATOTableJour_ferie(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive)
        {

        }

        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrJour_ferie);
        }
    }
    [BRIDATOAttributTableBdd("JOUR_FERIE", false, false)]
    public class BRIDATOEnrJour_ferie : BRIDATOEnr
    {
        /// <summary>
        /// JF_ID is the only column marked true in the second attribute argument; all columns here
        /// share 29 as the sixth argument.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("JF_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATOValeurPasModifieeBase, true,false, 29, 0)]
        private int private_idId;

        [BRIDATOAttributRubriqueBdd("JF_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATOValeurPasModifieeBase, true,false, 29, 10)]
        private String private_sCode="";

        /// <summary>
        /// Day, month and year are three separate columns with no combined date. Nothing here
        /// checks that they form a real date, so 31, 2 and any year are all stored as given.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("JF_I_JOUR", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATOValeurPasModifieeBase, true,false, 29, 0)]
        private int private_iJour;

        [BRIDATOAttributRubriqueBdd("JF_I_MOIS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATOValeurPasModifieeBase, true,false, 29, 0)]
        private int private_iMois;

        [BRIDATOAttributRubriqueBdd("JF_I_ANNEE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATOValeurPasModifieeBase, true,false, 29, 0)]
        private int private_iAnnee;

        [BRIDATOAttributRubriqueBdd("JF_LIBELLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.BRIDATOValeurPasModifieeBase, true,false, 29, 100)]
        private String private_sLibelle="";
        public BRIDATOEnrJour_ferie() : base()
        {
        }

        public override Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableJour_ferie);
        }
        #region private_idId

        public override string ToString()
        {
            // ToString prints JF_ID, not JF_CODE: a row with id 12 prints "12" whatever its code.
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

        #region private_sCode

        public string sCode
        {
            get
            {
                return private_sCode;
            }
            set
            {
                if (string.IsNullOrEmpty(value)) { value = ""; }
                if (value != private_sCode)
                {
                    // Codes keep at most 10 characters: "ABCDEFGHIJKL" becomes "ABCDEFGHIJ".
                    if (!string.IsNullOrEmpty(value) && value.Length > 10) { value = value.Substring(0, 10); }
                    private_sCode = value;
                    AjouteHistoriqueModification("private_sCode");
                }
            }
        }
        #endregion

        #region private_iJour

        public int iJour
        {
            get
            {
                return private_iJour;
            }
            set
            {
                // Setting day, month and year takes three separate assignments, each reporting its
                // own change only if its value differs.
                if (value != private_iJour)
                {
                    private_iJour = value;
                    AjouteHistoriqueModification("private_iJour");
                }
            }
        }
        #endregion

        #region private_iMois

        public int iMois
        {
            get
            {
                return private_iMois;
            }
            set
            {
                if (value != private_iMois)
                {
                    private_iMois = value;
                    AjouteHistoriqueModification("private_iMois");
                }
            }
        }
        #endregion

        #region private_iAnnee

        public int iAnnee
        {
            get
            {
                return private_iAnnee;
            }
            set
            {
                if (value != private_iAnnee)
                {
                    private_iAnnee = value;
                    AjouteHistoriqueModification("private_iAnnee");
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
                    // Labels up to 100 characters are kept; a 120-character label loses its last
                    // 20.
                    if (!string.IsNullOrEmpty(value) && value.Length > 100) { value = value.Substring(0, 100); }
                    private_sLibelle = value;
                    AjouteHistoriqueModification("private_sLibelle");
                }
            }
        }
        #endregion

    }
}

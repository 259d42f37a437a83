/*
 * Maps DIA_PARAMETRE rows onto BRIDATOEnrDia_parametre, each row holding a section, a key and a
 * value. The record is paired with the internal BRIDATOTableDia_parametre. Every value is held as
 * a String whatever it represents, so any numeric or flag setting has to be parsed by the code
 * that reads it. Setters record a change only when the value differs, and the table has the same
 * two constructors as the collaborator table.
 */
using System;
using BRIDATO.SQL;

namespace BRIDATO.DiaClient.Gestion
{
    /// <summary>
    /// Setting of the client-file management, by section and key.
    /// </summary>
    [BRIDATOAttributTableBdd("DIA_PARAMETRE", false, false)]
    public class BRIDATOEnrDia_parametre : BRIDATOEnr
    {
        #region Mapping
        [BRIDATOAttributRubriqueBdd("DP_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int64 private_idId;

        /// <summary>
        /// Section and key are separate columns, and nothing in this class keeps a (section, key)
        /// pair unique.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("DP_SECTION", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 50)]
        private String private_sSection = "";

        [BRIDATOAttributRubriqueBdd("DP_CLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 50)]
        private String private_sCle = "";

        /// <summary>
        /// Always text; this class does no conversion or validation of the value.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("DP_VALEUR", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 255)]
        private String private_sValeur = "";
        #endregion Mapping
        #region Constructeurs
        public BRIDATOEnrDia_parametre()
            : base()
        {
        }
        #endregion Constructeurs
        #region Geter-Seter
        public override System.Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableDia_parametre);
        }
        public override String ToString()
        {
            // Prints the key only, not the section, key or value.
            return this.private_idId.ToString();
        }
        public Int64 idId
        {
            get { return private_idId; }
            set
            {
                if (value != private_idId)
                { private_idId = value; AjouteHistoriqueModification("private_idId"); }
            }
        }
        public String sSection
        {
            get { return private_sSection; }
            set
            {
                if (value != private_sSection)
                { private_sSection = value; AjouteHistoriqueModification("private_sSection"); }
            }
        }
        public String sCle
        {
            get { return private_sCle; }
            set
            {
                if (value != private_sCle)
                { private_sCle = value; AjouteHistoriqueModification("private_sCle"); }
            }
        }
        public String sValeur
        {
            get { return private_sValeur; }
            set
            {
                if (value != private_sValeur)
                { private_sValeur = value; AjouteHistoriqueModification("private_sValeur"); }
            }
        }
        #endregion Geter-Seter
    }

    internal class BRIDATOTableDia_parametre : BRIDATOTable<BRIDATOEnrDia_parametre>
    {
        /// <summary>
        /// A one-argument call binds here, not to the internal overload, because C# prefers the
        /// candidate that needs no default argument filled in.
        /// </summary>
        public BRIDATOTableDia_parametre(BRIDATOBddCnx bddcnx)
        : base(bddcnx, false)
        {
        }
        /// <summary>
        /// Used only when a caller passes barchive explicitly; the flag goes to the base unchanged.
        /// </summary>
        internal BRIDATOTableDia_parametre(BRIDATOBddCnx bddcnx, bool barchive = false)
        : base(bddcnx, barchive)
        {
        }
        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrDia_parametre);
        }
    }
}

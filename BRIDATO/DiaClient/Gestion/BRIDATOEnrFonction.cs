/*
 * Maps FONCTION rows onto BRIDATOEnrFonction, each with a code and a label, and pairs the record
 * with the internal BRIDATOTableFonction in both directions. The setters record a change through
 * AjouteHistoriqueModification only when the value differs.
 */
using System;
using BRIDATO.SQL;

namespace BRIDATO.DiaClient.Gestion
{
    /// <summary>
    /// Function of a correspondent in a client file (e.g. the director), by code.
    /// </summary>
    [BRIDATOAttributTableBdd("FONCTION", false, false)]
    public class BRIDATOEnrFonction : BRIDATOEnr
    {
        #region Mapping
        [BRIDATOAttributRubriqueBdd("FON_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int64 private_idId;

        /// <summary>
        /// A plain mapped string; nothing here prevents two functions from sharing a code.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("FON_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 20)]
        private String private_sCode = "";

        [BRIDATOAttributRubriqueBdd("FON_LIBELLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 100)]
        private String private_sLibelle = "";
        #endregion Mapping
        #region Constructeurs
        public BRIDATOEnrFonction()
            : base()
        {
        }
        #endregion Constructeurs
        #region Geter-Seter
        public override System.Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableFonction);
        }
        /// <summary>
        /// Prints the key only. A function with idId 4 prints "4", not its code or label.
        /// </summary>
        public override String ToString()
        {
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
        public String sCode
        {
            get { return private_sCode; }
            set
            {
                // Replacing a code with the same text records nothing. Replacing it with null
                // records a change, because null != "".
                if (value != private_sCode)
                { private_sCode = value; AjouteHistoriqueModification("private_sCode"); }
            }
        }
        public String sLibelle
        {
            get { return private_sLibelle; }
            set
            {
                if (value != private_sLibelle)
                { private_sLibelle = value; AjouteHistoriqueModification("private_sLibelle"); }
            }
        }
        #endregion Geter-Seter
    }

    /// <summary>
    /// Internal table class whose only constructor passes false as the base's second argument.
    /// </summary>
    internal class BRIDATOTableFonction : BRIDATOTable<BRIDATOEnrFonction>
    {
        public BRIDATOTableFonction(BRIDATOBddCnx bddcnx)
        : base(bddcnx, false)
        {
        }
        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrFonction);
        }
    }
}

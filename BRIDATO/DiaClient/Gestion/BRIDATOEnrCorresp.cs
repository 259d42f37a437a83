/*
 * Maps CORRESP rows onto BRIDATOEnrCorresp (key, last name, first name, e-mail), with
 * BRIDATOTableCorresp as its public table class. The table adds RecupererCorrespondant, which
 * hands a key to the base's SelectUnEnregistrement. The record's setters report a change through
 * AjouteHistoriqueModification only when the value differs.
 */
using System;
using BRIDATO.SQL;

namespace BRIDATO.DiaClient.Gestion
{
    /// <summary>
    /// Correspondent (contact person) of the firm, who may be linked to client files through ADR_COR.
    /// </summary>
    [BRIDATOAttributTableBdd("CORRESP", false, false)]
    public class BRIDATOEnrCorresp : BRIDATOEnr
    {
        #region Mapping
        /// <summary>
        /// Only this field passes true as the attribute's second argument.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("COR_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int64 private_idId;

        [BRIDATOAttributRubriqueBdd("COR_NOM", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 100)]
        private String private_sNom = "";

        [BRIDATOAttributRubriqueBdd("COR_PRENOM", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 100)]
        private String private_sPrenom = "";

        /// <summary>
        /// Stored as it is typed; the setter checks no address format.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("COR_EMAIL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 100)]
        private String private_sEmail = "";
        #endregion Mapping
        #region Constructeurs
        public BRIDATOEnrCorresp()
            : base()
        {
        }
        #endregion Constructeurs
        #region Geter-Seter
        public override System.Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableCorresp);
        }
        /// <summary>
        /// Prints the key only. A correspondent with idId 15 prints "15".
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
        public String sNom
        {
            get { return private_sNom; }
            set
            {
                if (value != private_sNom)
                { private_sNom = value; AjouteHistoriqueModification("private_sNom"); }
            }
        }
        public String sPrenom
        {
            get { return private_sPrenom; }
            set
            {
                if (value != private_sPrenom)
                { private_sPrenom = value; AjouteHistoriqueModification("private_sPrenom"); }
            }
        }
        public String sEmail
        {
            get { return private_sEmail; }
            set
            {
                // Setting the same e-mail again, even with a fresh string instance, records
                // nothing, since string != compares text.
                if (value != private_sEmail)
                { private_sEmail = value; AjouteHistoriqueModification("private_sEmail"); }
            }
        }
        #endregion Geter-Seter
    }

    public class BRIDATOTableCorresp : BRIDATOTable<BRIDATOEnrCorresp>
    {
        public BRIDATOTableCorresp(BRIDATOBddCnx bddcnx)
        : base(bddcnx, false)
        {
        }
        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrCorresp);
        }

        /// <summary>
        /// The correspondent of the id, null when none.
        /// </summary>
        public BRIDATOEnrCorresp RecupererCorrespondant(long idCorresp)
        {
            // Passes the id straight through, with no filtering or caching of its own, so the
            // lookup rule and the result for an unknown id are those of SelectUnEnregistrement.
            return this.SelectUnEnregistrement(idCorresp);
        }
    }
}

/*
 * Maps COLLABORATEUR rows onto BRIDATOEnrCollaborateur (code, last and first names, title code,
 * e-mail, phone and fax) and pairs the record with the internal BRIDATOTableCollaborateur. Changes
 * go through the property setters, which skip equal values and otherwise pass the private field's
 * name to AjouteHistoriqueModification. oTitre derives a BRIDATOEnrTitre from sTitre on every
 * read, with only sCode set, so two reads give two distinct objects, and an empty or null sTitre
 * gives null. The table also has a second, internal constructor that forwards a caller-chosen
 * barchive flag to the base.
 */
using System;
using BRIDATO.SQL;

namespace BRIDATO.DiaClient.Gestion
{
    /// <summary>
    /// Collaborator of the firm (user of the back office), found by its code.
    /// </summary>
    [BRIDATOAttributTableBdd("COLLABORATEUR", false, false)]
    public class BRIDATOEnrCollaborateur : BRIDATOEnr
    {
        #region Mapping
        [BRIDATOAttributRubriqueBdd("COL_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int64 private_idId;

        /// <summary>
        /// A plain mapped string; this class makes no uniqueness check on codes.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("COL_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 20)]
        private String private_sCode = "";

        [BRIDATOAttributRubriqueBdd("COL_NOM", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 100)]
        private String private_sNom = "";

        [BRIDATOAttributRubriqueBdd("COL_PRENOM", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 100)]
        private String private_sPrenom = "";

        /// <summary>
        /// Holds only the title code; oTitre wraps it on demand, so changing sTitre changes what
        /// the next oTitre read returns.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("COL_TITRE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 10)]
        private String private_sTitre = "";

        [BRIDATOAttributRubriqueBdd("COL_EMAIL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 100)]
        private String private_sEmail = "";

        [BRIDATOAttributRubriqueBdd("COL_TEL1", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 30)]
        private String private_sTel1 = "";

        [BRIDATOAttributRubriqueBdd("COL_FAX", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 30)]
        private String private_sFax = "";
        #endregion Mapping
        #region Constructeurs
        public BRIDATOEnrCollaborateur()
            : base()
        {
        }
        #endregion Constructeurs
        #region Geter-Seter
        public override System.Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableCollaborateur);
        }
        public override String ToString()
        {
            // Prints the key only. A collaborator with idId 3 prints "3", not a name.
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
                // Null is accepted and recorded as a change from "", because null != "" holds for
                // strings.
                if (value != private_sCode)
                { private_sCode = value; AjouteHistoriqueModification("private_sCode"); }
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
        public String sTitre
        {
            get { return private_sTitre; }
            set
            {
                if (value != private_sTitre)
                { private_sTitre = value; AjouteHistoriqueModification("private_sTitre"); }
            }
        }
        public String sEmail
        {
            get { return private_sEmail; }
            set
            {
                if (value != private_sEmail)
                { private_sEmail = value; AjouteHistoriqueModification("private_sEmail"); }
            }
        }
        public String sTel1
        {
            get { return private_sTel1; }
            set
            {
                if (value != private_sTel1)
                { private_sTel1 = value; AjouteHistoriqueModification("private_sTel1"); }
            }
        }
        public String sFax
        {
            get { return private_sFax; }
            set
            {
                // Like every setter here, this writes the field before calling
                // AjouteHistoriqueModification, so the new value is already stored when that call
                // runs.
                if (value != private_sFax)
                { private_sFax = value; AjouteHistoriqueModification("private_sFax"); }
            }
        }
        #endregion Geter-Seter

        /// <summary>
        /// Title (civilité) of the collaborator, null when none is set.
        /// </summary>
        public BRIDATOEnrTitre oTitre => string.IsNullOrEmpty(this.sTitre) ? null : new BRIDATOEnrTitre { sCode = this.sTitre };
    }

    internal class BRIDATOTableCollaborateur : BRIDATOTable<BRIDATOEnrCollaborateur>
    {
        /// <summary>
        /// A call with only a connection, new BRIDATOTableCollaborateur(cnx), binds to this public
        /// overload, because C# prefers the candidate that needs no default argument filled in.
        /// </summary>
        public BRIDATOTableCollaborateur(BRIDATOBddCnx bddcnx)
        : base(bddcnx, false)
        {
        }
        /// <summary>
        /// Reached only when barchive is passed explicitly, given the overload rule above; it
        /// forwards barchive to the base unchanged.
        /// </summary>
        internal BRIDATOTableCollaborateur(BRIDATOBddCnx bddcnx, bool barchive = false)
        : base(bddcnx, barchive)
        {
        }
        protected override Type getTypeEnregistrement()
        {
            // Must stay consistent with getTypeBRIDATOTable in BRIDATOEnrCollaborateur, which
            // returns this table's type.
            return typeof(BRIDATOEnrCollaborateur);
        }
    }
}

/*
 * Maps MODELE_EMAIL rows, each made of an id, a code, a subject and a body. The table class adds a
 * lookup of one template by its code. That lookup builds a record holding only the code, hands it
 * to SQLSelectEnregistrements, and then reads the first entry of enregistrements.
 */
using System;
using BRIDATO.SQL;
using System.Linq;

namespace BRIDATO.DiaClient.Gestion
{
    /// <summary>
    /// E-mail template of the firm, by code (a BRIDATOEnumModeleEmail name). Subject and body hold
    /// fields between brackets ([NOM], [PRENOM], [EMAIL], [DOSSIER]) merged by BRIDATOMetierEmail.
    /// </summary>
    [BRIDATOAttributTableBdd("MODELE_EMAIL", false, false)]
    public class BRIDATOEnrModele_email : BRIDATOEnr
    {
        #region Mapping
        [BRIDATOAttributRubriqueBdd("ME_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int64 private_idId;

        /// <summary>
        /// The code is limited to 50 characters and is the only field RecupererParCode fills in
        /// before selecting.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("ME_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 50)]
        private String private_sCode = "";

        [BRIDATOAttributRubriqueBdd("ME_OBJET", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 255)]
        private String private_sObjet = "";

        /// <summary>
        /// The body's attribute gives 65535 against 255 for the subject, so a whole message text
        /// fits in one row.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("ME_CORPS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 65535)]
        private String private_sCorps = "";
        #endregion Mapping
        #region Constructeurs
        public BRIDATOEnrModele_email()
            : base()
        {
        }
        #endregion Constructeurs
        #region Geter-Seter
        public override System.Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableModele_email);
        }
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
                if (value != private_sCode)
                { private_sCode = value; AjouteHistoriqueModification("private_sCode"); }
            }
        }
        public String sObjet
        {
            get { return private_sObjet; }
            set
            {
                if (value != private_sObjet)
                { private_sObjet = value; AjouteHistoriqueModification("private_sObjet"); }
            }
        }
        public String sCorps
        {
            get { return private_sCorps; }
            set
            {
                if (value != private_sCorps)
                { private_sCorps = value; AjouteHistoriqueModification("private_sCorps"); }
            }
        }
        #endregion Geter-Seter
    }

    internal class BRIDATOTableModele_email : BRIDATOTable<BRIDATOEnrModele_email>
    {
        public BRIDATOTableModele_email(BRIDATOBddCnx bddcnx)
        : base(bddcnx, false)
        {
        }
        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrModele_email);
        }

        /// <summary>
        /// The template of the code, null when none is stored.
        /// </summary>
        public BRIDATOEnrModele_email RecupererParCode(string code)
        {
            // The template is built through the sCode setter, so the new value is compared with
            // the "" default. A non-empty or null code is recorded by
            // AjouteHistoriqueModification, but an empty code equals the default and records
            // nothing on the template.
            this.SQLSelectEnregistrements(new[] { new BRIDATOEnrModele_email { sCode = code } });
            // The ?? guards against enregistrements being null. When several rows match, only the
            // first one is returned; when none match, FirstOrDefault yields null, which callers
            // must check.
            return (this.enregistrements ?? new BRIDATOEnrModele_email[0]).FirstOrDefault();
        }
    }
}

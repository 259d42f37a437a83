/*
 * Maps WEBUSER_OPTION rows, each storing one option code for one WEBUSER_ADRESSE link, and
 * provides a table class that lists the rows of a link. BRIDATOTableWebuser_isuite calls that
 * lookup, both to build a user's option list and to test whether a link holds any requested
 * option. Setters record a change only when the value differs from the stored one.
 */
using System;
using BRIDATO.SQL;

namespace BRIDATO.DiaClient.Gestion
{
    /// <summary>
    /// Option (BRIDATOEnumOptionWeb) granted to a web user for one client file (one row per option of a
    /// WEBUSER_ADRESSE link).
    /// </summary>
    [BRIDATOAttributTableBdd("WEBUSER_OPTION", false, false)]
    public class BRIDATOEnrWebuser_option : BRIDATOEnr
    {
        #region Mapping
        [BRIDATOAttributRubriqueBdd("WUO_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int64 private_idId;

        /// <summary>
        /// This column holds the idId of a BRIDATOEnrWebuser_adresse link, the value passed to
        /// RecupererParLiaison.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("WUO_WUA_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int64 private_idWebuser_adresse;

        /// <summary>
        /// The option code is the Int32 value of a BRIDATOEnumOptionWeb, which is how it is
        /// compared in RecupererEmailsUtilisateursDuDossierSelonOptions.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("WUO_OPTION", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int32 private_iOption;
        #endregion Mapping
        #region Constructeurs
        public BRIDATOEnrWebuser_option()
            : base()
        {
        }
        #endregion Constructeurs
        #region Geter-Seter
        public override System.Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableWebuser_option);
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
        public Int64 idWebuser_adresse
        {
            get { return private_idWebuser_adresse; }
            set
            {
                if (value != private_idWebuser_adresse)
                { private_idWebuser_adresse = value; AjouteHistoriqueModification("private_idWebuser_adresse"); }
            }
        }
        public Int32 iOption
        {
            get { return private_iOption; }
            set
            {
                if (value != private_iOption)
                { private_iOption = value; AjouteHistoriqueModification("private_iOption"); }
            }
        }
        #endregion Geter-Seter
    }

    public class BRIDATOTableWebuser_option : BRIDATOTable<BRIDATOEnrWebuser_option>
    {
        public BRIDATOTableWebuser_option(BRIDATOBddCnx bddcnx)
        : base(bddcnx, false)
        {
        }
        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrWebuser_option);
        }

        public BRIDATOEnrWebuser_option[] RecupererParLiaison(long idWebuserAdresse)
        {
            // Only the link id is set on the template. A link id of 0 equals the default and so
            // records no change on the template.
            this.SQLSelectEnregistrements(new[] { new BRIDATOEnrWebuser_option { idWebuser_adresse = idWebuserAdresse } });
            // This returns the table's own array, or an empty one when enregistrements is null, so
            // callers may run Select or Any on it without a null check.
            return this.enregistrements ?? new BRIDATOEnrWebuser_option[0];
        }
    }
}

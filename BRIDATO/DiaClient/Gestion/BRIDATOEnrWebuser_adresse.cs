/*
 * Maps WEBUSER_ADRESSE rows, each linking a web user id to a client file id, and adds an in-memory
 * reference to the linked user record. The table class looks up one link for a given user and
 * file, attaching the user to it, or all links of a file. BRIDATOTableWebuser_isuite builds this
 * table on its own connection and chains both lookups with the options table to read a user's
 * options or to collect e-mails.
 */
using System;
using BRIDATO.SQL;
using System.Linq;

namespace BRIDATO.DiaClient.Gestion
{
    /// <summary>
    /// Link between a web user and a client file; its options are the WEBUSER_OPTION rows of the link.
    /// </summary>
    [BRIDATOAttributTableBdd("WEBUSER_ADRESSE", false, false)]
    public class BRIDATOEnrWebuser_adresse : BRIDATOEnr
    {
        #region Mapping
        [BRIDATOAttributRubriqueBdd("WUA_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int64 private_idId;

        /// <summary>
        /// This column stores the user's WU_ID and is also updated whenever oWebuser_isuite is set
        /// to a non-null user.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("WUA_WU_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int64 private_idWebuser_isuite;

        [BRIDATOAttributRubriqueBdd("WUA_ADR_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN, true, false, 1, 0)]
        private Int64 private_idAdr;
        #endregion Mapping
        #region Constructeurs
        public BRIDATOEnrWebuser_adresse()
            : base()
        {
        }
        #endregion Constructeurs
        #region Geter-Seter
        public override System.Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableWebuser_adresse);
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
        public Int64 idWebuser_isuite
        {
            get { return private_idWebuser_isuite; }
            set
            {
                if (value != private_idWebuser_isuite)
                { private_idWebuser_isuite = value; AjouteHistoriqueModification("private_idWebuser_isuite"); }
            }
        }
        public Int64 idAdr
        {
            get { return private_idAdr; }
            set
            {
                if (value != private_idAdr)
                { private_idAdr = value; AjouteHistoriqueModification("private_idAdr"); }
            }
        }
        #endregion Geter-Seter

        /// <summary>
        /// This field has no column attribute, so it is not mapped. It stays null until
        /// oWebuser_isuite is assigned, for example by RecupererLiaisonUtilisateur.
        /// </summary>
        private BRIDATOEnrWebuser_isuite oWebuser_isuiteLie;

        /// <summary>
        /// The linked user; setting it links its id.
        /// </summary>
        public BRIDATOEnrWebuser_isuite oWebuser_isuite
        {
            get { return oWebuser_isuiteLie; }
            set
            {
                // Setting null clears the reference but leaves idWebuser_isuite as it was. A
                // non-null user copies its id through the idWebuser_isuite setter, which records a
                // change only when the id differs.
                oWebuser_isuiteLie = value;
                if (value != null)
                    this.idWebuser_isuite = value.idId;
            }
        }
    }

    public class BRIDATOTableWebuser_adresse : BRIDATOTable<BRIDATOEnrWebuser_adresse>
    {
        public BRIDATOTableWebuser_adresse(BRIDATOBddCnx bddcnx)
        : base(bddcnx, false)
        {
        }
        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrWebuser_adresse);
        }

        /// <summary>
        /// The link of the user to the client file, with the user set, null when none.
        /// </summary>
        public BRIDATOEnrWebuser_adresse RecupererLiaisonUtilisateur(BRIDATOEnrWebuser_isuite utilisateur, BRIDATOEnrAdresse adresse)
        {
            // Both arguments must be non-null, since their ids are read. The template sets two
            // fields, the user id and the file id, before it is handed to
            // SQLSelectEnregistrements.
            this.SQLSelectEnregistrements(new[] { new BRIDATOEnrWebuser_adresse { idWebuser_isuite = utilisateur.idId, idAdr = adresse.idId } });
            BRIDATOEnrWebuser_adresse liaison = (this.enregistrements ?? new BRIDATOEnrWebuser_adresse[0]).FirstOrDefault();
            // The returned link already holds the same user id, so attaching the user here records
            // no further change through the setter.
            if (liaison != null)
                liaison.oWebuser_isuite = utilisateur;
            return liaison;
        }

        public BRIDATOEnrWebuser_adresse[] RecupererParAdresse(long idAdr)
        {
            // The template sets only idAdr. An idAdr of 0 equals the field's default and so
            // records no change on the template.
            this.SQLSelectEnregistrements(new[] { new BRIDATOEnrWebuser_adresse { idAdr = idAdr } });
            // This returns the table's own enregistrements array, not a copy, or an empty array
            // when that is null.
            return this.enregistrements ?? new BRIDATOEnrWebuser_adresse[0];
        }
    }
}

using System;
using BRIDATO.Util;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Tous
{
    /// <summary>
    /// Organisation record, filled by copying one of two other record types that share its field
    /// names. The column lengths in the attributes bound the stored values.
    /// </summary>
    public sealed class BRIDATOEnrOrganisme
    {
        #region Propriétés

        #region Propriétés calculées
        /// <summary>
        /// Type de l'organisme
        /// </summary>
        public TypeOrganisme TypeOrg
        {
            get
            {
                // Parses the stored two-digit code on every read. A null or non-numeric sType
                // makes this getter throw.
                return this.sType.ToTypeOrganisme();
            }
            set
            {
                // Stored as a zero-padded two-digit string, so enum value 3 is kept as "03".
                this.sType = value.EnChaine();
            }
        }

        /// <summary>
        /// OpsId de l'organisme
        /// </summary>
        public string OpsId
        {
            get
            {
                // The identifier used in declarations depends on the type: a fixed label, the
                // code, or the SIRET. Reading it also throws when the type code is invalid.
                return TypeOrganismeExtension.TrouverIdentifiantDsn(this.TypeOrg, this.sSiret, this.sCode);
            }
        }
        #endregion
        #region BRIDATOAttributRubriqueBdd
        /// <summary>
        /// Primary key column. The other columns below share the same flags and differ only in name
        /// and maximum length.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("ORG_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, false, false, 0, 0)]
        private int private_idId;

        [BRIDATOAttributRubriqueBdd("ORG_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, false, false, 0, 64)]
        private string private_sCode = null;

        /// <summary>
        /// Two characters, which matches the two-digit format written by the TypeOrg setter.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("ORG_TYPE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, false, false, 0, 2)]
        private string private_sType = null;

        /// <summary>
        /// Fourteen characters, the length of a SIRET number.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("ORG_SIRET", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, false, false, 0, 14)]
        private string private_sSiret = null;

        [BRIDATOAttributRubriqueBdd("ORG_LIBELLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, false, false, 0, 50)]
        private string private_sLibelle = null;

        [BRIDATOAttributRubriqueBdd("ORG_ADRESSE_1", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, false, false, 0, 45)]
        private string private_sAdresse1 = null;

        [BRIDATOAttributRubriqueBdd("ORG_ADRESSE_2", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, false, false, 0, 45)]
        private string private_sAdresse2 = null;

        [BRIDATOAttributRubriqueBdd("ORG_CODE_POSTAL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, false, false, 0, 5)]
        private string private_sCodePostal = null;

        [BRIDATOAttributRubriqueBdd("ORG_VILLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, false, false, 0, 45)]
        private string private_sVille = null;

        [BRIDATOAttributRubriqueBdd("ORG_CODE_DELEG", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, false, false, 0, 6)]
        private string private_sCodeDeleg = null;
        #endregion
        #region Propriétés ACDSQL

        /// <summary>
        /// Propriété qui retourne ou défini l'identifiant de l'organisme
        /// </summary>
        public int idId
        {
            get { return this.private_idId; }
            set { this.private_idId = value; }
        }

        /// <summary>
        /// Propriété qui retourne ou défini le code de l'organisme
        /// </summary>
        public string sCode
        {
            get { return this.private_sCode; }
            set { this.private_sCode = value; }
        }

        /// <summary>
        /// Propriété qui retourne ou défini le type de l'organisme
        /// </summary>
        public string sType
        {
            get { return this.private_sType; }
            set { this.private_sType = value; }
        }

        /// <summary>
        /// Propriété qui retourne ou défini le siret de l'organisme
        /// </summary>
        public string sSiret
        {
            get { return this.private_sSiret; }
            set { this.private_sSiret = value; }
        }

        /// <summary>
        /// Propriété qui retourne ou défini le Libelle de l'organisme
        /// </summary>
        public string sLibelle
        {
            get { return this.private_sLibelle; }
            set { this.private_sLibelle = value; }
        }

        /// <summary>
        /// Propriété qui retourne ou défini l'adresse de l'organisme
        /// </summary>
        public string sAdresse1
        {
            get { return this.private_sAdresse1; }
            set { this.private_sAdresse1 = value; }
        }

        /// <summary>
        /// Propriété qui retourne ou défini l'adresse complémentaire de l'organisme
        /// </summary>
        public string sAdresse2
        {
            get { return this.private_sAdresse2; }
            set { this.private_sAdresse2 = value; }
        }

        /// <summary>
        /// Propriété qui retourne ou défini le code postale de l'organisme
        /// </summary>
        public string sCodePostal
        {
            get { return this.private_sCodePostal; }
            set { this.private_sCodePostal = value; }
        }

        /// <summary>
        /// Propriété qui retourne ou défini la ville de l'organisme
        /// </summary>
        public string sVille
        {
            get { return this.private_sVille; }
            set { this.private_sVille = value; }
        }

        /// <summary>
        /// Propriété qui retourne ou défini la délégation de l'organisme
        /// </summary>
        public string sCodeDeleg
        {
            get { return this.private_sCodeDeleg; }
            set { this.private_sCodeDeleg = value; }
        }

        #endregion
        #endregion

        #region Constructeur

        /// <summary>
        /// Constructeur par copie de l'enregistrement BRIDATOEnrOrganisme de la bibliothéque Gestion/Commun/BRIDATOEnrOrganisme
        /// </summary>
        /// <param name="obj">Objet BRIDATOEnrOrganisme à copier</param>
        public BRIDATOEnrOrganisme(BRIDATO.PaieExpert.Gestion.Commun.BRIDATOEnrOrganisme obj)
        {
            if (obj == null)
            {
                // A null source raises NullReferenceException instead of ArgumentNullException.
                // Callers that catch by type depend on this.
                throw new NullReferenceException();
            }
            // Every field is copied one by one. A new column must be added to both copy
            // constructors.
            this.idId = obj.idId;
            this.sCode = obj.sCode;
            this.sType = obj.sType;
            this.sSiret = obj.sSiret;
            this.sLibelle = obj.sLibelle;
            this.sAdresse1 = obj.sAdresse1;
            this.sAdresse2 = obj.sAdresse2;
            this.sCodePostal = obj.sCodePostal;
            this.sVille = obj.sVille;
            this.sCodeDeleg = obj.sCodeDeleg;
        }

        /// <summary>
        /// Constructeur par copie de l'enregistrement BRIDATOEnrOrganisme de la bibliothéque Gestion/Dossier/BRIDATOEnrOrganisme
        /// </summary>
        /// <param name="obj">Objet BRIDATOEnrOrganisme à copier</param>
        public BRIDATOEnrOrganisme(BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOEnrOrganisme obj)
        {
            if (obj == null)
            {
                throw new NullReferenceException();
            }
            // Same field-by-field copy from the Dossier library record. Keep it in step with the
            // constructor above.
            this.idId = obj.idId;
            this.sCode = obj.sCode;
            this.sType = obj.sType;
            this.sSiret = obj.sSiret;
            this.sLibelle = obj.sLibelle;
            this.sAdresse1 = obj.sAdresse1;
            this.sAdresse2 = obj.sAdresse2;
            this.sCodePostal = obj.sCodePostal;
            this.sVille = obj.sVille;
            this.sCodeDeleg = obj.sCodeDeleg;
        }
        #endregion

        /// <summary>La base d'un dossier ne tient que ses lignes : le dossier est 0, comme dans les lignes DSN (calcul de la DSN, partie 003).</summary>
        public int idDos => 0;
    }
}

/*
 * Represents one row whose members are mapped by KbmField attributes. Each text member has its
 * attribute on a private backing field and a property that turns null into "" on write, and null
 * or empty into "" on read. Values come in from a Gestion.Dossier.BRIDATOEnrBulletin record
 * through the copying constructor, which takes every member including idId. They go back through
 * CopierValeursVersEnr, which skips idId. Callers can therefore read or concatenate any text
 * member without a null check.
 */
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;

namespace BRIDATO.PaieExpert.Metier.Entites
{
    public sealed class BRIDATOBulletin
    {
        #region attributs de base BDD SQL Server
        /// <summary>
        /// Taken from the record by the constructor but not written back by CopierValeursVersEnr,
        /// so the target record keeps its own identifier.
        /// </summary>
        [KbmField("BUL_ID", FieldType.Int32)]
        public int idId { get; set; }

        [KbmField("CTT_ID", FieldType.Int32)]
        public int idCtt { get; set; }

        [KbmField("DAA_ID", FieldType.Int64)]
        public long idDaa { get; set; }

        /// <summary>
        /// The attribute sits on the backing field, which is null on a fresh instance even though
        /// the property reads "". Reflection over fields therefore sees null until a value is
        /// assigned.
        /// </summary>
        [KbmField("BUL_DATE", FieldType.UnicodeString, 8)]
        private string private_dDate = null;
        public string dDate
        {
            // IsNullOrEmpty folds null and "" into one result, so callers cannot tell an unset
            // date from an empty one.
            get => !string.IsNullOrEmpty(this.private_dDate) ? this.private_dDate : "";
            // Stores "" for null. The declared length of 8 is not checked, so a longer string is
            // kept whole.
            set => this.private_dDate = (value == null ? "" : value);
        }

        [KbmField("BUL_DATE_DEB", FieldType.UnicodeString, 8)]
        private string private_dDateDeb = null;
        public string dDateDeb
        {
            get => !string.IsNullOrEmpty(this.private_dDateDeb) ? this.private_dDateDeb : "";
            set => this.private_dDateDeb = (value == null ? "" : value);
        }

        [KbmField("BUL_DATE_FIN", FieldType.UnicodeString, 8)]
        private string private_dDateFin = null;
        public string dDateFin
        {
            get => !string.IsNullOrEmpty(this.private_dDateFin) ? this.private_dDateFin : "";
            set => this.private_dDateFin = (value == null ? "" : value);
        }

        [KbmField("BUL_DATE_REGL", FieldType.UnicodeString, 8)]
        private string private_dDateRegl = null;
        public string dDateRegl
        {
            get => !string.IsNullOrEmpty(this.private_dDateRegl) ? this.private_dDateRegl : "";
            set => this.private_dDateRegl = (value == null ? "" : value);
        }

        /// <summary>
        /// Same null-to-empty wrapping as the dates, with a declared length of 100. The value is
        /// kept exactly as given, with no trimming or length check.
        /// </summary>
        [KbmField("BUL_NOM_PRENOM_SAL", FieldType.UnicodeString, 100)]
        private string private_sNomPrenomSal = null;
        public string sNomPrenomSal
        {
            get => !string.IsNullOrEmpty(this.private_sNomPrenomSal) ? this.private_sNomPrenomSal : "";
            set => this.private_sNomPrenomSal = (value == null ? "" : value);
        }

        [KbmField("BUL_ADR1_SAL", FieldType.UnicodeString, 100)]
        private string private_sAdr1Sal = null;
        public string sAdr1Sal
        {
            get => !string.IsNullOrEmpty(this.private_sAdr1Sal) ? this.private_sAdr1Sal : "";
            set => this.private_sAdr1Sal = (value == null ? "" : value);
        }

        [KbmField("BUL_ADR2_SAL", FieldType.UnicodeString, 100)]
        private string private_sAdr2Sal = null;
        public string sAdr2Sal
        {
            get => !string.IsNullOrEmpty(this.private_sAdr2Sal) ? this.private_sAdr2Sal : "";
            set => this.private_sAdr2Sal = (value == null ? "" : value);
        }

        [KbmField("BUL_ADR3_SAL", FieldType.UnicodeString, 100)]
        private string private_sAdr3Sal = null;
        public string sAdr3Sal
        {
            get => !string.IsNullOrEmpty(this.private_sAdr3Sal) ? this.private_sAdr3Sal : "";
            set => this.private_sAdr3Sal = (value == null ? "" : value);
        }

        [KbmField("BUL_SAL_PAYS", FieldType.UnicodeString, 100)]
        private string private_sSalPays = null;
        public string sSalPays
        {
            get => !string.IsNullOrEmpty(this.private_sSalPays) ? this.private_sSalPays : "";
            set => this.private_sSalPays = (value == null ? "" : value);
        }

        [KbmField("BUL_MODELE", FieldType.UnicodeString, 100)]
        private string private_sModele = null;
        public string sModele
        {
            get => !string.IsNullOrEmpty(this.private_sModele) ? this.private_sModele : "";
            set => this.private_sModele = (value == null ? "" : value);
        }

        /// <summary>
        /// False until set, and copied both ways without change.
        /// </summary>
        [KbmField("BUL_B_CUMULE", FieldType.Boolean)]
        public bool bCumule { get; set; }

        /// <summary>
        /// Declared length 6. As with every text member here, a null in the record comes through
        /// the constructor as "".
        /// </summary>
        [KbmField("BUL_PERIODE_REGUL", FieldType.UnicodeString, 6)]
        private string private_sPeriodeRegul = null;
        public string sPeriodeRegul
        {
            get => !string.IsNullOrEmpty(this.private_sPeriodeRegul) ? this.private_sPeriodeRegul : "";
            set => this.private_sPeriodeRegul = (value == null ? "" : value);
        }

        [KbmField("BUL_B_MIGRATION", FieldType.Boolean)]
        public bool bMigration { get; set; }

        [KbmField("BUL_DAA_ID_BUL_CLARIFIE", FieldType.Int32)]
        public int iDaaIdBulClarifie { get; set; }

        [KbmField("PP_CODE", FieldType.UnicodeString, 20)]
        private string private_sPpCode = null;
        public string sPpCode
        {
            get => !string.IsNullOrEmpty(this.private_sPpCode) ? this.private_sPpCode : "";
            set => this.private_sPpCode = (value == null ? "" : value);
        }

        #endregion

        #region constructeur, remplissage à partir de l'enregistrement, copie vers enregistrement
        /// <summary>
        /// Numbers start at 0, flags at false, and all twelve text properties read "".
        /// </summary>
        public BRIDATOBulletin()
        {
        }

        /// <summary>
        /// Copies all 18 members, idId included, with text going through the setters. Example: a
        /// record whose sAdr3Sal is null gives an object whose sAdr3Sal reads "".
        /// </summary>
        public BRIDATOBulletin(Gestion.Dossier.BRIDATOEnrBulletin _BRIDATOEnrBulletin)
        {
            this.idId = _BRIDATOEnrBulletin.idId;
            this.idCtt = _BRIDATOEnrBulletin.idCtt;
            this.idDaa = _BRIDATOEnrBulletin.idDaa;
            this.dDate = _BRIDATOEnrBulletin.dDate;
            this.dDateDeb = _BRIDATOEnrBulletin.dDateDeb;
            this.dDateFin = _BRIDATOEnrBulletin.dDateFin;
            this.dDateRegl = _BRIDATOEnrBulletin.dDateRegl;
            this.sNomPrenomSal = _BRIDATOEnrBulletin.sNomPrenomSal;
            this.sAdr1Sal = _BRIDATOEnrBulletin.sAdr1Sal;
            this.sAdr2Sal = _BRIDATOEnrBulletin.sAdr2Sal;
            this.sAdr3Sal = _BRIDATOEnrBulletin.sAdr3Sal;
            this.sSalPays = _BRIDATOEnrBulletin.sSalPays;
            this.sModele = _BRIDATOEnrBulletin.sModele;
            this.bCumule = _BRIDATOEnrBulletin.bCumule;
            this.sPeriodeRegul = _BRIDATOEnrBulletin.sPeriodeRegul;
            this.bMigration = _BRIDATOEnrBulletin.bMigration;
            this.iDaaIdBulClarifie = _BRIDATOEnrBulletin.iDaaIdBulClarifie;
            this.sPpCode = _BRIDATOEnrBulletin.sPpCode;
        }

        /// <summary>
        /// Writes 17 members, every one but idId, onto the caller's record through ref. A record
        /// filled from an object built with the empty constructor receives "" in each text member
        /// rather than null.
        /// </summary>
        internal void CopierValeursVersEnr(ref Gestion.Dossier.BRIDATOEnrBulletin enr)
        {
            enr.idCtt = this.idCtt;
            enr.idDaa = this.idDaa;
            enr.dDate = this.dDate;
            enr.dDateDeb = this.dDateDeb;
            enr.dDateFin = this.dDateFin;
            enr.dDateRegl = this.dDateRegl;
            enr.sNomPrenomSal = this.sNomPrenomSal;
            enr.sAdr1Sal = this.sAdr1Sal;
            enr.sAdr2Sal = this.sAdr2Sal;
            enr.sAdr3Sal = this.sAdr3Sal;
            enr.sSalPays = this.sSalPays;
            enr.sModele = this.sModele;
            enr.bCumule = this.bCumule;
            enr.sPeriodeRegul = this.sPeriodeRegul;
            enr.bMigration = this.bMigration;
            enr.iDaaIdBulClarifie = this.iDaaIdBulClarifie;
            enr.sPpCode = this.sPpCode;
        }
        #endregion
    }
}

/*
 * Holds one LT_ row of label, identifier and address-like fields, all of them strings apart from
 * the LT_ID key. Each backing field carries a KbmField with its column and declared length, while
 * the public property around it turns null into "" on both read and write. The constructor copies
 * all fourteen members from a BRIDATOEnrLieu_travail, and CopierValeursVersEnr copies thirteen
 * back, leaving the key alone. No field is trimmed, padded or checked against its length.
 */
using System;
using BRIDATO.PaieExpert.Gestion.Dossier;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;

namespace BRIDATO.PaieExpert.Metier.Entites
{
    public sealed class BRIDATOLieuTravail
    {
        /// <summary>
        /// The row's identity: the constructor reads it, but CopierValeursVersEnr never writes it.
        /// </summary>
        [KbmField("LT_ID"                   , FieldType.Int          )]
        public int idId { get; set; }

        [KbmField("LT_LIBELLE"              , FieldType.String, 50   )]
        private string private_sLibelle;
        public string sLibelle
        {
            get { return !String.IsNullOrEmpty(private_sLibelle) ? private_sLibelle : ""; }
            set { if (value == null) value = ""; private_sLibelle = value; }
        }

        /// <summary>
        /// The length of 14 is declared on the column only; the setter stores a value of any
        /// length, so a shorter or longer value reaches the record unchanged.
        /// </summary>
        [KbmField("LT_SIRET"                , FieldType.String, 14   )]
        private string private_sSiret;
        public string sSiret
        {
            get { return !String.IsNullOrEmpty(private_sSiret) ? private_sSiret : ""; }
            set { if (value == null) value = ""; private_sSiret = value; }
        }

        /// <summary>
        /// Declared length 5, like the postal code and INSEE code; all three are plain strings with
        /// no format check.
        /// </summary>
        [KbmField("LT_APET"                 , FieldType.String, 5    )]
        private string private_sApet;
        public string sApet
        {
            get { return !String.IsNullOrEmpty(private_sApet) ? private_sApet : ""; }
            set { if (value == null) value = ""; private_sApet = value; }
        }

        [KbmField("LT_NUM_LIB"              , FieldType.String, 50   )]
        private string private_sNumLib;
        public string sNumLib
        {
            get { return !String.IsNullOrEmpty(private_sNumLib) ? private_sNumLib : ""; }
            set { if (value == null) value = ""; private_sNumLib = value; }
        }

        /// <summary>
        /// Kept as a string, not a number, so leading zeros survive; with the declared length of 5,
        /// a value such as "01000" keeps all five characters.
        /// </summary>
        [KbmField("LT_CODE_POSTAL"          , FieldType.String, 5    )]
        private string private_sCodePostal;
        public string sCodePostal
        {
            get { return !String.IsNullOrEmpty(private_sCodePostal) ? private_sCodePostal : ""; }
            set { if (value == null) value = ""; private_sCodePostal = value; }
        }

        [KbmField("LT_VILLE"                , FieldType.String, 50   )]
        private string private_sVille;
        public string sVille
        {
            get { return !String.IsNullOrEmpty(private_sVille) ? private_sVille : ""; }
            set { if (value == null) value = ""; private_sVille = value; }
        }

        /// <summary>
        /// As with every string here, an empty value and null cannot be told apart once read: both
        /// give "".
        /// </summary>
        [KbmField("LT_PAYS"                 , FieldType.String, 2    )]
        private string private_sPays;
        public string sPays
        {
            get { return !String.IsNullOrEmpty(private_sPays) ? private_sPays : ""; }
            set { if (value == null) value = ""; private_sPays = value; }
        }

        [KbmField("LT_NATURE_JURIDIQUE"     , FieldType.String, 2    )]
        private string private_sNatureJuridique;
        public string sNatureJuridique
        {
            get { return !String.IsNullOrEmpty(private_sNatureJuridique) ? private_sNatureJuridique : ""; }
            set { if (value == null) value = ""; private_sNatureJuridique = value; }
        }

        [KbmField("LT_CODE_INSEE"           , FieldType.String, 5    )]
        private string private_sCodeInsee;
        public string sCodeInsee
        {
            get { return !String.IsNullOrEmpty(private_sCodeInsee) ? private_sCodeInsee : ""; }
            set { if (value == null) value = ""; private_sCodeInsee = value; }
        }

        /// <summary>
        /// A separate column from LT_CODE_DISTRI_ETRANGER below; the two are mapped, read and
        /// written independently, so updating one leaves the other as it was.
        /// </summary>
        [KbmField("LT_CODE_DISTRI_ETRAGER"  , FieldType.String, 50   )]
        private string private_sCodeDistriEtrager;
        public string sCodeDistriEtrager
        {
            get { return !String.IsNullOrEmpty(private_sCodeDistriEtrager) ? private_sCodeDistriEtrager : ""; }
            set { if (value == null) value = ""; private_sCodeDistriEtrager = value; }
        }

        [KbmField("LT_CPLT_ADRESSE"         , FieldType.String, 50   )]
        private string private_sCpltAdresse;
        public string sCpltAdresse
        {
            get { return !String.IsNullOrEmpty(private_sCpltAdresse) ? private_sCpltAdresse : ""; }
            set { if (value == null) value = ""; private_sCpltAdresse = value; }
        }

        [KbmField("LT_SERVICE_DISTRI"       , FieldType.String, 50   )]
        private string private_sServiceDistri;
        public string sServiceDistri
        {
            get { return !String.IsNullOrEmpty(private_sServiceDistri) ? private_sServiceDistri : ""; }
            set { if (value == null) value = ""; private_sServiceDistri = value; }
        }

        [KbmField("LT_CODE_DISTRI_ETRANGER" , FieldType.String, 50    )]
        private string private_sCodeDistriEtranger;
        public string sCodeDistriEtranger
        {
            get { return !String.IsNullOrEmpty(private_sCodeDistriEtranger) ? private_sCodeDistriEtranger : ""; }
            set { if (value == null) value = ""; private_sCodeDistriEtranger = value; }
        }


        /// <summary>
        /// Leaves all thirteen backing strings null; every property still reads "" until set.
        /// </summary>
        public BRIDATOLieuTravail() { }

        /// <summary>
        /// The assignments go through the setters, so a null string in the record becomes "" here.
        /// </summary>
        public BRIDATOLieuTravail(BRIDATOEnrLieu_travail _BRIDATOEnrLieu_travail)
        {
            idId                = _BRIDATOEnrLieu_travail.idId;
            sLibelle            = _BRIDATOEnrLieu_travail.sLibelle;
            sSiret              = _BRIDATOEnrLieu_travail.sSiret;
            sApet               = _BRIDATOEnrLieu_travail.sApet;
            sNumLib             = _BRIDATOEnrLieu_travail.sNumLib;
            sCodePostal         = _BRIDATOEnrLieu_travail.sCodePostal;
            sVille              = _BRIDATOEnrLieu_travail.sVille;
            sPays               = _BRIDATOEnrLieu_travail.sPays;
            sNatureJuridique    = _BRIDATOEnrLieu_travail.sNatureJuridique;
            sCodeInsee          = _BRIDATOEnrLieu_travail.sCodeInsee;
            sCodeDistriEtrager  = _BRIDATOEnrLieu_travail.sCodeDistriEtrager;
            sCpltAdresse        = _BRIDATOEnrLieu_travail.sCpltAdresse;
            sServiceDistri      = _BRIDATOEnrLieu_travail.sServiceDistri;
            sCodeDistriEtranger = _BRIDATOEnrLieu_travail.sCodeDistriEtranger;
        }

        /// <summary>
        /// Makes thirteen assignments, one per string property, each read through its getter so the
        /// record never receives null. Because enr is passed by ref, the caller's variable sees the
        /// writes whatever kind of type the record is.
        /// </summary>
        internal void CopierValeursVersEnr(ref BRIDATOEnrLieu_travail enr)
        {
            enr.sLibelle              = this.sLibelle;
            enr.sSiret                = this.sSiret;
            enr.sApet                 = this.sApet;
            enr.sNumLib               = this.sNumLib;
            enr.sCodePostal           = this.sCodePostal;
            enr.sVille                = this.sVille;
            enr.sPays                 = this.sPays;
            enr.sNatureJuridique      = this.sNatureJuridique;
            enr.sCodeInsee            = this.sCodeInsee;
            enr.sCodeDistriEtrager    = this.sCodeDistriEtrager;
            enr.sCpltAdresse          = this.sCpltAdresse;
            enr.sServiceDistri        = this.sServiceDistri;
            enr.sCodeDistriEtranger   = this.sCodeDistriEtranger;
        }

    }
}

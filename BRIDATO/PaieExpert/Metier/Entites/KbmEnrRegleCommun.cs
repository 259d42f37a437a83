/*
 * Holds one rule record as a flat set of properties, each tagged with a KbmField attribute that
 * gives its column name, a storage type and, for text, a declared length. Text columns are kept in
 * private backing fields, and their public properties turn null into an empty string on both read
 * and write. A constructor fills every mapped property except Ordre from a BRIDATOEnrRegle.
 * CopierValeursVersEnr writes the values back to such a record, leaving that record's idId and
 * Ordre as they were. Columns declared as DATE are carried as 8-character strings and are never
 * parsed here.
 */
using BRIDATO.PaieExpert.Gestion.Commun;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;

namespace BRIDATO.PaieExpert.Metier.Entites
{
    /// <summary>
    /// Sealed, so no derived type can add mapped members of its own. Properties left unset keep
    /// their C# defaults: 0 for plain int, false for bool and null for the nullable ints, while
    /// each text property reads as an empty string.
    /// </summary>
    public sealed class KbmEnrRegleCommun
    {
//============++++++++++++++=================++++++++=======================+++++++
// REG_ID INT
// REG_ID Entier 
        [KbmField("REG_ID", FieldType.Int)]
        public int idId { get; set; }
//============-===========-======================-===============-========-=====
// REG_LIBELLE CHAR(50)
// REG_LIBELLE Chaine 
        [KbmField("REG_LIBELLE", FieldType.String, 50)]
        private string private_sLibelle;
        /// <summary>
        /// The KbmField attribute sits on the private field, not on this property; the property
        /// only adds the empty-string handling of the two accessors below.
        /// </summary>
        public string sLibelle
        {
            // Returns "" both when the field is null, as it is after the parameterless
            // constructor, and when it already holds "", so readers never see null.
            get { if (!string.IsNullOrEmpty(private_sLibelle)) return private_sLibelle; else return ""; }
            // Null becomes "" before it is stored, so once set through here the field is never
            // null. The declared length of 50 is not checked, so a longer value is stored as
            // given.
            set { if (value == null) value = ""; private_sLibelle = value; }
        }
//============-===========-======================-===============-========-=====
// REG_I_FAMILLE INT
// REG_I_FAMILLE Entier 
        [KbmField("REG_I_FAMILLE", FieldType.Int)]
        public int? iFamille { get; set; }
//============-===========-======================-===============-========-=====
// REG_I_TYPE INT
// REG_I_TYPE Entier 
        [KbmField("REG_I_TYPE", FieldType.Int)]
        public int? iType { get; set; }
//============-===========-======================-===============-========-=====
// REG_DATE_DEB DATE
// REG_DATE_DEB Chaine 
        [KbmField("REG_DATE_DEB", FieldType.String, 8)]
        private string private_dDateDeb;
        /// <summary>
        /// dDateDeb holds a DATE column as text under FieldType.String with a declared length of 8.
        /// Nothing here parses or validates it, so any string, including "", is accepted.
        /// </summary>
        public string dDateDeb
        {
            get { if (!string.IsNullOrEmpty(private_dDateDeb)) return private_dDateDeb; else return ""; }
            // Same null-to-empty rule as the text setters: a null start date is stored as "".
            set { if (value == null) value = ""; private_dDateDeb = value; }
        }
//============-===========-======================-===============-========-=====
// REG_DATE_FIN DATE
// REG_DATE_FIN Chaine 
        [KbmField("REG_DATE_FIN", FieldType.String, 8)]
        private string private_dDateFin;
        /// <summary>
        /// dDateFin follows the same text handling as dDateDeb. No order between the two dates is
        /// checked here, so an end date earlier than the start date is kept as given.
        /// </summary>
        public string dDateFin
        {
            get { if (!string.IsNullOrEmpty(private_dDateFin)) return private_dDateFin; else return ""; }
            set { if (value == null) value = ""; private_dDateFin = value; }
        }
//============-===========-======================-===============-========-=====
// REG_I_MODE_CALCUL INT
// REG_I_MODE_CALCUL Entier 
        [KbmField("REG_I_MODE_CALCUL", FieldType.Int)]
        public int? iModeCalcul { get; set; }
//============-===========-======================-===============-========-=====
// REG_B_PRORATA_ES BOOLEAN
// REG_B_PRORATA_ES Booléen 
        [KbmField("REG_B_PRORATA_ES", FieldType.Boolean)]
        public bool bProrataEs { get; set; }
//============-===========-======================-===============-========-=====
// REG_B_PRORATA_ABS BOOLEAN
// REG_B_PRORATA_ABS Booléen 
        [KbmField("REG_B_PRORATA_ABS", FieldType.Boolean)]
        public bool bProrataAbs { get; set; }
//============-===========-======================-===============-========-=====
// REG_B_PRORATA_TPS_PART BOOLEAN
// REG_B_PRORATA_TPS_PART Booléen 
        [KbmField("REG_B_PRORATA_TPS_PART", FieldType.Boolean)]
        public bool bProrataTpsPart { get; set; }
//============-===========-======================-===============-========-=====
// REG_LIB_BUL CHAR(50)
// REG_LIB_BUL Chaine 
        [KbmField("REG_LIB_BUL", FieldType.String, 50)]
        private string private_sLibBul;
        /// <summary>
        /// sLibBul is a second text column with a declared length of 50, with the same
        /// null-to-empty handling as sLibelle.
        /// </summary>
        public string sLibBul
        {
            get { if (!string.IsNullOrEmpty(private_sLibBul)) return private_sLibBul; else return ""; }
            set { if (value == null) value = ""; private_sLibBul = value; }
        }
//============-===========-======================-===============-========-=====
// REG_B_DEPART_SAL BOOLEAN
// REG_B_DEPART_SAL Booléen 
        [KbmField("REG_B_DEPART_SAL", FieldType.Boolean)]
        public bool bDepartSal { get; set; }
//============-===========-======================-===============-========-=====
// REG_B_BASCULE_CP BOOLEAN
// REG_B_BASCULE_CP Booléen 
        [KbmField("REG_B_BASCULE_CP", FieldType.Boolean)]
        public bool bBasculeCp { get; set; }
//============-===========-======================-===============-========-=====
// REG_B_JANVIER BOOLEAN
// REG_B_JANVIER Booléen 
        [KbmField("REG_B_JANVIER", FieldType.Boolean)]
        public bool bJanvier { get; set; }
//============-===========-======================-===============-========-=====
// REG_B_FEVRIER BOOLEAN
// REG_B_FEVRIER Booléen 
        [KbmField("REG_B_FEVRIER", FieldType.Boolean)]
        public bool bFevrier { get; set; }
//============-===========-======================-===============-========-=====
// REG_B_MARS BOOLEAN
// REG_B_MARS Booléen 
        [KbmField("REG_B_MARS", FieldType.Boolean)]
        public bool bMars { get; set; }
//============-===========-======================-===============-========-=====
// REG_B_AVRIL BOOLEAN
// REG_B_AVRIL Booléen 
        [KbmField("REG_B_AVRIL", FieldType.Boolean)]
        public bool bAvril { get; set; }
//============-===========-======================-===============-========-=====
// REG_B_MAI BOOLEAN
// REG_B_MAI Booléen 
        [KbmField("REG_B_MAI", FieldType.Boolean)]
        public bool bMai { get; set; }
//============-===========-======================-===============-========-=====
// REG_B_JUIN BOOLEAN
// REG_B_JUIN Booléen 
        [KbmField("REG_B_JUIN", FieldType.Boolean)]
        public bool bJuin { get; set; }
//============-===========-======================-===============-========-=====
// REG_B_JUILLET BOOLEAN
// REG_B_JUILLET Booléen 
        [KbmField("REG_B_JUILLET", FieldType.Boolean)]
        public bool bJuillet { get; set; }
//============-===========-======================-===============-========-=====
// REG_B_AOUT BOOLEAN
// REG_B_AOUT Booléen 
        [KbmField("REG_B_AOUT", FieldType.Boolean)]
        public bool bAout { get; set; }
//============-===========-======================-===============-========-=====
// REG_B_SEPTEMBRE BOOLEAN
// REG_B_SEPTEMBRE Booléen 
        [KbmField("REG_B_SEPTEMBRE", FieldType.Boolean)]
        public bool bSeptembre { get; set; }
//============-===========-======================-===============-========-=====
// REG_B_OCTOBRE BOOLEAN
// REG_B_OCTOBRE Booléen 
        [KbmField("REG_B_OCTOBRE", FieldType.Boolean)]
        public bool bOctobre { get; set; }
//============-===========-======================-===============-========-=====
// REG_B_NOVEMBRE BOOLEAN
// REG_B_NOVEMBRE Booléen 
        [KbmField("REG_B_NOVEMBRE", FieldType.Boolean)]
        public bool bNovembre { get; set; }
//============-===========-======================-===============-========-=====
// REG_B_DECEMBRE BOOLEAN
// REG_B_DECEMBRE Booléen 
        [KbmField("REG_B_DECEMBRE", FieldType.Boolean)]
        public bool bDecembre { get; set; }
//============-===========-======================-===============-========-=====
// REG_ID_LIEN INT
// REG_ID_LIEN Entier 
        [KbmField("REG_ID_LIEN", FieldType.Int)]
        public int idIdLien { get; set; }
//============-===========-======================-===============-========-=====
// REG_I_ARRONDI INT
// REG_I_ARRONDI Entier 
        [KbmField("REG_I_ARRONDI", FieldType.Int)]
        public int? iArrondi { get; set; }
//============-===========-======================-===============-========-=====
// REG_MEMO_COMMENTAIRE MEMO
// REG_MEMO_COMMENTAIRE Memo 
        [KbmField("REG_MEMO_COMMENTAIRE", FieldType.Memo, 65536)]
        private string private_sCommentaire;
        /// <summary>
        /// sCommentaire is declared as FieldType.Memo with a length of 65536 rather than as String.
        /// Reads and writes still go through the same null-to-empty accessors.
        /// </summary>
        public string sCommentaire
        {
            get { if (!string.IsNullOrEmpty(private_sCommentaire)) return private_sCommentaire; else return ""; }
            set { if (value == null) value = ""; private_sCommentaire = value; }
        }
//============-===========-======================-===============-========-=====
// REG_I_ANC_ID INT
// REG_I_ANC_ID Entier 
        [KbmField("REG_I_ANC_ID", FieldType.Int)]
        public int iAncId { get; set; }
//============-===========-======================-===============-========-=====
// REG_I_CODE INT
// REG_I_CODE Entier 
        [KbmField("REG_I_CODE", FieldType.Int)]
        public int? iCode { get; set; }
//============-===========-======================-===============-========-=====
// ORG_ID INT
// ORG_ID Entier 
        [KbmField("ORG_ID", FieldType.Int)]
        public int idOrg { get; set; }
//============-===========-======================-===============-========-=====
// REG_I_CHOIX_1 INT
// REG_I_CHOIX_1 Entier 
        [KbmField("REG_I_CHOIX_1", FieldType.Int)]
        public int iChoix1 { get; set; }
//============-===========-======================-===============-========-=====
// REG_I_CHOIX_2 INT
// REG_I_CHOIX_2 Entier 
        [KbmField("REG_I_CHOIX_2", FieldType.Int)]
        public int iChoix2 { get; set; }
//============-===========-======================-===============-========-=====
// REG_I_APPRECIATION INT
// REG_I_APPRECIATION Entier 
        [KbmField("REG_I_APPRECIATION", FieldType.Int)]
        public int iAppreciation { get; set; }
//============-===========-======================-===============-========-=====
// REG_I_MODE_CALCUL_PRORATA INT
// REG_I_MODE_CALCUL_PRORATA Entier 
        [KbmField("REG_I_MODE_CALCUL_PRORATA", FieldType.Int)]
        public int iModeCalculProrata { get; set; }
//============-===========-======================-===============-========-=====
// REG_ID_LEGAL INT
// REG_ID_LEGAL Entier 
        [KbmField("REG_ID_LEGAL", FieldType.Int)]
        public int idIdLegal { get; set; }
//============-===========-======================-===============-========-=====
// REG_I_ACTIVE_DEFAUT INT
// REG_I_ACTIVE_DEFAUT Entier 
        [KbmField("REG_I_ACTIVE_DEFAUT", FieldType.Int)]
        public int iActiveDefaut { get; set; }
//============-===========-======================-===============-========-=====
// REG_MEMO_DESCRIPTION_IPAIE MEMO
// REG_MEMO_DESCRIPTION_IPAIE Memo 
        [KbmField("REG_MEMO_DESCRIPTION_IPAIE", FieldType.Memo, 65536)]
        private string private_sDescriptionIpaie;
        /// <summary>
        /// sDescriptionIpaie is a second Memo column of declared length 65536, handled exactly like
        /// sCommentaire.
        /// </summary>
        public string sDescriptionIpaie
        {
            get { if (!string.IsNullOrEmpty(private_sDescriptionIpaie)) return private_sDescriptionIpaie; else return ""; }
            set { if (value == null) value = ""; private_sDescriptionIpaie = value; }
        }
//============-===========-======================-===============-========-=====
// REG_I_DANS_CALCUL_HS INT
// REG_I_DANS_CALCUL_HS Entier 
        [KbmField("REG_I_DANS_CALCUL_HS", FieldType.Int)]
        public int iDansCalculHs { get; set; }
//============-===========-======================-===============-========-=====
// REG_I_PROV_CP INT
// REG_I_PROV_CP Entier 
        [KbmField("REG_I_PROV_CP", FieldType.Int)]
        public int iProvCp { get; set; }
//============-===========-======================-===============-========-=====
// REG_I_MAINTIEN INT
// REG_I_MAINTIEN Entier 
        [KbmField("REG_I_MAINTIEN", FieldType.Int)]
        public int iMaintien { get; set; }
//============-===========-======================-===============-========-=====
// REG_I_SOUMIS_COT INT
// REG_I_SOUMIS_COT Entier 
        [KbmField("REG_I_SOUMIS_COT", FieldType.Int)]
        public int iSoumisCot { get; set; }
//============-===========-======================-===============-========-=====
// REG_ORDRE INT
// REG_ORDRE Entier 
        [KbmField("REG_ORDRE", FieldType.Int)]
        public int Ordre { get; set; }


        /// <summary>
        /// Leaves every text backing field null and every other value at its default. The text
        /// getters still return "", so a freshly built instance never exposes a null string.
        /// </summary>
        public KbmEnrRegleCommun()
        {
        }

        /// <summary>
        /// Copies the source record member by member through this class's own properties, so any
        /// null text coming from the source is stored as "". Ordre is the only mapped property not
        /// copied, so it stays 0 after this constructor.
        /// </summary>
        public KbmEnrRegleCommun( BRIDATOEnrRegle _BRIDATOEnrRegle)   
        {
            // idId is read from the source here, but CopierValeursVersEnr never writes it back, so
            // the identifier only flows into this object.
            idId        = _BRIDATOEnrRegle.idId;
            sLibelle    = _BRIDATOEnrRegle.sLibelle;
            // iFamille, iType, iModeCalcul, iArrondi and iCode are nullable here, so a null read
            // from the source stays null rather than becoming 0.
            iFamille    = _BRIDATOEnrRegle.iFamille;
            iType       = _BRIDATOEnrRegle.iType;
            // Both dates are copied as strings; no conversion happens in either direction.
            dDateDeb    = _BRIDATOEnrRegle.dDateDeb;
            dDateFin    = _BRIDATOEnrRegle.dDateFin;
            iModeCalcul = _BRIDATOEnrRegle.iModeCalcul;
            bProrataEs  = _BRIDATOEnrRegle.bProrataEs;
            bProrataAbs = _BRIDATOEnrRegle.bProrataAbs;
            bProrataTpsPart = _BRIDATOEnrRegle.bProrataTpsPart;
            sLibBul = _BRIDATOEnrRegle.sLibBul;
            bDepartSal = _BRIDATOEnrRegle.bDepartSal;
            bBasculeCp = _BRIDATOEnrRegle.bBasculeCp;
            // The twelve month flags are copied one at a time, January through December, in the
            // same order as their columns above.
            bJanvier    = _BRIDATOEnrRegle.bJanvier;
            bFevrier    = _BRIDATOEnrRegle.bFevrier;
            bMars       = _BRIDATOEnrRegle.bMars;
            bAvril      = _BRIDATOEnrRegle.bAvril;
            bMai        = _BRIDATOEnrRegle.bMai;
            bJuin       = _BRIDATOEnrRegle.bJuin;
            bJuillet    = _BRIDATOEnrRegle.bJuillet;
            bAout       = _BRIDATOEnrRegle.bAout;
            bSeptembre  = _BRIDATOEnrRegle.bSeptembre;
            bOctobre    = _BRIDATOEnrRegle.bOctobre;
            bNovembre   = _BRIDATOEnrRegle.bNovembre;
            bDecembre   = _BRIDATOEnrRegle.bDecembre;
            idIdLien    = _BRIDATOEnrRegle.idIdLien;
            iArrondi    = _BRIDATOEnrRegle.iArrondi;
            // Memo text goes through the sCommentaire setter, so a null from the source is stored
            // as "".
            sCommentaire = _BRIDATOEnrRegle.sCommentaire;
            iAncId      = _BRIDATOEnrRegle.iAncId;
            iCode       = _BRIDATOEnrRegle.iCode;
            idOrg       = _BRIDATOEnrRegle.idOrg;
            iChoix1     = _BRIDATOEnrRegle.iChoix1;
            iChoix2     = _BRIDATOEnrRegle.iChoix2;
            iAppreciation = _BRIDATOEnrRegle.iAppreciation;
            iModeCalculProrata  = _BRIDATOEnrRegle.iModeCalculProrata;
            idIdLegal   = _BRIDATOEnrRegle.idIdLegal;
            iActiveDefaut    = _BRIDATOEnrRegle.iActiveDefaut;
            sDescriptionIpaie   = _BRIDATOEnrRegle.sDescriptionIpaie;
            iDansCalculHs       = _BRIDATOEnrRegle.iDansCalculHs;
            iProvCp         = _BRIDATOEnrRegle.iProvCp;
            iMaintien       = _BRIDATOEnrRegle.iMaintien;
            // iSoumisCot is the last value copied. Ordre, declared after it, is skipped, so it
            // keeps its default of 0.
            iSoumisCot      = _BRIDATOEnrRegle.iSoumisCot;
        }

        /// <summary>
        /// Writes every mapped value except idId and Ordre onto the given record, so the target
        /// keeps its own identifier and order value. The parameter is passed by ref, so if
        /// BRIDATOEnrRegle is a value type the changes reach the caller's variable rather than a
        /// copy.
        /// </summary>
        internal void CopierValeursVersEnr(ref BRIDATOEnrRegle enr)
        {
            // Text values are read through the getters, so the record receives "" rather than null
            // for any text that was never set.
            enr.sLibelle = sLibelle;
            // Nullable values are passed on as they are, so an unset iFamille reaches the record
            // as null, not as 0.
            enr.iFamille = iFamille;
            enr.iType = iType;
            enr.dDateDeb = dDateDeb;
            enr.dDateFin = dDateFin;
            enr.iModeCalcul = iModeCalcul;
            enr.bProrataEs = bProrataEs;
            enr.bProrataAbs = bProrataAbs;
            enr.bProrataTpsPart = bProrataTpsPart;
            enr.sLibBul = sLibBul;
            enr.bDepartSal = bDepartSal;
            enr.bBasculeCp = bBasculeCp;
            // Month flags that were never set are written as false, so each unset month is
            // switched off on the record.
            enr.bJanvier = bJanvier;
            enr.bFevrier = bFevrier;
            enr.bMars = bMars;
            enr.bAvril = bAvril;
            enr.bMai = bMai;
            enr.bJuin = bJuin;
            enr.bJuillet = bJuillet;
            enr.bAout = bAout;
            enr.bSeptembre = bSeptembre;
            enr.bOctobre = bOctobre;
            enr.bNovembre = bNovembre;
            enr.bDecembre = bDecembre;
            // idIdLien and idIdLegal are plain ints here, so an unset value is written to the
            // record as 0.
            enr.idIdLien = idIdLien;
            enr.iArrondi = iArrondi;
            enr.sCommentaire = sCommentaire;
            enr.iAncId = iAncId;
            enr.iCode = iCode;
            enr.idOrg = idOrg;
            enr.iChoix1 = iChoix1;
            enr.iChoix2 = iChoix2;
            enr.iAppreciation = iAppreciation;
            enr.iModeCalculProrata = iModeCalculProrata;
            enr.idIdLegal = idIdLegal;
            enr.iActiveDefaut = iActiveDefaut;
            enr.sDescriptionIpaie = sDescriptionIpaie;
            enr.iDansCalculHs = iDansCalculHs;
            enr.iProvCp = iProvCp;
            enr.iMaintien = iMaintien;
            // Example round trip: a record copied in by the constructor and then passed back here
            // ends up with every value it started with, except that null text is now stored as "".
            // Its idId and Ordre are not touched.
            enr.iSoumisCot = iSoumisCot;
        }

    }
}

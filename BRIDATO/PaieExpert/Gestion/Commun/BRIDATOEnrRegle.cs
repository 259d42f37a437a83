/*
 * Holds one row of the REGLE table as a record: its private fields carry the column attributes and
 * its public properties read and change them. Every setter normalises its input, compares it with
 * the stored value, and only on a difference stores it and passes the backing field name to
 * AjouteHistoriqueModification, so unchanged writes leave no history. The label, bulletin label
 * and memo setters turn null into an empty string and cut to the column size. The two date setters
 * reject malformed non-empty text, and the numeric and boolean setters accept any value. Two
 * read-only properties turn the stored date strings into DateTime values, and two nested enums
 * list fixed codes with French descriptions.
 */
using BRIDATO.SQL;
using BRIDATO.Util;
using Bridato.UtilsDivers;
using System;
using System.ComponentModel;

namespace BRIDATO.PaieExpert.Gestion.Commun
{
    // -------------------------------------------- EnrRegle  --------------------------------------------
    // Utilisation & Historiques : Regle
    [BRIDATOAttributTableBdd("REGLE")]
    public class BRIDATOEnrRegle : BRIDATOEnr
    {
        //REG_ID
        [BRIDATOAttributRubriqueBdd(Nom: "REG_ID", PK: true, bAuto: true, bObligatoire: true)]
        private int private_idId;

        //REG_I_FAMILLE
        [BRIDATOAttributRubriqueBdd(Nom: "REG_I_FAMILLE", bObligatoire: true)]
        private int? private_iFamille;

        // REG_I_TYPE
        [BRIDATOAttributRubriqueBdd(Nom: "REG_I_TYPE", bObligatoire: true)]
        private int? private_iType;

        // REG_LIBELLE
        [BRIDATOAttributRubriqueBdd(Nom: "REG_LIBELLE", bObligatoire: true, iTaille: 50)]
        private string private_sLibelle = "";

        // REG_DATE_DEB
        [BRIDATOAttributRubriqueBdd(Nom: "REG_DATE_DEB", bObligatoire: true, iTaille: 8)]
        private string private_dDateDeb = "";
        /// <summary>
        /// Read-only view of REG_DATE_DEB as a DateTime. Unlike the string field behind dDateDeb,
        /// it carries no column attribute.
        /// </summary>
        public DateTime? DateDebut
        {
            get
            {
                // An empty stored date means no start date and gives null, not a default DateTime.
                if (!string.IsNullOrEmpty(dDateDeb))
                {
                    // Conversion is left to BRIDATODate.DateChaineVersDateTime. Values written
                    // through dDateDeb have already passed BRIDATODate.DateValide by the time they
                    // are read here.
                    return BRIDATO.Util.BRIDATODate.DateChaineVersDateTime(dDateDeb); //Longueur 8
                }
                else return null;
            }
        }

        // REG_DATE_FIN
        [BRIDATOAttributRubriqueBdd(Nom: "REG_DATE_FIN", bObligatoire: true, iTaille: 8)]
        private string private_dDateFin = "";
        /// <summary>
        /// Same conversion for REG_DATE_FIN. A rule with an empty end date yields null, which
        /// callers must handle before comparing periods.
        /// </summary>
        public DateTime? DateFin
        {
            get
            {
                if (!string.IsNullOrEmpty(dDateFin))
                {
                    return BRIDATO.Util.BRIDATODate.DateChaineVersDateTime(dDateFin); //Longueur 8
                }
                else return null;
            }
        }


        //BOOL REG_B_SOUMIS_COT
        [BRIDATOAttributRubriqueBdd(Nom: "REG_B_SOUMIS_COT", bDefaut: true, sValeurPourDefaut: "false", iTailleMinPourValeurParDefaut: 3)]
        private bool private_bNepasutiliser1;


        // REG_I_MODE_CALCUL
        [BRIDATOAttributRubriqueBdd(Nom: "REG_I_MODE_CALCUL", bObligatoire: true)]
        private int? private_iModeCalcul;

        // REG_B_PRORATA_ES
        [BRIDATOAttributRubriqueBdd(Nom: "REG_B_PRORATA_ES", bDefaut: true, sValeurPourDefaut: "false", iTailleMinPourValeurParDefaut: 3)]
        private bool private_bProrataEs;

        // REG_B_PRORATA_ABS
        [BRIDATOAttributRubriqueBdd(Nom: "REG_B_PRORATA_ABS", bDefaut: true, sValeurPourDefaut: "false", iTailleMinPourValeurParDefaut: 3)]
        private bool private_bProrataAbs;

        // REG_B_PRORATA_TPS_PART
        [BRIDATOAttributRubriqueBdd(Nom: "REG_B_PRORATA_TPS_PART", bDefaut: true, sValeurPourDefaut: "false", iTailleMinPourValeurParDefaut: 3)]
        private bool private_bProrataTpsPart;

        // REG_LIB_BUL
        [BRIDATOAttributRubriqueBdd(Nom: "REG_LIB_BUL", iTaille: 50, iTailleMinPourValeurParDefaut: 69)]
        private string private_sLibBul = "";

        //BOOL REG_B_DEPART_SAL
        [BRIDATOAttributRubriqueBdd(Nom: "REG_B_DEPART_SAL", bDefaut: true, sValeurPourDefaut: "false", iTailleMinPourValeurParDefaut: 3)]
        private bool private_bDepartSal;

        // BOOL REG_B_BASCULE_CP
        [BRIDATOAttributRubriqueBdd(Nom: "REG_B_BASCULE_CP", bDefaut: true, sValeurPourDefaut: "false", iTailleMinPourValeurParDefaut: 3)]
        private bool private_bBasculeCp;

        //BOOL REG_B_JANVIER
        [BRIDATOAttributRubriqueBdd(Nom: "REG_B_JANVIER", bDefaut: true, sValeurPourDefaut: "false", iTailleMinPourValeurParDefaut: 3)]
        private bool private_bJanvier;

        //BOOL REG_B_FEVRIER
        [BRIDATOAttributRubriqueBdd(Nom: "REG_B_FEVRIER", bDefaut: true, sValeurPourDefaut: "false", iTailleMinPourValeurParDefaut: 3)]
        private bool private_bFevrier;

        //BOOL REG_B_MARS
        [BRIDATOAttributRubriqueBdd(Nom: "REG_B_MARS", bDefaut: true, sValeurPourDefaut: "false", iTailleMinPourValeurParDefaut: 3)]
        private bool private_bMars;

        //BOOL REG_B_AVRIL
        [BRIDATOAttributRubriqueBdd(Nom: "REG_B_AVRIL", bDefaut: true, sValeurPourDefaut: "false", iTailleMinPourValeurParDefaut: 3)]
        private bool private_bAvril;

        //BOOL REG_B_MAI
        [BRIDATOAttributRubriqueBdd(Nom: "REG_B_MAI", bDefaut: true, sValeurPourDefaut: "false", iTailleMinPourValeurParDefaut: 3)]
        private bool private_bMai;

        // BOOL REG_B_JUIN
        [BRIDATOAttributRubriqueBdd(Nom: "REG_B_JUIN", bDefaut: true, sValeurPourDefaut: "false", iTailleMinPourValeurParDefaut: 3)]
        private bool private_bJuin;

        // BOOL REG_B_JUILLET
        [BRIDATOAttributRubriqueBdd(Nom: "REG_B_JUILLET", bDefaut: true, sValeurPourDefaut: "false", iTailleMinPourValeurParDefaut: 3)]
        private bool private_bJuillet;

        // BOOL REG_B_AOUT
        [BRIDATOAttributRubriqueBdd(Nom: "REG_B_AOUT", bDefaut: true, sValeurPourDefaut: "false", iTailleMinPourValeurParDefaut: 3)]
        private bool private_bAout;

        // BOOL REG_B_SEPTEMBRE
        [BRIDATOAttributRubriqueBdd(Nom: "REG_B_SEPTEMBRE", bDefaut: true, sValeurPourDefaut: "false", iTailleMinPourValeurParDefaut: 3)]
        private bool private_bSeptembre;

        // BOOL REG_B_OCTOBRE
        [BRIDATOAttributRubriqueBdd(Nom: "REG_B_OCTOBRE", bDefaut: true, sValeurPourDefaut: "false", iTailleMinPourValeurParDefaut: 3)]
        private bool private_bOctobre;

        // BOOL REG_B_NOVEMBRE
        [BRIDATOAttributRubriqueBdd(Nom: "REG_B_NOVEMBRE", bDefaut: true, sValeurPourDefaut: "false", iTailleMinPourValeurParDefaut: 3)]
        private bool private_bNovembre;

        // BOOL REG_B_DECEMBRE
        [BRIDATOAttributRubriqueBdd(Nom: "REG_B_DECEMBRE", bDefaut: true, sValeurPourDefaut: "false", iTailleMinPourValeurParDefaut: 3)]
        private bool private_bDecembre;


        // REG_ID_LIEN
        [BRIDATOAttributRubriqueBdd(Nom: "REG_ID_LIEN", bDefaut: true, sValeurPourDefaut: "0")]
        private int private_idIdLien;

        // REG_I_ARRONDI
        [BRIDATOAttributRubriqueBdd(Nom: "REG_I_ARRONDI", bObligatoire: true)]
        private int? private_iArrondi;

        // REG_MEMO_COMMENTAIRE
        [BRIDATOAttributRubriqueBdd(Nom: "REG_MEMO_COMMENTAIRE", iTaille: 65536, iTailleMinPourValeurParDefaut: 3)]
        private string private_sCommentaire = "";

        // REG_I_ANC_ID
        [BRIDATOAttributRubriqueBdd(Nom: "REG_I_ANC_ID", bDefaut: true, sValeurPourDefaut: "0", iTailleMinPourValeurParDefaut: 9)]
        private int private_iAncId;

        // REG_I_CODE
        [BRIDATOAttributRubriqueBdd(Nom: "REG_I_CODE", bObligatoire: true, iTailleMinPourValeurParDefaut: 12)]
        private int? private_iCode;

        // ORGANISME ID
        [BRIDATOAttributRubriqueBdd(Nom: "ORG_ID", bDefaut: true, sValeurPourDefaut: "0", iTailleMinPourValeurParDefaut: 15)]
        private int private_idOrg;

        // REG_B_DANS_CALCUL_HS
        [BRIDATOAttributRubriqueBdd(Nom: "REG_B_DANS_CALCUL_HS", bDefaut: true, sValeurPourDefaut: "false", iTailleMinPourValeurParDefaut: 16)]
        private bool private_bNepasutiliser2;

        // REG_I_CHOIX_1
        [BRIDATOAttributRubriqueBdd(Nom: "REG_I_CHOIX_1", bDefaut: true, sValeurPourDefaut: "0", iTailleMinPourValeurParDefaut: 31)]
        private int private_iChoix1;

        // REG_I_CHOIX_2
        [BRIDATOAttributRubriqueBdd(Nom: "REG_I_CHOIX_2", bDefaut: true, sValeurPourDefaut: "0", iTailleMinPourValeurParDefaut: 31)]
        private int private_iChoix2;

        //BOOL REG_B_PROV_CP
        [BRIDATOAttributRubriqueBdd(Nom: "REG_B_PROV_CP", bDefaut: true, sValeurPourDefaut: "false", iTailleMinPourValeurParDefaut: 35)]
        private bool private_bNepasutiliser3;


        //REG_I_APPRECIATION
        [BRIDATOAttributRubriqueBdd(Nom: "REG_I_APPRECIATION", bDefaut: true, sValeurPourDefaut: "0", iTailleMinPourValeurParDefaut: 38)]
        private int private_iAppreciation;

        // REG_I_MODE_CALCUL_PRORATA
        [BRIDATOAttributRubriqueBdd(Nom: "REG_I_MODE_CALCUL_PRORATA", bDefaut: true, sValeurPourDefaut: "0", iTailleMinPourValeurParDefaut: 38)]
        private int private_iModeCalculProrata;

        // REG_ID_LEGAL
        [BRIDATOAttributRubriqueBdd(Nom: "REG_ID_LEGAL", bDefaut: true, sValeurPourDefaut: "0", iTailleMinPourValeurParDefaut: 52)]
        private int private_idIdLegal;

        // REG_I_ACTIVE_DEFAUT:
        [BRIDATOAttributRubriqueBdd(Nom: "REG_I_ACTIVE_DEFAUT", bDefaut: true, sValeurPourDefaut: "0", iTailleMinPourValeurParDefaut: 53)]
        private int private_iActiveDefaut;

        // REG_MEMO_DESCRIPTION_IPAIE :
        [BRIDATOAttributRubriqueBdd(Nom: "REG_MEMO_DESCRIPTION_IPAIE", iTaille: 65536, iTailleMinPourValeurParDefaut: 53)]
        private string private_sDescriptionIpaie = "";

        //BOOL REG_B_MAINTIEN
        [BRIDATOAttributRubriqueBdd(Nom: "REG_B_MAINTIEN", bDefaut: true, sValeurPourDefaut: "false", iTailleMinPourValeurParDefaut: 60)]
        private bool private_bNepasutiliser4;

        // REG_I_DANS_CALCUL_HS
        [BRIDATOAttributRubriqueBdd(Nom: "REG_I_DANS_CALCUL_HS", bDefaut: true, sValeurPourDefaut: "0", iTailleMinPourValeurParDefaut: 66)]
        private int private_iDansCalculHs;

        // REG_I_PROV_CP
        [BRIDATOAttributRubriqueBdd(Nom: "REG_I_PROV_CP", bDefaut: true, sValeurPourDefaut: "0", iTailleMinPourValeurParDefaut: 66)]
        private int private_iProvCp;

        // REG_I_MAINTIEN
        [BRIDATOAttributRubriqueBdd(Nom: "REG_I_MAINTIEN", bDefaut: true, sValeurPourDefaut: "0", iTailleMinPourValeurParDefaut: 66)]
        private int private_iMaintien;

        // REG_I_SOUMIS_COT
        [BRIDATOAttributRubriqueBdd(Nom: "REG_I_SOUMIS_COT", bDefaut: true, sValeurPourDefaut: "0", iTailleMinPourValeurParDefaut: 66)]
        private int private_iSoumisCot;




        /// <summary>
        /// All fields keep their initialisers: strings start empty, non-nullable numbers at 0,
        /// booleans false and the nullable int fields null.
        /// </summary>
        public BRIDATOEnrRegle()
        {
        }

        /// <summary>
        /// Returns BRIDATOTableRegle as the table type matched to this record.
        /// </summary>
        public override Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableRegle);
        }
        /// <summary>
        /// Shows the REG_ID key, so a new record shows "0" until idId is set.
        /// </summary>
        public override string ToString()
        {
            return private_idId.ToString();
        }
        public int idId
        {
            get
            {
                return private_idId;
            }
            // REG_ID is flagged auto and primary key in its attribute, yet this setter accepts any
            // value and logs it like any other change.
            set
            {
                if (value != private_idId)
                {
                    private_idId = value;
                    AjouteHistoriqueModification(nameof(private_idId));
                }
            }
        }
        public string sLibelle
        {
            get
            {
                return private_sLibelle;
            }
            // Longer text is cut to the 50 characters set by iTaille on REG_LIBELLE. The
            // comparison runs before the cut, so a 60-character string whose first 50 characters
            // equal the stored label stores the same label and still logs a change.
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if ((value != private_sLibelle))
                {
                    if (!string.IsNullOrEmpty(value) && (value.Length > 50))
                    {
                        value = value.Substring(0, 50);
                    }
                    private_sLibelle = value;
                    AjouteHistoriqueModification(nameof(private_sLibelle));
                }
            }
        }
        /// <summary>
        /// Nullable with no default in its attribute, so a new record holds null here even though
        /// REG_I_FAMILLE is marked required.
        /// </summary>
        public int? iFamille
        {

            get
            {
                return private_iFamille;
            }
            // Comparison on int? is lifted: null against null is equal and logs nothing, while
            // null against 0 differs, so changing a 0 to null is stored and logged.
            set
            {
                if ((value != private_iFamille))
                {
                    private_iFamille = value;
                    AjouteHistoriqueModification(nameof(private_iFamille));
                }
            }
        }

        /// <summary>
        /// REG_I_TYPE follows the same nullable rules as iFamille. No range is checked, so any int
        /// or null is accepted.
        /// </summary>
        public int? iType
        {

            get
            {
                return private_iType;
            }
            set
            {
                if ((value != private_iType))
                {
                    private_iType = value;
                    AjouteHistoriqueModification(nameof(private_iType));
                }
            }
        }
        /// <summary>
        /// The date is kept as text, not as DateTime, so the column holds the eight-character form
        /// that DateDebut converts back.
        /// </summary>
        public string dDateDeb
        {
            get
            {
                return private_dDateDeb;
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if ((value != private_dDateDeb))
                {
                    // Only non-empty text is validated. A malformed value throws
                    // BRIDATOEnrExceptionDateInvalide, leaves the stored date unchanged and
                    // records no history.
                    if (!string.IsNullOrEmpty(value) && !BRIDATO.Util.BRIDATODate.DateValide(value))  //Format8
                    {
                        throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                    }
                    private_dDateDeb = value;
                    AjouteHistoriqueModification(nameof(private_dDateDeb));
                }
            }
        }

        /// <summary>
        /// REG_DATE_FIN is kept as text in the same eight-character form, and DateFin reads it
        /// back.
        /// </summary>
        public string dDateFin
        {
            get
            {
                return private_dDateFin;
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if ((value != private_dDateFin))
                {
                    // Mirrors the start-date check for REG_DATE_FIN. Nothing here compares the end
                    // date with the start date, so an end before the start is stored as given.
                    if (!string.IsNullOrEmpty(value) && !BRIDATO.Util.BRIDATODate.DateValide(value))  //Format8
                    {
                        throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                    }
                    private_dDateFin = value;
                    AjouteHistoriqueModification(nameof(private_dDateFin));
                }
            }
        }
        /// <summary>
        /// Backs REG_B_SOUMIS_COT, default false. The integer column REG_I_SOUMIS_COT is a separate
        /// field behind iSoumisCot, and setting one leaves the other untouched.
        /// </summary>
        public bool bNepasutiliser1
        {
            get
            {
                return private_bNepasutiliser1;
            }
            set
            {
                if (value != private_bNepasutiliser1)
                {
                    private_bNepasutiliser1 = value;
                    AjouteHistoriqueModification(nameof(private_bNepasutiliser1));
                }
            }
        }
        /// <summary>
        /// REG_I_MODE_CALCUL is nullable and required like iFamille. iModeCalculProrata is a
        /// separate non-nullable column with default 0.
        /// </summary>
        public int? iModeCalcul
        {
            get
            {
                return private_iModeCalcul;
            }
            set
            {
                if ((value != private_iModeCalcul))
                {
                    private_iModeCalcul = value;
                    AjouteHistoriqueModification(nameof(private_iModeCalcul));
                }
            }
        }
        /// <summary>
        /// Backs REG_B_PRORATA_ES, default false. The three prorata flags are set independently of
        /// each other and of iModeCalculProrata.
        /// </summary>
        public bool bProrataEs
        {
            get
            {
                return private_bProrataEs;
            }
            set
            {
                if (value != private_bProrataEs)
                {
                    private_bProrataEs = value;
                    AjouteHistoriqueModification(nameof(private_bProrataEs));
                }
            }
        }
        /// <summary>
        /// Backs REG_B_PRORATA_ABS, default false.
        /// </summary>
        public bool bProrataAbs
        {
            get
            {
                return private_bProrataAbs;
            }
            set
            {
                if (value != private_bProrataAbs)
                {
                    private_bProrataAbs = value;
                    AjouteHistoriqueModification(nameof(private_bProrataAbs));
                }
            }
        }
        /// <summary>
        /// Backs REG_B_PRORATA_TPS_PART, default false.
        /// </summary>
        public bool bProrataTpsPart
        {
            get
            {
                return private_bProrataTpsPart;
            }
            set
            {
                if (value != private_bProrataTpsPart)
                {
                    private_bProrataTpsPart = value;
                    AjouteHistoriqueModification(nameof(private_bProrataTpsPart));
                }
            }
        }

        /// <summary>
        /// REG_LIB_BUL is separate from sLibelle but uses the same null-to-empty rule and
        /// 50-character cut. It is not marked required, so an empty value is a normal state.
        /// </summary>
        public string sLibBul
        {
            get
            {
                return private_sLibBul;
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if ((value != private_sLibBul))
                {
                    if (!string.IsNullOrEmpty(value) && (value.Length > 50))
                    {
                        value = value.Substring(0, 50);
                    }
                    private_sLibBul = value;
                    AjouteHistoriqueModification(nameof(private_sLibBul));
                }
            }
        }
        /// <summary>
        /// Backs REG_B_DEPART_SAL, default false.
        /// </summary>
        public bool bDepartSal
        {
            get
            {
                return private_bDepartSal;
            }
            set
            {
                if (value != private_bDepartSal)
                {
                    private_bDepartSal = value;
                    AjouteHistoriqueModification(nameof(private_bDepartSal));
                }
            }
        }
        /// <summary>
        /// Backs REG_B_BASCULE_CP, default false. It is distinct from the columns REG_B_PROV_CP and
        /// REG_I_PROV_CP.
        /// </summary>
        public bool bBasculeCp
        {
            get
            {
                return private_bBasculeCp;
            }
            set
            {
                if (value != private_bBasculeCp)
                {
                    private_bBasculeCp = value;
                    AjouteHistoriqueModification(nameof(private_bBasculeCp));
                }
            }
        }

        /// <summary>
        /// First of twelve month flags, REG_B_JANVIER to REG_B_DECEMBRE, each defaulting to false
        /// and set on its own. Nothing in the record ties them together, so any mix of months,
        /// including none, can be stored.
        /// </summary>
        public bool bJanvier
        {
            get
            {
                return private_bJanvier;
            }
            set
            {
                if (value != private_bJanvier)
                {
                    private_bJanvier = value;
                    AjouteHistoriqueModification(nameof(private_bJanvier));
                }
            }
        }
        /// <summary>
        /// Backs REG_B_FEVRIER. Writing its current value logs nothing.
        /// </summary>
        public bool bFevrier
        {
            get
            {
                return private_bFevrier;
            }
            set
            {
                if (value != private_bFevrier)
                {
                    private_bFevrier = value;
                    AjouteHistoriqueModification(nameof(private_bFevrier));
                }
            }
        }

        /// <summary>
        /// Backs REG_B_MARS, default false.
        /// </summary>
        public bool bMars
        {
            get
            {
                return private_bMars;
            }
            set
            {
                if (value != private_bMars)
                {
                    private_bMars = value;
                    AjouteHistoriqueModification(nameof(private_bMars));
                }
            }
        }

        /// <summary>
        /// Backs REG_B_AVRIL, default false.
        /// </summary>
        public bool bAvril
        {
            get
            {
                return private_bAvril;
            }
            set
            {
                if (value != private_bAvril)
                {
                    private_bAvril = value;
                    AjouteHistoriqueModification(nameof(private_bAvril));
                }
            }
        }
        /// <summary>
        /// Backs REG_B_MAI, default false.
        /// </summary>
        public bool bMai
        {
            get
            {
                return private_bMai;
            }
            set
            {
                if (value != private_bMai)
                {
                    private_bMai = value;
                    AjouteHistoriqueModification(nameof(private_bMai));
                }
            }
        }
        /// <summary>
        /// Backs REG_B_JUIN, default false.
        /// </summary>
        public bool bJuin
        {
            get
            {
                return private_bJuin;
            }
            set
            {
                if (value != private_bJuin)
                {
                    private_bJuin = value;
                    AjouteHistoriqueModification(nameof(private_bJuin));
                }
            }
        }
        /// <summary>
        /// Backs REG_B_JUILLET, default false.
        /// </summary>
        public bool bJuillet
        {
            get
            {
                return private_bJuillet;
            }
            set
            {
                if (value != private_bJuillet)
                {
                    private_bJuillet = value;
                    AjouteHistoriqueModification(nameof(private_bJuillet));
                }
            }
        }
        /// <summary>
        /// Backs REG_B_AOUT, default false.
        /// </summary>
        public bool bAout
        {
            get
            {
                return private_bAout;
            }
            set
            {
                if (value != private_bAout)
                {
                    private_bAout = value;
                    AjouteHistoriqueModification(nameof(private_bAout));
                }
            }
        }

        /// <summary>
        /// Backs REG_B_SEPTEMBRE, default false.
        /// </summary>
        public bool bSeptembre
        {
            get
            {
                return private_bSeptembre;
            }
            set
            {
                if (value != private_bSeptembre)
                {
                    private_bSeptembre = value;
                    AjouteHistoriqueModification(nameof(private_bSeptembre));
                }
            }
        }

        /// <summary>
        /// Backs REG_B_OCTOBRE, default false.
        /// </summary>
        public bool bOctobre
        {
            get
            {
                return private_bOctobre;
            }
            set
            {
                if (value != private_bOctobre)
                {
                    private_bOctobre = value;
                    AjouteHistoriqueModification(nameof(private_bOctobre));
                }
            }
        }
        /// <summary>
        /// Backs REG_B_NOVEMBRE, default false.
        /// </summary>
        public bool bNovembre
        {
            get
            {
                return private_bNovembre;
            }
            set
            {
                if (value != private_bNovembre)
                {
                    private_bNovembre = value;
                    AjouteHistoriqueModification(nameof(private_bNovembre));
                }
            }
        }

        /// <summary>
        /// Last month flag, REG_B_DECEMBRE. Like the other eleven, it is logged under its own field
        /// name.
        /// </summary>
        public bool bDecembre
        {
            get
            {
                return private_bDecembre;
            }
            set
            {
                if (value != private_bDecembre)
                {
                    private_bDecembre = value;
                    AjouteHistoriqueModification(nameof(private_bDecembre));
                }
            }
        }
        /// <summary>
        /// Holds REG_ID_LIEN, default 0. It is a plain int, and the setter does not check it
        /// against any existing REG_ID.
        /// </summary>
        public int idIdLien
        {
            get
            {
                return private_idIdLien;
            }
            set
            {
                if (value != private_idIdLien)
                {
                    private_idIdLien = value;
                    AjouteHistoriqueModification(nameof(private_idIdLien));
                }
            }
        }
        /// <summary>
        /// REG_I_ARRONDI is nullable and required. The value is stored as given, and no rounding is
        /// done here.
        /// </summary>
        public int? iArrondi
        {
            get
            {
                return private_iArrondi;
            }
            set
            {
                if ((value != private_iArrondi))
                {
                    private_iArrondi = value;
                    AjouteHistoriqueModification(nameof(private_iArrondi));
                }
            }
        }
        /// <summary>
        /// Memo column REG_MEMO_COMMENTAIRE, which is not marked required, so an empty comment is a
        /// normal state.
        /// </summary>
        public string sCommentaire
        {
            get
            {
                return private_sCommentaire;
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if ((value != private_sCommentaire))
                {
                    // A string over 65536 characters keeps its first 65536. Substring counts
                    // UTF-16 code units, so the cut can fall inside a surrogate pair.
                    if (!string.IsNullOrEmpty(value) && (value.Length > 65536))
                    {
                        value = value.Substring(0, 65536);
                    }
                    private_sCommentaire = value;
                    AjouteHistoriqueModification(nameof(private_sCommentaire));
                }
            }
        }
        /// <summary>
        /// Holds REG_I_ANC_ID, default 0. Any int is accepted.
        /// </summary>
        public int iAncId
        {
            get
            {
                return private_iAncId;
            }
            set
            {
                if (value != private_iAncId)
                {
                    private_iAncId = value;
                    AjouteHistoriqueModification(nameof(private_iAncId));
                }
            }
        }
        /// <summary>
        /// REG_I_CODE is nullable and required. No uniqueness or range is checked here.
        /// </summary>
        public int? iCode
        {
            get
            {
                return private_iCode;
            }
            set
            {
                if ((value != private_iCode))
                {
                    private_iCode = value;
                    AjouteHistoriqueModification(nameof(private_iCode));
                }
            }
        }
        /// <summary>
        /// Holds ORG_ID, default 0, the only column in this record without the REG_ prefix.
        /// </summary>
        public int idOrg
        {
            get
            {
                return private_idOrg;
            }
            set
            {
                if (value != private_idOrg)
                {
                    private_idOrg = value;
                    AjouteHistoriqueModification(nameof(private_idOrg));
                }
            }
        }
        /// <summary>
        /// Backs REG_B_DANS_CALCUL_HS. The integer column REG_I_DANS_CALCUL_HS lives in
        /// iDansCalculHs, and the two are not kept in step.
        /// </summary>
        public bool bNepasutiliser2
        {
            get
            {
                return private_bNepasutiliser2;
            }
            set
            {
                if (value != private_bNepasutiliser2)
                {
                    private_bNepasutiliser2 = value;
                    AjouteHistoriqueModification(nameof(private_bNepasutiliser2));
                }
            }
        }
        /// <summary>
        /// Holds REG_I_CHOIX_1, default 0. iChoix2 has the same form for REG_I_CHOIX_2.
        /// </summary>
        public int iChoix1
        {
            get
            {
                return private_iChoix1;
            }
            set
            {
                if (value != private_iChoix1)
                {
                    private_iChoix1 = value;
                    AjouteHistoriqueModification(nameof(private_iChoix1));
                }
            }
        }
        /// <summary>
        /// Holds REG_I_CHOIX_2, default 0, set independently of iChoix1.
        /// </summary>
        public int iChoix2
        {
            get
            {
                return private_iChoix2;
            }
            set
            {
                if (value != private_iChoix2)
                {
                    private_iChoix2 = value;
                    AjouteHistoriqueModification(nameof(private_iChoix2));
                }
            }
        }
        /// <summary>
        /// Backs REG_B_PROV_CP. iProvCp holds the integer column REG_I_PROV_CP, and setting one
        /// does not change the other.
        /// </summary>
        public bool bNepasutiliser3
        {
            get
            {
                return private_bNepasutiliser3;
            }
            set
            {
                if (value != private_bNepasutiliser3)
                {
                    private_bNepasutiliser3 = value;
                    AjouteHistoriqueModification(nameof(private_bNepasutiliser3));
                }
            }
        }


        /// <summary>
        /// Holds REG_I_APPRECIATION, default 0. Any int is accepted.
        /// </summary>
        public int iAppreciation
        {
            get { return private_iAppreciation; }
            set
            {
                if (value != private_iAppreciation)
                {
                    private_iAppreciation = value;
                    AjouteHistoriqueModification(nameof(private_iAppreciation));
                }
            }
        }
        /// <summary>
        /// Holds REG_I_MODE_CALCUL_PRORATA, default 0, set independently of iModeCalcul and of the
        /// three prorata flags.
        /// </summary>
        public int iModeCalculProrata
        {
            get { return private_iModeCalculProrata; }
            set
            {
                if (value != private_iModeCalculProrata)
                {
                    private_iModeCalculProrata = value;
                    AjouteHistoriqueModification(nameof(private_iModeCalculProrata));
                }
            }
        }

        /// <summary>
        /// Holds REG_ID_LEGAL, default 0. The comparison is written the other way round but behaves
        /// like the other setters.
        /// </summary>
        public int idIdLegal
        {
            get { return private_idIdLegal; }
            set
            {
                if (private_idIdLegal != value)
                {
                    private_idIdLegal = value;
                    AjouteHistoriqueModification(nameof(private_idIdLegal));
                }
            }
        }

        /// <summary>
        /// Holds REG_I_ACTIVE_DEFAUT, default 0. Any int is accepted.
        /// </summary>
        public int iActiveDefaut
        {
            get { return private_iActiveDefaut; }
            set
            {
                if (private_iActiveDefaut != value)
                {
                    private_iActiveDefaut = value;
                    AjouteHistoriqueModification(nameof(private_iActiveDefaut));
                }
            }
        }
        /// <summary>
        /// Second memo column, REG_MEMO_DESCRIPTION_IPAIE, with the same null handling and
        /// 65536-character cut as sCommentaire.
        /// </summary>
        public string sDescriptionIpaie
        {
            get
            {
                return private_sDescriptionIpaie;
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if ((value != private_sDescriptionIpaie))
                {
                    if (!string.IsNullOrEmpty(value) && (value.Length > 65536))
                    {
                        value = value.Substring(0, 65536);
                    }
                    private_sDescriptionIpaie = value;
                    AjouteHistoriqueModification(nameof(private_sDescriptionIpaie));
                }
            }
        }
        /// <summary>
        /// Backs REG_B_MAINTIEN. The integer column REG_I_MAINTIEN is held by iMaintien.
        /// </summary>
        public bool bNepasutiliser4
        {
            get
            {
                return private_bNepasutiliser4;
            }
            set
            {
                if (value != private_bNepasutiliser4)
                {
                    private_bNepasutiliser4 = value;
                    AjouteHistoriqueModification(nameof(private_bNepasutiliser4));
                }
            }
        }

        /// <summary>
        /// Holds REG_I_DANS_CALCUL_HS, default 0, independent of bNepasutiliser2.
        /// </summary>
        public int iDansCalculHs
        {
            get { return private_iDansCalculHs; }
            set
            {
                if (private_iDansCalculHs != value)
                {
                    private_iDansCalculHs = value;
                    AjouteHistoriqueModification(nameof(private_iDansCalculHs));
                }
            }
        }

        /// <summary>
        /// Holds REG_I_PROV_CP, default 0, independent of bNepasutiliser3.
        /// </summary>
        public int iProvCp
        {
            get { return private_iProvCp; }
            set
            {
                if (private_iProvCp != value)
                {
                    private_iProvCp = value;
                    AjouteHistoriqueModification(nameof(private_iProvCp));
                }
            }
        }

        /// <summary>
        /// Holds REG_I_MAINTIEN, default 0, independent of bNepasutiliser4.
        /// </summary>
        public int iMaintien
        {
            get { return private_iMaintien; }
            set
            {
                if (private_iMaintien != value)
                {
                    private_iMaintien = value;
                    AjouteHistoriqueModification(nameof(private_iMaintien));
                }
            }
        }        
        /// <summary>
        /// Holds REG_I_SOUMIS_COT, default 0, independent of bNepasutiliser1.
        /// </summary>
        public int iSoumisCot
        {
            get { return private_iSoumisCot; }
            set
            {
                if (private_iSoumisCot != value)
                {
                    private_iSoumisCot = value;
                    AjouteHistoriqueModification(nameof(private_iSoumisCot));
                }
            }
        }


        #region "Enums liés aux choix de rubriques"

        /// <summary>
        /// Prime codes with their labels. The values are not contiguous (2, then 19 to 22), so
        /// casting another int to this enum yields an unnamed value rather than an error.
        /// </summary>
        [TailleEnChaineAttribute(2)]
        [Description("Liste des valeurs du champ ltr_i_valeur de la table liste_type_regle pour les règles de type prime")]
        public enum ListeTypeRegleValeurPrime
        {
            [Description("Ancienneté")]
            Anciennete = 2,

            [Description("Sans spécificité")]
            SansSpe = 19,

            [Description("Exceptionnelle, liée à l'activité")]
            Exceptionnelle = 20,

            [Description("Liée à l'activité")]
            LieeActivite = 21,

            [Description("Non liée à l'activité")]
            NonLieeActivite = 22
        }

        /// <summary>
        /// Expense cases mapped to rubrique numbers. Several members share a number (9, 7201 and
        /// 39), so they compare equal, a stored number cannot tell them apart, and Enum.ToString
        /// may return any of the names that have that value.
        /// </summary>
        public enum RubValeursFP
        {
            /// <summary>
            /// RepasRestau, RepasLieuTravail and RepasLocaux all equal 9, as do HeberNouvCaledonie
            /// and HeberMarti.
            /// </summary>
            [Description("Repas - Au restaurant : rubrique 9")]
            RepasRestau = 9,

            [Description("Repas - Sur le lieu de travail : rubrique 9")]
            RepasLieuTravail = 9,

            [Description("Repas - Hors des Locaux : rubrique 9")]
            RepasLocaux = 9,

            /// <summary>
            /// The car and motorcycle cases run from 7205 to 7213, one rubrique each, in the order
            /// their descriptions give.
            /// </summary>
            [Description("Kilomètres - Voiture 3 CV et moins : rubrique 7205")]
            KmVoiture3CV = 7205,

            [Description("Kilomètres - Voiture 4 CV : rubrique 7206")]
            KmVoiture4CV = 7206,

            [Description("Kilomètres - Voiture 5 CV : rubrique 7207")]
            KmVoiture5CV = 7207,

            [Description("Kilomètres - Voiture 6 CV : rubrique 7208")]
            KmVoiture6CV = 7208,

            [Description("Kilomètres - Voiture 7 CV et plus : rubrique 7209")]
            KmVoiture7CVPlus = 7209,

            [Description("Kilomètres - Moto 1 et 2 CV : rubrique 7210")]
            KmMoto1et2CV = 7210,

            [Description("Kilomètres - Moto 3 4 5 CV : rubrique 7211")]
            KmMoto3a5CV = 7211,

            [Description("Kilomètres - Moto 6 CV et plus : rubrique 7212")]
            KmMoto6CVPlus = 7212,

            [Description("Kilomètres - 2 Roues : rubrique 7213")]
            Km2Roues = 7213,

            /// <summary>
            /// HeberParis and HeberMetropole both equal 7201.
            /// </summary>
            [Description("Hébergement - Paris : rubrique 7201")]
            HeberParis = 7201,

            [Description("Hébergement - Départements de métropole : rubrique 7201")]
            HeberMetropole = 7201,

            [Description("Hébergement - Nouvelle Calédonie : rubrique 9")]
            HeberNouvCaledonie = 9,

            [Description("Hébergement - Martinique : rubrique 9")]
            HeberMarti = 9,

            /// <summary>
            /// RestauNouvCal and RestauMarti share 39. The trailing comma after the last member is
            /// allowed in C#.
            /// </summary>
            [Description("Restauration - Nouvelle Calédonie : rubrique 39")]
            RestauNouvCal = 39,

            [Description("Restauration - Martinique : rubrique 39")]
            RestauMarti = 39,
        }
        #endregion
    }
}

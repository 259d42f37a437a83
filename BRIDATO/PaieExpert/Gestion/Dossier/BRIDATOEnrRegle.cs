/*
 * Maps one row of the REGLE table onto a change-tracked object. Each column is a private field
 * tagged with BRIDATOAttributRubriqueBdd and exposed through a public property. Each setter writes
 * its field and passes that field's own name to the inherited AjouteHistoriqueModification, but
 * only when the incoming value differs from the stored one. String setters turn null into an empty
 * string and cut text to the column length. Date setters also reject non-empty text that
 * BRIDATODate.DateValide refuses in SSAAMMJJ form. Four untagged arrays hold related records, two
 * read-only properties turn the date strings into DateTime values, and nested enums give
 * Description labels to coded integers.
 */
using System;
using BRIDATO.Util;
using BRIDATO.SQL;
using System.ComponentModel;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    /// <summary>
    /// The class-level attribute names the REGLE table. Each persisted column below is declared by
    /// the attribute on its private field; the public property that wraps the field carries no
    /// attribute.
    /// </summary>
    [BRIDATOAttributTableBdd("REGLE", false, false)]
    public class BRIDATOEnrRegle : BRIDATOEnr
    {
        /// <summary>
        /// The empty constructor leaves every field at its initializer. Strings are empty, ints are
        /// zero, bools are false, iCode is null and the four related arrays are null. No setter has
        /// run yet, so this class has made no AjouteHistoriqueModification call for a new instance.
        /// </summary>
        public BRIDATOEnrRegle()
        {
        }
        /// <summary>
        /// REG_ID is the only column whose second attribute argument is true. Its last argument is
        /// 0, as on every non-string column. On text columns the last argument equals the length
        /// the setter cuts to, and on date columns it is 8.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("REG_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUNE, true, false, 1, 0)]
        private int private_idId;
        /// <summary>
        /// ToString returns this value, so a record only prints something distinctive once the id
        /// has been set; a freshly built record prints 0.
        /// </summary>
        public int idId
        {
            get { return private_idId; }

            set
            {
                // Assigning a value equal to the stored one returns without calling
                // AjouteHistoriqueModification, so re-assigning already loaded values leaves no
                // trace. Every setter in the class uses this same guard before writing.
                if (value != private_idId)
                {
                    private_idId = value;
                    // The literal passed is the private field's name, not the property's name. The
                    // compiler does not link this string to the field, so renaming the field
                    // without editing the string leaves the two out of step. The same pattern
                    // repeats in every setter below.
                    this.AjouteHistoriqueModification("private_idId");
                }
            }
        }
        /// <summary>
        /// The last attribute argument, 50, is the same number the setter uses to cut longer text.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("REG_LIBELLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUNE, true, false, 1, 50)]
        private string private_sLibelle = "";
        public string sLibelle
        {
            get { return private_sLibelle; }
            set
            {
                // Null and empty both become "", so the field never holds null. Assigning null to
                // a field that already holds "" is therefore treated as no change and records
                // nothing.
                if (String.IsNullOrEmpty(value)) value = "";
                // The comparison runs on the untruncated input. Suppose the field holds the first
                // 50 characters of a 60-character string and that same 60-character string is
                // assigned again. The values differ, the cut yields the same 50 characters, and
                // the history call is still made.
                if (value != private_sLibelle)
                {
                    // Longer text is cut silently, not rejected: a 72-character value is stored as
                    // its first 50 characters. The cut happens only after the change test has
                    // passed.
                    if (!String.IsNullOrEmpty(value) && value.Length > 50) value = value.Substring(0, 50);
                    private_sLibelle = value;
                    this.AjouteHistoriqueModification("private_sLibelle");
                }
            }
        }
        /// <summary>
        /// The family code is stored as a bare int, and the setter accepts any value. Nothing in
        /// this class ties this property to ListeFamilleRegle or checks the value against its
        /// members.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("REG_I_FAMILLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUNE, true, false, 1, 0)]
        private int private_iFamille;
        public int iFamille
        {
            get { return private_iFamille; }

            set
            {
                if (value != private_iFamille)
                {
                    private_iFamille = value;
                    this.AjouteHistoriqueModification("private_iFamille");
                }
            }
        }
        /// <summary>
        /// Like iFamille, this is a plain int with no range check. Several enums below reuse the
        /// same numbers; 19 to 22 appear in both ListeTypeRegle and ListeTypeRegleEpargne. The
        /// stored value alone therefore does not say which enum should read it.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("REG_I_TYPE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUNE, true, false, 1, 0)]
        private int private_iType;
        public int iType
        {
            get { return private_iType; }

            set
            {
                if (value != private_iType)
                {
                    private_iType = value;
                    this.AjouteHistoriqueModification("private_iType");
                }
            }
        }
        /// <summary>
        /// Dates are kept as strings in SSAAMMJJ form, with an attribute length of 8. DateDebut
        /// converts this one to a DateTime on demand.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("REG_DATE_DEB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUNE, true, false, 1, 8)]
        private string private_dDateDeb = "";
        public string dDateDeb
        {
            get { return private_dDateDeb; }
            set
            {
                // Normalising first means that clearing an already empty date with null is treated
                // as no change.
                if (String.IsNullOrEmpty(value)) value = "";
                if (value != private_dDateDeb)
                {
                    // Only non-empty values are validated, so assigning "" or null clears the
                    // date. A rejected value throws BRIDATOEnrExceptionDateInvalide before the
                    // assignment, leaving both the field and the history untouched.
                    if (!String.IsNullOrEmpty(value) && !BRIDATODate.DateValide(value, BRIDATODate.Format.SSAAMMJJ))
                        throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                    // This line is reached only for "" or for a value that DateValide accepted.
                    private_dDateDeb = value;
                    this.AjouteHistoriqueModification("private_dDateDeb");
                }
            }
        }
        /// <summary>
        /// The end date follows the same clearing and validation rules as dDateDeb. Nothing in this
        /// class compares it with the start date. DateFin exposes it as a DateTime.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("REG_DATE_FIN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUNE, true, false, 1, 8)]
        private string private_dDateFin = "";
        public string dDateFin
        {
            get { return private_dDateFin; }
            set
            {
                if (String.IsNullOrEmpty(value)) value = "";
                if (value != private_dDateFin)
                {
                    if (!String.IsNullOrEmpty(value) && !BRIDATODate.DateValide(value, BRIDATODate.Format.SSAAMMJJ))
                        throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                    private_dDateFin = value;
                    this.AjouteHistoriqueModification("private_dDateFin");
                }
            }
        }
        /// <summary>
        /// These are integer codes with display labels held in Description attributes. No property
        /// in this class is typed with this enum; the int properties accept any value.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaineAttribute(1)]
        public enum ListeTypeHoraire : int
        {
            [Description("Horaires Théoriques")]
            HorairesTheorique = 1,
            [Description("Jours Fériés")]
            JourFeries = 2
        }
        /// <summary>
        /// Boolean columns pass the string "false" as the third attribute argument, whereas int
        /// columns pass "0" or ACDSQLConst.AUCUNE. The C# field itself starts at false whatever
        /// that argument holds.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("REG_B_SOUMIS_COT", false, "false", true, false, 1, 0)]
        private bool private_bSoumisCot;
        public bool bSoumisCot
        {
            get { return private_bSoumisCot; }

            set
            {
                if (value != private_bSoumisCot)
                {
                    private_bSoumisCot = value;
                    this.AjouteHistoriqueModification("private_bSoumisCot");
                }
            }
        }
        /// <summary>
        /// The calculation mode is a plain int. ModeCalculPrime and ModeCalculPrimeAnciennete below
        /// define codes 1 and 2, but this setter checks the value against neither enum.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("REG_I_MODE_CALCUL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUNE, true, false, 1, 0)]
        private int private_iModeCalcul;
        public int iModeCalcul
        {
            get { return private_iModeCalcul; }

            set
            {
                if (value != private_iModeCalcul)
                {
                    private_iModeCalcul = value;
                    this.AjouteHistoriqueModification("private_iModeCalcul");
                }
            }
        }
        /// <summary>
        /// This is the first of three independent prorata flags. Each has its own field and setter,
        /// so changing all three makes three separate AjouteHistoriqueModification calls.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("REG_B_PRORATA_ES", false, "false", true, false, 1, 0)]
        private bool private_bProrataEs;
        public bool bProrataEs
        {
            get { return private_bProrataEs; }

            set
            {
                if (value != private_bProrataEs)
                {
                    private_bProrataEs = value;
                    this.AjouteHistoriqueModification("private_bProrataEs");
                }
            }
        }
        [BRIDATOAttributRubriqueBdd("REG_B_PRORATA_ABS", false, "false", true, false, 1, 0)]
        private bool private_bProrataAbs;
        public bool bProrataAbs
        {
            get { return private_bProrataAbs; }

            set
            {
                if (value != private_bProrataAbs)
                {
                    private_bProrataAbs = value;
                    this.AjouteHistoriqueModification("private_bProrataAbs");
                }
            }
        }
        /// <summary>
        /// This flag is separate from iProrataTempsPartiel further down. Setting one never changes
        /// the other, so the two can disagree.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("REG_B_PRORATA_TPS_PART", false, "false", true, false, 1, 0)]
        private bool private_bProrataTpsPart;
        public bool bProrataTpsPart
        {
            get { return private_bProrataTpsPart; }

            set
            {
                if (value != private_bProrataTpsPart)
                {
                    private_bProrataTpsPart = value;
                    this.AjouteHistoriqueModification("private_bProrataTpsPart");
                }
            }
        }
        /// <summary>
        /// The sixth attribute argument is 223 here, whereas the columns above pass 1. The setter
        /// applies the same null-to-empty rule and 50-character cut as sLibelle.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("REG_LIB_BUL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUNE, true, false, 223, 50)]
        private string private_sLibBul = "";
        public string sLibBul
        {
            get { return private_sLibBul; }
            set
            {
                if (String.IsNullOrEmpty(value)) value = "";
                if (value != private_sLibBul)
                {
                    if (!String.IsNullOrEmpty(value) && value.Length > 50) value = value.Substring(0, 50);
                    private_sLibBul = value;
                    this.AjouteHistoriqueModification("private_sLibBul");
                }
            }
        }
        /// <summary>
        /// This flag is tracked with the same equality guard as every other bool setter.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("REG_B_DEPART_SAL", false, "false", true, false, 1, 0)]
        private bool private_bDepartSal;
        public bool bDepartSal
        {
            get { return private_bDepartSal; }

            set
            {
                if (value != private_bDepartSal)
                {
                    private_bDepartSal = value;
                    this.AjouteHistoriqueModification("private_bDepartSal");
                }
            }
        }
        [BRIDATOAttributRubriqueBdd("REG_B_BASCULE_CP", false, "false", true, false, 1, 0)]
        private bool private_bBasculeCp;
        public bool bBasculeCp
        {
            get { return private_bBasculeCp; }

            set
            {
                if (value != private_bBasculeCp)
                {
                    private_bBasculeCp = value;
                    this.AjouteHistoriqueModification("private_bBasculeCp");
                }
            }
        }
        /// <summary>
        /// This is the first of twelve boolean columns named after the calendar months, January to
        /// December. Each has its own field, setter and history entry. Nothing in this class reads
        /// them together or requires any of them to be true.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("REG_B_JANVIER", false, "false", true, false, 1, 0)]
        private bool private_bJanvier;
        public bool bJanvier
        {
            get { return private_bJanvier; }

            set
            {
                if (value != private_bJanvier)
                {
                    private_bJanvier = value;
                    this.AjouteHistoriqueModification("private_bJanvier");
                }
            }
        }
        [BRIDATOAttributRubriqueBdd("REG_B_FEVRIER", false, "false", true, false, 1, 0)]
        private bool private_bFevrier;
        public bool bFevrier
        {
            get { return private_bFevrier; }

            set
            {
                if (value != private_bFevrier)
                {
                    private_bFevrier = value;
                    this.AjouteHistoriqueModification("private_bFevrier");
                }
            }
        }
        [BRIDATOAttributRubriqueBdd("REG_B_MARS", false, "false", true, false, 1, 0)]
        private bool private_bMars;
        public bool bMars
        {
            get { return private_bMars; }

            set
            {
                if (value != private_bMars)
                {
                    private_bMars = value;
                    this.AjouteHistoriqueModification("private_bMars");
                }
            }
        }
        [BRIDATOAttributRubriqueBdd("REG_B_AVRIL", false, "false", true, false, 1, 0)]
        private bool private_bAvril;
        public bool bAvril
        {
            get { return private_bAvril; }

            set
            {
                if (value != private_bAvril)
                {
                    private_bAvril = value;
                    this.AjouteHistoriqueModification("private_bAvril");
                }
            }
        }
        [BRIDATOAttributRubriqueBdd("REG_B_MAI", false, "false", true, false, 1, 0)]
        private bool private_bMai;
        public bool bMai
        {
            get { return private_bMai; }

            set
            {
                if (value != private_bMai)
                {
                    private_bMai = value;
                    this.AjouteHistoriqueModification("private_bMai");
                }
            }
        }
        [BRIDATOAttributRubriqueBdd("REG_B_JUIN", false, "false", true, false, 1, 0)]
        private bool private_bJuin;
        public bool bJuin
        {
            get { return private_bJuin; }

            set
            {
                if (value != private_bJuin)
                {
                    private_bJuin = value;
                    this.AjouteHistoriqueModification("private_bJuin");
                }
            }
        }
        [BRIDATOAttributRubriqueBdd("REG_B_JUILLET", false, "false", true, false, 1, 0)]
        private bool private_bJuillet;
        public bool bJuillet
        {
            get { return private_bJuillet; }

            set
            {
                if (value != private_bJuillet)
                {
                    private_bJuillet = value;
                    this.AjouteHistoriqueModification("private_bJuillet");
                }
            }
        }
        [BRIDATOAttributRubriqueBdd("REG_B_AOUT", false, "false", true, false, 1, 0)]
        private bool private_bAout;
        public bool bAout
        {
            get { return private_bAout; }

            set
            {
                if (value != private_bAout)
                {
                    private_bAout = value;
                    this.AjouteHistoriqueModification("private_bAout");
                }
            }
        }
        [BRIDATOAttributRubriqueBdd("REG_B_SEPTEMBRE", false, "false", true, false, 1, 0)]
        private bool private_bSeptembre;
        public bool bSeptembre
        {
            get { return private_bSeptembre; }

            set
            {
                if (value != private_bSeptembre)
                {
                    private_bSeptembre = value;
                    this.AjouteHistoriqueModification("private_bSeptembre");
                }
            }
        }
        [BRIDATOAttributRubriqueBdd("REG_B_OCTOBRE", false, "false", true, false, 1, 0)]
        private bool private_bOctobre;
        public bool bOctobre
        {
            get { return private_bOctobre; }

            set
            {
                if (value != private_bOctobre)
                {
                    private_bOctobre = value;
                    this.AjouteHistoriqueModification("private_bOctobre");
                }
            }
        }
        [BRIDATOAttributRubriqueBdd("REG_B_NOVEMBRE", false, "false", true, false, 1, 0)]
        private bool private_bNovembre;
        public bool bNovembre
        {
            get { return private_bNovembre; }

            set
            {
                if (value != private_bNovembre)
                {
                    private_bNovembre = value;
                    this.AjouteHistoriqueModification("private_bNovembre");
                }
            }
        }
        /// <summary>
        /// This is the last of the month flags. A caller that needs the set of months must read all
        /// twelve properties, since no array or mask form is offered.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("REG_B_DECEMBRE", false, "false", true, false, 1, 0)]
        private bool private_bDecembre;
        public bool bDecembre
        {
            get { return private_bDecembre; }

            set
            {
                if (value != private_bDecembre)
                {
                    private_bDecembre = value;
                    this.AjouteHistoriqueModification("private_bDecembre");
                }
            }
        }
        /// <summary>
        /// This link id defaults to "0" in the attribute and to 0 in C#. It is a plain int, and its
        /// setter never touches the reglesLiees array.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("REG_ID_LIEN", false, "0", true, false, 1, 0)]
        private int private_idIdLien;
        public int idIdLien
        {
            get { return private_idIdLien; }

            set
            {
                if (value != private_idIdLien)
                {
                    private_idIdLien = value;
                    this.AjouteHistoriqueModification("private_idIdLien");
                }
            }
        }
        /// <summary>
        /// This is an unchecked int; any value, negative included, is stored and tracked.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("REG_I_ARRONDI", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUNE, true, false, 1, 0)]
        private int private_iArrondi;
        public int iArrondi
        {
            get { return private_iArrondi; }

            set
            {
                if (value != private_iArrondi)
                {
                    private_iArrondi = value;
                    this.AjouteHistoriqueModification("private_iArrondi");
                }
            }
        }
        /// <summary>
        /// This free-text column has an attribute length of 65536, and the setter cuts anything
        /// longer to that many characters.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("REG_MEMO_COMMENTAIRE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUNE, true, false, 1, 65536)]
        private string private_sCommentaire = "";
        public string sCommentaire
        {
            get { return private_sCommentaire; }
            set
            {
                if (String.IsNullOrEmpty(value)) value = "";
                if (value != private_sCommentaire)
                {
                    // The limit counts UTF-16 chars via string.Length, not bytes. Text exactly
                    // 65536 chars long is kept whole even though its encoded size can be larger.
                    if (!String.IsNullOrEmpty(value) && value.Length > 65536) value = value.Substring(0, 65536);
                    private_sCommentaire = value;
                    this.AjouteHistoriqueModification("private_sCommentaire");
                }
            }
        }
        /// <summary>
        /// This is the only nullable column: its third attribute argument is ACDSQLConst.NULL and
        /// its fifth is true, while every other column passes false there. C# initialises the field
        /// to null.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("REG_I_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, true, 11, 0)]
        private Nullable<int> private_iCode;
        public Nullable<int> iCode
        {
            get { return private_iCode; }

            set
            {
                // The lifted != on Nullable<int> treats null versus null as equal, so nothing is
                // recorded. It treats null versus 0 as different, so setting 0 on a fresh record
                // writes the field and calls AjouteHistoriqueModification.
                if (value != private_iCode)
                {
                    private_iCode = value;
                    this.AjouteHistoriqueModification("private_iCode");
                }
            }
        }
        /// <summary>
        /// This column name uses the ORG_ prefix rather than REG_, and its sixth attribute argument
        /// is 17.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("ORG_ID", false, "0", true, false, 17, 0)]
        private int private_idOrg;
        public int idOrg
        {
            get { return private_idOrg; }

            set
            {
                if (value != private_idOrg)
                {
                    private_idOrg = value;
                    this.AjouteHistoriqueModification("private_idOrg");
                }
            }
        }
        /// <summary>
        /// A tracked flag whose sixth attribute argument is 20.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("REG_B_DANS_CALCUL_HS", false, "false", true, false, 20, 0)]
        private bool private_bDansCalculHs;
        public bool bDansCalculHs
        {
            get { return private_bDansCalculHs; }

            set
            {
                if (value != private_bDansCalculHs)
                {
                    private_bDansCalculHs = value;
                    this.AjouteHistoriqueModification("private_bDansCalculHs");
                }
            }
        }
        /// <summary>
        /// These related records are held in memory only. None of the four arrays has a column
        /// attribute or a tracking setter, and all of them start null. Replacing or editing one
        /// makes no AjouteHistoriqueModification call.
        /// </summary>
        public BRIDATOEnrRegle[] reglesLiees;
        public BRIDATOEnrCondition_regle[] conditions;
        public BRIDATOEnrElt_regle_calcul[] reglesCalcul;
        /// <summary>
        /// The constructor does not allocate any of these arrays, so a reader must allow for null
        /// on each of them.
        /// </summary>
        public BRIDATOEnrRu_prorata_abs[] rubriquesProrataAbs;
        /// <summary>
        /// This is the first of two choice codes that share the sixth attribute argument 63 and the
        /// default "0". Both are unchecked ints.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("REG_I_CHOIX_1", false, "0", true, false, 63, 0)]
        private int private_iChoix1;
        public int iChoix1
        {
            get { return private_iChoix1; }

            set
            {
                if (value != private_iChoix1)
                {
                    private_iChoix1 = value;
                    this.AjouteHistoriqueModification("private_iChoix1");
                }
            }
        }
        [BRIDATOAttributRubriqueBdd("REG_I_CHOIX_2", false, "0", true, false, 63, 0)]
        private int private_iChoix2;
        public int iChoix2
        {
            get { return private_iChoix2; }

            set
            {
                if (value != private_iChoix2)
                {
                    private_iChoix2 = value;
                    this.AjouteHistoriqueModification("private_iChoix2");
                }
            }
        }
        /// <summary>
        /// A tracked flag whose sixth attribute argument is 69.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("REG_B_PROV_CP", false, "false", true, false, 69, 0)]
        private bool private_bProvCp;
        public bool bProvCp
        {
            get { return private_bProvCp; }

            set
            {
                if (value != private_bProvCp)
                {
                    private_bProvCp = value;
                    this.AjouteHistoriqueModification("private_bProvCp");
                }
            }
        }
        /// <summary>
        /// iAppreciation and iModeCalculProrata share the sixth attribute argument 87. Both are
        /// ints defaulting to "0" with no range check.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("REG_I_APPRECIATION", false, "0", true, false, 87, 0)]
        private int private_iAppreciation;
        public int iAppreciation
        {
            get { return private_iAppreciation; }

            set
            {
                if (value != private_iAppreciation)
                {
                    private_iAppreciation = value;
                    this.AjouteHistoriqueModification("private_iAppreciation");
                }
            }
        }
        [BRIDATOAttributRubriqueBdd("REG_I_MODE_CALCUL_PRORATA", false, "0", true, false, 87, 0)]
        private int private_iModeCalculProrata;
        public int iModeCalculProrata
        {
            get { return private_iModeCalculProrata; }

            set
            {
                if (value != private_iModeCalculProrata)
                {
                    private_iModeCalculProrata = value;
                    this.AjouteHistoriqueModification("private_iModeCalculProrata");
                }
            }
        }
        /// <summary>
        /// Unlike its neighbours, this int passes ACDSQLConst.AUCUNE rather than "0" as its
        /// default. TypeScenarioRegle defines codes 1 to 7, but this setter accepts any int,
        /// including 0 on a new record.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("REG_I_TYPE_SCENARIO", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUNE, true, false, 92, 0)]
        private int private_iTypeScenario;
        public int iTypeScenario
        {
            get { return private_iTypeScenario; }

            set
            {
                if (value != private_iTypeScenario)
                {
                    private_iTypeScenario = value;
                    this.AjouteHistoriqueModification("private_iTypeScenario");
                }
            }
        }
        /// <summary>
        /// A tracked flag whose sixth attribute argument is 92, the same as iTypeScenario.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("REG_B_AFFECT_SAL", false, "false", true, false, 92, 0)]
        private bool private_bAffectSal;
        public bool bAffectSal
        {
            get { return private_bAffectSal; }

            set
            {
                if (value != private_bAffectSal)
                {
                    private_bAffectSal = value;
                    this.AjouteHistoriqueModification("private_bAffectSal");
                }
            }
        }
        /// <summary>
        /// This opens a group of four columns that share the sixth attribute argument 97:
        /// bDeductBul, iNbMensuel, iTypeValeur and iCadre.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("REG_B_DEDUCT_BUL", false, "false", true, false, 97, 0)]
        private bool private_bDeductBul;
        public bool bDeductBul
        {
            get { return private_bDeductBul; }

            set
            {
                if (value != private_bDeductBul)
                {
                    private_bDeductBul = value;
                    this.AjouteHistoriqueModification("private_bDeductBul");
                }
            }
        }
        /// <summary>
        /// This count is a plain int, so negative values are stored without complaint.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("REG_I_NB_MENSUEL", false, "0", true, false, 97, 0)]
        private int private_iNbMensuel;
        public int iNbMensuel
        {
            get { return private_iNbMensuel; }

            set
            {
                if (value != private_iNbMensuel)
                {
                    private_iNbMensuel = value;
                    this.AjouteHistoriqueModification("private_iNbMensuel");
                }
            }
        }
        [BRIDATOAttributRubriqueBdd("REG_I_TYPE_VALEUR", false, "0", true, false, 97, 0)]
        private int private_iTypeValeur;
        public int iTypeValeur
        {
            get { return private_iTypeValeur; }

            set
            {
                if (value != private_iTypeValeur)
                {
                    private_iTypeValeur = value;
                    this.AjouteHistoriqueModification("private_iTypeValeur");
                }
            }
        }
        /// <summary>
        /// Stored as an int. ListeCadreChequesVacances below uses codes 1 to 3, but nothing in this
        /// class ties the two together.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("REG_I_CADRE", false, "0", true, false, 97, 0)]
        private int private_iCadre;
        public int iCadre
        {
            get { return private_iCadre; }

            set
            {
                if (value != private_iCadre)
                {
                    private_iCadre = value;
                    this.AjouteHistoriqueModification("private_iCadre");
                }
            }
        }
        /// <summary>
        /// This opens the eight columns that share the sixth attribute argument 98, running from
        /// bBailSal through bBenefAbsences.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("REG_B_BAIL_SAL", false, "false", true, false, 98, 0)]
        private bool private_bBailSal;
        public bool bBailSal
        {
            get { return private_bBailSal; }

            set
            {
                if (value != private_bBailSal)
                {
                    private_bBailSal = value;
                    this.AjouteHistoriqueModification("private_bBailSal");
                }
            }
        }
        /// <summary>
        /// Several enums below use overlapping codes for this kind of option.
        /// ListeOptEvalANLogement, ListeOptEvalElec and ListeOptionEval all use 1 and 2. The int
        /// stored here therefore does not by itself identify which list applies.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("REG_I_OPTION_EVAL", false, "0", true, false, 98, 0)]
        private int private_iOptionEval;
        public int iOptionEval
        {
            get { return private_iOptionEval; }

            set
            {
                if (value != private_iOptionEval)
                {
                    private_iOptionEval = value;
                    this.AjouteHistoriqueModification("private_iOptionEval");
                }
            }
        }
        [BRIDATOAttributRubriqueBdd("REG_B_NECESSITE_SERVICE", false, "false", true, false, 98, 0)]
        private bool private_bNecessiteService;
        public bool bNecessiteService
        {
            get { return private_bNecessiteService; }

            set
            {
                if (value != private_bNecessiteService)
                {
                    private_bNecessiteService = value;
                    this.AjouteHistoriqueModification("private_bNecessiteService");
                }
            }
        }
        [BRIDATOAttributRubriqueBdd("REG_B_CONJOINTS_SAL", false, "false", true, false, 98, 0)]
        private bool private_bConjointsSal;
        public bool bConjointsSal
        {
            get { return private_bConjointsSal; }

            set
            {
                if (value != private_bConjointsSal)
                {
                    private_bConjointsSal = value;
                    this.AjouteHistoriqueModification("private_bConjointsSal");
                }
            }
        }
        [BRIDATOAttributRubriqueBdd("REG_B_REDEVANCE", false, "false", true, false, 98, 0)]
        private bool private_bRedevance;
        public bool bRedevance
        {
            get { return private_bRedevance; }

            set
            {
                if (value != private_bRedevance)
                {
                    private_bRedevance = value;
                    this.AjouteHistoriqueModification("private_bRedevance");
                }
            }
        }
        [BRIDATOAttributRubriqueBdd("REG_B_AUTRES_CHARGES", false, "false", true, false, 98, 0)]
        private bool private_bAutresCharges;
        public bool bAutresCharges
        {
            get { return private_bAutresCharges; }

            set
            {
                if (value != private_bAutresCharges)
                {
                    private_bAutresCharges = value;
                    this.AjouteHistoriqueModification("private_bAutresCharges");
                }
            }
        }
        [BRIDATOAttributRubriqueBdd("REG_B_BENEF_CP", false, "false", true, false, 98, 0)]
        private bool private_bBenefCp;
        public bool bBenefCp
        {
            get { return private_bBenefCp; }

            set
            {
                if (value != private_bBenefCp)
                {
                    private_bBenefCp = value;
                    this.AjouteHistoriqueModification("private_bBenefCp");
                }
            }
        }
        [BRIDATOAttributRubriqueBdd("REG_B_BENEF_ABSENCES", false, "false", true, false, 98, 0)]
        private bool private_bBenefAbsences;
        public bool bBenefAbsences
        {
            get { return private_bBenefAbsences; }

            set
            {
                if (value != private_bBenefAbsences)
                {
                    private_bBenefAbsences = value;
                    this.AjouteHistoriqueModification("private_bBenefAbsences");
                }
            }
        }
        /// <summary>
        /// This third date column has the same SSAAMMJJ validation and clearing rules. No DateTime
        /// counterpart is offered for it.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("REG_DATE_VERS_ORIGINE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUNE, true, false, 100, 8)]
        private string private_dDateVersOrigine = "";
        public string dDateVersOrigine
        {
            get { return private_dDateVersOrigine; }
            set
            {
                if (String.IsNullOrEmpty(value)) value = "";
                if (value != private_dDateVersOrigine)
                {
                    if (!String.IsNullOrEmpty(value) && !BRIDATODate.DateValide(value, BRIDATODate.Format.SSAAMMJJ))
                        throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                    private_dDateVersOrigine = value;
                    this.AjouteHistoriqueModification("private_dDateVersOrigine");
                }
            }
        }
        /// <summary>
        /// iTypeMoteur, iTypeAchat and dDateMiseCircu share the sixth attribute argument 102. The
        /// two ints are unchecked.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("REG_I_TYPE_MOTEUR", false, "0", true, false, 102, 0)]
        private int private_iTypeMoteur;
        public int iTypeMoteur
        {
            get { return private_iTypeMoteur; }

            set
            {
                if (value != private_iTypeMoteur)
                {
                    private_iTypeMoteur = value;
                    this.AjouteHistoriqueModification("private_iTypeMoteur");
                }
            }
        }
        [BRIDATOAttributRubriqueBdd("REG_I_TYPE_ACHAT", false, "0", true, false, 102, 0)]
        private int private_iTypeAchat;
        public int iTypeAchat
        {
            get { return private_iTypeAchat; }

            set
            {
                if (value != private_iTypeAchat)
                {
                    private_iTypeAchat = value;
                    this.AjouteHistoriqueModification("private_iTypeAchat");
                }
            }
        }
        /// <summary>
        /// Same date rules as dDateDeb. An invalid string throws and the previous value stays in
        /// place.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("REG_DATE_MISE_CIRCU", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUNE, true, false, 102, 8)]
        private string private_dDateMiseCircu = "";
        public string dDateMiseCircu
        {
            get { return private_dDateMiseCircu; }
            set
            {
                if (String.IsNullOrEmpty(value)) value = "";
                if (value != private_dDateMiseCircu)
                {
                    if (!String.IsNullOrEmpty(value) && !BRIDATODate.DateValide(value, BRIDATODate.Format.SSAAMMJJ))
                        throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                    private_dDateMiseCircu = value;
                    this.AjouteHistoriqueModification("private_dDateMiseCircu");
                }
            }
        }
        /// <summary>
        /// This is another 50-character label with the same normalisation and cut as sLibelle. Its
        /// sixth attribute argument is 104.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("REG_LIB_RETENU_BUL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUNE, true, false, 104, 50)]
        private string private_sLibRetenuBul = "";
        public string sLibRetenuBul
        {
            get { return private_sLibRetenuBul; }
            set
            {
                if (String.IsNullOrEmpty(value)) value = "";
                if (value != private_sLibRetenuBul)
                {
                    if (!String.IsNullOrEmpty(value) && value.Length > 50) value = value.Substring(0, 50);
                    private_sLibRetenuBul = value;
                    this.AjouteHistoriqueModification("private_sLibRetenuBul");
                }
            }
        }
        /// <summary>
        /// A linked id defaulting to "0", whose sixth attribute argument is 143.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("REG_ID_LEGAL", false, "0", true, false, 143, 0)]
        private int private_idIdLegal;
        public int idIdLegal
        {
            get { return private_idIdLegal; }

            set
            {
                if (value != private_idIdLegal)
                {
                    private_idIdLegal = value;
                    this.AjouteHistoriqueModification("private_idIdLegal");
                }
            }
        }
        /// <summary>
        /// This is an int column with no check, and a new record holds 0. It is independent of the
        /// bProrataTpsPart flag.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("REG_I_PRORATA_TEMPS_PARTIEL", false, "0", true, false, 163, 0)]
        private int private_iProrataTempsPartiel;
        public int iProrataTempsPartiel
        {
            get { return private_iProrataTempsPartiel; }

            set
            {
                if (value != private_iProrataTempsPartiel)
                {
                    private_iProrataTempsPartiel = value;
                    this.AjouteHistoriqueModification("private_iProrataTempsPartiel");
                }
            }
        }

        /// <summary>
        /// The codes are sparse: 1, 3, 4, 8 up to 28, then 58. Casting an arbitrary int to this
        /// enum gives an unnamed value rather than an error, so Enum.IsDefined is needed to test
        /// membership.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaineAttribute(2)]
        public enum ListeTypeRegle
        {
            [Description("Titres restaurant")]
            TitresRestaurants = 1,
            [Description("Logement")]
            Logement = 3,
            [Description("Nourriture")]
            Nourriture = 4,
            [Description("Véhicule")]
            Vehicule = 8,
            [Description("Outils Numériques")]
            OutilNum = 9,
            [Description("Avantage en nature autre")]
            AnAutres = 10,
            [Description("Grand déplacement")]
            GrandDeplacement = 12,
            [Description("Repas - Petit déplacement")]
            PetitDeplacement = 14,
            [Description("Trajet domicile / lieu de travail")]
            Transport = 19,
            [Description("Repas - Petits déplacement")]
            IndemPetitDeplacement = 20,
            [Description("Mobilité")]
            Mobilite = 21,
            [Description("Télétravail")]
            Teletravail = 22,
            [Description("Dépenses d'entretien des vêtements de travail")]
            EntretienVetement = 23,
            [Description("Outils issus des nouvelles technologies de l'information et de la communication (NTIC)")]
            OutilNumCommunication = 24,
            [Description("Réduction tarifaire sur les produits réalisés ou vendus par l'entreprise")]
            ReductionTarifaire = 25,
            [Description("Avantages en nature relatifs à la pratique du sport en entreprise")]
            SportEntreprise = 26,
            [Description("Autre")]
            Autres = 27,
            [Description("Utilisation du véhicule personnel à des fins professionnelles (Indemnités kilométriques)")]
            VehiculePerso = 28,
            [Description("Transports publics")]
            TransportsPublics = 58
        }
        /// <summary>
        /// The property is declared before its backing field, which C# allows. As elsewhere, the
        /// column attribute sits on the field rather than on the property.
        /// </summary>
        public bool bMaintien
        {
            get { return private_bMaintien; }

            set
            {
                if (value != private_bMaintien)
                {
                    private_bMaintien = value;
                    this.AjouteHistoriqueModification("private_bMaintien");
                }
            }
        }
        /// <summary>
        /// A tracked flag whose sixth attribute argument is 213, the highest in the class.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("REG_B_MAINTIEN", false, "false", true, false, 213, 0)]
        private bool private_bMaintien;

        /// <summary>
        /// PrimePartageValeur = 0 makes it the default value of this enum, so an unset variable of
        /// this type reads as that member. The codes 19 to 22 also occur in ListeTypeRegle under
        /// different names.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaineAttribute(2)]
        public enum ListeTypeRegleEpargne
        {
            [Description("Participation")]
            Participation = 19,
            [Description("Intéressement")]
            Interessement = 20,
            [Description("Versements volontaires des salariés")]
            VersementsVolontairesSalaries = 21,
            [Description("Versements unilatéraux périodiques employeur")]
            VersementsUnilaterauxEmployeur = 22,
            [Description("Prime de partage de la valeur")]
            PrimePartageValeur = 0
        }

        /// <summary>
        /// The codes run from 1 to 3. A zero value, the enum default, matches no member.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaineAttribute(2)]
        public enum ListeTypeVehiculePerso
        {
            [Description("Voiture")]
            Voiture = 1,
            [Description("Moto")]
            Moto = 2,
            [Description("Deux roues < 50cm3")]
            DeuxRoues = 3
        }

        /// <summary>
        /// This enum has only two codes, 10 and 87, which are not adjacent.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaineAttribute(1)]
        public enum ValeurDeBaseXValeurPrime
        {
            [Description("Taux horaire")]
            TauxHoraire = 10,
            [Description("Taux horaire conventionnel")]
            TauxHoraireConv = 87
        }

        /// <summary>
        /// Three consecutive codes, 1 to 3.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaineAttribute(1)]
        public enum TypeRegCalcul
        {
            [Description("Base")]
            Base = 1,
            [Description("Valeur")]
            Valeur = 2,
            [Description("Montant")]
            Montant = 3
        }

        /// <summary>
        /// Montant (2) is declared before BaseXValeur (1). Enum.GetValues and Enum.GetNames return
        /// members sorted by value, not in declaration order, so lists built from them show
        /// BaseXValeur first. Codes 3 and 4 are not used.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaineAttribute(1)]
        public enum ModeCalculPrime
        {
            [Description("Montant")]
            Montant = 2,
            [Description("Base x Valeur")]
            BaseXValeur = 1,
            [Description("Prime nette avant impôt")]
            PrimeNetteAvantImpot = 5,
            [Description("Prime nette après impôt")]
            PrimeNetteApresImpot = 6,
            [Description("Net à payer avant impôt")]
            NetAPayerAvantImpot = 7,
            [Description("Net à payer après impôt")]
            NetAPayerApresImpot = 8
        }

        /// <summary>
        /// These reuse the values of the two matching ModeCalculPrime members, 1 for BaseXValeur
        /// and 2 for Montant. A cast between the two enums therefore keeps the member name.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaineAttribute(1)]
        public enum ModeCalculPrimeAnciennete
        {
            [Description("Base x Valeur")]
            BaseXValeur = 1,
            [Description("Montant")]
            Montant = 2
        }

        /// <summary>
        /// The two codes are 9 and 79, not consecutive.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaineAttribute(1)]
        public enum ReferenceMontantPrime
        {
            [Description("Nombre d'heures du contrat")]
            NbHeureContrat = 9,
            [Description("Nombre d’heures travaillées")]
            NbHeuretravail = 79
        }

        /// <summary>
        /// Seven consecutive codes from 1 to 7. The int iTypeScenario is not checked against them.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaineAttribute(1)]
        public enum TypeScenarioRegle
        {
            [Description("Règles d'usages")]
            RegleUsage = 1,
            [Description("Options légales")]
            OptionLegale = 2,
            [Description("Options conventionelles")]
            OptionConv = 3,
            [Description("Frais professionnels niveau établissement")]
            FraisProsEtab = 4,
            [Description("Avantage en nature niveau établissement")]
            AvantageNatureEtab = 5,
            [Description("Regle Liée option légales")]
            RegleLieeOptionLegale = 6,
            [Description("Épargne niveau établissement")]
            EpargneEtab = 7
        }

        /// <summary>
        /// This enum has a single member, code 60. Any other value, 0 included, is outside it.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaineAttribute(2)]
        public enum ListeTypeRegleIndemnite
        {
            [Description("Pension invalidité")]
            PensionInvalidite = 60
        }

        #region Code spécifique pour la manipulation de l'ORM

        /// <summary>
        /// This property is read-only and has no attribute, so it maps to no column. An empty
        /// dDateDeb returns null without calling the converter. Each read converts the string
        /// again; nothing is cached.
        /// </summary>
        public System.Nullable<System.DateTime> DateDebut
        {
            get
            {
                if (!String.IsNullOrEmpty(dDateDeb))
                    return BRIDATO.Util.BRIDATODate.DateChaineVersDateTime(dDateDeb, BRIDATO.Util.BRIDATODate.Format.SSAAMMJJ);
                return null;
            }
        }
        /// <summary>
        /// This mirrors DateDebut for dDateFin and returns null when the string is empty.
        /// </summary>
        public System.Nullable<System.DateTime> DateFin
        {
            get
            {
                if (!String.IsNullOrEmpty(dDateFin))
                    return BRIDATO.Util.BRIDATODate.DateChaineVersDateTime(dDateFin, BRIDATO.Util.BRIDATODate.Format.SSAAMMJJ);
                return null;
            }
        }
        /// <summary>
        /// Returns the Type of BRIDATOTableRegle, the table class paired with this record type; it
        /// returns the type, not an instance.
        /// </summary>
        public override Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableRegle);
        }

        /// <summary>
        /// The text is built from the id alone. Two records with the same id print identically
        /// whatever their other fields hold, and a new record prints "0".
        /// </summary>
        public override string ToString()
        {
            return private_idId.ToString();
        }
        #endregion
        /// <summary>
        /// The codes are 1, 3, 4, 6, 9, 16, 20 and 32. PrimePartageValeur is 6 here but 0 in
        /// ListeTypeRegleEpargne, so the shared member name does not mean a shared value.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaineAttribute(2)]
        public enum ListeFamilleRegle
        {
            [Description("Prime")]
            Prime = 1,
            [Description("Les avantages en nature")]
            AvantageNature = 3,
            [Description("Epargne salariale")]
            EpargneSalariale = 4,
            [Description("Prime de Partage de la Valeur")]
            PrimePartageValeur = 6,
            [Description("Les frais professionnels")]
            FraisPros = 9,
            [Description("Prestations sociales")]
            PrestationsSociales = 16,
            [Description("Versement santé")]
            VersementSante = 20,
            [Description("Indemnités")]
            Indemnites = 32
        }

        /// <summary>
        /// Oui is 1 and Non is 2. The default 0 is neither, so an unset value is not a valid
        /// answer.
        /// </summary>
        public enum ListeOuiNon
        {
            [Description("Oui")]
            Oui = 1,
            [Description("Non")]
            Non = 2
        }

        /// <summary>
        /// Three consecutive codes, 1 to 3.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaineAttribute(2)]
        public enum PeriodiciteAbonnementFpTransportPublics
        {
            [Description("Hebdomadaire")]
            Hebdo = 1,
            [Description("Mensuel")]
            Mensuel = 2,
            [Description("Annuel")]
            Annuel = 3
        }

        /// <summary>
        /// Two codes, 1 and 2. Unlike most enums in this class, this one has no
        /// TailleEnChaineAttribute.
        /// </summary>
        public enum TypeIndemFpMobilite
        {
            [Description("Indemnité forfaitaire journalière d'hébergement provisoire et de nourriture dans l'attente d'un logement définitif dans la limite de 9 mois")]
            IndemHebergement = 1,
            [Description("Indemnité forfaitaire d'installation dans le nouveau logement")]
            IndemInstallation = 2
        }

        /// <summary>
        /// The codes run from 1 to 3. A zero value matches no member.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaineAttribute(2)]
        public enum ListeTypeFraisTransport
        {
            [Description("Prime de transport")]
            PrimeTransport = 1,
            [Description("Mobilités durables")]
            MobilitesDurables = 2,
            [Description("Prime de transport de 4€")]
            Prime4Euros = 3
        }

        /// <summary>
        /// MontantVariable is 1 and MontantFixe is 2 here. The same names are 0 and 1 in
        /// ListeFraisMensuelsANVehicule, so a cast between the two enums changes meaning.
        /// </summary>
        public enum ListeTypeMontantFpTrajet
        {
            [Description("À saisir dans le traitement mensuel")]
            MontantVariable = 1,
            [Description("Fixe")]
            MontantFixe = 2
        }

        /// <summary>
        /// The numbering starts at 0, so the default value of this enum is MontantVariable.
        /// </summary>
        public enum ListeFraisMensuelsANVehicule
        {
            [Description("A saisir dans le traitement mensuel")]
            MontantVariable = 0,
            [Description("Fixe")]
            MontantFixe = 1
        }

        /// <summary>
        /// Employeur is 0, so it is what an unset value of this enum reads as.
        /// </summary>
        public enum ListeTypeBailANLogement
        {
            [Description("L'employeur")]
            Employeur = 0,
            [Description("Le salarié")]
            Salarie = 1
        }

        /// <summary>
        /// Forfait is 1 in both this enum and ListeOptEvalElec, so the code alone does not show
        /// which list it came from.
        /// </summary>
        public enum ListeOptEvalANLogement
        {
            [Description("Forfait")]
            Forfait = 1,
            [Description("Valeur locative")]
            ValeurLocative = 2
        }

        /// <summary>
        /// Two codes, 1 and 2, the same values used by ListeOptEvalANLogement.
        /// </summary>
        public enum ListeOptEvalElec
        {
            [Description("Forfait")]
            Forfait = 1,
            [Description("Réel")]
            Reel = 2
        }

        /// <summary>
        /// The codes run from 3 to 7, after the 1 and 2 of ListeOptEvalElec, so the two enums share
        /// no values.
        /// </summary>
        public enum ListeOptEvalThermique
        {
            [Description("Réel sans carburant")]
            ReelSansCarburant = 3,
            [Description("Réel avec carburant")]
            ReelAvecCarburant = 4,
            [Description("Forfait sans carburant")]
            ForfaitSansCarburant = 5,
            [Description("Forfait carburant au réel")]
            ForfaitCarburantReel = 6,
            [Description("Forfait dont carburant")]
            ForfaitDontCarburant = 7
        }

        /// <summary>
        /// Three consecutive codes, 1 to 3.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaineAttribute(1)]
        public enum DureeGrandDeplacement
        {
            [Description("Les 3 premiers mois")]
            TroisPremiersMois = 1,
            [Description("Du 3ème mois jusqu'au 24ème mois")]
            TroisVers24Mois = 2,
            [Description("Du 24ème mois jusqu'au 72ème mois")]
            Vers72Mois = 3
        }

        /// <summary>
        /// Two codes, 1 and 2.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaineAttribute(1)]
        public enum TypeFraisGrandDeplacement
        {
            [Description("Repas")]
            Repas = 1,
            [Description("Logement et petit déjeuner")]
            Logement = 2
        }

        /// <summary>
        /// The same 1 and 2 numbering as ListeTypeMontantFpTrajet, but declared as a separate enum.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaineAttribute(1)]
        public enum ListeNbMensIndemniteGrandDeplacement
        {
            [Description("A saisir dans le traitement mensuel")]
            MontantVariable = 1,
            [Description("Nombre fixe")]
            NombreFixe = 2
        }

        /// <summary>
        /// Two codes, 1 and 2.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaineAttribute(1)]
        public enum ListeMontantTransportsPublics
        {
            [Description("Montant global")]
            MontantGlobal = 1,
            [Description("Quantité X Montant")]
            QuantiteMontant = 2
        }

        /// <summary>
        /// Two codes, 1 and 2. ListeValAutreValVersSante continues from 3, so the two enums share
        /// no values.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaineAttribute(1)]
        public enum ListeValLegalMinVersSante
        {
            [Description("Générale")]
            Generale = 1,
            [Description("Alsace - Moselle")]
            AlsaceMos = 2
        }

        /// <summary>
        /// The codes are 3 and 4, leaving 1 and 2 to ListeValLegalMinVersSante.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaineAttribute(1)]
        public enum ListeValAutreValVersSante
        {
            [Description("Montant forfaitaire")]
            MontantForfaitaire = 3,
            [Description("Pourcentage du salaire")]
            PourcentageDuSal = 4
        }

        /// <summary>
        /// Standard is 0, so it is the default value of this enum.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaineAttribute(2)]
        public enum ListeOptionVehiculePerso
        {
            [Description("Standard")]
            Standard = 0,
            [Description("Électrique")]
            Electrique = 1,
            [Description("Hybride rechargeable ou hydrogène")]
            Hybride = 2
        }

        /// <summary>
        /// The codes run from 1 to 5. The first and last members have open-ended labels.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaineAttribute(2)]
        public enum ListePuissanceVoiturePerso
        {
            [Description("3 CV et moins")]
            TroisCV = 1,
            [Description("4 CV")]
            QuatreCV = 2,
            [Description("5 CV")]
            CinqCV = 3,
            [Description("6 CV")]
            SixCV = 4,
            [Description("7 CV et plus")]
            SeptCV = 5
        }

        /// <summary>
        /// Three consecutive codes, 1 to 3.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaineAttribute(2)]
        public enum ListePuissanceMotoPerso
        {
            [Description("1 à 2 CV")]
            UnDeuxCV = 1,
            [Description("3 à 5 CV")]
            TroisCinqCV = 2,
            [Description("6 CV et plus")]
            SixPlusCV = 3
        }

        /// <summary>
        /// Two codes, 1 and 2.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaineAttribute(1)]
        public enum ListeTypePartPatronaleTitreRestau
        {
            [Description("Taux")]
            Taux = 1,
            [Description("Montant")]
            Montant = 2
        }

        /// <summary>
        /// ValLegale is 1 and AutreVal is 2. A zero value matches no member.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaineAttribute(1)]
        public enum ListeOptionEval
        {
            [Description("Valeur légale minimum")]
            ValLegale = 1,
            [Description("Autre valeur")]
            AutreVal = 2
        }

        /// <summary>
        /// Three consecutive codes, 1 to 3.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaineAttribute(2)]
        public enum ListeLieuRepas
        {
            [Description("Repas au restaurant")]
            RepasRestaurant = 1,
            [Description("Repas sur le lieu de travail")]
            RepasLieuTravail = 2,
            [Description("Repas hors des locaux")]
            RepasHorsLocaux = 3
        }

        /// <summary>
        /// Two codes, 1 and 2.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaineAttribute(1)]
        public enum TypeCalculFpTeletravail
        {
            [Description("Par jour de télétravail")]
            ParJour = 1,
            [Description("Par mois, par nombre de jours hebdomadaires")]
            ParMoisParNb = 2
        }

        /// <summary>
        /// The codes run from 1 to 3 and are independent of the iCadre int, which has no check of
        /// its own.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaineAttribute(2)]
        public enum ListeCadreChequesVacances
        {
            [Description("Entreprise de moins de 50 salariés dépourvue de CSE")]
            EntrepriseMoins50Salaries = 1,
            [Description("Entreprise d'au moins 50 salariés OU de moins de 50 salariés dotée d'un CSE")]
            Entreprise50SalarieOuCSE = 2,
            [Description("CSE (ou organisme paritaire) gérant les activités sociales et culturelles")]
            CSE = 3
        }

        /// <summary>
        /// Two codes, 1 and 2.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaineAttribute(1)]
        public enum ListeRegimeSocialFiscalPPV
        {
            [Description("Soumise à CSG/CRDS et à l’impôt")]
            SoumiseCSGCRDS = 1,
            [Description("Exonérée")]
            Exoneree = 2
        }

        /// <summary>
        /// ASaisir is 1 and Montant is 2, and the member name Montant is paired with the label
        /// "Fixe".
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaineAttribute(1)]
        public enum ListeMontantPPV
        {
            [Description("A saisir dans le traitement mensuel")]
            ASaisir = 1,
            [Description("Fixe")]
            Montant = 2
        }

        /// <summary>
        /// Two codes, 1 and 2. The amounts appear only in the Description labels, not in the
        /// values.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaineAttribute(1)]
        public enum ListePlafondPPV
        {
            [Description("3 000 € (Cas général)")]
            CasGeneral3000 = 1,
            [Description("6 000 € (Entreprise ayant mis en place un dispositif d'intéressement ou de participation)")]
            EntrepriseDispositif6000 = 2
        }

        /// <summary>
        /// The first member is 0, so an unset value of this enum reads as it.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaineAttribute(1)]
        public enum ListeForfaitSocialPPV
        {
            [Description("Exonération (Entreprise de moins de 250 salariés)")]
            ExonerationMoins250Salaries = 0,
            [Description("Taux de 20% (Entreprise d'au moins 250 salariés ou plus)")]
            Taux20PourcentPLus250Salaries = 1
        }

        /// <summary>
        /// Aucune is 0 and is also the enum default. The other codes are 1 and 2.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaineAttribute(1)]
        public enum ListeProrataTempsPartiel
        {
            [Description("Aucune proratisation")]
            Aucune = 0,
            [Description("Heures travaillées")]
            HeuresTravaillees = 1,
            [Description("Heures contrat")]
            HeuresContrat = 2
        }

        /// <summary>
        /// Two codes, 1 and 2, with no TailleEnChaineAttribute.
        /// </summary>
        public enum ListeANTypeMoteur
        {
            [Description("Thermique ou hybride")]
            ThermiqueHybride = 1,
            [Description("Électrique")]
            Electrique = 2
        }

        /// <summary>
        /// Two codes, 1 and 2, with no TailleEnChaineAttribute.
        /// </summary>
        public enum ListeANTypeAchat
        {
            [Description("En LLD avec ou sans option d'achat")]
            Loue = 1,
            [Description("Acheté")]
            Achete = 2
        }

        /// <summary>
        /// The codes run from 1 to 4. The rates appear only in the Description labels, not in the
        /// values.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaineAttribute(1)]
        public enum ListeAssujettissementCsgCrds
        {
            [Description("Taux de droit commun 8.80%")]
            TauxDroitCommun = 1,
            [Description("Taux médian 7.10%")]
            TauxMedian = 2,
            [Description("Taux réduit 4.30%")]
            TauxReduit = 3,
            [Description("Non assujettissement")]
            NonAssujettissement = 4
        }

        /// <summary>
        /// Two non-adjacent codes, 8 and 15. These are the last nested enum in the class.
        /// </summary>
        [Bridato.UtilsDivers.TailleEnChaineAttribute(1)]
        public enum FamilleOrganisme
        {
            [Description("Retraite")]
            Retraite = 8,
            [Description("OPCO")]
            OPCO = 15
        }
    }
}

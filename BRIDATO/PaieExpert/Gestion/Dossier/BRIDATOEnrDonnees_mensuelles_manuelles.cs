/*
 * Holds one row of the DONNEES_MENSUELLES_MANUELLES table: a typed manual monthly entry for a
 * contract, with an optional calculation mode, base, rate, amount, overtime hours, a flag and
 * start and end dates. Each private field is bound to its column through
 * BRIDATOAttributRubriqueBdd. Each public setter writes its field and calls
 * AjouteHistoriqueModification only when the value really changes, so the inherited record base
 * learns which fields were touched. String setters turn null into an empty string and cut values
 * to the column length. The two date setters reject any non-empty text that is not a valid
 * YYYYMMDD date. The DateTime properties at the end convert through BRIDATODate and then go
 * through those same setters, so the same rules apply to them.
 */
using System;
using BRIDATO.Util;
using BRIDATO.SQL;
using System.ComponentModel.DataAnnotations;
using Bridato.UtilsDivers;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    /// <summary>
    /// A record is identified by contract, type and application period together: the unique index
    /// CLEUNIQUE spans these three columns, and the table class checks the same triple before
    /// saving.
    /// </summary>
    [BRIDATOAttributTableBdd("DONNEES_MENSUELLES_MANUELLES", false)]
    [KbmIndexDefCompletAttribute("CLEUNIQUE", IndexOption.Unique, "CTT_ID", "DMM_I_TYPE", "DMM_PERIODE_APPLICATION")]
    public class BRIDATOEnrDonnees_mensuelles_manuelles : BRIDATOEnr
    {
        /// <summary>
        /// DMM_ID is the only column declared with true as second argument; the table class uses it
        /// as the identifier for IN lookups, MaxClePrimaire and the self-exclusion in its duplicate
        /// check.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("DMM_ID", true)]
        private int private_idId;
        [BRIDATOAttributRubriqueBdd("DMM_I_TYPE", false)]
        private int private_iType;
        [BRIDATOAttributRubriqueBdd("CTT_ID", false)]
        private int private_idCtt;
        /// <summary>
        /// Application period as a six-character string; the setter truncates longer values to this
        /// length, and PeriodeApplication reads and writes it in YYYYMM form.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("DMM_PERIODE_APPLICATION", false, length: 6)]
        private string private_sPeriodeApplication = "";
        /// <summary>
        /// Label, limited to 50 characters both by the column declaration and by the sLib setter.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("DMM_LIB", false, length: 50)]
        private string private_sLib = "";
        /// <summary>
        /// The nullable numeric columns are declared with ACDSQLConst.NULL, matching their nullable
        /// field types, so a value never set stays null rather than zero.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("DMM_I_MODE_CALCUL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, true)]
        private int? private_iModeCalcul;
        [BRIDATOAttributRubriqueBdd("DMM_R_BASE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, true)]
        private double? private_rBase;
        [BRIDATOAttributRubriqueBdd("DMM_R_TX", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, true)]
        private double? private_rTx;
        [BRIDATOAttributRubriqueBdd("DMM_R_MTT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, true)]
        private double? private_rMtt;
        [BRIDATOAttributRubriqueBdd("DMM_R_NB_HEURES_SUP", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, true)]
        private double? private_rNbHeuresSup;
        /// <summary>
        /// Boolean column with the text default "false"; unlike the numeric columns above, it has
        /// no null state in the record.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("DMM_B_NON_SOUMISES_COTIS", false, "false", true, false, BRIDATOFiltreTypes: 167)]
        private bool private_bNonSoumisesCotis;
        /// <summary>
        /// Start and end dates are stored as eight-character strings; an empty string means no
        /// date, and the setters accept only empty text or a valid YYYYMMDD value.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("DMM_DATE_DEBUT", false, length: 8, BRIDATOFiltreTypes: 178)]
        private string private_dDateDebut = "";
        [BRIDATOAttributRubriqueBdd("DMM_DATE_FIN", false, length: 8, BRIDATOFiltreTypes: 178)]
        private string private_dDateFin = "";


        /// <summary>
        /// Calculation modes for the gross IJSS entry, with a one-character TailleEnChaine size.
        /// NbJours and Montant keep the values 2 and 3 in all three mode enums, and only
        /// ModeCalculMaintien uses 1.
        /// </summary>
        [TailleEnChaine(1)]
        public enum ModeCalculIJSSBrutes
        {
            [System.ComponentModel.Description("Nombre de jours x IJSS brute")]
            NbJours = 2,
            [System.ComponentModel.Description("Montant")]
            Montant = 3
        }

        /// <summary>
        /// Same values and wording as the gross modes, described for the net amounts.
        /// </summary>
        [TailleEnChaine(1)]
        public enum ModeCalculIJSSNettes
        {
            [System.ComponentModel.Description("Nombre de jours x IJSS nette")]
            NbJours = 2,
            [System.ComponentModel.Description("Montant")]
            Montant = 3
        }
        /// <summary>
        /// Salary maintenance adds NbHeures = 1, a per-hour mode that the IJSS enums lack.
        /// </summary>
        [TailleEnChaine(1)]
        public enum ModeCalculMaintien
        {
            [System.ComponentModel.Description("Nombre d'heures x % de maintien")]
            NbHeures = 1,
            [System.ComponentModel.Description("Nombre de jours x % de maintien")]
            NbJours = 2,
            [System.ComponentModel.Description("Montant")]
            Montant = 3
        }

        /// <summary>
        /// Kinds of manual entry, numbered 1 to 9 without gaps, each with the same one-character
        /// TailleEnChaine size as the mode enums.
        /// </summary>
        [TailleEnChaine(1)]
        public enum TypeDMM
        {
            /// <summary>
            /// "Maintien de salaire 1"
            /// </summary>
            [System.ComponentModel.Description("Maintien de salaire 1")]
            Maintien1 = 1,
            /// <summary>
            /// "Maintien de salaire 2"
            /// </summary>
            [System.ComponentModel.Description("Maintien de salaire 2")]
            Maintien2 = 2,
            /// <summary>
            /// "IJSS brutes"
            /// </summary>
            [System.ComponentModel.Description("IJSS brutes")]
            IjssBrutes = 3,
            /// <summary>
            /// "IJSS nettes"
            /// </summary>
            [System.ComponentModel.Description("IJSS nettes")]
            IjssNettes = 4,
            /// <summary>
            /// "IJSS soumises au PAS"
            /// </summary>
            [System.ComponentModel.Description("IJSS soumises au PAS")]
            IjssPAS = 5,
            /// <summary>
            /// "Garantie sur le net"
            /// </summary>
            [System.ComponentModel.Description("Garantie sur le net")]
            GarantieNet = 6,
            /// <summary>
            /// "PMSS proratisé"
            /// </summary>
            [System.ComponentModel.Description("PMSS proratisé")]
            PmssProratise = 7,
            /// <summary>
            /// "IJ prévoyance obligatoire"
            /// </summary>
            [System.ComponentModel.Description("IJ prévoyance obligatoire")]
            IjPrevOblig = 8,
            /// <summary>
            /// "IJ prévoyance facultatives"
            /// </summary>
            [System.ComponentModel.Description("IJ prévoyance facultatives")]
            IjPrevFacult = 9
        }

        /// <summary>
        /// Leaves every field at its initializer: empty strings, null for the nullable numbers,
        /// zero ids and false. Because setters record only real changes, assigning one of these
        /// same values later records nothing.
        /// </summary>
        public BRIDATOEnrDonnees_mensuelles_manuelles()
        {
            ;
        }
        /// <summary>
        /// Links the record type to its table class, the counterpart of getTypeEnregistrement
        /// there.
        /// </summary>
        public override System.Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableDonnees_mensuelles_manuelles);
        }
        /// <summary>
        /// Shows only the primary key, so two records with equal content but different ids print
        /// differently, and a record whose id was never set prints 0.
        /// </summary>
        public override string ToString()
        {
            return this.private_idId.ToString();
        }
        /// <summary>
        /// Each numeric and boolean setter follows the same pattern: compare, assign, then pass the
        /// private field name to AjouteHistoriqueModification. Setting the current value again does
        /// nothing and leaves no trace in the modification history.
        /// </summary>
        public int idId
        {
            get { return this.private_idId; }
            set
            {
                if (value != this.private_idId)
                {
                    this.private_idId = value;
                    this.AjouteHistoriqueModification("private_idId");
                }
            }
        }

        public int iType
        {
            get { return this.private_iType; }
            set
            {
                if (value != this.private_iType)
                {
                    this.private_iType = value;
                    this.AjouteHistoriqueModification("private_iType");
                }
            }
        }

        public int idCtt
        {
            get { return this.private_idCtt; }
            set
            {
                if (value != this.private_idCtt)
                {
                    this.private_idCtt = value;
                    this.AjouteHistoriqueModification("private_idCtt");
                }
            }
        }

        public string sPeriodeApplication
        {
            get { return this.private_sPeriodeApplication; }
            set
            {
                // Null and empty both become "" before the comparison, so clearing an already
                // empty period records nothing.
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sPeriodeApplication)
                {
                    // Truncation happens after the comparison. Setting a seven-character value
                    // whose first six characters equal the current period still records a change,
                    // even though the stored text ends up identical.
                    if (!(string.IsNullOrEmpty(value)) && value.Length > 6)
                    {
                        value = value.Substring(0, 6);
                    }
                    this.private_sPeriodeApplication = value;
                    this.AjouteHistoriqueModification("private_sPeriodeApplication");
                }
            }
        }

        public string sLib
        {
            get { return this.private_sLib; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_sLib)
                {
                    // Labels longer than 50 characters are cut without error; a 60-character
                    // label, for example, keeps only its first 50 characters.
                    if (!(string.IsNullOrEmpty(value)) && value.Length > 50)
                    {
                        value = value.Substring(0, 50);
                    }
                    this.private_sLib = value;
                    this.AjouteHistoriqueModification("private_sLib");
                }
            }
        }

        /// <summary>
        /// For nullable values the lifted != treats null as different from any number, so moving
        /// between null and 0 is recorded as a change.
        /// </summary>
        public int? iModeCalcul
        {
            get { return this.private_iModeCalcul; }
            set
            {
                if (value != this.private_iModeCalcul)
                {
                    this.private_iModeCalcul = value;
                    this.AjouteHistoriqueModification("private_iModeCalcul");
                }
            }
        }

        public double? rBase
        {
            get { return this.private_rBase; }
            set
            {
                if (value != this.private_rBase)
                {
                    this.private_rBase = value;
                    this.AjouteHistoriqueModification("private_rBase");
                }
            }
        }

        public double? rTx
        {
            get { return this.private_rTx; }
            set
            {
                if (value != this.private_rTx)
                {
                    this.private_rTx = value;
                    this.AjouteHistoriqueModification("private_rTx");
                }
            }
        }

        public double? rMtt
        {
            get { return this.private_rMtt; }
            set
            {
                if (value != this.private_rMtt)
                {
                    this.private_rMtt = value;
                    this.AjouteHistoriqueModification("private_rMtt");
                }
            }
        }

        public double? rNbHeuresSup
        {
            get { return this.private_rNbHeuresSup; }
            set
            {
                if (value != this.private_rNbHeuresSup)
                {
                    this.private_rNbHeuresSup = value;
                    this.AjouteHistoriqueModification("private_rNbHeuresSup");
                }
            }
        }

        public bool bNonSoumisesCotis
        {
            get { return this.private_bNonSoumisesCotis; }
            set
            {
                if (value != this.private_bNonSoumisesCotis)
                {
                    this.private_bNonSoumisesCotis = value;
                    this.AjouteHistoriqueModification("private_bNonSoumisesCotis");
                }
            }
        }

        public string dDateDebut
        {
            get { return this.private_dDateDebut; }
            set
            {
                // An empty date is allowed and means no date; only non-empty text is checked.
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_dDateDebut)
                {
                    // A failed check throws BRIDATOEnrExceptionDateInvalide before the assignment,
                    // so the field and the modification history keep their previous state.
                    if (!(string.IsNullOrEmpty(value)) && !BRIDATODate.DateValide(value, BRIDATODate.Format.YYYYMMDD))
                    {
                        throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                    }
                    this.private_dDateDebut = value;
                    this.AjouteHistoriqueModification("private_dDateDebut");
                }
            }
        }

        public string dDateFin
        {
            get { return this.private_dDateFin; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }
                if (value != this.private_dDateFin)
                {
                    if (!(string.IsNullOrEmpty(value)) && !BRIDATODate.DateValide(value, BRIDATODate.Format.YYYYMMDD))
                    {
                        throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                    }
                    this.private_dDateFin = value;
                    this.AjouteHistoriqueModification("private_dDateFin");
                }
            }
        }

        /// <remarks>
        /// Fin de la zone de code non-modifiable
        /// </remarks>
        /// 
        public System.DateTime PeriodeApplication
        {
            // Reads the six-character period as YYYYMM through BRIDATODate. The setter formats a
            // DateTime back to YYYYMM and goes through sPeriodeApplication, so day and time are
            // dropped and a change is recorded only when the month differs.
            get { return BRIDATODate.DateChaineVersDateTime(this.sPeriodeApplication, BRIDATODate.Format.YYYYMM); }
            set { this.sPeriodeApplication = BRIDATODate.DateTimeVersDateChaine(value, BRIDATODate.Format.YYYYMM); }
        }

        public System.DateTime? DateDebut
        {
            // An empty stored date maps to null; any other text is converted by BRIDATODate with
            // its default format.
            get { return string.IsNullOrEmpty(dDateDebut) == false ? BRIDATODate.DateChaineVersDateTime(this.dDateDebut) : new DateTime?(); }
            // Writing null stores an empty string; any date is formatted by BRIDATODate and passes
            // through dDateDebut, so validation and change tracking still apply.
            set { dDateDebut = value == null ? string.Empty : BRIDATODate.DateTimeVersDateChaine(value.Value); }
        }

        public System.DateTime? DateFin
        {
            // Mirrors DateDebut, going through dDateFin for the end date.
            get { return string.IsNullOrEmpty(dDateFin) == false ? BRIDATODate.DateChaineVersDateTime(this.dDateFin) : new DateTime?(); }
            set { dDateFin = value == null ? string.Empty : BRIDATODate.DateTimeVersDateChaine(value.Value); }
        }
    }
}

/*
 * Defines one persisted line of the LIGNE_BULLETIN table as a record class whose private fields
 * are mapped to columns by attributes and exposed through public properties. Every setter compares
 * the incoming value with the stored one and, only when they differ, assigns it and calls
 * AjouteHistoriqueModification with the private field's name, so the base class learns which
 * columns changed. String setters turn null into "" and cut values to a fixed length. The three
 * date setters also reject text that BRIDATODate does not accept in its DATESQL format.
 * getTypeBRIDATOTable ties the record to BRIDATOTableLigne_bulletin.
 */
namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    using System;

    using BRIDATO.SQL;
    using BRIDATO.Util;

    using Bridato.UtilsDivers.Kbm.Auto;

    /// <summary>
    /// The record maps to LIGNE_BULLETIN, and the index CLEUNIQUE is declared unique over BUL_ID
    /// and RUB_ID, so two records carrying the same idBul and idRub pair conflict on that index.
    /// </summary>
    [BRIDATOAttributTableBdd("LIGNE_BULLETIN", false, false)]
    [KbmIndexDefCompletAttribute("CLEUNIQUE", Bridato.UtilsDivers.Kbm.IndexOption.Unique, "BUL_ID", "RUB_ID")]
    public class BRIDATOEnrLigne_bulletin : BRIDATOEnr
    {
        /// <summary>
        /// Returns the table class paired with this record, which lets generic code find the table
        /// type from a record instance.
        /// </summary>
        public override System.Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableLigne_bulletin);
        }

        /// <summary>
        /// Shows the record as its LB_ID value, e.g. 42 gives "42"; a record built with the
        /// constructor and never loaded shows "0", the int default.
        /// </summary>
        public override string ToString()
        {
            return this.private_idId.ToString();
        }

        /// <summary>
        /// LB_ID is the only column declared here with true as the second attribute argument. Each
        /// private field name is also passed as a string literal to AjouteHistoriqueModification in
        /// its setter, so renaming a field means changing that literal too.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("LB_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.None)]
        private int private_idId;

        [BRIDATOAttributRubriqueBdd("BUL_ID", false, "0")]
        private int private_idBul;

        [BRIDATOAttributRubriqueBdd("RUB_ID", false, "0")]
        private int private_idRub;

        /// <summary>
        /// The last attribute argument, 100, equals the length that the sLibelle setter cuts values
        /// to; the same match holds for LB_MEMO_EXPL, LB_MEMO_LIB, LB_ID_PAS and LB_EXCEDENT.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("LB_LIBELLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.None, true, false, 1, 100)]
        private string private_sLibelle = "";

        /// <summary>
        /// The ten amount columns LB_R_MT_1 to LB_R_MT_10 share one pattern: a double field with no
        /// declared default, wrapped by a property with the change check.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("LB_R_MT_1", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.None)]
        private double private_rMt1;

        [BRIDATOAttributRubriqueBdd("LB_R_MT_2", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.None)]
        private double private_rMt2;

        [BRIDATOAttributRubriqueBdd("LB_R_MT_3", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.None)]
        private double private_rMt3;

        [BRIDATOAttributRubriqueBdd("LB_R_MT_4", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.None)]
        private double private_rMt4;

        [BRIDATOAttributRubriqueBdd("LB_R_MT_5", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.None)]
        private double private_rMt5;

        [BRIDATOAttributRubriqueBdd("LB_R_MT_6", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.None)]
        private double private_rMt6;

        [BRIDATOAttributRubriqueBdd("LB_R_MT_7", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.None)]
        private double private_rMt7;

        [BRIDATOAttributRubriqueBdd("LB_R_MT_8", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.None)]
        private double private_rMt8;

        [BRIDATOAttributRubriqueBdd("LB_R_MT_9", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.None)]
        private double private_rMt9;

        [BRIDATOAttributRubriqueBdd("LB_R_MT_10", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.None)]
        private double private_rMt10;

        /// <summary>
        /// These two boolean columns declare "false" as their default text, while
        /// LB_B_CALCUL_PERIODE_PREC below declares none.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("LB_B_CRDS", false, "false")]
        private bool private_bCrds;

        [BRIDATOAttributRubriqueBdd("LB_B_FORF_SOC", false, "false")]
        private bool private_bForfSoc;

        /// <summary>
        /// Both memo columns use 16777216 as their length, and their setters truncate to that many
        /// characters.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("LB_MEMO_EXPL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.None, true, false, 1, 16777216)]
        private string private_sExpl = "";

        [BRIDATOAttributRubriqueBdd("LB_MEMO_LIB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.None, true, false, 1, 16777216)]
        private string private_sLib = "";

        [BRIDATOAttributRubriqueBdd("LB_I_CODE_CLARIFIE", false, "0")]
        private int private_iCodeClarifie;

        [BRIDATOAttributRubriqueBdd("AFF_ID", false, "0", true, false, 18, 0)]
        private int private_idAff;

        /// <summary>
        /// The only string column limited to 18 characters; the sIdPas setter enforces that limit.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("LB_ID_PAS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.None, true, false, 28, 18)]
        private string private_sIdPas = "";

        [BRIDATOAttributRubriqueBdd("LB_I_TYPE_RGCP", false, "0", true, false, 37, 0)]
        private int private_iTypeRgcp;

        /// <summary>
        /// LB_I_TABLE_LIEE, LB_I_ID_TABLE_LIEE and TO_ID alone pass the NULL constant and true as
        /// fifth argument, matching their int? type, so they start as null rather than 0.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("LB_I_TABLE_LIEE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, true, 57, 0)]
        private int? private_iTableLiee;

        [BRIDATOAttributRubriqueBdd("LB_I_ID_TABLE_LIEE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, true, 57, 0)]
        private int? private_iIdTableLiee;

        [BRIDATOAttributRubriqueBdd("LB_EXCEDENT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.None, true, false, 76, 1)]
        private string private_sExcedent = "";

        /// <summary>
        /// The three date columns are held as strings, not DateTime, and start as ""; their setters
        /// accept "" or text valid in BRIDATODate's DATESQL format.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("LB_DATE_VERS_ORIGINE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.None, true, false, 100, 8)]
        private string private_dDateVersOrigine = "";

        [BRIDATOAttributRubriqueBdd("LB_DATE_RAT_DEB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.None, true, false, 107, 8)]
        private string private_dDateRatDeb = "";

        [BRIDATOAttributRubriqueBdd("LB_DATE_RAT_FIN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.None, true, false, 107, 8)]
        private string private_dDateRatFin = "";

        [BRIDATOAttributRubriqueBdd("TO_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, true, 142, 0)]
        private int? private_idTo;

        /// <summary>
        /// The field defaults to false through the language, since the attribute declares no
        /// default value.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("LB_B_CALCUL_PERIODE_PREC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.None, true, false, 149, 0)]
        private bool private_bCalculPeriodePrec;

        /// <summary>
        /// Field initializers give strings "", numbers 0, booleans false and int? fields null
        /// without going through the setters, so a new record starts with no recorded modification.
        /// </summary>
        public BRIDATOEnrLigne_bulletin()
            : base()
        {
        }

        public int idId
        {
            get
            {
                return this.private_idId;
            }

            set
            {
                // Assigning the value already stored does nothing, so no modification is recorded;
                // e.g. setting idId to 5 twice records one change only.
                if (value != this.private_idId)
                {
                    this.private_idId = value;
                    // The string passed is the private field's name, not the column name LB_ID, so
                    // history entries use field names.
                    this.AjouteHistoriqueModification("private_idId");
                }
            }
        }

        public int idBul
        {
            get
            {
                return this.private_idBul;
            }

            set
            {
                if (value != this.private_idBul)
                {
                    this.private_idBul = value;
                    this.AjouteHistoriqueModification("private_idBul");
                }
            }
        }

        public int idRub
        {
            get
            {
                return this.private_idRub;
            }

            set
            {
                if (value != this.private_idRub)
                {
                    this.private_idRub = value;
                    this.AjouteHistoriqueModification("private_idRub");
                }
            }
        }

        public string sLibelle
        {
            get
            {
                return this.private_sLibelle;
            }

            set
            {
                // Null and "" are treated alike: setting null on a field that already holds ""
                // finds no difference and records nothing.
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }

                // The comparison runs before truncation, so a 120-character value whose first 100
                // characters equal the stored text still counts as different, is cut back to the
                // same 100 characters and still records a modification.
                if (value != this.private_sLibelle)
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (value.Length > 100)
                        {
                            // Keeps the first 100 characters; e.g. a 130-character label loses its
                            // last 30.
                            value = value.Substring(0, 100);
                        }
                    }

                    this.private_sLibelle = value;
                    this.AjouteHistoriqueModification("private_sLibelle");
                }
            }
        }

        /// <summary>
        /// Amounts are compared with !=, which for double is exact; a value differing by a tiny
        /// rounding error counts as a change, and NaN never equals itself, so assigning NaN records
        /// a modification every time.
        /// </summary>
        public double rMt1
        {
            get
            {
                return this.private_rMt1;
            }

            set
            {
                if (value != this.private_rMt1)
                {
                    this.private_rMt1 = value;
                    this.AjouteHistoriqueModification("private_rMt1");
                }
            }
        }

        public double rMt2
        {
            get
            {
                return this.private_rMt2;
            }

            set
            {
                if (value != this.private_rMt2)
                {
                    this.private_rMt2 = value;
                    this.AjouteHistoriqueModification("private_rMt2");
                }
            }
        }

        public double rMt3
        {
            get
            {
                return this.private_rMt3;
            }

            set
            {
                if (value != this.private_rMt3)
                {
                    this.private_rMt3 = value;
                    this.AjouteHistoriqueModification("private_rMt3");
                }
            }
        }

        public double rMt4
        {
            get
            {
                return this.private_rMt4;
            }

            set
            {
                if (value != this.private_rMt4)
                {
                    this.private_rMt4 = value;
                    this.AjouteHistoriqueModification("private_rMt4");
                }
            }
        }

        public double rMt5
        {
            get
            {
                return this.private_rMt5;
            }

            set
            {
                if (value != this.private_rMt5)
                {
                    this.private_rMt5 = value;
                    this.AjouteHistoriqueModification("private_rMt5");
                }
            }
        }

        public double rMt6
        {
            get
            {
                return this.private_rMt6;
            }

            set
            {
                if (value != this.private_rMt6)
                {
                    this.private_rMt6 = value;
                    this.AjouteHistoriqueModification("private_rMt6");
                }
            }
        }

        public double rMt7
        {
            get
            {
                return this.private_rMt7;
            }

            set
            {
                if (value != this.private_rMt7)
                {
                    this.private_rMt7 = value;
                    this.AjouteHistoriqueModification("private_rMt7");
                }
            }
        }

        public double rMt8
        {
            get
            {
                return this.private_rMt8;
            }

            set
            {
                if (value != this.private_rMt8)
                {
                    this.private_rMt8 = value;
                    this.AjouteHistoriqueModification("private_rMt8");
                }
            }
        }

        public double rMt9
        {
            get
            {
                return this.private_rMt9;
            }

            set
            {
                if (value != this.private_rMt9)
                {
                    this.private_rMt9 = value;
                    this.AjouteHistoriqueModification("private_rMt9");
                }
            }
        }

        public double rMt10
        {
            get
            {
                return this.private_rMt10;
            }

            set
            {
                if (value != this.private_rMt10)
                {
                    this.private_rMt10 = value;
                    this.AjouteHistoriqueModification("private_rMt10");
                }
            }
        }

        /// <summary>
        /// Booleans follow the same rule: only a real switch between true and false is recorded.
        /// </summary>
        public bool bCrds
        {
            get
            {
                return this.private_bCrds;
            }

            set
            {
                if (value != this.private_bCrds)
                {
                    this.private_bCrds = value;
                    this.AjouteHistoriqueModification("private_bCrds");
                }
            }
        }

        public bool bForfSoc
        {
            get
            {
                return this.private_bForfSoc;
            }

            set
            {
                if (value != this.private_bForfSoc)
                {
                    this.private_bForfSoc = value;
                    this.AjouteHistoriqueModification("private_bForfSoc");
                }
            }
        }

        /// <summary>
        /// Explanation memo; the 16777216-character cut is applied only to changed, non-empty
        /// values, after the comparison.
        /// </summary>
        public string sExpl
        {
            get
            {
                return this.private_sExpl;
            }

            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }

                if (value != this.private_sExpl)
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (value.Length > 16777216)
                        {
                            value = value.Substring(0, 16777216);
                        }
                    }

                    this.private_sExpl = value;
                    this.AjouteHistoriqueModification("private_sExpl");
                }
            }
        }

        public string sLib
        {
            get
            {
                return this.private_sLib;
            }

            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }

                if (value != this.private_sLib)
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (value.Length > 16777216)
                        {
                            value = value.Substring(0, 16777216);
                        }
                    }

                    this.private_sLib = value;
                    this.AjouteHistoriqueModification("private_sLib");
                }
            }
        }

        public int iCodeClarifie
        {
            get
            {
                return this.private_iCodeClarifie;
            }

            set
            {
                if (value != this.private_iCodeClarifie)
                {
                    this.private_iCodeClarifie = value;
                    this.AjouteHistoriqueModification("private_iCodeClarifie");
                }
            }
        }

        public int idAff
        {
            get
            {
                return this.private_idAff;
            }

            set
            {
                if (value != this.private_idAff)
                {
                    this.private_idAff = value;
                    this.AjouteHistoriqueModification("private_idAff");
                }
            }
        }

        public string sIdPas
        {
            get
            {
                return this.private_sIdPas;
            }

            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }

                // An identifier longer than 18 characters is cut, e.g. 20 characters keep the
                // first 18, before being stored and recorded.
                if (value != this.private_sIdPas)
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (value.Length > 18)
                        {
                            value = value.Substring(0, 18);
                        }
                    }

                    this.private_sIdPas = value;
                    this.AjouteHistoriqueModification("private_sIdPas");
                }
            }
        }

        public int iTypeRgcp
        {
            get
            {
                return this.private_iTypeRgcp;
            }

            set
            {
                if (value != this.private_iTypeRgcp)
                {
                    this.private_iTypeRgcp = value;
                    this.AjouteHistoriqueModification("private_iTypeRgcp");
                }
            }
        }

        public int? iTableLiee
        {
            get
            {
                return this.private_iTableLiee;
            }

            set
            {
                // Comparing int? values with != treats null and null as equal and null and 0 as
                // different, so clearing a 0 to null, or setting 0 on a null field, records a
                // modification.
                if (value != this.private_iTableLiee)
                {
                    this.private_iTableLiee = value;
                    this.AjouteHistoriqueModification("private_iTableLiee");
                }
            }
        }

        public int? iIdTableLiee
        {
            get
            {
                return this.private_iIdTableLiee;
            }

            set
            {
                if (value != this.private_iIdTableLiee)
                {
                    this.private_iIdTableLiee = value;
                    this.AjouteHistoriqueModification("private_iIdTableLiee");
                }
            }
        }

        public string sExcedent
        {
            get
            {
                return this.private_sExcedent;
            }

            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }

                // The comparison uses the full incoming text, so "AB" on a field holding "A"
                // counts as a change, is cut to "A" and records a modification.
                if (value != this.private_sExcedent)
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (value.Length > 1)
                        {
                            // Only the first character is kept.
                            value = value.Substring(0, 1);
                        }
                    }

                    this.private_sExcedent = value;
                    this.AjouteHistoriqueModification("private_sExcedent");
                }
            }
        }

        public string dDateVersOrigine
        {
            get
            {
                return this.private_dDateVersOrigine;
            }


            set
            {
                // An empty or null value clears the date and skips validation, so "" is always
                // accepted.
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }

                if (value != this.private_dDateVersOrigine)
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        // Validation runs only for a non-empty value that differs from the stored
                        // one, and uses the DATESQL format of BRIDATODate.
                        if (!BRIDATODate.DateValide(
                                value,
                                BRIDATODate.Format.DATESQL))
                        {
                            // The throw happens before assignment, so on invalid text the field
                            // keeps its previous value and no modification is recorded.
                            throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                        }
                    }

                    this.private_dDateVersOrigine = value;
                    this.AjouteHistoriqueModification("private_dDateVersOrigine");
                }
            }
        }

        public string dDateRatDeb
        {
            get
            {
                return this.private_dDateRatDeb;
            }


            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }

                // Same validation as dDateVersOrigine: "" clears the field, other new text must
                // pass DateValide in the DATESQL format or the setter throws.
                if (value != this.private_dDateRatDeb)
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (!BRIDATODate.DateValide(
                                value,
                                BRIDATODate.Format.DATESQL))
                        {
                            throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                        }
                    }

                    this.private_dDateRatDeb = value;
                    this.AjouteHistoriqueModification("private_dDateRatDeb");
                }
            }
        }

        public string dDateRatFin
        {
            get
            {
                return this.private_dDateRatFin;
            }


            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    value = "";
                }

                // The end date is validated on its own; nothing here compares it with dDateRatDeb,
                // so any valid DATESQL text is stored.
                if (value != this.private_dDateRatFin)
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        if (!BRIDATODate.DateValide(
                                value,
                                BRIDATODate.Format.DATESQL))
                        {
                            throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                        }
                    }

                    this.private_dDateRatFin = value;
                    this.AjouteHistoriqueModification("private_dDateRatFin");
                }
            }
        }

        public int? idTo
        {
            get
            {
                return this.private_idTo;
            }

            set
            {
                // Same int? comparison as iTableLiee: null to null records nothing, null to a
                // number or the reverse is a change.
                if (value != this.private_idTo)
                {
                    this.private_idTo = value;
                    this.AjouteHistoriqueModification("private_idTo");
                }
            }
        }

        public bool bCalculPeriodePrec
        {
            get
            {
                return this.private_bCalculPeriodePrec;
            }

            set
            {
                // Last tracked property; only a real change of the flag reaches
                // AjouteHistoriqueModification.
                if (value != this.private_bCalculPeriodePrec)
                {
                    this.private_bCalculPeriodePrec = value;
                    this.AjouteHistoriqueModification("private_bCalculPeriodePrec");
                }
            }
        }

        /// <summary>Début de la période de la ligne (date de rattachement), nom employé par le calcul de la DSN (partie 003).</summary>
        public string dDateDeb => dDateRatDeb;
    }
}

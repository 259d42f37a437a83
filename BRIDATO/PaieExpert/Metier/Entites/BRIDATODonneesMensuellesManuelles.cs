/*
 * Holds one row of values whose members carry Kbm field attributes naming DMM_ columns and a
 * CTT_ID link, and converts between that row and
 * Gestion.Dossier.BRIDATOEnrDonnees_mensuelles_manuelles. The application period and the two dates
 * are kept as text in private fields that carry the column attributes. Public string properties
 * turn null into an empty string, and DateTime? properties parse or format that text through
 * BRIDATO.Util.BRIDATODate. Values come in through the copying constructor and go back out through
 * CopierValeursVersEnr, which writes every value except idId.
 */
using System;

namespace BRIDATO.PaieExpert.Metier.Entites
{
    public sealed class BRIDATODonneesMensuellesManuelles
    {
        /// <summary>
        /// The period is stored as raw text, and its declared length of 6 matches the six letters
        /// of the AAAAMM format that PeriodeApplication uses to read and write it.
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("DMM_PERIODE_APPLICATION", Bridato.UtilsDivers.Kbm.FieldType.String, 6, 0)]
        private string private_sPeriodeApplication;

        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("DMM_LIB", Bridato.UtilsDivers.Kbm.FieldType.String, 50, 0)]
        private string private_sLib;

        /// <summary>
        /// Start and end dates are stored as text of declared length 8, the letter count of the
        /// AAAAMMJJ format used by DateDebut and DateFin; those DateTime? properties carry no field
        /// attribute and are always derived from these strings.
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("DMM_DATE_DEBUT", Bridato.UtilsDivers.Kbm.FieldType.String, 8, 0)]
        private string private_dDateDebut;

        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("DMM_DATE_FIN", Bridato.UtilsDivers.Kbm.FieldType.String, 8, 0)]
        private string private_dDateFin;

        /// <summary>
        /// The copying constructor fills idId, but CopierValeursVersEnr never writes it back.
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("DMM_ID", Bridato.UtilsDivers.Kbm.FieldType.Integer, 0, 0)]
        public int idId { get; set; }

        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("DMM_I_TYPE", Bridato.UtilsDivers.Kbm.FieldType.Integer, 0, 0)]
        public int iType { get; set; }

        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("CTT_ID", Bridato.UtilsDivers.Kbm.FieldType.Integer, 0, 0)]
        public int idCtt { get; set; }

        /// <summary>
        /// Null and empty stored values both read as "", and a null assignment is stored as "", so
        /// this getter never returns null.
        /// </summary>
        public string sPeriodeApplication
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sPeriodeApplication))
                {
                    return private_sPeriodeApplication;
                }
                return "";
            }
            set
            {
                if (value == null)
                {
                    value = "";
                }
                private_sPeriodeApplication = value;
            }
        }

        /// <summary>
        /// The getter parses sPeriodeApplication with the AAAAMM format on every read rather than
        /// caching it, so a change made through sPeriodeApplication shows here at once. An empty
        /// period gives null, and assigning null stores "", so null survives a round trip.
        /// </summary>
        public DateTime? PeriodeApplication
        {
            get
            {
                if (!string.IsNullOrEmpty(sPeriodeApplication))
                {
                    return BRIDATO.Util.BRIDATODate.DateChaineVersDateTime(sPeriodeApplication, BRIDATO.Util.BRIDATODate.Format.AAAAMM);
                }
                return null;
            }
            set
            {
                sPeriodeApplication = value != null ? BRIDATO.Util.BRIDATODate.DateTimeVersDateChaine(value.Value, BRIDATO.Util.BRIDATODate.Format.AAAAMM) : string.Empty;
            }
        }

        /// <summary>
        /// Follows the same null-to-empty rule as sPeriodeApplication, with a declared field length
        /// of 50.
        /// </summary>
        public string sLib
        {
            get
            {
                if (!string.IsNullOrEmpty(private_sLib))
                {
                    return private_sLib;
                }
                return "";
            }
            set
            {
                if (value == null)
                {
                    value = "";
                }
                private_sLib = value;
            }
        }

        /// <summary>
        /// These calculation values are nullable, so a value that was never entered stays null
        /// instead of reading as zero.
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("DMM_I_MODE_CALCUL", Bridato.UtilsDivers.Kbm.FieldType.Integer, 0, 0)]
        public int? iModeCalcul { get; set; }

        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("DMM_R_BASE", Bridato.UtilsDivers.Kbm.FieldType.Double, 0, 0)]
        public double? rBase { get; set; }

        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("DMM_R_TX", Bridato.UtilsDivers.Kbm.FieldType.Double, 0, 0)]
        public double? rTx { get; set; }

        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("DMM_R_MTT", Bridato.UtilsDivers.Kbm.FieldType.Double, 0, 0)]
        public double? rMtt { get; set; }

        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("DMM_R_NB_HEURES_SUP", Bridato.UtilsDivers.Kbm.FieldType.Double, 0, 0)]
        public double? rNbHeuresSup { get; set; }

        /// <summary>
        /// This flag is not nullable, so an unset flag reads as false.
        /// </summary>
        [Bridato.UtilsDivers.Kbm.Auto.KbmFieldAttribute("DMM_B_NON_SOUMISES_COTIS", Bridato.UtilsDivers.Kbm.FieldType.Boolean, 0, 0)]
        public bool bNonSoumisesCotis { get; set; }

        public string dDateDebut
        {
            get
            {
                if (!string.IsNullOrEmpty(private_dDateDebut))
                {
                    return private_dDateDebut;
                }
                return "";
            }
            set
            {
                if (value == null)
                {
                    value = "";
                }
                private_dDateDebut = value;
            }
        }

        /// <summary>
        /// The getter parses dDateDebut with AAAAMMJJ on each read and gives null when the text is
        /// empty. Assigning null clears dDateDebut to "".
        /// </summary>
        public DateTime? DateDebut
        {
            get
            {
                if (!string.IsNullOrEmpty(dDateDebut))
                {
                    return BRIDATO.Util.BRIDATODate.DateChaineVersDateTime(dDateDebut, BRIDATO.Util.BRIDATODate.Format.AAAAMMJJ);
                }
                return null;
            }
            set
            {
                dDateDebut = value != null ? BRIDATO.Util.BRIDATODate.DateTimeVersDateChaine(value.Value, BRIDATO.Util.BRIDATODate.Format.AAAAMMJJ) : string.Empty;
            }
        }

        public string dDateFin
        {
            get
            {
                if (!string.IsNullOrEmpty(private_dDateFin))
                {
                    return private_dDateFin;
                }
                return "";
            }
            set
            {
                if (value == null)
                {
                    value = "";
                }
                private_dDateFin = value;
            }
        }

        /// <summary>
        /// Mirrors DateDebut for the end date, with the same empty-to-null and null-to-empty rules.
        /// </summary>
        public DateTime? DateFin
        {
            get
            {
                if (!string.IsNullOrEmpty(dDateFin))
                {
                    return BRIDATO.Util.BRIDATODate.DateChaineVersDateTime(dDateFin, BRIDATO.Util.BRIDATODate.Format.AAAAMMJJ);
                }
                return null;
            }
            set
            {
                dDateFin = value != null ? BRIDATO.Util.BRIDATODate.DateTimeVersDateChaine(value.Value, BRIDATO.Util.BRIDATODate.Format.AAAAMMJJ) : string.Empty;
            }
        }

        /// <summary>
        /// Leaves every value at its default: the strings read as "", the nullable numbers as null,
        /// and the other values as zero or false.
        /// </summary>
        public BRIDATODonneesMensuellesManuelles()
        {
        }

        /// <summary>
        /// Copies all thirteen values from the record, idId included. The strings pass through the
        /// setters, so a null in the record becomes "".
        /// </summary>
        public BRIDATODonneesMensuellesManuelles(Gestion.Dossier.BRIDATOEnrDonnees_mensuelles_manuelles _BRIDATOEnrDonnees_mensuelles_manuelles)
        {
            this.idId = _BRIDATOEnrDonnees_mensuelles_manuelles.idId;
            this.iType = _BRIDATOEnrDonnees_mensuelles_manuelles.iType;
            this.idCtt = _BRIDATOEnrDonnees_mensuelles_manuelles.idCtt;
            this.sPeriodeApplication = _BRIDATOEnrDonnees_mensuelles_manuelles.sPeriodeApplication;
            this.sLib = _BRIDATOEnrDonnees_mensuelles_manuelles.sLib;
            this.iModeCalcul = _BRIDATOEnrDonnees_mensuelles_manuelles.iModeCalcul;
            this.rBase = _BRIDATOEnrDonnees_mensuelles_manuelles.rBase;
            this.rTx = _BRIDATOEnrDonnees_mensuelles_manuelles.rTx;
            this.rMtt = _BRIDATOEnrDonnees_mensuelles_manuelles.rMtt;
            this.rNbHeuresSup = _BRIDATOEnrDonnees_mensuelles_manuelles.rNbHeuresSup;
            this.bNonSoumisesCotis = _BRIDATOEnrDonnees_mensuelles_manuelles.bNonSoumisesCotis;
            this.dDateDebut = _BRIDATOEnrDonnees_mensuelles_manuelles.dDateDebut;
            this.dDateFin = _BRIDATOEnrDonnees_mensuelles_manuelles.dDateFin;
        }

        /// <summary>
        /// Writes twelve values onto the record and leaves the record's own idId as it was. The
        /// strings are read through the getters, so the record receives "" instead of null. Because
        /// the parameter is ref, the assignments reach the caller's variable even if the record
        /// type is a value type.
        /// </summary>
        internal void CopierValeursVersEnr(ref Gestion.Dossier.BRIDATOEnrDonnees_mensuelles_manuelles enr)
        {
            enr.iType = iType;
            enr.idCtt = idCtt;
            enr.sPeriodeApplication = sPeriodeApplication;
            enr.sLib = sLib;
            enr.iModeCalcul = iModeCalcul;
            enr.rBase = rBase;
            enr.rTx = rTx;
            enr.rMtt = rMtt;
            enr.rNbHeuresSup = rNbHeuresSup;
            enr.bNonSoumisesCotis = bNonSoumisesCotis;
            enr.dDateDebut = dDateDebut;
            enr.dDateFin = dDateFin;
        }
    }
}

/*
 * Holds one EVENEMENT_TRAITE row in memory, with one attributed private field per column wrapped
 * by a public property. Each setter returns early on an unchanged value, and otherwise stores it
 * and calls AjouteHistoriqueModification with the backing field's name. The two date setters
 * accept "" or a string that BRIDATODate.DateValide accepts in the AAAAMMJJ format, and throw
 * BRIDATOEnrExceptionDateInvalide otherwise. sPeriodeRefChomeDecompte is cut to 9 characters. The
 * class attribute declares a six-column unique index, and BRIDATOTableEvenement_traite checks that
 * index again in code before saving.
 */
using System;
using BRIDATO.Util;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    /// <summary>
    /// The CLEUNIQUE index covers ETR_DATE_DEB, ETR_DATE_FIN, EVTS_ID, ETR_I_PERIODE,
    /// ETR_R_NB_PCT_INDEM and CTT_ID. The table's save methods, RecupererParCleUnique and
    /// RecupererParListeCleUnique use exactly these six values, so changing this list means
    /// changing them too.
    /// </summary>
    [BRIDATOAttributTableBdd("EVENEMENT_TRAITE", false, false)]
    [Bridato.UtilsDivers.Kbm.Auto.KbmIndexDefCompletAttribute("CLEUNIQUE", Bridato.UtilsDivers.Kbm.IndexOption.Unique, "ETR_DATE_DEB", new string[] { "ETR_DATE_FIN", "EVTS_ID", "ETR_I_PERIODE", "ETR_R_NB_PCT_INDEM", "CTT_ID" })]
    public class BRIDATOEnrEvenement_traite : BRIDATOEnr
    {
        // Fields start at 0, false, null for rHrsIndem and "" for the strings. Assigning one of
        // these defaults to a fresh record therefore records nothing.
        public BRIDATOEnrEvenement_traite() : base() { }
        // ToString returns this value. The table's save checks compare it so that a row does not
        // clash with itself.
        [BRIDATOAttributRubriqueBdd("ETR_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUTOINCREMENT, true, false, 0x33, 0)]
        private int private_idId;
        // The date is kept as text; the dDateDeb setter checks it against the AAAAMMJJ format, and
        // "" is the only value that skips that check.
        [BRIDATOAttributRubriqueBdd("ETR_DATE_DEB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUTOINCREMENT, true, false, 0x33, 8)]
        private string private_dDateDeb = "";
        [BRIDATOAttributRubriqueBdd("ETR_DATE_FIN", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUTOINCREMENT, true, false, 0x33, 8)]
        private string private_dDateFin = "";
        [BRIDATOAttributRubriqueBdd("ETR_I_NB_JOUR_CARENCE", false, "0", true, false, 0x33, 0)]
        private int private_iNbJourCarence;
        [BRIDATOAttributRubriqueBdd("ETR_I_NB_JR_INDEM", false, "0", true, false, 0x33, 0)]
        private int private_iNbJrIndem;
        [BRIDATOAttributRubriqueBdd("ETR_R_NB_PCT_INDEM", false, "0", true, false, 0x33, 0)]
        private double private_rNbPctIndem;
        [BRIDATOAttributRubriqueBdd("ETR_I_PERIODE", false, "0", true, false, 0x33, 0)]
        private int private_iPeriode;
        [BRIDATOAttributRubriqueBdd("EVTS_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUTOINCREMENT, true, false, 0x33, 0)]
        private int private_idEvts;
        [BRIDATOAttributRubriqueBdd("ETR_I_NB_JOUR_CARENCE_IJSS", false, "0", true, false, 0x3d, 0)]
        private int private_iNbJourCarenceIjss;
        // This is the only nullable field: it is double? and its attribute passes NULL where the
        // others pass "0", "false" or AUTOINCREMENT.
        [BRIDATOAttributRubriqueBdd("ETR_R_HRS_INDEM", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, true, 0x89, 0)]
        private double? private_rHrsIndem;
        [BRIDATOAttributRubriqueBdd("ETR_I_NB_JOURS_TRAITE", false, "0", true, false, 0x95, 0)]
        private int private_iNbJoursTraite;
        [BRIDATOAttributRubriqueBdd("CTT_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUTOINCREMENT, true, false, 0xb7, 0)]
        private int private_idCtt;
        [BRIDATOAttributRubriqueBdd("ETR_B_IGNORE", false, "false", true, false, 0xbb, 0)]
        private bool private_bIgnore;
        [BRIDATOAttributRubriqueBdd("ETR_I_JR_CHOME_DECOMPTE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUTOINCREMENT, true, false, 0xbd, 0)]
        private int private_iJrChomeDecompte;
        [BRIDATOAttributRubriqueBdd("ETR_PERIODE_REF_CHOME_DECOMPTE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUTOINCREMENT, true, false, 0xbd, 9)]
        private string private_sPeriodeRefChomeDecompte = "";
        [BRIDATOAttributRubriqueBdd("ETR_I_NB_JR_CP_PRORATISE", false, "0", true, false, 0xcd, 0)]
        private int private_iNbJrCpProratise;

        public override Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableEvenement_traite);
        }

        public override string ToString()
        {
            // Prints only the ETR_ID value, which is 0 until one has been assigned.
            return this.private_idId.ToString();
        }

        public int idId
        {
            get
            {
                return this.private_idId;
            }
            set
            {
                if (value == this.private_idId)
                    return;
                this.private_idId = value;
                this.AjouteHistoriqueModification("private_idId");
            }
        }

        public string dDateDeb
        {
            get
            {
                return this.private_dDateDeb;
            }
            set
            {
                // Null becomes "", so the getter never returns null.
                if (string.IsNullOrEmpty(value))
                    value = "";
                // Validation comes after this equality test, so assigning the value already stored
                // never reaches DateValide.
                if (!(value != this.private_dDateDeb))
                    return;
                // A non-empty string that fails validation throws before the field changes, so the
                // previous date stays and AjouteHistoriqueModification is not called.
                if (!string.IsNullOrEmpty(value) && !BRIDATODate.DateValide(value, BRIDATODate.Format.AAAAMMJJ))
                    throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                this.private_dDateDeb = value;
                this.AjouteHistoriqueModification("private_dDateDeb");
            }
        }

        public string dDateFin
        {
            get
            {
                return this.private_dDateFin;
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                    value = "";
                if (!(value != this.private_dDateFin))
                    return;
                // Same rule as dDateDeb; nothing here checks that the end date falls on or after
                // the start date.
                if (!string.IsNullOrEmpty(value) && !BRIDATODate.DateValide(value, BRIDATODate.Format.AAAAMMJJ))
                    throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                this.private_dDateFin = value;
                this.AjouteHistoriqueModification("private_dDateFin");
            }
        }

        public int iNbJourCarence
        {
            get
            {
                return this.private_iNbJourCarence;
            }
            set
            {
                if (value == this.private_iNbJourCarence)
                    return;
                this.private_iNbJourCarence = value;
                this.AjouteHistoriqueModification("private_iNbJourCarence");
            }
        }

        public int iNbJrIndem
        {
            get
            {
                return this.private_iNbJrIndem;
            }
            set
            {
                if (value == this.private_iNbJrIndem)
                    return;
                this.private_iNbJrIndem = value;
                this.AjouteHistoriqueModification("private_iNbJrIndem");
            }
        }

        public double rNbPctIndem
        {
            get
            {
                return this.private_rNbPctIndem;
            }
            set
            {
                // This value is part of the unique key. SauvegardeEnregistrements writes it in SQL
                // with round-trip invariant formatting, so values that differ only in far decimals
                // are distinct keys.
                if (value == this.private_rNbPctIndem)
                    return;
                this.private_rNbPctIndem = value;
                this.AjouteHistoriqueModification("private_rNbPctIndem");
            }
        }

        public int iPeriode
        {
            get
            {
                return this.private_iPeriode;
            }
            set
            {
                if (value == this.private_iPeriode)
                    return;
                this.private_iPeriode = value;
                this.AjouteHistoriqueModification("private_iPeriode");
            }
        }

        public int idEvts
        {
            get
            {
                return this.private_idEvts;
            }
            set
            {
                if (value == this.private_idEvts)
                    return;
                this.private_idEvts = value;
                this.AjouteHistoriqueModification("private_idEvts");
            }
        }

        public int iNbJourCarenceIjss
        {
            get
            {
                return this.private_iNbJourCarenceIjss;
            }
            set
            {
                if (value == this.private_iNbJourCarenceIjss)
                    return;
                this.private_iNbJourCarenceIjss = value;
                this.AjouteHistoriqueModification("private_iNbJourCarenceIjss");
            }
        }

        public double? rHrsIndem
        {
            get
            {
                return this.private_rHrsIndem;
            }
            set
            {
                // For double? the == operator is lifted: null == null is true, so clearing an
                // already-null value returns early, while null against any number counts as a
                // change.
                if (value == this.private_rHrsIndem)
                    return;
                this.private_rHrsIndem = value;
                this.AjouteHistoriqueModification("private_rHrsIndem");
            }
        }

        public int iNbJoursTraite
        {
            get
            {
                return this.private_iNbJoursTraite;
            }
            set
            {
                if (value == this.private_iNbJoursTraite)
                    return;
                this.private_iNbJoursTraite = value;
                this.AjouteHistoriqueModification("private_iNbJoursTraite");
            }
        }

        public int idCtt
        {
            get
            {
                return this.private_idCtt;
            }
            set
            {
                // This id is part of the unique key, like idEvts and iPeriode; changing it on a
                // saved record can make the next save clash with another row.
                if (value == this.private_idCtt)
                    return;
                this.private_idCtt = value;
                this.AjouteHistoriqueModification("private_idCtt");
            }
        }

        public bool bIgnore
        {
            get
            {
                return this.private_bIgnore;
            }
            set
            {
                if (value == this.private_bIgnore)
                    return;
                this.private_bIgnore = value;
                this.AjouteHistoriqueModification("private_bIgnore");
            }
        }

        public int iJrChomeDecompte
        {
            get
            {
                return this.private_iJrChomeDecompte;
            }
            set
            {
                if (value == this.private_iJrChomeDecompte)
                    return;
                this.private_iJrChomeDecompte = value;
                this.AjouteHistoriqueModification("private_iJrChomeDecompte");
            }
        }

        public string sPeriodeRefChomeDecompte
        {
            get
            {
                return this.private_sPeriodeRefChomeDecompte;
            }
            set
            {
                // Null becomes "", so the stored value is never null.
                if (string.IsNullOrEmpty(value))
                    value = "";
                if (!(value != this.private_sPeriodeRefChomeDecompte))
                    return;
                // Input longer than 9 characters keeps its first 9: "ABCDEFGHIJK" is stored as
                // "ABCDEFGHI". The equality test above compares the uncut input.
                if (!string.IsNullOrEmpty(value) && value.Length > 9)
                    value = value.Substring(0, 9);
                this.private_sPeriodeRefChomeDecompte = value;
                this.AjouteHistoriqueModification("private_sPeriodeRefChomeDecompte");
            }
        }

        public int iNbJrCpProratise
        {
            get
            {
                return this.private_iNbJrCpProratise;
            }
            set
            {
                // No range check is made; negative counts are stored as given.
                if (value == this.private_iNbJrCpProratise)
                    return;
                this.private_iNbJrCpProratise = value;
                this.AjouteHistoriqueModification("private_iNbJrCpProratise");
            }
        }
    }

}

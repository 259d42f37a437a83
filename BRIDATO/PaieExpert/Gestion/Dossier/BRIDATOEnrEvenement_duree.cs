/*
 * Holds one EVENEMENT_DUREE row in memory: each private field carries an attribute naming its
 * column, and each public property wraps one field. Every setter returns at once when the new
 * value equals the stored one. Otherwise it stores the value and calls
 * AjouteHistoriqueModification with the backing field's name, so only real changes are reported.
 * getTypeBRIDATOTable pairs the record with its table class, and ToString gives the EVD_ID value
 * as text.
 */
using System;
using BRIDATO.Util;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    /// <summary>
    /// Each instance stands for one row; AjouteHistoriqueModification is always passed the private
    /// field name, such as "private_rDuree", and never the property name.
    /// </summary>
    [BRIDATOAttributTableBdd("EVENEMENT_DUREE", false, false)]
    public class BRIDATOEnrEvenement_duree : BRIDATOEnr
    {
        /// <summary>
        /// Leaves every int and double field at 0 and sPeriodeCalcul at "", so a setter later given
        /// 0 or "" returns early and reports nothing.
        /// </summary>
        public BRIDATOEnrEvenement_duree() : base() { }
        /// <summary>
        /// ToString returns this field, and it is the only field here whose attribute passes true
        /// as the second argument.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EVD_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUTOINCREMENT, true, false, 0xE0, 0)]
        private int private_idId;
        [BRIDATOAttributRubriqueBdd("EVTS_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUTOINCREMENT, true, false, 0xE0, 0)]
        private int private_idEvts;
        [BRIDATOAttributRubriqueBdd("CTT_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUTOINCREMENT, true, false, 0xE0, 0)]
        private int private_idCtt;
        /// <summary>
        /// Starts as "" rather than null, the same value the setter stores for a null or empty
        /// input.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EVD_PERIODE_CALCUL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUTOINCREMENT, true, false, 0xE0, 6)]
        private string private_sPeriodeCalcul = "";
        [BRIDATOAttributRubriqueBdd("EVD_R_DUREE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUTOINCREMENT, true, false, 0xE0, 0)]
        private double private_rDuree;
        [BRIDATOAttributRubriqueBdd("EVD_R_DUREE1", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUTOINCREMENT, true, false, 0xE0, 0)]
        private double private_rDuree1;
        [BRIDATOAttributRubriqueBdd("EVD_R_DUREE2", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUTOINCREMENT, true, false, 0xE0, 0)]
        private double private_rDuree2;
        [BRIDATOAttributRubriqueBdd("EVD_R_DUREE3", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUTOINCREMENT, true, false, 0xE0, 0)]
        private double private_rDuree3;
        [BRIDATOAttributRubriqueBdd("EVD_R_DUREE_MAINTENUE1", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUTOINCREMENT, true, false, 0xE0, 0)]
        private double private_rDureeMaintenue1;
        [BRIDATOAttributRubriqueBdd("EVD_R_MAINTIEN_TAUX1", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUTOINCREMENT, true, false, 0xE0, 0)]
        private double private_rMaintienTaux1;
        [BRIDATOAttributRubriqueBdd("EVD_R_DUREE_MAINTENUE2", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUTOINCREMENT, true, false, 0xE0, 0)]
        private double private_rDureeMaintenue2;
        [BRIDATOAttributRubriqueBdd("EVD_R_MAINTIEN_TAUX2", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.AUTOINCREMENT, true, false, 0xE0, 0)]
        private double private_rMaintienTaux2;

        /// <summary>
        /// Overrides the base hook to pair this record type with BRIDATOTableEvenement_duree.
        /// </summary>
        public override Type getTypeBRIDATOTable()
        {
            return typeof(BRIDATOTableEvenement_duree);
        }

        /// <summary>
        /// Prints only the EVD_ID value, so two records with the same id print alike whatever their
        /// durations.
        /// </summary>
        public override string ToString()
        {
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
                // The early return keeps an unchanged assignment from reaching
                // AjouteHistoriqueModification; every setter in this class follows the same
                // pattern.
                if (value == this.private_idId)
                    return;
                this.private_idId = value;
                this.AjouteHistoriqueModification("private_idId");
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

        public int idCtt
        {
            get
            {
                return this.private_idCtt;
            }
            set
            {
                if (value == this.private_idCtt)
                    return;
                this.private_idCtt = value;
                this.AjouteHistoriqueModification("private_idCtt");
            }
        }

        public string sPeriodeCalcul
        {
            get
            {
                return this.private_sPeriodeCalcul;
            }
            set
            {
                // Null is turned into "", so the getter never returns null and null and "" count
                // as the same value.
                if (string.IsNullOrEmpty(value))
                    value = "";
                // An equal value, after the null-to-empty step, leaves the field alone and skips
                // AjouteHistoriqueModification.
                if (!(value != this.private_sPeriodeCalcul))
                    return;
                // Longer input is cut to its first 6 characters: "ABCDEFGH" is stored as "ABCDEF".
                // The comparison above runs on the uncut input.
                if (!string.IsNullOrEmpty(value) && value.Length > 6)
                    value = value.Substring(0, 6);
                this.private_sPeriodeCalcul = value;
                this.AjouteHistoriqueModification("private_sPeriodeCalcul");
            }
        }

        public double rDuree
        {
            get
            {
                return this.private_rDuree;
            }
            set
            {
                // The double comparison is exact, so 0.1 + 0.2 assigned over a stored 0.3 counts
                // as a change because the two differ in their last bits.
                if (value == this.private_rDuree)
                    return;
                this.private_rDuree = value;
                this.AjouteHistoriqueModification("private_rDuree");
            }
        }

        public double rDuree1
        {
            get
            {
                return this.private_rDuree1;
            }
            set
            {
                if (value == this.private_rDuree1)
                    return;
                this.private_rDuree1 = value;
                this.AjouteHistoriqueModification("private_rDuree1");
            }
        }

        public double rDuree2
        {
            get
            {
                return this.private_rDuree2;
            }
            set
            {
                if (value == this.private_rDuree2)
                    return;
                this.private_rDuree2 = value;
                this.AjouteHistoriqueModification("private_rDuree2");
            }
        }

        public double rDuree3
        {
            get
            {
                return this.private_rDuree3;
            }
            set
            {
                if (value == this.private_rDuree3)
                    return;
                this.private_rDuree3 = value;
                this.AjouteHistoriqueModification("private_rDuree3");
            }
        }

        /// <summary>
        /// Same exact-compare setter as rDuree. The numbered duration and rate fields are
        /// independent and nothing here checks one against another.
        /// </summary>
        public double rDureeMaintenue1
        {
            get
            {
                return this.private_rDureeMaintenue1;
            }
            set
            {
                if (value == this.private_rDureeMaintenue1)
                    return;
                this.private_rDureeMaintenue1 = value;
                this.AjouteHistoriqueModification("private_rDureeMaintenue1");
            }
        }

        public double rMaintienTaux1
        {
            get
            {
                return this.private_rMaintienTaux1;
            }
            set
            {
                if (value == this.private_rMaintienTaux1)
                    return;
                this.private_rMaintienTaux1 = value;
                this.AjouteHistoriqueModification("private_rMaintienTaux1");
            }
        }

        public double rDureeMaintenue2
        {
            get
            {
                return this.private_rDureeMaintenue2;
            }
            set
            {
                if (value == this.private_rDureeMaintenue2)
                    return;
                this.private_rDureeMaintenue2 = value;
                this.AjouteHistoriqueModification("private_rDureeMaintenue2");
            }
        }

        public double rMaintienTaux2
        {
            get
            {
                return this.private_rMaintienTaux2;
            }
            set
            {
                // No range check is made, so negative values are stored as given. NaN never equals
                // the stored value, so every NaN assignment calls AjouteHistoriqueModification
                // again.
                if (value == this.private_rMaintienTaux2)
                    return;
                this.private_rMaintienTaux2 = value;
                this.AjouteHistoriqueModification("private_rMaintienTaux2");
            }
        }
    }
}

/*
 * Holds one HTHEO_ row describing the theoretical schedule of one day: morning and afternoon start
 * and end times as 4-character strings, hour totals, a day number, three day flags and a validity
 * range given by two 8-character dates. Every string field sits behind a property that stores and
 * returns "" in place of null. The numeric and boolean members are attributed auto-properties. The
 * record constructor fills the entity from a BRIDATOEnrHeures_theorique, and CopierValeursVersEnr
 * copies back the fourteen non-key values, leaving idId alone.
 */
using System;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;

using BRIDATO.PaieExpert.Gestion.Dossier;

namespace BRIDATO.PaieExpert.Metier.Entites {

    public sealed class KbmEnrHeures_theorique {

        #region Membres privés
        /// <summary>
        /// The four time fields map to 4-character string columns; the setters do not parse or
        /// check them, so any text is stored.
        /// </summary>
        [KbmFieldAttribute("HTHEO_HEURE_AM_DEB", FieldType.String, 4)]
        private string private_hHeureAmDeb;
        [KbmFieldAttribute("HTHEO_HEURE_AM_FIN", FieldType.String, 4)]
        private string private_hHeureAmFin;
        [KbmFieldAttribute("HTHEO_HEURE_PM_DEB", FieldType.String, 4)]
        private string private_hHeurePmDeb;
        [KbmFieldAttribute("HTHEO_HEURE_PM_FIN", FieldType.String, 4)]
        private string private_hHeurePmFin;
        /// <summary>
        /// The start and end dates of validity are 8-character strings, with no check that the
        /// start comes before the end.
        /// </summary>
        [KbmFieldAttribute("HTHEO_DATE_DEB", FieldType.String, 8)]
        private string private_sDateDeb;
        [KbmFieldAttribute("HTHEO_DATE_FIN", FieldType.String, 8)]
        private string private_sDateFin;
        #endregion Membres privés

        #region Accesseurs
        [KbmFieldAttribute("HTHEO_ID", FieldType.Integer)]
        public int idId { set; get; }
        [KbmFieldAttribute("CTT_ID", FieldType.Integer)]
        public int idCtt { set; get; }
        public string hHeureAmDeb {
            get {
                // A time that was never set is null and reads as "", the same as one set to "".
                if (!string.IsNullOrEmpty(private_hHeureAmDeb)) {
                    return private_hHeureAmDeb;
                }
                return "";
            }
            set {
                // Null input is stored as "", so a record carrying null for this time reads back
                // as "".
                if (value == null) {
                    value = "";
                }
                private_hHeureAmDeb = value;
            }
        }
        public string hHeureAmFin {
            get {
                if (!string.IsNullOrEmpty(private_hHeureAmFin)) {
                    return private_hHeureAmFin;
                }
                return "";
            }
            set {
                if (value == null) {
                    value = "";
                }
                private_hHeureAmFin = value;
            }
        }
        public string hHeurePmDeb {
            get {
                if (!string.IsNullOrEmpty(private_hHeurePmDeb)) {
                    return private_hHeurePmDeb;
                }
                return "";
            }
            set {
                if (value == null) {
                    value = "";
                }
                private_hHeurePmDeb = value;
            }
        }
        public string hHeurePmFin {
            get {
                if (!string.IsNullOrEmpty(private_hHeurePmFin)) {
                    return private_hHeurePmFin;
                }
                return "";
            }
            set {
                if (value == null) {
                    value = "";
                }
                private_hHeurePmFin = value;
            }
        }
        /// <summary>
        /// rHeures and rHeuresPublicFragile are independent doubles mapped to their own columns;
        /// neither is computed from the time strings here.
        /// </summary>
        [KbmFieldAttribute("HTHEO_R_HEURES", FieldType.Double)]
        public double rHeures { set; get; }
        /// <summary>
        /// iJour is stored as given; no range is enforced on the day number.
        /// </summary>
        [KbmFieldAttribute("HTHEO_I_JOUR", FieldType.Integer)]
        public int iJour { set; get; }
        [KbmFieldAttribute("ETAB_ID", FieldType.Integer)]
        public int idEtab { set; get; }
        /// <summary>
        /// The three HTHEO_B_ flags map Logical columns to bools and default to false.
        /// </summary>
        [KbmFieldAttribute("HTHEO_B_REPOS_HEBDO", FieldType.Logical)]
        public bool bReposHebdo { set; get; }
        [KbmFieldAttribute("HTHEO_B_CHOME_HEBDO", FieldType.Logical)]
        public bool bChomeHebdo { set; get; }
        [KbmFieldAttribute("HTHEO_R_HEURES_PUBLIC_FRAGILE", FieldType.Double)]
        public double rHeuresPublicFragile { set; get; }
        public string sDateDeb {
            get {
                if (!string.IsNullOrEmpty(private_sDateDeb)) {
                    return private_sDateDeb;
                }
                return "";
            }
            set {
                if (value == null) {
                    value = "";
                }
                private_sDateDeb = value;
            }
        }
        public string sDateFin {
            get {
                if (!string.IsNullOrEmpty(private_sDateFin)) {
                    return private_sDateFin;
                }
                return "";
            }
            set {
                if (value == null) {
                    value = "";
                }
                private_sDateFin = value;
            }
        }
        [KbmFieldAttribute("HTHEO_B_TRAVAILLE", FieldType.Logical)]
        public bool bTravaille { set; get; }
        #endregion Accesseurs

        #region Constructeurs
        /// <summary>
        /// All numbers start at 0, all flags at false, and all six strings read as "".
        /// </summary>
        public KbmEnrHeures_theorique()
            : base() {
        }

        /// <summary>
        /// Copies all fifteen values, idId included, with nulls in the string values turned into
        /// "".
        /// </summary>
        public KbmEnrHeures_theorique(BRIDATOEnrHeures_theorique _BRIDATOEnrHeures_theorique) {
            this.idId = _BRIDATOEnrHeures_theorique.idId;
            this.idCtt = _BRIDATOEnrHeures_theorique.idCtt;
            this.hHeureAmDeb = _BRIDATOEnrHeures_theorique.hHeureAmDeb;
            this.hHeureAmFin = _BRIDATOEnrHeures_theorique.hHeureAmFin;
            this.hHeurePmDeb = _BRIDATOEnrHeures_theorique.hHeurePmDeb;
            this.hHeurePmFin = _BRIDATOEnrHeures_theorique.hHeurePmFin;
            this.rHeures = _BRIDATOEnrHeures_theorique.rHeures;
            this.iJour = _BRIDATOEnrHeures_theorique.iJour;
            this.idEtab = _BRIDATOEnrHeures_theorique.idEtab;
            this.bReposHebdo = _BRIDATOEnrHeures_theorique.bReposHebdo;
            this.bChomeHebdo = _BRIDATOEnrHeures_theorique.bChomeHebdo;
            this.rHeuresPublicFragile = _BRIDATOEnrHeures_theorique.rHeuresPublicFragile;
            this.sDateDeb = _BRIDATOEnrHeures_theorique.sDateDeb;
            this.sDateFin = _BRIDATOEnrHeures_theorique.sDateFin;
            this.bTravaille = _BRIDATOEnrHeures_theorique.bTravaille;
        }
        #endregion Constructeurs

        #region methodes internes
        /// <summary>
        /// Fourteen values are written in declaration order and idId is skipped, so the record
        /// keeps its own key.
        /// </summary>
        internal void CopierValeursVersEnr(ref BRIDATOEnrHeures_theorique enr) {
            enr.idCtt = this.idCtt;
            enr.hHeureAmDeb = this.hHeureAmDeb;
            enr.hHeureAmFin = this.hHeureAmFin;
            enr.hHeurePmDeb = this.hHeurePmDeb;
            enr.hHeurePmFin = this.hHeurePmFin;
            enr.rHeures = this.rHeures;
            enr.iJour = this.iJour;
            enr.idEtab = this.idEtab;
            enr.bReposHebdo = this.bReposHebdo;
            enr.bChomeHebdo = this.bChomeHebdo;
            enr.rHeuresPublicFragile = this.rHeuresPublicFragile;
            enr.sDateDeb = this.sDateDeb;
            enr.sDateFin = this.sDateFin;
            enr.bTravaille = this.bTravaille;
        }
        #endregion methodes internes
    }
}

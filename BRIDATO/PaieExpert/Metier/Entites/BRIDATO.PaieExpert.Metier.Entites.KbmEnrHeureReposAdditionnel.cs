/*
 * Holds one HRA_ row: a number of hours for a contract and a 6-character period, mapped to columns
 * through KbmFieldAttribute. The period string is wrapped so that null is stored and returned as
 * "". The record constructor loads the four values from a BRIDATOEnrHeure_repos_additionnel, and
 * CopierValeursVersEnr writes back all of them except idId.
 */
using System;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;

using BRIDATO.PaieExpert.Gestion.Dossier;

namespace BRIDATO.PaieExpert.Metier.Entites {

    public sealed class KbmEnrHeureReposAdditionnel {

        #region Membres privés
        [KbmFieldAttribute("HRA_PERIODE", FieldType.String, 6)]
        private string private_sPeriode;
        #endregion Membres privés

        #region Accesseurs
        [KbmFieldAttribute("HRA_ID", FieldType.Integer)]
        public int idId { set; get; }
        [KbmFieldAttribute("CTT_ID", FieldType.Integer)]
        public int idCtt { set; get; }
        public string sPeriode {
            get {
                // A never-set period is null, and the getter reports it as "" like an empty one.
                if (!string.IsNullOrEmpty(private_sPeriode)) {
                    return private_sPeriode;
                }
                return "";
            }
            set {
                // Null is turned into "" before storing, so sPeriode never holds null once
                // assigned.
                if (value == null) {
                    value = "";
                }
                private_sPeriode = value;
            }
        }
        [KbmFieldAttribute("HRA_R_NB_HEURES", FieldType.Double)]
        public double rNbHeures { set; get; }
        #endregion Accesseurs

        #region Constructeurs
        /// <summary>
        /// Starts with idId, idCtt and rNbHeures at 0 and a period that reads as "".
        /// </summary>
        public KbmEnrHeureReposAdditionnel()
            : base() {
        }

        /// <summary>
        /// Copies all four values, the identifier included.
        /// </summary>
        public KbmEnrHeureReposAdditionnel(BRIDATOEnrHeure_repos_additionnel _BRIDATOEnrHeure_repos_additionnel) {
            this.idId = _BRIDATOEnrHeure_repos_additionnel.idId;
            this.idCtt = _BRIDATOEnrHeure_repos_additionnel.idCtt;
            this.sPeriode = _BRIDATOEnrHeure_repos_additionnel.sPeriode;
            this.rNbHeures = _BRIDATOEnrHeure_repos_additionnel.rNbHeures;
        }
        #endregion Constructeurs

        #region methodes internes
        /// <summary>
        /// idCtt, sPeriode and rNbHeures are written, and idId is left untouched.
        /// </summary>
        internal void CopierValeursVersEnr(ref BRIDATOEnrHeure_repos_additionnel enr) {
            enr.idCtt = this.idCtt;
            enr.sPeriode = this.sPeriode;
            enr.rNbHeures = this.rNbHeures;
        }
        #endregion methodes internes
    }
}

namespace BRIDATO.PaieExpert.Metier.Entites
{
    using Bridato.UtilsDivers.Kbm;
    using Bridato.UtilsDivers.Kbm.Auto;

    using BRIDATO.PaieExpert.Gestion.Dossier;

    /// <summary>
    /// Lourd BRIDATO_Rtt_suivi
    /// </summary>
    public sealed class BRIDATORttSuivi
    {
        /// <summary>
        /// Id table BRIDATO_RTT_SUIVI (RS_ID)
        /// </summary>
        [KbmField("RS_ID", FieldType.Int)]
        public int idId { get; set; }

        /// <summary>
        /// Période, mois concerné "aaaamm" (RS_PERIODE)
        /// </summary>
        [KbmField("RS_PERIODE", FieldType.String, 6)]
        private string private_sPeriode;

        #region sPeriode
        /// <summary>
        /// Période, mois concerné "aaaamm" (RS_PERIODE)
        /// </summary>
        public string sPeriode
        {
            // Never returns null. A null or empty period reads as "".
            get
            {
                // IsNullOrEmpty also covers a null field, which happens when the private field is
                // assigned without going through the setter.
                if (!string.IsNullOrEmpty(this.private_sPeriode))
                {
                    return this.private_sPeriode;
                }
                else
                {
                    return "";
                }
            }

            // Null is stored as "". Neither the documented "aaaamm" shape nor the 6-character
            // limit is checked, so any string is accepted.
            set
            {
                // Only the local parameter is replaced; the caller's variable is left unchanged.
                if (value == null)
                {
                    value = "";
                }

                this.private_sPeriode = value;
            }
        }
        #endregion

        /// <summary>
        /// (CTT_ID)
        /// </summary>
        [KbmField("CTT_ID", FieldType.Int)]
        public int idCtt { get; set; }

        /// <summary>
        /// Nb jours travaillés (RS_R_JOURS_TRAVAILLES)
        /// </summary>
        [KbmField("RS_R_JOURS_TRAVAILLES", FieldType.Dbl)]
        public double? rJoursTravailles { get; set; }

        /// <summary>
        /// Nb jours fériés travaillés (RS_R_FERIE_TRAVAILLE)
        /// </summary>
        [KbmField("RS_R_FERIE_TRAVAILLE", FieldType.Dbl)]
        public double? rFerieTravaille { get; set; }

        /// <summary>
        /// Nb jours de Conges acquis pris (RS_R_CP_PRIS)
        /// </summary>
        [KbmField("RS_R_CP_PRIS", FieldType.Dbl)]
        public double? rCpPris { get; set; }

        /// <summary>
        /// Nb jours d'absences avec "%RTT" ou "%RUO" (RS_R_ABS)
        /// </summary>
        [KbmField("RS_R_ABS", FieldType.Dbl)]
        public double? rAbs { get; set; }

        /// <summary>
        /// Nb jours acquis (RS_R_REPOS_ACQUIS)
        /// </summary>
        [KbmField("RS_R_REPOS_ACQUIS", FieldType.Dbl)]
        public double? rReposAcquis { get; set; }

        /// <summary>
        /// Nb jours pris (RS_R_REPOS_PRIS)
        /// </summary>
        [KbmField("RS_R_REPOS_PRIS", FieldType.Dbl)]
        public double? rReposPris { get; set; }

        /// <summary>
        /// Nb jours renoncés T1 (RS_R_JR_RENONCE_T1)
        /// </summary>
        [KbmField("RS_R_JR_RENONCE_T1", FieldType.Dbl)]
        public double? rJrenonceT1 { get; set; }

        /// <summary>
        /// Nb jours renoncés T2 (RS_R_JR_RENONCE_T2)
        /// </summary>
        [KbmField("RS_R_JR_RENONCE_T2", FieldType.Dbl)]
        public double? rJrenonceT2 { get; set; }

        /// <summary>
        /// Valeur jours travaillés hors majorations (RS_R_VAL_JR_HORS_MAJO)
        /// </summary>
        [KbmField("RS_R_VAL_JR_HORS_MAJO", FieldType.Dbl)]
        public double? rValJhorsMajo { get; set; }

        /// <summary>
        /// Modif du solde de jours acquis à la hand (RS_R_MODIF_REPOS_ACQUIS)
        /// </summary>
        [KbmField("RS_R_MODIF_REPOS_ACQUIS", FieldType.Dbl)]
        public double? rModifReposAcquis { get; set; }

        /// <summary>
        /// Nb jours de repos restant avant rachat (RS_R_JR_REPOS_AVANT_RACHAT)
        /// </summary>
        [KbmField("RS_R_JR_REPOS_AVANT_RACHAT", FieldType.Dbl)]
        public double? rJreposAvantRachat { get; set; }

        /// <summary>
        /// Nb jours fériés/chômés travaillés + majoration ouvrés (hors RUO) (RS_R_JRS_FERIES_CHOMES_OUVRES)
        /// </summary>
        [KbmField("RS_R_JRS_FERIES_CHOMES_OUVRES", FieldType.Dbl)]
        public double? rJrsFeriesChomesOuvres { get; set; }

        #region BRIDATORttSuivi

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public BRIDATORttSuivi()
        {

        }

        /// <summary>
        /// Constructeur de la classe par le lourd de la classe
        /// </summary>
        /// <param name="_BRIDATOEnrRtt_suivi">Objet Lourd BridatoRttSuivi qui est transformé</param>
        public BRIDATORttSuivi(BRIDATOEnrRtt_suivi _BRIDATOEnrRtt_suivi)
        {
            // Dereferences the record directly, so a null record throws NullReferenceException.
            this.idId = _BRIDATOEnrRtt_suivi.idId;
            // Goes through the setter, so a null period from the record is stored as "".
            this.sPeriode = _BRIDATOEnrRtt_suivi.sPeriode;
            this.idCtt = _BRIDATOEnrRtt_suivi.idCtt;
            // Nullable day counts are copied as they are: null stays null and is not replaced by
            // zero, so "not computed" remains distinct from "zero days".
            this.rJoursTravailles = _BRIDATOEnrRtt_suivi.rJoursTravailles;
            this.rFerieTravaille = _BRIDATOEnrRtt_suivi.rFerieTravaille;
            this.rCpPris = _BRIDATOEnrRtt_suivi.rCpPris;
            this.rAbs = _BRIDATOEnrRtt_suivi.rAbs;
            this.rReposAcquis = _BRIDATOEnrRtt_suivi.rReposAcquis;
            this.rReposPris = _BRIDATOEnrRtt_suivi.rReposPris;
            this.rJrenonceT1 = _BRIDATOEnrRtt_suivi.rJrenonceT1;
            this.rJrenonceT2 = _BRIDATOEnrRtt_suivi.rJrenonceT2;
            this.rValJhorsMajo = _BRIDATOEnrRtt_suivi.rValJhorsMajo;
            this.rModifReposAcquis = _BRIDATOEnrRtt_suivi.rModifReposAcquis;
            this.rJreposAvantRachat = _BRIDATOEnrRtt_suivi.rJreposAvantRachat;
            this.rJrsFeriesChomesOuvres = _BRIDATOEnrRtt_suivi.rJrsFeriesChomesOuvres;
        }

        #endregion

        #region CopierValeursVersEnr

        /// <summary>
        /// Transposer vers enr.Champ Lourd Bridato_Rtt_suivi
        /// </summary>
        /// <param name="enr">Object BRIDATOBridato_Rtt_suivi qui est transformé</param>
        internal void CopierValeursVersEnr(ref BRIDATOEnrRtt_suivi enr)
        {
            // The identifier is not copied back, so the record keeps its own key. Every other
            // field is written. Because enr is passed by ref, if the record type is a value type
            // the caller's variable receives the changes.
            enr.sPeriode = this.sPeriode;
            // Copied as-is; a value of 0 is written as 0.
            enr.idCtt = this.idCtt;
            // Null day counts are written as null, so the record can tell a missing value from
            // zero.
            enr.rJoursTravailles = this.rJoursTravailles;
            enr.rFerieTravaille = this.rFerieTravaille;
            enr.rCpPris = this.rCpPris;
            enr.rAbs = this.rAbs;
            enr.rReposAcquis = this.rReposAcquis;
            enr.rReposPris = this.rReposPris;
            enr.rJrenonceT1 = this.rJrenonceT1;
            enr.rJrenonceT2 = this.rJrenonceT2;
            enr.rValJhorsMajo = this.rValJhorsMajo;
            // The manual adjustment is copied independently of rReposAcquis. No balance is
            // recalculated at this point.
            enr.rModifReposAcquis = this.rModifReposAcquis;
            enr.rJreposAvantRachat = this.rJreposAvantRachat;
            enr.rJrsFeriesChomesOuvres = this.rJrsFeriesChomesOuvres;
        }

        #endregion
    }
}

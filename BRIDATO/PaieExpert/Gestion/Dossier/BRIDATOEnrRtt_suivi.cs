/*
 * Maps one row of RTT_SUIVI onto a record object: an integer key, a period string of at most six
 * characters, an integer CTT_ID and twelve nullable doubles. Each property writes its backing
 * field and calls AjouteHistoriqueModification with that field's name only when the incoming value
 * differs from the stored one. The nullable columns start as null rather than 0, so an unset value
 * and an explicit zero stay distinct, and assigning 0 on a fresh record counts as a change.
 * BRIDATOTableRtt_suivi, named by getTypeBRIDATOTable, loads, filters, counts and deletes these
 * records.
 */
using System;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    [BRIDATO.SQL.BRIDATOAttributTableBdd("RTT_SUIVI", false, false)]
    public class BRIDATOEnrRtt_suivi:BRIDATO.SQL.BRIDATOEnr
    {
        #region Initialisateur d'enregistrement
        /// <summary>
        /// Fields keep their initializers: the key and CTT_ID start at 0, the period starts empty
        /// and every numeric column starts null.
        /// </summary>
        public BRIDATOEnrRtt_suivi()
        {
        }
        #endregion
        
        #region BRIDATOEnr abstract implementation
        /// <summary>
        /// Retourne la table permettant la gestion de cet enregistrement
        /// </summary>
        /// <returns>Une instance d'une classe héritant de BRIDATOTable</returns>
        public override Type getTypeBRIDATOTable()
        {
            // BRIDATOTableRtt_suivi returns this record type from getTypeEnregistrement, so the
            // two types must keep naming each other.
            return typeof(BRIDATOTableRtt_suivi);
        }
        
        public override string ToString()
        {
            // Only RS_ID is printed, so a record that has no key yet shows 0.
            return this.idId.ToString();
        }
        #endregion
    
        #region Rubriques Base de données
        /// <summary>
        /// RS_ID is the key: the table class matches it in RecupererParListeCles and reads its
        /// maximum in MaxClePrimaire.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("RS_ID", true, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 121, 0)]
        private int private_idId = 0;
        public int idId
        {
            get { return (this.private_idId); }
            set
            {
                if(value != this.private_idId)
                {
                    this.private_idId = value;
                    AjouteHistoriqueModification("private_idId");
                }
            }
        }
    
        /// <summary>
        /// The last attribute argument here is 6, the same width the setter cuts to; every other
        /// field of this class passes 0 in that position.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("RS_PERIODE", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 121, 6)]
        private string private_sPeriode = "";
        public string sPeriode
        {
            get { return (this.private_sPeriode); }
            set
            {
                // Null is turned into an empty string first, so the field never holds null, and
                // assigning null to an empty field counts as no change.
                if (string.IsNullOrEmpty(value)) value = "";
                if(value != this.private_sPeriode)
                {
                    // Trimming happens after the equality test: assigning "ABCDEFGH" to a field
                    // holding "" passes the test and stores "ABCDEF", so later reads return the
                    // six-character form.
                    if (!string.IsNullOrEmpty(value) && value.Length > 6) value = value.Substring(0, 6);
                    this.private_sPeriode = value;
				    AjouteHistoriqueModification("private_sPeriode");
                }
            }
        }
	
        /// <summary>
        /// CTT_ID is the column that RecupererParContrats and DeleteEnregistrementsParContrats in
        /// the table class filter on.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("CTT_ID", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, false, 121, 0)]
        private int private_idCtt = 0;
        public int idCtt
        {
            get { return (this.private_idCtt); }
            set
            {
                if(value != this.private_idCtt)
                {
                    this.private_idCtt = value;
                    AjouteHistoriqueModification("private_idCtt");
                }
            }
        }
	
        /// <summary>
        /// Every nullable column passes ACDSQLConst.NUMBER and true in the fifth position, while
        /// the int and string fields pass NULL and false there.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("RS_R_JOURS_TRAVAILLES", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.NUMBER, true, true, 121, 0)]
        private Nullable<double> private_rJoursTravailles = null;
        public Nullable<double> rJoursTravailles
        {
            get { return (this.private_rJoursTravailles); }
            set
            {
                // For Nullable<double>, != is lifted: null against null counts as equal and makes
                // no call, while null against 0.0 counts as different, so setting 0 on a fresh
                // record reaches AjouteHistoriqueModification.
                if(value != this.private_rJoursTravailles)
                {
                    this.private_rJoursTravailles = value;
                    // The string must match the backing field's name exactly, so renaming
                    // private_rJoursTravailles means changing this literal as well.
                    AjouteHistoriqueModification("private_rJoursTravailles");
                }
            }
        }
	
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("RS_R_FERIE_TRAVAILLE", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.NUMBER, true, true, 121, 0)]
        private Nullable<double> private_rFerieTravaille = null;
        public Nullable<double> rFerieTravaille
        {
            get { return (this.private_rFerieTravaille); }
            set
            {
                if(value != this.private_rFerieTravaille)
                {
                    this.private_rFerieTravaille = value;
                    AjouteHistoriqueModification("private_rFerieTravaille");
                }
            }
        }
	
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("RS_R_CP_PRIS", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.NUMBER, true, true, 121, 0)]
        private Nullable<double> private_rCpPris = null;
        public Nullable<double> rCpPris
        {
            get { return (this.private_rCpPris); }
            set
            {
                if(value != this.private_rCpPris)
                {
                    this.private_rCpPris = value;
                    AjouteHistoriqueModification("private_rCpPris");
                }
            }
        }
	
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("RS_R_ABS", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.NUMBER, true, true, 121, 0)]
        private Nullable<double> private_rAbs = null;
        public Nullable<double> rAbs
        {
            get { return (this.private_rAbs); }
            set
            {
                if(value != this.private_rAbs)
                {
                    this.private_rAbs = value;
                    AjouteHistoriqueModification("private_rAbs");
                }
            }
        }
	
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("RS_R_REPOS_ACQUIS", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.NUMBER, true, true, 121, 0)]
        private Nullable<double> private_rReposAcquis = null;
        public Nullable<double> rReposAcquis
        {
            get { return (this.private_rReposAcquis); }
            set
            {
                if(value != this.private_rReposAcquis)
                {
                    this.private_rReposAcquis = value;
                    AjouteHistoriqueModification("private_rReposAcquis");
                }
            }
        }
	
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("RS_R_REPOS_PRIS", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.NUMBER, true, true, 121, 0)]
        private Nullable<double> private_rReposPris = null;
        public Nullable<double> rReposPris
        {
            get { return (this.private_rReposPris); }
            set
            {
                if(value != this.private_rReposPris)
                {
                    this.private_rReposPris = value;
                    AjouteHistoriqueModification("private_rReposPris");
                }
            }
        }
	
        /// <summary>
        /// rJrenonceT1 and rJrenonceT2 are separate columns with their own change calls; setting
        /// one never touches the other.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("RS_R_JR_RENONCE_T1", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.NUMBER, true, true, 121, 0)]
        private Nullable<double> private_rJrenonceT1 = null;
        public Nullable<double> rJrenonceT1
        {
            get { return (this.private_rJrenonceT1); }
            set
            {
                if(value != this.private_rJrenonceT1)
                {
                    this.private_rJrenonceT1 = value;
                    AjouteHistoriqueModification("private_rJrenonceT1");
                }
            }
        }
	
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("RS_R_JR_RENONCE_T2", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.NUMBER, true, true, 121, 0)]
        private Nullable<double> private_rJrenonceT2 = null;
        public Nullable<double> rJrenonceT2
        {
            get { return (this.private_rJrenonceT2); }
            set
            {
                if(value != this.private_rJrenonceT2)
                {
                    this.private_rJrenonceT2 = value;
                    AjouteHistoriqueModification("private_rJrenonceT2");
                }
            }
        }
	
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("RS_R_VAL_JR_HORS_MAJO", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.NUMBER, true, true, 121, 0)]
        private Nullable<double> private_rValJhorsMajo = null;
        public Nullable<double> rValJhorsMajo
        {
            get { return (this.private_rValJhorsMajo); }
            set
            {
                if(value != this.private_rValJhorsMajo)
                {
                    this.private_rValJhorsMajo = value;
                    AjouteHistoriqueModification("private_rValJhorsMajo");
                }
            }
        }
	
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("RS_R_MODIF_REPOS_ACQUIS", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.NUMBER, true, true, 121, 0)]
        private Nullable<double> private_rModifReposAcquis = null;
        public Nullable<double> rModifReposAcquis
        {
            get { return (this.private_rModifReposAcquis); }
            set
            {
                if(value != this.private_rModifReposAcquis)
                {
                    this.private_rModifReposAcquis = value;
                    AjouteHistoriqueModification("private_rModifReposAcquis");
                }
            }
        }
	
        /// <summary>
        /// Values are stored as given, with no rounding or range check, so negative or fractional
        /// day counts pass straight through to the field.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("RS_R_JR_REPOS_AVANT_RACHAT", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.NUMBER, true, true, 121, 0)]
        private Nullable<double> private_rJreposAvantRachat = null;
        public Nullable<double> rJreposAvantRachat
        {
            get { return (this.private_rJreposAvantRachat); }
            set
            {
                if(value != this.private_rJreposAvantRachat)
                {
                    this.private_rJreposAvantRachat = value;
                    AjouteHistoriqueModification("private_rJreposAvantRachat");
                }
            }
        }
	
        /// <summary>
        /// This column's attribute passes 229 where every other field of the class passes 121 in
        /// that position; its setter follows the same compare-then-record pattern.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("RS_R_JRS_FERIES_CHOMES_OUVRES", false, BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.NUMBER, true, true, 229, 0)]
        private Nullable<double> private_rJrsFeriesChomesOuvres = null;
        public Nullable<double> rJrsFeriesChomesOuvres
        {
            get { return (this.private_rJrsFeriesChomesOuvres); }
            set
            {
                if (value != this.private_rJrsFeriesChomesOuvres)
                {
                    this.private_rJrsFeriesChomesOuvres = value;
                    AjouteHistoriqueModification("private_rJrsFeriesChomesOuvres");
                }
            }
        }
	
        #endregion
    }
}

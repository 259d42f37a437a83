namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Collections.Generic;
    using BRIDATO.SQL;

#region Enregistrements

    /// <summary>Représente un enregistrement de la table REGUL_RAPPEL_PAIE</summary>
    [BRIDATOAttributTableBdd("REGUL_RAPPEL_PAIE", false, false)]
    public class BRIDATOEnrRegul_rappel_paie : BRIDATOEnr
    {
        /// <summary>
        /// Primary key column. The other fields on this record all use the same setter pattern: a
        /// field is marked as changed only when the new value differs from the old one, so
        /// assigning the same value again records nothing.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("RRP_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.NE_RIEN_METTRE, true, false, 55, 0)]
        private int private_idId = 0;
        /// <summary>Propriété idId (si différent, ajouter l'enregistrement à la table des 'enregistrements modifiés')</summary>
        public int idId 
        { 
            get { return private_idId; }
            set 
            { 
                // The change is recorded under the private field's name, not the property's name.
                if (value != private_idId) 
                {
                    private_idId = value;
                    AjouteHistoriqueModification("private_idId");
                }
            } 
        }

        /// <summary>
        /// Nullable type, with INVALID_DOUBLE given as the database default constant. Null is kept
        /// as a separate value from any number.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("RRP_I_TYPE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.INVALID_DOUBLE, true, true, 55, 0)]
        private int? private_iType;
        /// <summary>Propriété iType (si différent, ajouter l'enregistrement à la table des 'enregistrements modifiés')</summary>
        public int? iType 
        { 
            get { return private_iType; }
            set
            {
                if (value != private_iType)
                {
                    private_iType = value;
                    AjouteHistoriqueModification("private_iType");
                }
            }
        }
        
        [BRIDATOAttributRubriqueBdd("RRP_LIBELLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NE_RIEN_METTRE, true, false, 55, 45)]
        private string private_sLibelle = "";
        /// <summary>Propriété sLibelle (si différent, ajouter l'enregistrement à la table des 'enregistrements modifiés')</summary>
        public string sLibelle
        {
            get { return private_sLibelle; }
            set
            {
                // Null and empty are treated the same, so the stored value is never null.
                if (string.IsNullOrEmpty(value)) { value = ""; }
                // The comparison uses the value before truncation.
                if (value != private_sLibelle)
                {
                    // Cut to the 45-character column length given in the attribute. For example, a
                    // 50-character label is stored as its first 45 characters.
                    if(!string.IsNullOrEmpty(value) && value.Length > 45) { value = value.Substring(0, 45); }
                    private_sLibelle = value;
                    AjouteHistoriqueModification("private_sLibelle");
                }
            }
        }

        [BRIDATOAttributRubriqueBdd("RRP_PERIODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NE_RIEN_METTRE, true, false, 55, 6)]
        private string private_sPeriode = "";
        /// <summary>Propriété sPeriode (si différent, ajouter l'enregistrement à la table des 'enregistrements modifiés')</summary>
        public string sPeriode
        {
            get { return private_sPeriode; }
            set
            {
                // Null becomes an empty string, so sPeriode is never null.
                if (string.IsNullOrEmpty(value)) { value = ""; }
                if (value != private_sPeriode)
                {
                    // Cut to the 6-character column length. For example, an 8-character input
                    // keeps only its first 6 characters.
                    if(!string.IsNullOrEmpty(value) && value.Length > 6) { value = value.Substring(0, 6); }
                    private_sPeriode = value;
                    AjouteHistoriqueModification("private_sPeriode");
                }
            }
        }

        [BRIDATOAttributRubriqueBdd("RRP_PERIODE_REGUL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NE_RIEN_METTRE, true, false, 55, 6)]
        private string private_sPeriodeRegul = "";
        /// <summary>Propriété sPeriodeRegul (si différent, ajouter l'enregistrement à la table des 'enregistrements modifiés')</summary>
        public string sPeriodeRegul
        {
            get { return private_sPeriodeRegul; }
            set
            {
                // Null becomes an empty string, so sPeriodeRegul is never null.
                if (string.IsNullOrEmpty(value)) { value = ""; }
                if (value != private_sPeriodeRegul)
                {
                    // Same 6-character limit as sPeriode.
                    if(!string.IsNullOrEmpty(value) && value.Length > 6) { value = value.Substring(0, 6); }
                    private_sPeriodeRegul = value;
                    AjouteHistoriqueModification("private_sPeriodeRegul");
                }
            }
        }

        /// <summary>
        /// Hour counts and rates are nullable, so "not entered" stays separate from zero.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("RRP_R_NB_HR_BASE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.INVALID_DOUBLE, true, true, 55, 0)]
        private double? private_rNbHbase;
        /// <summary>Propriété rNbHbase (si différent, ajouter l'enregistrement à la table des 'enregistrements modifiés')</summary>
        public double? rNbHbase 
        { 
            get { return private_rNbHbase; }
            set
            {
                if (value != private_rNbHbase)
                {
                    private_rNbHbase = value;
                    AjouteHistoriqueModification("private_rNbHbase");
                }
            }
        }

        /// <summary>
        /// Exemption flags are non-nullable and default to false, which matches the "false" default
        /// in the attribute.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("RRP_B_HR_BASE_EXO", false, "false", true, false, 55, 0)]
        private bool private_bHrBaseExo = false;
        /// <summary>Propriété bHrBaseExo (si différent, ajouter l'enregistrement à la table des 'enregistrements modifiés')</summary>
        public bool bHrBaseExo 
        { 
            get { return private_bHrBaseExo; }
            set 
            { 
                if (value != private_bHrBaseExo) 
                {
                    private_bHrBaseExo = value;
                    AjouteHistoriqueModification("private_bHrBaseExo");
                }
            } 
        }

        [BRIDATOAttributRubriqueBdd("RRP_R_NB_HR_STRUCT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.INVALID_DOUBLE, true, true, 55, 0)]
        private double? private_rNbHstruct;
        /// <summary>Propriété rNbHstruct (si différent, ajouter l'enregistrement à la table des 'enregistrements modifiés')</summary>
        public double? rNbHstruct 
        { 
            get { return private_rNbHstruct; }
            set
            {
                if (value != private_rNbHstruct)
                {
                    private_rNbHstruct = value;
                    AjouteHistoriqueModification("private_rNbHstruct");
                }
            }
        }

        [BRIDATOAttributRubriqueBdd("RRP_R_TX_HR_STRUCT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.INVALID_DOUBLE, true, true, 55, 0)]
        private double? private_rTxHstruct;
        /// <summary>Propriété rTxHstruct (si différent, ajouter l'enregistrement à la table des 'enregistrements modifiés')</summary>
        public double? rTxHstruct 
        { 
            get { return private_rTxHstruct; }
            set
            {
                if (value != private_rTxHstruct)
                {
                    private_rTxHstruct = value;
                    AjouteHistoriqueModification("private_rTxHstruct");
                }
            }
        }

        [BRIDATOAttributRubriqueBdd("RRP_B_HR_STRUCT_EXO", false, "false", true, false, 55, 0)]
        private bool private_bHrStructExo = false;
        /// <summary>Propriété bHrStructExo (si différent, ajouter l'enregistrement à la table des 'enregistrements modifiés')</summary>
        public bool bHrStructExo 
        { 
            get { return private_bHrStructExo; }
            set 
            { 
                if (value != private_bHrStructExo) 
                {
                    private_bHrStructExo = value;
                    AjouteHistoriqueModification("private_bHrStructExo");
                }
            } 
        }

        [BRIDATOAttributRubriqueBdd("RRP_R_NB_HR_SUP", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.INVALID_DOUBLE, true, true, 55, 0)]
        private double? private_rNbHsup;
        /// <summary>Propriété rNbHsup (si différent, ajouter l'enregistrement à la table des 'enregistrements modifiés')</summary>
        public double? rNbHsup 
        { 
            get { return private_rNbHsup; }
            set
            {
                if (value != private_rNbHsup)
                {
                    private_rNbHsup = value;
                    AjouteHistoriqueModification("private_rNbHsup");
                }
            }
        }

        [BRIDATOAttributRubriqueBdd("RRP_R_TX_HR_SUP", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.INVALID_DOUBLE, true, true, 55, 0)]
        private double? private_rTxHsup;
        /// <summary>Propriété rTxHsup (si différent, ajouter l'enregistrement à la table des 'enregistrements modifiés')</summary>
        public double? rTxHsup 
        { 
            get { return private_rTxHsup; }
            set
            {
                if (value != private_rTxHsup)
                {
                    private_rTxHsup = value;
                    AjouteHistoriqueModification("private_rTxHsup");
                }
            }
        }

        [BRIDATOAttributRubriqueBdd("RRP_B_HR_SUP_EXO", false, "false", true, false, 55, 0)]
        private bool private_bHrSupExo = false;
        /// <summary>Propriété bHrSupExo (si différent, ajouter l'enregistrement à la table des 'enregistrements modifiés')</summary>
        public bool bHrSupExo 
        { 
            get { return private_bHrSupExo; }
            set 
            { 
                if (value != private_bHrSupExo) 
                {
                    private_bHrSupExo = value;
                    AjouteHistoriqueModification("private_bHrSupExo");
                }
            } 
        }

        [BRIDATOAttributRubriqueBdd("RRP_R_NB_HR_SUP_T2", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.INVALID_DOUBLE, true, true, 55, 0)]
        private double? private_rNbHsupT2;
        /// <summary>Propriété rNbHsupT2 (si différent, ajouter l'enregistrement à la table des 'enregistrements modifiés')</summary>
        public double? rNbHsupT2 
        { 
            get { return private_rNbHsupT2; }
            set
            {
                if (value != private_rNbHsupT2)
                {
                    private_rNbHsupT2 = value;
                    AjouteHistoriqueModification("private_rNbHsupT2");
                }
            }
        }

        [BRIDATOAttributRubriqueBdd("RRP_R_TX_HR_SUP_T2", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.INVALID_DOUBLE, true, true, 55, 0)]
        private double? private_rTxHsupT2;
        /// <summary>Propriété rTxHsupT2 (si différent, ajouter l'enregistrement à la table des 'enregistrements modifiés')</summary>
        public double? rTxHsupT2 
        { 
            get { return private_rTxHsupT2; }
            set
            {
                if (value != private_rTxHsupT2)
                {
                    private_rTxHsupT2 = value;
                    AjouteHistoriqueModification("private_rTxHsupT2");
                }
            }
        }

        [BRIDATOAttributRubriqueBdd("RRP_B_HR_SUP_T2_EXO", false, "false", true, false, 55, 0)]
        private bool private_bHrSupT2Exo = false;
        /// <summary>Propriété bHrSupT2Exo (si différent, ajouter l'enregistrement à la table des 'enregistrements modifiés')</summary>
        public bool bHrSupT2Exo 
        { 
            get { return private_bHrSupT2Exo; }
            set 
            { 
                if (value != private_bHrSupT2Exo) 
                {
                    private_bHrSupT2Exo = value;
                    AjouteHistoriqueModification("private_bHrSupT2Exo");
                }
            } 
        }

        [BRIDATOAttributRubriqueBdd("RRP_R_NB_HR_COMP", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.INVALID_DOUBLE, true, true, 55, 0)]
        private double? private_rNbHcomp;
        /// <summary>Propriété rNbHcomp (si différent, ajouter l'enregistrement à la table des 'enregistrements modifiés')</summary>
        public double? rNbHcomp 
        { 
            get { return private_rNbHcomp; }
            set
            {
                if (value != private_rNbHcomp)
                {
                    private_rNbHcomp = value;
                    AjouteHistoriqueModification("private_rNbHcomp");
                }
            }
        }

        [BRIDATOAttributRubriqueBdd("RRP_R_TX_HR_COMP", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.INVALID_DOUBLE, true, true, 55, 0)]
        private double? private_rTxHcomp;
        /// <summary>Propriété rTxHcomp (si différent, ajouter l'enregistrement à la table des 'enregistrements modifiés')</summary>
        public double? rTxHcomp 
        { 
            get { return private_rTxHcomp; }
            set
            {
                if (value != private_rTxHcomp)
                {
                    private_rTxHcomp = value;
                    AjouteHistoriqueModification("private_rTxHcomp");
                }
            }
        }

        [BRIDATOAttributRubriqueBdd("RRP_B_HR_COMP_EXO", false, "false", true, false, 55, 0)]
        private bool private_bHrCompExo = false;
        /// <summary>Propriété bHrCompExo (si différent, ajouter l'enregistrement à la table des 'enregistrements modifiés')</summary>
        public bool bHrCompExo 
        { 
            get { return private_bHrCompExo; }
            set 
            { 
                if (value != private_bHrCompExo) 
                {
                    private_bHrCompExo = value;
                    AjouteHistoriqueModification("private_bHrCompExo");
                }
            } 
        }

        [BRIDATOAttributRubriqueBdd("RRP_R_NB_HR_COMP_MAJO", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.INVALID_DOUBLE, true, true, 55, 0)]
        private double? private_rNbHcompMajo;
        /// <summary>Propriété rNbHcompMajo (si différent, ajouter l'enregistrement à la table des 'enregistrements modifiés')</summary>
        public double? rNbHcompMajo 
        { 
            get { return private_rNbHcompMajo; }
            set
            {
                if (value != private_rNbHcompMajo)
                {
                    private_rNbHcompMajo = value;
                    AjouteHistoriqueModification("private_rNbHcompMajo");
                }
            }
        }

        [BRIDATOAttributRubriqueBdd("RRP_R_TX_HR_COMP_MAJO", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.INVALID_DOUBLE, true, true, 55, 0)]
        private double? private_rTxHcompMajo;
        /// <summary>Propriété rTxHcompMajo (si différent, ajouter l'enregistrement à la table des 'enregistrements modifiés')</summary>
        public double? rTxHcompMajo 
        { 
            get { return private_rTxHcompMajo; }
            set
            {
                if (value != private_rTxHcompMajo)
                {
                    private_rTxHcompMajo = value;
                    AjouteHistoriqueModification("private_rTxHcompMajo");
                }
            }
        }

        [BRIDATOAttributRubriqueBdd("RRP_B_HR_COMP_MAJO_EXO", false, "false", true, false, 55, 0)]
        private bool private_bHrCompMajoExo = false;
        /// <summary>Propriété bHrCompMajoExo (si différent, ajouter l'enregistrement à la table des 'enregistrements modifiés')</summary>
        public bool bHrCompMajoExo 
        { 
            get { return private_bHrCompMajoExo; }
            set 
            { 
                if (value != private_bHrCompMajoExo) 
                {
                    private_bHrCompMajoExo = value;
                    AjouteHistoriqueModification("private_bHrCompMajoExo");
                }
            } 
        }

        [BRIDATOAttributRubriqueBdd("RRP_COMMENT_HEURES_BUL", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NE_RIEN_METTRE, true, false, 55, 45)]
        private string private_sCommentHeuresBul = "";
        /// <summary>Propriété sCommentHeuresBul (si différent, ajouter l'enregistrement à la table des 'enregistrements modifiés')</summary>
        public string sCommentHeuresBul
        {
            get { return private_sCommentHeuresBul; }
            set
            {
                // Null becomes an empty string before the comparison.
                if (string.IsNullOrEmpty(value)) { value = ""; }
                if (value != private_sCommentHeuresBul)
                {
                    // Cut to the 45-character column length.
                    if(!string.IsNullOrEmpty(value) && value.Length > 45) { value = value.Substring(0, 45); }
                    private_sCommentHeuresBul = value;
                    AjouteHistoriqueModification("private_sCommentHeuresBul");
                }
            }
        }
        
        /// <summary>
        /// Net taxable pay, the withholding base and the withholding rate are nullable, so a
        /// missing amount is never read as 0.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("RRP_R_REM_NETTE_FISC", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.INVALID_DOUBLE, true, true, 58, 0)]
        private double? private_rRemNetteFisc;
        /// <summary>Propriété rRemNetteFisc (si différent, ajouter l'enregistrement à la table des 'enregistrements modifiés')</summary>
        public double? rRemNetteFisc 
        { 
            get { return private_rRemNetteFisc; }
            set
            {
                if (value != private_rRemNetteFisc)
                {
                    private_rRemNetteFisc = value;
                    AjouteHistoriqueModification("private_rRemNetteFisc");
                }
            }
        }

        [BRIDATOAttributRubriqueBdd("RRP_R_REM_SOUMIS_PAS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.INVALID_DOUBLE, true, true, 58, 0)]
        private double? private_rRemSoumisPas;
        /// <summary>Propriété rRemSoumisPas (si différent, ajouter l'enregistrement à la table des 'enregistrements modifiés')</summary>
        public double? rRemSoumisPas 
        { 
            get { return private_rRemSoumisPas; }
            set
            {
                if (value != private_rRemSoumisPas)
                {
                    private_rRemSoumisPas = value;
                    AjouteHistoriqueModification("private_rRemSoumisPas");
                }
            }
        }

        [BRIDATOAttributRubriqueBdd("RRP_R_TAUX_PAS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.INVALID_DOUBLE, true, true, 58, 0)]
        private double? private_rTauxPas;
        /// <summary>Propriété rTauxPas (si différent, ajouter l'enregistrement à la table des 'enregistrements modifiés')</summary>
        public double? rTauxPas 
        { 
            get { return private_rTauxPas; }
            set
            {
                if (value != private_rTauxPas)
                {
                    private_rTauxPas = value;
                    AjouteHistoriqueModification("private_rTauxPas");
                }
            }
        }

        [BRIDATOAttributRubriqueBdd("RRP_NOM", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NE_RIEN_METTRE, true, false, 146, 45)]
        private string private_sNom = "";
        /// <summary>Propriété sNom (si différent, ajouter l'enregistrement à la table des 'enregistrements modifiés')</summary>
        public string sNom
        {
            get { return private_sNom; }
            set
            {
                // Null becomes an empty string before the comparison.
                if (string.IsNullOrEmpty(value)) { value = ""; }
                if (value != private_sNom)
                {
                    // Cut to the 45-character column length.
                    if(!string.IsNullOrEmpty(value) && value.Length > 45) { value = value.Substring(0, 45); }
                    private_sNom = value;
                    AjouteHistoriqueModification("private_sNom");
                }
            }
        }

        [BRIDATOAttributRubriqueBdd("RRP_COMMENTAIRE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NE_RIEN_METTRE, true, false, 146, 255)]
        private string private_sCommentaire = "";
        /// <summary>Propriété sCommentaire (si différent, ajouter l'enregistrement à la table des 'enregistrements modifiés')</summary>
        public string sCommentaire
        {
            get { return private_sCommentaire; }
            set
            {
                // Null becomes an empty string before the comparison.
                if (string.IsNullOrEmpty(value)) { value = ""; }
                if (value != private_sCommentaire)
                {
                    // The comment column is longer, so values are cut at 255 characters rather
                    // than 45.
                    if(!string.IsNullOrEmpty(value) && value.Length > 255) { value = value.Substring(0, 255); }
                    private_sCommentaire = value;
                    AjouteHistoriqueModification("private_sCommentaire");
                }
            }
        }

        /// <summary>
        /// Non-nullable. When no parent is set, the value is 0, which matches the "0" default in
        /// the attribute.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("RRP_I_ID_PARENT", false, "0", true, false, 154, 0)]
        private int private_iIdParent = 0;
        /// <summary>Propriété iIdParent (si différent, ajouter l'enregistrement à la table des 'enregistrements modifiés')</summary>
        public int iIdParent 
        { 
            get { return private_iIdParent; }
            set 
            { 
                if (value != private_iIdParent) 
                {
                    private_iIdParent = value;
                    AjouteHistoriqueModification("private_iIdParent");
                }
            } 
        }

        /// <summary>
        /// Unlike the other hour counts, absence hours are non-nullable and start at 0.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("RRP_R_NB_HR_ABS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NE_RIEN_METTRE, true, false, 187, 0)]
        private double private_rNbHabs = 0;
        /// <summary>Propriété rNbHabs (si différent, ajouter l'enregistrement à la table des 'enregistrements modifiés')</summary>
        public double rNbHabs 
        { 
            get { return private_rNbHabs; }
            set 
            { 
                if (value != private_rNbHabs) 
                {
                    private_rNbHabs = value;
                    AjouteHistoriqueModification("private_rNbHabs");
                }
            } 
        }

        [BRIDATOAttributRubriqueBdd("RRP_R_NB_HR_ABS_HS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NE_RIEN_METTRE, true, false, 187, 0)]
        private double private_rNbHabsHs = 0;
        /// <summary>Propriété rNbHabsHs (si différent, ajouter l'enregistrement à la table des 'enregistrements modifiés')</summary>
        public double rNbHabsHs 
        { 
            get { return private_rNbHabsHs; }
            set 
            { 
                if (value != private_rNbHabsHs) 
                {
                    private_rNbHabsHs = value;
                    AjouteHistoriqueModification("private_rNbHabsHs");
                }
            } 
        }

        [BRIDATOAttributRubriqueBdd("RRP_B_ANNULATION_AT", false, "false", true, false, 201, 0)]
        private bool private_bAnnulationAt = false;
        /// <summary>Propriété bAnnulationAt (si différent, ajouter l'enregistrement à la table des 'enregistrements modifiés')</summary>
        public bool bAnnulationAt 
        { 
            get { return private_bAnnulationAt; }
            set 
            { 
                if (value != private_bAnnulationAt) 
                {
                    private_bAnnulationAt = value;
                    AjouteHistoriqueModification("private_bAnnulationAt");
                }
            } 
        }
        
       
#region Constructeurs 
        /// <summary>Initialise un nouvel enregistrement</summary>
        public BRIDATOEnrRegul_rappel_paie() { }
#endregion 
      
#region Méthodes 
        /// <summary>Donne le type BRIDATOTable associée à l'BRIDATOEnregistrement</summary>
        /// <returns>Le type BRIDATOTable associée à l'BRIDATOEnregistrement (Nothing par défaut)</returns>
        public override Type getTypeBRIDATOTable()
        {
            // Links this record type to its table class, BRIDATOTableRegul_rappel_paie.
            return typeof(BRIDATOTableRegul_rappel_paie);
        }

        /// <summary>Méthode toString de l'enregistrement, on retourne la valeur de la clé primaire</summary>
        public override string ToString()
        {
            // Returns only the primary key. For example, a record with idId 12 gives "12".
            return private_idId.ToString();
        }
#endregion 
        
    }
#endregion 
    
#region Table 

    /// <summary>Représente la table REGUL_RAPPEL_PAIE_ADHESION</summary>
    class BRIDATOTableRegul_rappel_paie_adhesion : BRIDATOTable<BRIDATOEnrRegul_rappel_paie_adhesion> 
    {
      
#region Constantes 
        /// <summary>Rubrique RRPA_ID</summary>
        private const string RRPA_ID = "RRPA_ID";
        /// <summary>Rubrique ADH_ID</summary>
        private const string ADH_ID = "ADH_ID";
        /// <summary>Rubrique RRP_ID</summary>
        private const string RRP_ID = "RRP_ID";
        /// <summary>Rubrique RRPA_B_ANNULER</summary>
        private const string RRPA_B_ANNULER = "RRPA_B_ANNULER";
#endregion 

        /// <summary>
        /// A second instance of this same table, used for lookups before a delete. It is created on
        /// demand by GetTableInterne.
        /// </summary>
        private BRIDATOTableRegul_rappel_paie_adhesion tableInterne;
      
#region Constructeurs 
        /// <summary>Constructeur avec paramètre de connexion (non public)</summary>
        /// <param name="bddcnx">Connexion à la base de donnée</param>
        internal BRIDATOTableRegul_rappel_paie_adhesion(BRIDATOBddCnx bddcnx, bool barchive = false) : base(bddcnx, barchive){}
        
        /// <summary>Constructeur avec paramètre de connexion</summary>
        /// <param name="bddcnx">Connexion à la base de donnée</param>
        public BRIDATOTableRegul_rappel_paie_adhesion(BRIDATOBddCnx bddcnx) : base(bddcnx){}
#endregion 
        
        protected override Type getTypeEnregistrement()
        {
            return typeof(BRIDATOEnrRegul_rappel_paie_adhesion);
        }

        /// <summary>
        /// Fonction non utilisable,utiliser RecupererTous
        /// </summary>
        [Obsolete("ne pas utiliser cette propriété en dehors de la classe elle-même")]
        public new BRIDATOEnrRegul_rappel_paie_adhesion[] enregistrements 
        { 
            get 
            { 
                // Always sorted by idId in ascending order, whatever order the records were loaded
                // in.
                return base.enregistrements.OrderBy(enr => enr.idId).ToArray();
            }
        }

        /// <summary>
        /// Remplace la méthode SQLSelectEnregistrements
        /// </summary>
        [Obsolete("Utiliser la méthode RecupererParFiltre")]
        public new int SQLSelectEnregistrements(BRIDATOEnrRegul_rappel_paie_adhesion[] enrsFiltre, string psOrderBy = "", string psLimit = "")
        {
            return base.SQLSelectEnregistrements(enrsFiltre, psOrderBy, psLimit);
        }

        /// <summary>Remplace la méthode recupAll</summary>
        [Obsolete("Utiliser la méthode RecupererTous")]
        public new void recupAll()
        {
            base.recupAll();
        }
        
        /// <summary>Récupère tous les enregistrements dans la table</summary>
        /// <returns>Un tableau des BRIDATOEnrRegul_rappel_paie_adhesion</returns>
        public BRIDATOEnrRegul_rappel_paie_adhesion[] RecupererTous()
        {
            // Goes straight to base.recupAll, so it avoids the obsolete override.
            base.recupAll();
            return enregistrements;
        }
       
        /// <summary>Récupère les enregistrements correspondant à un filtre</summary>
        /// <param name="enrsFiltre">Le filtre à utiliser sur la recherche</param>
        /// <returns>Le tableau des enregistrements trouvés correspondant au filtre</returns>
        public BRIDATOEnrRegul_rappel_paie_adhesion[] RecupererParFiltre(params BRIDATOEnrRegul_rappel_paie_adhesion[] enrsFiltre)
        {
            return RecupererParFiltre(enrsFiltre, string.Empty, string.Empty);
        }

        /// <summary>Récupère les enregistrements correspondant à un filtre</summary>
        /// <param name="enrsFiltre">Liste des enregistrements filtré</param>
        /// <param name="psOrderBy">Ordre du tri</param>
        /// <param name="psLimit">Ajuste la limitation du nombre d'enregistrements</param>
        /// <returns>Le tableau des enregistrements trouvés correspondant au filtre</returns>
        public BRIDATOEnrRegul_rappel_paie_adhesion[] RecupererParFiltre(IEnumerable<BRIDATOEnrRegul_rappel_paie_adhesion> enrsFiltre, string psOrderBy, string psLimit = "")
        {
            // A null or empty filter returns an empty array and sends no query. Without this
            // check, an empty filter could match every row.
            if (enrsFiltre == null || !enrsFiltre.Any())
            {
                return new BRIDATOEnrRegul_rappel_paie_adhesion[0];
            }

            base.SQLSelectEnregistrements(enrsFiltre.ToArray(), psOrderBy, psLimit);
            // Never returns null to the caller.
            return enregistrements ?? new BRIDATOEnrRegul_rappel_paie_adhesion[0];
        }

        /// <summary>Récupère tous les enregistrements dans la table correspondant à une condition</summary>
        /// <returns>Un tableau des BRIDATOEnrRegul_rappel_paie_adhesion</returns>
        public BRIDATOEnrRegul_rappel_paie_adhesion[] RecupererParCondition(string condition)
        {
            // The condition is passed to SQL as written, with no order and no limit.
            base.SQLSelectEnregistrements(condition,"","");
            return enregistrements;
        }
        
        /// <summary>
        /// Récupère les enregistrements par RRPA_ID
        /// </summary>
        /// <param name="cles">Les valeurs des clé primaires à rechercher</param>
        /// <returns>le tableau des enregistrements trouvés</returns>
        public BRIDATOEnrRegul_rappel_paie_adhesion[] RecupererParListeCles(IEnumerable<int> cles)
        {
            // This check is required. With no keys, sListeCles stays "" and Substring(1) on it
            // would throw.
            if (cles == null || !cles.Any())
            {
                return new BRIDATOEnrRegul_rappel_paie_adhesion[0];
            }

            string sListeCles = "";
            foreach(int cle in cles)
            {
                // Each key is prefixed with a comma. For example, keys {3, 7} build ",3,7".
                sListeCles += "," + cle.ToString();
            }
            // Removes the leading comma, so {3, 7} gives "(TABLE.RRPA_ID IN (3,7))", with the
            // table name taken from getNomTable. Duplicate keys are repeated in the list.
            return RecupererParCondition("(" + base.getNomTable() + ".RRPA_ID IN (" + sListeCles.Substring(1) + "))");
        }

        /// <summary>
        /// Récupère les enregistrements par ADH_ID
        /// </summary>
        /// <param name="cles">Les valeurs des clé primaires à rechercher</param>
        /// <returns>le tableau des enregistrements trouvés</returns>
        public BRIDATOEnrRegul_rappel_paie_adhesion[] RecupererParAdhesions(IEnumerable<int> cles)
        {
            // Empty or null input returns an empty array, which avoids Substring(1) on "".
            if (cles == null || !cles.Any())
            {
                return new BRIDATOEnrRegul_rappel_paie_adhesion[0];
            }

            string sListeCles = "";
            foreach(int cle in cles)
            {
                sListeCles += "," + cle.ToString();
            }
            // Builds "(TABLE.ADH_ID IN (a,b,...))" in the same way as the key lookup.
            return RecupererParCondition("(" + base.getNomTable() + ".ADH_ID IN (" + sListeCles.Substring(1) + "))");
        }

        /// <summary>
        /// Récupère les enregistrements par ADH_ID
        /// </summary>
        /// <param name="cle">La valeur de la clé primaire à rechercher</param>
        /// <returns>le tableau des enregistrements trouvés</returns>
        public BRIDATOEnrRegul_rappel_paie_adhesion[] RecupererParAdhesion(int cle)
        {
            return RecupererParAdhesions(new int []{ cle });
        }

        /// <summary>
        /// Récupère les enregistrements par RRP_ID
        /// </summary>
        /// <param name="cles">Les valeurs des clé primaires à rechercher</param>
        /// <returns>le tableau des enregistrements trouvés</returns>
        public BRIDATOEnrRegul_rappel_paie_adhesion[] RecupererParRegul_rappel_paies(IEnumerable<int> cles)
        {
            // Empty or null input returns an empty array, which avoids Substring(1) on "".
            if (cles == null || !cles.Any())
            {
                return new BRIDATOEnrRegul_rappel_paie_adhesion[0];
            }

            string sListeCles = "";
            foreach(int cle in cles)
            {
                sListeCles += "," + cle.ToString();
            }
            // Builds "(TABLE.RRP_ID IN (a,b,...))" in the same way as the key lookup.
            return RecupererParCondition("(" + base.getNomTable() + ".RRP_ID IN (" + sListeCles.Substring(1) + "))");
        }

        /// <summary>
        /// Récupère les enregistrements par RRP_ID
        /// </summary>
        /// <param name="cle">La valeur de la clé primaire à rechercher</param>
        /// <returns>le tableau des enregistrements trouvés</returns>
        public BRIDATOEnrRegul_rappel_paie_adhesion[] RecupererParRegul_rappel_paie(int cle)
        {
            return RecupererParRegul_rappel_paies(new int []{ cle });
        }

        /// <summary>
        /// Supprime les enregistrements par ADH_ID
        /// </summary>
        /// <param name="cles">Les valeurs ADH_ID des enregistrements</param>
        /// <returns>True si la suppression est ok</returns>
        public bool DeleteEnregistrementsParAdhesions(IEnumerable<int> cles)
        {
            // Having nothing to delete counts as success.
            if (cles == null || !cles.Any())
            {
                return true;
            }

            // One filter record is built per ADH_ID. RecupererParFiltre handles several filter
            // records in one call.
            List<BRIDATOEnrRegul_rappel_paie_adhesion> filtres = new List<BRIDATOEnrRegul_rappel_paie_adhesion>(cles.Count());
            foreach (int cle in cles)
            {
                BRIDATOEnrRegul_rappel_paie_adhesion filtre = new BRIDATOEnrRegul_rappel_paie_adhesion { idAdh = int.MinValue };
                filtre.idAdh = cle;
                filtres.Add(filtre);
            }
            // The matching rows are looked up through the separate instance from GetTableInterne,
            // not through this one.
            BRIDATOEnrRegul_rappel_paie_adhesion[] enrs = GetTableInterne().RecupererParFiltre(filtres.ToArray());
            // No matching rows counts as success, and no delete is issued.
            if (enrs.Length == 0)
            {
                return true;
            }

			return DeleteEnregistrements(enrs);
        }

        /// <summary>
        /// Supprime les enregistrements par ADH_ID
        /// </summary>
        /// <param name="cle">La valeur ADH_ID des enregistrements</param>
        /// <returns>True si la suppression est ok</returns>
        public bool DeleteEnregistrementsParAdhesion(int cle)
        {
            return DeleteEnregistrementsParAdhesions(new int[]{ cle });
        }

        /// <summary>
        /// Supprime les enregistrements par RRP_ID
        /// </summary>
        /// <param name="cles">Les valeurs RRP_ID des enregistrements</param>
        /// <returns>True si la suppression est ok</returns>
        public bool DeleteEnregistrementsParRegul_rappel_paies(IEnumerable<int> cles)
        {
            // Having nothing to delete counts as success.
            if (cles == null || !cles.Any())
            {
                return true;
            }

            List<BRIDATOEnrRegul_rappel_paie_adhesion> filtres = new List<BRIDATOEnrRegul_rappel_paie_adhesion>(cles.Count());
            foreach (int cle in cles)
            {
                BRIDATOEnrRegul_rappel_paie_adhesion filtre = new BRIDATOEnrRegul_rappel_paie_adhesion();
                // Only the RRP_ID is set on each filter record, so only that column filters the
                // search.
                filtre.idRrp = cle;
                filtres.Add(filtre);
            }
            // The matching rows are looked up through the separate instance from GetTableInterne,
            // not through this one.
            BRIDATOEnrRegul_rappel_paie_adhesion[] enrs = GetTableInterne().RecupererParFiltre(filtres.ToArray());
            if (enrs.Length == 0)
            {
                return true;
            }

			return DeleteEnregistrements(enrs);
        }

        /// <summary>
        /// Supprime les enregistrements par RRP_ID
        /// </summary>
        /// <param name="cle">La valeur RRP_ID des enregistrements</param>
        /// <returns>True si la suppression est ok</returns>
        public bool DeleteEnregistrementsParRegul_rappel_paie(int cle)
        {
            return DeleteEnregistrementsParRegul_rappel_paies(new int[]{ cle });
        }
        
        private BRIDATOTableRegul_rappel_paie_adhesion GetTableInterne()
        {
            // The cached instance is rebuilt if this table's connection has changed since it was
            // created, so lookups always use the current connection.
            if(this.tableInterne == null || this.tableInterne.cnx != cnx)
            {
                this.tableInterne = new BRIDATOTableRegul_rappel_paie_adhesion(this.cnx);
            }
            return this.tableInterne;
        }

        /// <summary>
        /// Supprime un enregistrement dans la table
        /// </summary>
        /// <param name="enregistrement">L'enregistrement à supprimé</param> 
        /// <returns>True si ok</returns>
        public override bool DeleteEnregistrement(BRIDATOEnrRegul_rappel_paie_adhesion enregistrement)
        {
            // A null record counts as a successful delete.
            if (enregistrement == null)
            {
                return true;
            }
            // Goes through DeleteEnregistrements, so single deletes and bulk deletes follow the
            // same path.
            return DeleteEnregistrements(new BRIDATOEnrRegul_rappel_paie_adhesion[] { enregistrement });
        }

        /// <summary>
        /// Supprime un enregistrement dans la table
        /// </summary>
        /// <param name="clePrimaire">La clé primaire de l'enregistrement à supprimé</param> 
        /// <returns>True si ok</returns>
        public override bool DeleteEnregistrement(object clePrimaire)
        {
            // Loads the record by its key on the separate instance. A key that is not found counts
            // as success.
            BRIDATOEnrRegul_rappel_paie_adhesion enr = GetTableInterne().SelectUnEnregistrement(clePrimaire);
            if (enr == null)
            {
                return true;
            }
            return this.DeleteEnregistrement(enr);
        }

        /// <summary>Supprime les enregistrements dans la table</summary>
        /// <param name="enrs">Le tableau des enregistrements à supprimé</param>
        /// <returns>True si ok</returns>
        public override bool DeleteEnregistrements(BRIDATOEnrRegul_rappel_paie_adhesion[] enrs)
        {
            // An empty or null array returns true without calling the base delete.
            if(enrs == null || !enrs.Any())
            {
                return true;
            }

            return base.DeleteEnregistrements(enrs);
        }

        /// <summary>Supprime les enregistrements dans la table correspondant à une condition</summary>
        /// <param name="condition">Condition des enregistrements que l'on souhaite supprimer</param>
        /// <returns>True si ok</returns>
        public override bool DeleteEnregistrements(string condition)
        {
            // The records are loaded first, then deleted through the array overload, so deleting
            // by condition follows the same path as the other deletes.
            BRIDATOEnrRegul_rappel_paie_adhesion [] enrs = RecupererParCondition(condition);
            if (!enrs.Any())
            {
                return true;
            }

            return DeleteEnregistrements(enrs);
        }
        
        /// <summary>
        /// Méthode de comptage d'enregistrement
        /// </summary>
        public int Compter(IEnumerable<BRIDATOEnrRegul_rappel_paie_adhesion> enrsFiltre = null)
        {
            string sCondition = "";
            // With a null filter the condition stays "", and SQLCompte is given no condition.
            if (enrsFiltre != null)
            {
                foreach (BRIDATOEnrRegul_rappel_paie_adhesion enrFiltre in enrsFiltre)
                {
                    // Each filter record becomes one condition in parentheses, and the conditions
                    // are joined with OR. For example, two filters give "(f1) OR (f2)".
                    sCondition = outilSQL.ajouteCondition(sCondition, "(" + this.cnx.construitConditionFiltre(this.shema, enrFiltre) + ")", "OR");
                }
            }
            return SQLCompte(sCondition);
        }

        /// <summary>
        /// Donne la clé primaire maximum de la table REGUL_RAPPEL_PAIE_ADHESION
        /// </summary>
        public int MaxClePrimaire()
        {
            // SQLMaximum returns a decimal. It is truncated toward zero, then cast to int, so 41.9
            // gives 41.
            return (int)decimal.Truncate(this.SQLMaximum(RRPA_ID));
        }
    }
#endregion 
       
}

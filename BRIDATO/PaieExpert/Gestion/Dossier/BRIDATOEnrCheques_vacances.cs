using BRIDATO.SQL;
using System;

namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    //------------------------------------------------
    //CLASSE BRIDATOEnrCheques_vacances 
    //table correspondant à : CHEQUES_VACANCES
    //------------------------------------------------
    [BRIDATOAttributTableBdd("CHEQUES_VACANCES", false, false)]
    public class BRIDATOEnrCheques_vacances : BRIDATOEnr
    {

        //-- Liste des déclarations de rubriques
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("CV_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.OBLIGATOIRE, true, false, 136, 0)] // Identifiant de la clé primaire. 
        private int private_idId;
        /// <summary>
        /// Amount and rate columns are nullable; null means no value and is a different state from
        /// 0.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("CV_R_MTT_TOT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, true, 136, 0)] // Montant total des CV 
        private System.Nullable<double> private_rMttTot;
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("CV_R_TX_INF_PMSS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, true, 136, 0)] // Taux < PMSS 
        private System.Nullable<double> private_rTxInfPmss;
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("CV_R_MTT_INF_PMSS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, true, 136, 0)] // Montant total < PMSS 
        private System.Nullable<double> private_rMttInfPmss;
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("CV_R_TX_SUPP_PMSS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, true, 136, 0)] // Taux >= PMSS 
        private System.Nullable<double> private_rTxSuppPmss;
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("CV_R_MTT_SUPP_PMSS", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, true, 136, 0)] // Montant total >= PMSS 
        private System.Nullable<double> private_rMttSuppPmss;
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("CV_R_MTT_PART", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.NULL, true, true, 136, 0)] // Montant part Employeur 
        private System.Nullable<double> private_rMttPart;
        /// <summary>
        /// REG_ID is required and is the key used by the deletes by rule.
        /// </summary>
        [BRIDATO.SQL.BRIDATOAttributRubriqueBdd("REG_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.OBLIGATOIRE, true, false, 136, 0)] // Id de la règle 
        private int private_idReg;

        //--------------------------------------------
        // constructeur d'enregistrement 
        // permet d'initialiser les objets contenus dans l'enregistrement
        // (les chaines de caractère en particulier)
        //--------------------------------------------
        public BRIDATOEnrCheques_vacances()
        {

        } //--------------------------------------------
          // Propriété getTypeBRIDATOTable
          // permet de renvoyer le type de la Classe BRIDATOTable associée à l'enregistrement
          // @return : type de la Classe BRIDATOTable
          //--------------------------------------------
        public override Type getTypeBRIDATOTable()
        {
            // Links the record type back to its table class; it must stay in step with
            // getTypeEnregistrement on the table.
            return typeof(BRIDATOTableCheques_vacances);
        }

        //--------------------------------------------
        // méthode 	ToString qui surcharge celle de la classe Object 
        //  permet de renvoyer l'enregistrement sous forme de chaine de caractère
        //
        // @return : idId
        //--------------------------------------------
        public override string ToString()
        {
            // The text form is the primary key alone.
            return this.private_idId.ToString();
        }

        //--------------------------------------------
        // Propriété repérée : idId
        // Identifiant : integer, [1..11], obligatoire
        // Clé primaire.
        //--------------------------------------------
        public int idId
        {
            get
            {
                return private_idId;
            }
            set
            {
                // A change is recorded only when the value differs, so setting an unchanged value
                // does not mark the record as modified.
                if (value != this.private_idId)
                {
                    private_idId = value;
                    this.AjouteHistoriqueModification("private_idId");
                }
            }
        }
        //--------------------------------------------
        // Propriété repérée : rMttTot
        // Nombre réel : float, facultatif
        // Montant total des CV.
        //--------------------------------------------
        public System.Nullable<double> rMttTot
        {
            get
            {
                return private_rMttTot;
            }
            set
            {
                // Nullable comparison: null versus 0 counts as a change, and so does 0 versus
                // null.
                if (value != this.private_rMttTot)
                {
                    private_rMttTot = value;
                    this.AjouteHistoriqueModification("private_rMttTot");
                }
            }
        }
        //--------------------------------------------
        // Propriété repérée : rTxInfPmss
        // Nombre réel : float, facultatif
        // Taux < PMSS.
        //--------------------------------------------
        public System.Nullable<double> rTxInfPmss
        {
            get
            {
                return private_rTxInfPmss;
            }
            set
            {
                // A rate is stored as given, with no range check.
                if (value != this.private_rTxInfPmss)
                {
                    private_rTxInfPmss = value;
                    this.AjouteHistoriqueModification("private_rTxInfPmss");
                }
            }
        }
        //--------------------------------------------
        // Propriété repérée : rMttInfPmss
        // Nombre réel : float, facultatif
        // Montant total < PMSS.
        //--------------------------------------------
        public System.Nullable<double> rMttInfPmss
        {
            get
            {
                return private_rMttInfPmss;
            }
            set
            {
                // The amount below PMSS and the amount at or above PMSS are stored separately;
                // nothing here checks their sum against rMttTot.
                if (value != this.private_rMttInfPmss)
                {
                    private_rMttInfPmss = value;
                    this.AjouteHistoriqueModification("private_rMttInfPmss");
                }
            }
        }
        //--------------------------------------------
        // Propriété repérée : rTxSuppPmss
        // Nombre réel : float, facultatif
        // Taux >= PMSS.
        //--------------------------------------------
        public System.Nullable<double> rTxSuppPmss
        {
            get
            {
                return private_rTxSuppPmss;
            }
            set
            {
                if (value != this.private_rTxSuppPmss)
                {
                    private_rTxSuppPmss = value;
                    this.AjouteHistoriqueModification("private_rTxSuppPmss");
                }
            }
        }
        //--------------------------------------------
        // Propriété repérée : rMttSuppPmss
        // Nombre réel : float, facultatif
        // Montant total >= PMSS.
        //--------------------------------------------
        public System.Nullable<double> rMttSuppPmss
        {
            get
            {
                return private_rMttSuppPmss;
            }
            set
            {
                if (value != this.private_rMttSuppPmss)
                {
                    private_rMttSuppPmss = value;
                    this.AjouteHistoriqueModification("private_rMttSuppPmss");
                }
            }
        }
        //--------------------------------------------
        // Propriété repérée : rMttPart
        // Nombre réel : float, facultatif
        // Montant part Employeur.
        //--------------------------------------------
        public System.Nullable<double> rMttPart
        {
            get
            {
                return private_rMttPart;
            }
            set
            {
                // Stored as given; nothing here checks it against the total.
                if (value != this.private_rMttPart)
                {
                    private_rMttPart = value;
                    this.AjouteHistoriqueModification("private_rMttPart");
                }
            }
        }
        //--------------------------------------------
        // Propriété repérée : idReg
        // Id de la règle : i_ent, [1...11], obligatoire
        // Id de la règle.
        //--------------------------------------------
        public int idReg
        {
            get
            {
                return private_idReg;
            }
            set
            {
                // Filters by rule build records that set only this field.
                if (value != this.private_idReg)
                {
                    private_idReg = value;
                    this.AjouteHistoriqueModification("private_idReg");
                }
            }
        }




    }

}

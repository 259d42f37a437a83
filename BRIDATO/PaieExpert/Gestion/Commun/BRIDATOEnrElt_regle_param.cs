using System;
using BRIDATO.SQL;


namespace BRIDATO.PaieExpert.Gestion.Commun
{
	/// <summary>
	/// Enregistrement table ELT_REGLE_PARAM
	/// </summary>
	[BRIDATOAttributTableBdd("ELT_REGLE_PARAM", false, false)]
	public class BRIDATOEnrElt_regle_param : BRIDATOEnr
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		public BRIDATOEnrElt_regle_param()
		{

		}

        /// <summary>
        /// Renvoi le type de la table
        /// </summary>
        /// <returns></returns>
        public override Type getTypeBRIDATOTable()
        {
            // Pairs this record with BRIDATOTableElt_regle_param.
            return typeof(BRIDATOTableElt_regle_param);
        }

        /// <summary>
        /// ToString sur l'enregistrement
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Shows the ERP_ID key. A record not yet numbered shows "0".
            return private_idId.ToString();
        }


		#region Rubriques
		
        /// <summary>
        /// Rubrique Elt_regle_param.idId
        /// </summary>
        [BRIDATOAttributRubriqueBdd("ERP_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.String, true, false, 12, 0)]
		private int private_idId;

        /// <summary>
        /// Getter/Setter de idId
        /// </summary>
        public int idId
        {
            get { return private_idId; }
            set
            {
                // A change is recorded only when the value differs. The history entry names the
                // private field.
                if (value != private_idId)
                {
                    private_idId = value;
                    AjouteHistoriqueModification("private_idId");
                }
            }
        }

        /// <summary>
        /// Rubrique Elt_regle_param.idReg
        /// </summary>
        [BRIDATOAttributRubriqueBdd("REG_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, true, 12, 0)]
		private int? private_idReg = null;

        /// <summary>
        /// Getter/Setter de idReg
        /// </summary>
        public int? idReg
        {
            get { return private_idReg; }
            set
            {
                // REG_ID is nullable here, while it is a plain int in BRIDATOEnrElt_regle_calcul.
                // Going between null and a number is logged.
                if (value != private_idReg)
                {
                    private_idReg = value;
                    AjouteHistoriqueModification("private_idReg");
                }
            }
        }

        /// <summary>
        /// Rubrique Elt_regle_param.rValeusaisie
        /// </summary>
        [BRIDATOAttributRubriqueBdd("ERP_R_VALEUR_SAISIE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, true, 12, 0)]
		private double? private_rValeusaisie = null;

        /// <summary>
        /// Getter/Setter de rValeusaisie
        /// </summary>
        public double? rValeusaisie
        {
            get { return private_rValeusaisie; }
            set
            {
                // A NaN value never equals itself, so assigning NaN is logged every time. Null to
                // null is not logged.
                if (value != private_rValeusaisie)
                {
                    private_rValeusaisie = value;
                    AjouteHistoriqueModification("private_rValeusaisie");
                }
            }
        }

        /// <summary>
        /// Rubrique Elt_regle_param.sGriCode
        /// </summary>
        [BRIDATOAttributRubriqueBdd("GRI_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.String, true, false, 12, 45)]
		private string private_sGriCode = "";

        /// <summary>
        /// Getter/Setter de sGriCode
        /// </summary>
        public string sGriCode
        {
            get { return private_sGriCode; }
            set
            {
                // Null becomes "" before the comparison.
                if (value == null)
                    value = "";
        
                if (value != private_sGriCode)
                {
                    // Here GRI_CODE is cut to 45 characters, while BRIDATOEnrElt_composant cuts
                    // it to 16. A code between 17 and 45 characters is kept whole here but cut
                    // short there.
                    if ((value != "") && (value.Length > 45))
                        value = value.Substring(0, 45);
                    
                    private_sGriCode = value;
                    AjouteHistoriqueModification("private_sGriCode");
                }
            }
        }

        /// <summary>
        /// Rubrique Elt_regle_param.idRef
        /// </summary>
        [BRIDATOAttributRubriqueBdd("REF_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, true, 12, 0)]
		private int? private_idRef = null;

        /// <summary>
        /// Getter/Setter de idRef
        /// </summary>
        public int? idRef
        {
            get { return private_idRef; }
            set
            {
                // Going between null and a number is logged as a change.
                if (value != private_idRef)
                {
                    private_idRef = value;
                    AjouteHistoriqueModification("private_idRef");
                }
            }
        }

        /// <summary>
        /// Rubrique Elt_regle_param.bUtile
        /// </summary>
        [BRIDATOAttributRubriqueBdd("ERP_B_UTILE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.String, true, false, 12, 0)]
		private bool private_bUtile = false;

        /// <summary>
        /// Getter/Setter de bUtile
        /// </summary>
        public bool bUtile
        {
            get { return private_bUtile; }
            set
            {
                // Only a real flip between true and false is logged.
                if (value != private_bUtile)
                {
                    private_bUtile = value;
                    AjouteHistoriqueModification("private_bUtile");
                }
            }
        }

        /// <summary>
        /// Rubrique Elt_regle_param.sEltVar
        /// </summary>
        [BRIDATOAttributRubriqueBdd("ERP_ELT_VAR", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.String, true, false, 12, 10)]
		private string private_sEltVar = "";

        /// <summary>
        /// Getter/Setter de sEltVar
        /// </summary>
        public string sEltVar
        {
            get { return private_sEltVar; }
            set
            {
                // Null becomes "" before the comparison.
                if (value == null)
                    value = "";
        
                if (value != private_sEltVar)
                {
                    // Cuts the text to 10 characters, the width declared for ERP_ELT_VAR.
                    if ((value != "") && (value.Length > 10))
                        value = value.Substring(0, 10);
                    
                    private_sEltVar = value;
                    AjouteHistoriqueModification("private_sEltVar");
                }
            }
        }


        #endregion
    }
}

/*
 * Holds one row of the ELT_REGLE_CALCUL table as a BRIDATOEnr record. Each private field carries a
 * BRIDATOAttributRubriqueBdd attribute naming its column, and a public property stands in front of
 * it. The columns are integer ids, nullable numbers and boolean flags, and none of them is a
 * string, so no setter normalises or cuts its value. Every setter stores a value and calls
 * AjouteHistoriqueModification with the field's name only when the value differs from the stored
 * one. getTypeBRIDATOTable pairs the record with BRIDATOTableElt_regle_calcul, and ToString shows
 * the ELT_ID value.
 */
using System;
using BRIDATO.SQL;


namespace BRIDATO.PaieExpert.Gestion.Commun
{
	/// <summary>
	/// Enregistrement table ELT_REGLE_CALCUL
	/// </summary>
	[BRIDATOAttributTableBdd("ELT_REGLE_CALCUL", false, false)]
	public class BRIDATOEnrElt_regle_calcul : BRIDATOEnr
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		public BRIDATOEnrElt_regle_calcul()
		{

		}

        /// <summary>
        /// Renvoi le type de la table
        /// </summary>
        /// <returns></returns>
        public override Type getTypeBRIDATOTable()
        {
            // Pairs this record with BRIDATOTableElt_regle_calcul.
            return typeof(BRIDATOTableElt_regle_calcul);
        }

        /// <summary>
        /// ToString sur l'enregistrement
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The text is the ELT_ID column, which here is read through idId. A record with no id
            // assigned shows "0".
            return private_idId.ToString();
        }


		#region Rubriques
		
        /// <summary>
        /// Rubrique Elt_regle_calcul.idId
        /// </summary>
        [BRIDATOAttributRubriqueBdd("ELT_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.String, true, false, 1, 0)]
		private int private_idId;

        /// <summary>
        /// Getter/Setter de idId
        /// </summary>
        public int idId
        {
            get { return private_idId; }
            set
            {
                // Assigning the same ELT_ID again leaves the record untouched. A different id is
                // stored before AjouteHistoriqueModification is called.
                if (value != private_idId)
                {
                    private_idId = value;
                    AjouteHistoriqueModification("private_idId");
                }
            }
        }

        /// <summary>
        /// Rubrique Elt_regle_calcul.idReg
        /// </summary>
        [BRIDATOAttributRubriqueBdd("REG_ID", false, "0", true, false, 1, 0)]
		private int private_idReg;

        /// <summary>
        /// Getter/Setter de idReg
        /// </summary>
        public int idReg
        {
            get { return private_idReg; }
            set
            {
                // REG_ID is a plain int in this record, so a missing rule cannot be told apart
                // from rule 0.
                if (value != private_idReg)
                {
                    private_idReg = value;
                    AjouteHistoriqueModification("private_idReg");
                }
            }
        }

        /// <summary>
        /// Rubrique Elt_regle_calcul.iType
        /// </summary>
        [BRIDATOAttributRubriqueBdd("ELT_I_TYPE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, true, 1, 0)]
		private int? private_iType = null;

        /// <summary>
        /// Getter/Setter de iType
        /// </summary>
        public int? iType
        {
            get { return private_iType; }
            set
            {
                // iType is nullable, so null and 0 are different values. Going from null to 0 is
                // stored and reported, while null to null is not.
                if (value != private_iType)
                {
                    private_iType = value;
                    AjouteHistoriqueModification("private_iType");
                }
            }
        }

        /// <summary>
        /// Rubrique Elt_regle_calcul.rCoeff
        /// </summary>
        [BRIDATOAttributRubriqueBdd("ELT_R_COEFF", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, true, 1, 0)]
		private double? private_rCoeff = null;

        /// <summary>
        /// Getter/Setter de rCoeff
        /// </summary>
        public double? rCoeff
        {
            get { return private_rCoeff; }
            set
            {
                // Lifted comparison again applies: null to 1.5 is a change, and 1.5 to 1.5 is not.
                // A NaN coefficient compares unequal to itself, so reassigning NaN is reported
                // each time.
                if (value != private_rCoeff)
                {
                    private_rCoeff = value;
                    AjouteHistoriqueModification("private_rCoeff");
                }
            }
        }

        /// <summary>
        /// Rubrique Elt_regle_calcul.bProrataEs
        /// </summary>
        [BRIDATOAttributRubriqueBdd("ELT_B_PRORATA_ES", false, "false", true, false, 3, 0)]
		private bool private_bProrataEs = false;

        /// <summary>
        /// Getter/Setter de bProrataEs
        /// </summary>
        public bool bProrataEs
        {
            get { return private_bProrataEs; }
            set
            {
                // Each of the three prorata flags starts at false and only reports a switch of
                // value. They are independent; setting one does not touch the others.
                if (value != private_bProrataEs)
                {
                    private_bProrataEs = value;
                    AjouteHistoriqueModification("private_bProrataEs");
                }
            }
        }

        /// <summary>
        /// Rubrique Elt_regle_calcul.bProrataAbs
        /// </summary>
        [BRIDATOAttributRubriqueBdd("ELT_B_PRORATA_ABS", false, "false", true, false, 3, 0)]
		private bool private_bProrataAbs = false;

        /// <summary>
        /// Getter/Setter de bProrataAbs
        /// </summary>
        public bool bProrataAbs
        {
            get { return private_bProrataAbs; }
            set
            {
                // Independent of bProrataEs and bProrataTpsPart. Only a true/false switch of this
                // flag is reported.
                if (value != private_bProrataAbs)
                {
                    private_bProrataAbs = value;
                    AjouteHistoriqueModification("private_bProrataAbs");
                }
            }
        }

        /// <summary>
        /// Rubrique Elt_regle_calcul.bProrataTpsPart
        /// </summary>
        [BRIDATOAttributRubriqueBdd("ELT_B_PRORATA_TPS_PART", false, "false", true, false, 3, 0)]
		private bool private_bProrataTpsPart = false;

        /// <summary>
        /// Getter/Setter de bProrataTpsPart
        /// </summary>
        public bool bProrataTpsPart
        {
            get { return private_bProrataTpsPart; }
            set
            {
                // Like the other two prorata flags, it starts at false and reports only a switch
                // of its own value.
                if (value != private_bProrataTpsPart)
                {
                    private_bProrataTpsPart = value;
                    AjouteHistoriqueModification("private_bProrataTpsPart");
                }
            }
        }

        /// <summary>
        /// Rubrique Elt_regle_calcul.idRefLimMin
        /// </summary>
        [BRIDATOAttributRubriqueBdd("REF_ID_LIM_MIN", false, "0", true, false, 1, 0)]
		private int private_idRefLimMin;

        /// <summary>
        /// Getter/Setter de idRefLimMin
        /// </summary>
        public int idRefLimMin
        {
            get { return private_idRefLimMin; }
            set
            {
                // idRefLimMin is a plain int that reads 0 until assigned. It is not checked
                // against idRefLimMax.
                if (value != private_idRefLimMin)
                {
                    private_idRefLimMin = value;
                    AjouteHistoriqueModification("private_idRefLimMin");
                }
            }
        }

        /// <summary>
        /// Rubrique Elt_regle_calcul.idRefLimMax
        /// </summary>
        [BRIDATOAttributRubriqueBdd("REF_ID_LIM_MAX", false, "0", true, false, 1, 0)]
		private int private_idRefLimMax;

        /// <summary>
        /// Getter/Setter de idRefLimMax
        /// </summary>
        public int idRefLimMax
        {
            get { return private_idRefLimMax; }
            set
            {
                // Any int is accepted. A maximum id that is lower than idRefLimMin is stored as
                // given.
                if (value != private_idRefLimMax)
                {
                    private_idRefLimMax = value;
                    AjouteHistoriqueModification("private_idRefLimMax");
                }
            }
        }

        /// <summary>
        /// Rubrique Elt_regle_calcul.rNepasutiliser1
        /// <br></br>
        /// à ne pas utiliser semble t il ...
        /// </summary>
        [BRIDATOAttributRubriqueBdd("ELT_R_LIMITE_MIN_SAISIE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, true, 1, 0)]
		private double? private_rNepasutiliser1 = null;

        /// <summary>
        /// Getter/Setter de rNepasutiliser1.<br></br>
        /// à ne pas utiliser semble t il ...
        /// </summary>
        public double? rNepasutiliser1
        {
            get { return private_rNepasutiliser1; }
            set
            {
                // Despite the remark on the property, assignments are stored and reported exactly
                // like the other nullable columns. Null to a number counts as a change.
                if (value != private_rNepasutiliser1)
                {
                    private_rNepasutiliser1 = value;
                    AjouteHistoriqueModification("private_rNepasutiliser1");
                }
            }
        }

        /// <summary>
        /// Rubrique Elt_regle_calcul.rNepasutiliser2
        /// <br></br>
        /// à ne pas utiliser semble t il ...
        /// </summary>
        [BRIDATOAttributRubriqueBdd("ELT_R_LIMITE_MAX_SAISIE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.Null, true, true, 1, 0)]
		private double? private_rNepasutiliser2 = null;

        /// <summary>
        /// Getter/Setter de rNepasutiliser2.<br></br>
        /// à ne pas utiliser semble t il ...
        /// </summary>
        public double? rNepasutiliser2
        {
            get { return private_rNepasutiliser2; }
            set
            {
                // Same handling as rNepasutiliser1, applied to the ELT_R_LIMITE_MAX_SAISIE column.
                if (value != private_rNepasutiliser2)
                {
                    private_rNepasutiliser2 = value;
                    AjouteHistoriqueModification("private_rNepasutiliser2");
                }
            }
        }

        /// <summary>
        /// Rubrique Elt_regle_calcul.bLimiteProrataEs
        /// </summary>
        [BRIDATOAttributRubriqueBdd("ELT_B_LIMITE_PRORATA_ES", false, "false", true, false, 3, 0)]
		private bool private_bLimiteProrataEs = false;

        /// <summary>
        /// Getter/Setter de bLimiteProrataEs
        /// </summary>
        public bool bLimiteProrataEs
        {
            get { return private_bLimiteProrataEs; }
            set
            {
                // The three limit flags start at false, like the prorata flags, and are set
                // independently of them.
                if (value != private_bLimiteProrataEs)
                {
                    private_bLimiteProrataEs = value;
                    AjouteHistoriqueModification("private_bLimiteProrataEs");
                }
            }
        }

        /// <summary>
        /// Rubrique Elt_regle_calcul.bLimiteProrataAbs
        /// </summary>
        [BRIDATOAttributRubriqueBdd("ELT_B_LIMITE_PRORATA_ABS", false, "false", true, false, 3, 0)]
		private bool private_bLimiteProrataAbs = false;

        /// <summary>
        /// Getter/Setter de bLimiteProrataAbs
        /// </summary>
        public bool bLimiteProrataAbs
        {
            get { return private_bLimiteProrataAbs; }
            set
            {
                // Only a true/false switch of this flag is stored and reported.
                if (value != private_bLimiteProrataAbs)
                {
                    private_bLimiteProrataAbs = value;
                    AjouteHistoriqueModification("private_bLimiteProrataAbs");
                }
            }
        }

        /// <summary>
        /// Rubrique Elt_regle_calcul.bLimiteProrataTpsPart
        /// </summary>
        [BRIDATOAttributRubriqueBdd("ELT_B_LIMITE_PRORATA_TPS_PART", false, "false", true, false, 3, 0)]
		private bool private_bLimiteProrataTpsPart = false;

        /// <summary>
        /// Getter/Setter de bLimiteProrataTpsPart
        /// </summary>
        public bool bLimiteProrataTpsPart
        {
            get { return private_bLimiteProrataTpsPart; }
            set
            {
                // The last flag in the record follows the same rule: an unchanged value reports
                // nothing.
                if (value != private_bLimiteProrataTpsPart)
                {
                    private_bLimiteProrataTpsPart = value;
                    AjouteHistoriqueModification("private_bLimiteProrataTpsPart");
                }
            }
        }


        #endregion
    }
}

/*
 * Holds one row of the EVT_ACQUISITION_CP table as a BRIDATOEnr record with three columns: an
 * integer id, a double rate and a five-character code. Each setter stores a value and calls
 * AjouteHistoriqueModification with the field's name only when the value differs from the stored
 * one. The record is paired with BRIDATOTableEvt_acquisition_cp, and ToString shows EAC_ID.
 */
using System;
using BRIDATO.SQL;


namespace BRIDATO.PaieExpert.Gestion.Commun
{
	/// <summary>
	/// Enregistrement table EVT_ACQUISITION_CP
	/// </summary>
	[BRIDATOAttributTableBdd("EVT_ACQUISITION_CP", false, false)]
	public class BRIDATOEnrEvt_acquisition_cp : BRIDATOEnr
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		public BRIDATOEnrEvt_acquisition_cp()
		{

		}

        /// <summary>
        /// Renvoi le type de la table
        /// </summary>
        /// <returns></returns>
        public override Type getTypeBRIDATOTable()
        {
            // Pairs this record with BRIDATOTableEvt_acquisition_cp.
            return typeof(BRIDATOTableEvt_acquisition_cp);
        }

        /// <summary>
        /// ToString sur l'enregistrement
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Shows EAC_ID as decimal text, which is "0" until idId is assigned.
            return private_idId.ToString();
        }


		#region Rubriques
		
        /// <summary>
        /// Rubrique Evt_acquisition_cp.idId
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EAC_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.String, true, false, 64, 0)]
		private int private_idId;

        /// <summary>
        /// Getter/Setter de idId
        /// </summary>
        public int idId
        {
            get { return private_idId; }
            set
            {
                if (value != private_idId)
                {
                    private_idId = value;
                    AjouteHistoriqueModification("private_idId");
                }
            }
        }

        /// <summary>
        /// Rubrique Evt_acquisition_cp.rTaux
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EAC_R_TAUX", false, "0", true, false, 64, 0)]
		private double private_rTaux;

        /// <summary>
        /// Getter/Setter de rTaux
        /// </summary>
        public double rTaux
        {
            get { return private_rTaux; }
            set
            {
                // rTaux is a plain double, so it is 0 when unset rather than null. Because NaN
                // never equals itself, assigning NaN always counts as a change.
                if (value != private_rTaux)
                {
                    private_rTaux = value;
                    AjouteHistoriqueModification("private_rTaux");
                }
            }
        }

        /// <summary>
        /// Rubrique Evt_acquisition_cp.sEtCode
        /// </summary>
        [BRIDATOAttributRubriqueBdd("ET_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.String, true, false, 64, 5)]
		private string private_sEtCode = "";

        /// <summary>
        /// Getter/Setter de sEtCode
        /// </summary>
        public string sEtCode
        {
            get { return private_sEtCode; }
            set
            {
                if (value == null)
                    value = "";
        
                // The comparison uses the uncut text. For example, "ABCDEFG" against a stored
                // "ABCDE" differs, is cut to "ABCDE", and is still stored and reported.
                if (value != private_sEtCode)
                {
                    // ET_CODE keeps at most 5 characters, matching its attribute's last argument.
                    if ((value != "") && (value.Length > 5))
                        value = value.Substring(0, 5);
                    
                    private_sEtCode = value;
                    AjouteHistoriqueModification("private_sEtCode");
                }
            }
        }


        #endregion
    }
}

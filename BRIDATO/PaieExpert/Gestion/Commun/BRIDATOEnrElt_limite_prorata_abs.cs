using System;
using BRIDATO.SQL;


namespace BRIDATO.PaieExpert.Gestion.Commun
{
	/// <summary>
	/// Enregistrement table ELT_LIMITE_PRORATA_ABS
	/// </summary>
	[BRIDATOAttributTableBdd("ELT_LIMITE_PRORATA_ABS", false, false)]
	public class BRIDATOEnrElt_limite_prorata_abs : BRIDATOEnr
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		public BRIDATOEnrElt_limite_prorata_abs()
		{

		}

        /// <summary>
        /// Renvoi le type de la table
        /// </summary>
        /// <returns></returns>
        public override Type getTypeBRIDATOTable()
        {
            // Pairs this record with BRIDATOTableElt_limite_prorata_abs.
            return typeof(BRIDATOTableElt_limite_prorata_abs);
        }

        /// <summary>
        /// ToString sur l'enregistrement
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Shows the ELPA_ID key. A record not yet numbered shows "0".
            return private_idId.ToString();
        }


		#region Rubriques
		
        /// <summary>
        /// Rubrique Elt_limite_prorata_abs.idId
        /// </summary>
        [BRIDATOAttributRubriqueBdd("ELPA_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.String, true, false, 1, 0)]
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
        /// Rubrique Elt_limite_prorata_abs.idElt
        /// </summary>
        [BRIDATOAttributRubriqueBdd("ELT_ID", false, "0", true, false, 1, 0)]
		private int private_idElt;

        /// <summary>
        /// Getter/Setter de idElt
        /// </summary>
        public int idElt
        {
            get { return private_idElt; }
            set
            {
                // ELT_ID is stored as given. It is not checked against any existing row.
                if (value != private_idElt)
                {
                    private_idElt = value;
                    AjouteHistoriqueModification("private_idElt");
                }
            }
        }

        /// <summary>
        /// Rubrique Elt_limite_prorata_abs.idMa
        /// </summary>
        [BRIDATOAttributRubriqueBdd("MA_ID", false, "0", true, false, 1, 0)]
		private int private_idMa;

        /// <summary>
        /// Getter/Setter de idMa
        /// </summary>
        public int idMa
        {
            get { return private_idMa; }
            set
            {
                // MA_ID is stored as given, and 0 is accepted. Nothing here stops the same ELT_ID
                // and MA_ID pair from appearing twice.
                if (value != private_idMa)
                {
                    private_idMa = value;
                    AjouteHistoriqueModification("private_idMa");
                }
            }
        }


        #endregion
    }
}

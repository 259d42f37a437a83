using System;
using BRIDATO.SQL;


namespace BRIDATO.PaieExpert.Gestion.Commun
{
	/// <summary>
	/// Enregistrement table EVT_FAMILLE
	/// </summary>
	[BRIDATOAttributTableBdd("EVT_FAMILLE", false, false)]
	public class BRIDATOEnrEvt_famille : BRIDATOEnr
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		public BRIDATOEnrEvt_famille()
		{

		}

        /// <summary>
        /// Renvoi le type de la table
        /// </summary>
        /// <returns></returns>
        public override Type getTypeBRIDATOTable()
        {
            // Pairs this record with BRIDATOTableEvt_famille.
            return typeof(BRIDATOTableEvt_famille);
        }

        /// <summary>
        /// ToString sur l'enregistrement
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Unlike the other records, this one shows the EF_CODE text, because EF_CODE is the
            // key column here. A new record shows "".
            return private_sCode.ToString();
        }


		#region Rubriques
		
        /// <summary>
        /// Rubrique Evt_famille.idNepasutiliser1
        /// <br></br>
        /// ceci est une PK non mise en place dans MS Access, c'est pourquoi le type n'est pas ACDSQLConst.AutoIncrement
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EF_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.String, true, false, 10, 0)]
		private int private_idNepasutiliser1;

        /// <summary>
        /// Getter/Setter de idNepasutiliser1.<br></br>
        /// ceci est une PK non mise en place dans MS Access, c'est pourquoi le type n'est pas ACDSQLConst.AutoIncrement
        /// </summary>
        public int idNepasutiliser1
        {
            get { return private_idNepasutiliser1; }
            set
            {
                // EF_ID is not marked as the key in its attribute, so reads and writes go through
                // sCode. The value is stored as given.
                if (value != private_idNepasutiliser1)
                {
                    private_idNepasutiliser1 = value;
                    AjouteHistoriqueModification("private_idNepasutiliser1");
                }
            }
        }

        /// <summary>
        /// Rubrique Evt_famille.sLibelle
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EF_LIBELLE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.String, true, false, 10, 50)]
		private string private_sLibelle = "";

        /// <summary>
        /// Getter/Setter de sLibelle
        /// </summary>
        public string sLibelle
        {
            get { return private_sLibelle; }
            set
            {
                // Null becomes "" before the comparison.
                if (value == null)
                    value = "";
        
                if (value != private_sLibelle)
                {
                    // Cuts the text to the 50 characters declared for EF_LIBELLE.
                    if ((value != "") && (value.Length > 50))
                        value = value.Substring(0, 50);
                    
                    private_sLibelle = value;
                    AjouteHistoriqueModification("private_sLibelle");
                }
            }
        }

        /// <summary>
        /// Rubrique Evt_famille.sCode
        /// <br></br>
        /// utiliser pour les lectures/écritures, c'est la PK
        /// </summary>
        [BRIDATOAttributRubriqueBdd("EF_CODE", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.String, true, false, 20, 10)]
		private string private_sCode = "";

        /// <summary>
        /// Getter/Setter de sCode.<br></br>
        /// utiliser pour les lectures/écritures, c'est la PK
        /// </summary>
        public string sCode
        {
            get { return private_sCode; }
            set
            {
                // Null becomes "", so a family code is never null. An empty code is still accepted
                // as a key value.
                if (value == null)
                    value = "";
        
                // The comparison uses the text before it is cut. A longer value whose first 10
                // characters match the stored code is still logged.
                if (value != private_sCode)
                {
                    // Cuts the code to 10 characters. Two different codes that share their first
                    // 10 characters end up with the same key.
                    if ((value != "") && (value.Length > 10))
                        value = value.Substring(0, 10);
                    
                    private_sCode = value;
                    AjouteHistoriqueModification("private_sCode");
                }
            }
        }


        #endregion
    }
}

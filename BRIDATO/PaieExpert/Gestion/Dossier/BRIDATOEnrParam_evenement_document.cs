/*
 * Holds one row of PARAM_EVENEMENT_DOCUMENT as three numeric fields, each tied to its column by a
 * BRIDATOAttributRubriqueBdd attribute. BRIDATOTableParam_evenement_document runs the queries and
 * deletes for this type and sorts its results by idId. Each setter stores a value only when it
 * differs from the current one, then passes the private field name to
 * AjouteHistoriqueModification.
 */
namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    using System;
        
    using BRIDATO;
    using BRIDATO.Util;
    using BRIDATO.SQL;
    



  
	/// <summary>
	/// BRIDATOEnregistrement Normal de la table PARAM_EVENEMENT_DOCUMENT
	/// </summary>
	 
	[BRIDATOAttributTableBdd("PARAM_EVENEMENT_DOCUMENT",false,false)]
	public class BRIDATOEnrParam_evenement_document : BRIDATOEnr
	{
		/// <summary>
		/// Constructeur par défaut
		/// </summary>
		public BRIDATOEnrParam_evenement_document() : base()
		{
		}

		

		/// <summary>
		/// Links the record to its table class, whose getTypeEnregistrement returns this record
		/// type, so the two stay paired.
		/// </summary>
		public override Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTableParam_evenement_document);
		}
		


		/// <summary>
		/// Renvoi selon les informations de l'enregistrement une information typique permettant de le quilifier.
		/// </summary>
        public override string ToString()
        {
			
			// Shows the record by its idId, so a record with idId 42 prints as "42".
			return private_idId.ToString();
        }


        [BRIDATOAttributRubriqueBdd("PED_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.CHAMP_SQL, true, false, 38, 0)]
        int private_idId;
        public int idId
        {
            get
            {
                return private_idId;
            }
        
            set
            {
                // The history call gets the private field name, not the property name, and an
                // equal assignment logs nothing.
                if (value != this.private_idId)
                {
                    this.private_idId = value;
					AjouteHistoriqueModification("private_idId");
                }
            }
        }
		

        [BRIDATOAttributRubriqueBdd("PE_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.CHAMP_SQL, true, false, 38, 0)]
        int private_idPe;
        public int idPe
        {
            get
            {
                return private_idPe;
            }
        
            set
            {
                // DeleteEnregistrementsParParam_evenements in the table class sets idPe on blank
                // filter records, one per key, to find the rows it deletes.
                if (value != this.private_idPe)
                {
                    this.private_idPe = value;
					AjouteHistoriqueModification("private_idPe");
                }
            }
        }
		

        /// <summary>
        /// This column is held as a long, while the other two id columns are int.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("DAA_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.CHAMP_SQL, true, false, 38, 0)]
        long private_idDaa;
        public long idDaa
        {
            get
            {
                return private_idDaa;
            }
        
            set
            {
                if (value != this.private_idDaa)
                {
                    this.private_idDaa = value;
					AjouteHistoriqueModification("private_idDaa");
                }
            }
        }
		
	}
}

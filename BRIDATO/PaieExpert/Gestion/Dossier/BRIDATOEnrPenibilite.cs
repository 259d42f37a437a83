/*
 * Holds one row of PENIBILITE: an id, a CTT_ID value and a short code, each tied to its column by
 * a BRIDATOAttributRubriqueBdd attribute and loaded or deleted through BRIDATOTablePenibilite.
 * Setters skip unchanged values and otherwise report the private field name to
 * AjouteHistoriqueModification. The code setter also turns null into "" and shortens its input
 * before storing it.
 */
namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    using System;
        
    using BRIDATO;
    using BRIDATO.Util;
    using BRIDATO.SQL;
    



  
	/// <summary>
	/// BRIDATOEnregistrement Normal de la table PENIBILITE
	/// </summary>
	 
	[BRIDATOAttributTableBdd("PENIBILITE",false,false)]
	public class BRIDATOEnrPenibilite : BRIDATOEnr
	{
		/// <summary>
		/// Constructeur par défaut
		/// </summary>
		public BRIDATOEnrPenibilite() : base()
		{
		}

		

		public override Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTablePenibilite);
		}
		


		/// <summary>
		/// Renvoi selon les informations de l'enregistrement une information typique permettant de le quilifier.
		/// </summary>
        public override string ToString()
        {
			
			// The text form is just the idId number.
			return private_idId.ToString();
        }


        [BRIDATOAttributRubriqueBdd("PEN_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.CHAMP_SQL, true, false, 1, 0)]
        int private_idId;
        public int idId
        {
            get
            {
                return private_idId;
            }
        
            set
            {
                if (value != this.private_idId)
                {
                    this.private_idId = value;
					AjouteHistoriqueModification("private_idId");
                }
            }
        }
		

        [BRIDATOAttributRubriqueBdd("CTT_ID", false, "0", true, false, 1, 0)]
        int private_idCtt;
        public int idCtt
        {
            get
            {
                return private_idCtt;
            }
        
            set
            {
                // DeleteEnregistrementsParContrats in the table class sets idCtt on blank filter
                // records, one per key, to select the rows it deletes.
                if (value != this.private_idCtt)
                {
                    this.private_idCtt = value;
					AjouteHistoriqueModification("private_idCtt");
                }
            }
        }
		

        [BRIDATOAttributRubriqueBdd("PEN_CODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.CHAMP_SQL, true, false, 1, 2)]
        string private_sCode = "";
        public string sCode
        {
            get
            {
                return private_sCode;
            }
        
            set
            {
                // Null and empty both become "", so the field never holds null, and clearing a
                // code that is already empty records no change.
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                
                if (value != this.private_sCode)
                {
                    // Keeps at most 2 characters, the same as the last attribute argument, so
                    // "ABCD" is stored as "AB".
                    if (!string.IsNullOrEmpty(value) && value.Length > 2)
                    {
                        value = value.Substring(0, 2);
                    }
                    this.private_sCode = value;
					AjouteHistoriqueModification("private_sCode");
                }
            }
        }
		
	}
}

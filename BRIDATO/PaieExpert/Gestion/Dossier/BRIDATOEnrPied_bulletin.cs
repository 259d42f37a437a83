/*
 * Holds one row of PIED_BULLETIN: an id, a CTT_ID value, a long comment and a period date kept as
 * a string, each tied to its column by a BRIDATOAttributRubriqueBdd attribute.
 * BRIDATOTablePied_bulletin loads, filters and deletes these records. Its
 * RecupererParContratsSurPeriode builds filter records by setting idCtt and DatePeriode. Setters
 * store only changed values, then report the private field name to AjouteHistoriqueModification,
 * and the string setters first turn null into "". DatePeriode is a DateTime? view over
 * dDatePeriode, so every date write still passes through the string setter's check.
 */
namespace BRIDATO.PaieExpert.Gestion.Dossier
{
    using System;
        
    using BRIDATO;
    using BRIDATO.Util;
    using BRIDATO.SQL;
    



  
	/// <summary>
	/// BRIDATOEnregistrement Normal de la table PIED_BULLETIN
	/// </summary>
	 
	[BRIDATOAttributTableBdd("PIED_BULLETIN",false,false)]
	public class BRIDATOEnrPied_bulletin : BRIDATOEnr
	{
		/// <summary>
		/// Constructeur par défaut
		/// </summary>
		public BRIDATOEnrPied_bulletin() : base()
		{
		}

		

		/// <summary>
		/// Tells the framework which table class serves this record type.
		/// </summary>
		public override Type getTypeBRIDATOTable()
		{
			return typeof(BRIDATOTablePied_bulletin);
		}
		


		/// <summary>
		/// Renvoi selon les informations de l'enregistrement une information typique permettant de le quilifier.
		/// </summary>
        public override string ToString()
        {
			
			// The text form is the idId number, for example "7" for idId 7.
			return private_idId.ToString();
        }


        [BRIDATOAttributRubriqueBdd("PB_ID", true, BRIDATOAttributRubriqueBdd.ACDSQLConst.CHAMP_SQL, true, false, 24, 0)]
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
		

        [BRIDATOAttributRubriqueBdd("CTT_ID", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.CHAMP_SQL, true, false, 24, 0)]
        int private_idCtt;
        public int idCtt
        {
            get
            {
                return private_idCtt;
            }
        
            set
            {
                // An equal assignment skips the history call, so re-setting the same contract is
                // not recorded as a change.
                if (value != this.private_idCtt)
                {
                    this.private_idCtt = value;
					AjouteHistoriqueModification("private_idCtt");
                }
            }
        }
		

        [BRIDATOAttributRubriqueBdd("PB_MEMO_COMMENTAIRE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.CHAMP_SQL, true, false, 24, 65536)]
        string private_sCommentaire = "";
        public string sCommentaire
        {
            get
            {
                return private_sCommentaire;
            }
        
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                
                if (value != this.private_sCommentaire)
                {
                    // Cuts the comment to 65536 characters, the same as the last attribute
                    // argument, so longer text is shortened rather than rejected.
                    if (!string.IsNullOrEmpty(value) && value.Length > 65536)
                    {
                        value = value.Substring(0, 65536);
                    }
                    this.private_sCommentaire = value;
					AjouteHistoriqueModification("private_sCommentaire");
                }
            }
        }
		

        [BRIDATOAttributRubriqueBdd("PB_DATE_PERIODE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.CHAMP_SQL, true, false, 24, 8)]
        string private_dDatePeriode = "";
        /// <summary>
        /// La date est stockée au format YYYYMMDDD (exemple : 20120930) 
        ///</summary>
        public string dDatePeriode
        {
            get
            {
                return private_dDatePeriode;
            }
        
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    value = "";
                }
                
                if (value != this.private_dDatePeriode)
                {
                    // A non-empty value must pass BRIDATODate.DateValide with Format.JJMMAAAA.
                    // Otherwise BRIDATOEnrExceptionDateInvalide is thrown before the field or the
                    // history changes, and the previous date is kept.
                    if (!String.IsNullOrEmpty(value) && !BRIDATODate.DateValide(value, BRIDATODate.Format.JJMMAAAA))
                    {
                        throw new BRIDATOEnrExceptionDateInvalide("Date invalide  ");
                    }
                    this.private_dDatePeriode = value;
					AjouteHistoriqueModification("private_dDatePeriode");
                }
            }
        }
		
		/// <summary>
		/// Accès direct au champ dDatePeriode sous la forme d'un DateTime
		///</summary>
		public DateTime? DatePeriode
		{
		    get
		    {
		        // An empty string means no date, so the getter returns null instead of parsing.
		        if (!String.IsNullOrEmpty(dDatePeriode))
		        {
		            return BRIDATODate.DateChaineVersDateTime(dDatePeriode, BRIDATODate.Format.JJMMAAAA);
		        }
		
		        return null;
		    }
		    set
		    {
		        // Null clears the string. Otherwise the DateTime is formatted with the same
		        // JJMMAAAA format the validator checks, and the assignment goes through
		        // dDatePeriode so validation and history still apply.
		        dDatePeriode = value == null ? string.Empty : BRIDATODate.DateTimeVersDateChaine(value.Value, BRIDATODate.Format.JJMMAAAA);
		    }
		}
	}
}

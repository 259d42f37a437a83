/*
 * Holds one row of the DSN_CONTROLE table as a record derived from BRIDATOEnr. Each column is a
 * private field carrying a BRIDATOAttributRubriqueBdd attribute with its column name, with a
 * public property in front of it. Every setter compares the new value with the stored one. Only
 * when they differ does it store the value and pass the field's name to
 * AjouteHistoriqueModification, so reassigning the current value reports nothing. String setters
 * turn null into an empty string and cut the text to the length given as the attribute's last
 * argument. getTypeBRIDATOTable pairs the record with BRIDATOTableDsn_controle, and ToString shows
 * the DC_ID value.
 */
using System;
using BRIDATO.SQL;


namespace BRIDATO.PaieExpert.Gestion.Commun
{
	/// <summary>
	/// Enregistrement table DSN_CONTROLE
	/// </summary>
	[BRIDATOAttributTableBdd("DSN_CONTROLE", false, false)]
	public class BRIDATOEnrDsn_controle : BRIDATOEnr
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		public BRIDATOEnrDsn_controle()
		{

		}

        /// <summary>
        /// Renvoi le type de la table
        /// </summary>
        /// <returns></returns>
        public override Type getTypeBRIDATOTable()
        {
            // Pairs this record with its table type. Whatever reads or writes DSN_CONTROLE rows
            // through this record goes by the type returned here, so it must stay
            // BRIDATOTableDsn_controle.
            return typeof(BRIDATOTableDsn_controle);
        }

        /// <summary>
        /// ToString sur l'enregistrement
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Gives the DC_ID value as decimal text. Until idId is assigned, the field keeps the
            // int default, so a new record shows "0".
            return private_idId.ToString();
        }


		#region Rubriques
		
        /// <summary>
        /// Rubrique Dsn_controle.idId<br></br>
        /// Ligne incrémentée.
        /// </summary>
        [BRIDATOAttributRubriqueBdd("DC_ID", true, "0", true, false, 1, 0)]
		private int private_idId;

        /// <summary>
        /// Getter/Setter de idId.<br></br>
        /// Ligne incrémentée.
        /// </summary>
        public int idId
        {
            // Returns the field as stored, with no conversion or lookup.
            get { return private_idId; }
            set
            {
                // Assigning the id the record already has skips both the store and
                // AjouteHistoriqueModification, so only a real change of id is reported.
                if (value != private_idId)
                {
                    // The field is written before AjouteHistoriqueModification runs, so that call
                    // already sees the new value in place.
                    private_idId = value;
                    AjouteHistoriqueModification("private_idId");
                }
            }
        }

        /// <summary>
        /// Rubrique Dsn_controle.sSegment
        /// </summary>
        [BRIDATOAttributRubriqueBdd("DC_SEGMENT", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.String, true, false, 1, 14)]
		private string private_sSegment = "";

        /// <summary>
        /// Getter/Setter de sSegment
        /// </summary>
        public string sSegment
        {
            get { return private_sSegment; }
            set
            {
                // Null is stored as an empty string, so sSegment never returns null. Assigning
                // null while the segment is already empty counts as no change and reports nothing.
                if (value == null)
                    value = "";
        
                // The comparison is made on the full incoming text, before it is cut. For example,
                // if "ABCDEFGHIJKLMN" is stored and a 16-character string beginning with those 14
                // letters is assigned, the two differ. The text is then cut back to the same 14
                // characters, stored and reported.
                if (value != private_sSegment)
                {
                    // The limit of 14 is the last argument of DC_SEGMENT's attribute. A
                    // 20-character segment keeps only its first 14 characters, and nothing signals
                    // that the rest was dropped.
                    if ((value != "") && (value.Length > 14))
                        value = value.Substring(0, 14);
                    
                    private_sSegment = value;
                    AjouteHistoriqueModification("private_sSegment");
                }
            }
        }

        /// <summary>
        /// Rubrique Dsn_controle.sLib
        /// </summary>
        [BRIDATOAttributRubriqueBdd("DC_LIB", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.String, true, false, 1, 200)]
		private string private_sLib = "";

        /// <summary>
        /// Getter/Setter de sLib
        /// </summary>
        public string sLib
        {
            get { return private_sLib; }
            set
            {
                if (value == null)
                    value = "";
        
                if (value != private_sLib)
                {
                    // The limit of 200 matches DC_LIB's attribute. A 250-character label is stored
                    // as its first 200 characters.
                    if ((value != "") && (value.Length > 200))
                        value = value.Substring(0, 200);
                    
                    private_sLib = value;
                    AjouteHistoriqueModification("private_sLib");
                }
            }
        }

        /// <summary>
        /// Rubrique Dsn_controle.iLgMax
        /// </summary>
        [BRIDATOAttributRubriqueBdd("DC_I_LG_MAX", false, "0", true, false, 1, 0)]
		private int private_iLgMax;

        /// <summary>
        /// Getter/Setter de iLgMax
        /// </summary>
        public int iLgMax
        {
            get { return private_iLgMax; }
            set
            {
                // Any int is accepted, including zero and negatives. Nothing here compares iLgMax
                // with iLgMin, so a maximum below the minimum is stored as given.
                if (value != private_iLgMax)
                {
                    private_iLgMax = value;
                    AjouteHistoriqueModification("private_iLgMax");
                }
            }
        }

        /// <summary>
        /// Rubrique Dsn_controle.iLgMin
        /// </summary>
        [BRIDATOAttributRubriqueBdd("DC_I_LG_MIN", false, "0", true, false, 1, 0)]
		private int private_iLgMin;

        /// <summary>
        /// Getter/Setter de iLgMin
        /// </summary>
        public int iLgMin
        {
            get { return private_iLgMin; }
            set
            {
                // As with iLgMax, there is no range check. The value only has to differ from the
                // stored one to be stored and reported.
                if (value != private_iLgMin)
                {
                    private_iLgMin = value;
                    AjouteHistoriqueModification("private_iLgMin");
                }
            }
        }

        /// <summary>
        /// Rubrique Dsn_controle.sUsage
        /// </summary>
        [BRIDATOAttributRubriqueBdd("DC_USAGE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.String, true, false, 1, 5)]
		private string private_sUsage = "";

        /// <summary>
        /// Getter/Setter de sUsage
        /// </summary>
        public string sUsage
        {
            get { return private_sUsage; }
            set
            {
                if (value == null)
                    value = "";
        
                if (value != private_sUsage)
                {
                    // DC_USAGE keeps at most 5 characters, for example "ABCDEFG" becomes "ABCDE".
                    if ((value != "") && (value.Length > 5))
                        value = value.Substring(0, 5);
                    
                    private_sUsage = value;
                    AjouteHistoriqueModification("private_sUsage");
                }
            }
        }

        /// <summary>
        /// Rubrique Dsn_controle.sNature
        /// </summary>
        [BRIDATOAttributRubriqueBdd("DC_NATURE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.String, true, false, 1, 1)]
		private string private_sNature = "";

        /// <summary>
        /// Getter/Setter de sNature
        /// </summary>
        public string sNature
        {
            get { return private_sNature; }
            set
            {
                if (value == null)
                    value = "";
        
                if (value != private_sNature)
                {
                    // DC_NATURE keeps a single character: "XY" is stored as "X", and an empty
                    // string stays empty.
                    if ((value != "") && (value.Length > 1))
                        value = value.Substring(0, 1);
                    
                    private_sNature = value;
                    AjouteHistoriqueModification("private_sNature");
                }
            }
        }

        /// <summary>
        /// Rubrique Dsn_controle.iPageCdc
        /// </summary>
        [BRIDATOAttributRubriqueBdd("DC_I_PAGE_CDC", false, "0", true, false, 1, 0)]
		private int private_iPageCdc;

        /// <summary>
        /// Getter/Setter de iPageCdc
        /// </summary>
        public int iPageCdc
        {
            get { return private_iPageCdc; }
            set
            {
                // The page number is stored as given. Zero, the value before any assignment, is
                // not treated differently.
                if (value != private_iPageCdc)
                {
                    private_iPageCdc = value;
                    AjouteHistoriqueModification("private_iPageCdc");
                }
            }
        }

        /// <summary>
        /// Rubrique Dsn_controle.sDatatype
        /// </summary>
        [BRIDATOAttributRubriqueBdd("DC_DATATYPE", false, BRIDATOAttributRubriqueBdd.ACDSQLConst.String, true, false, 1, 50)]
		private string private_sDatatype = "";

        /// <summary>
        /// Getter/Setter de sDatatype
        /// </summary>
        public string sDatatype
        {
            get { return private_sDatatype; }
            set
            {
                if (value == null)
                    value = "";
        
                if (value != private_sDatatype)
                {
                    // The limit of 50 matches DC_DATATYPE's attribute, so a longer type name loses
                    // everything past its 50th character.
                    if ((value != "") && (value.Length > 50))
                        value = value.Substring(0, 50);
                    
                    private_sDatatype = value;
                    AjouteHistoriqueModification("private_sDatatype");
                }
            }
        }

        /// <summary>
        /// Rubrique Dsn_controle.iPhase
        /// </summary>
        [BRIDATOAttributRubriqueBdd("DC_I_PHASE", false, "0", true, false, 1, 0)]
		private int private_iPhase;

        /// <summary>
        /// Getter/Setter de iPhase
        /// </summary>
        public int iPhase
        {
            get { return private_iPhase; }
            set
            {
                // The last column of the record follows the same rule: any int is accepted and
                // only a change is reported.
                if (value != private_iPhase)
                {
                    private_iPhase = value;
                    AjouteHistoriqueModification("private_iPhase");
                }
            }
        }


        #endregion
    }
}

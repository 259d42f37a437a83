/*
 * Maps one row of TYPE_TAUX_ORGANISME to an entity record with an Int32 identifier and two text
 * columns. Each column is a private field whose attribute gives the column name, and a property
 * that exposes that field. Each text setter turns null into "" and cuts the value to the column's
 * length. Every setter passes the private field's name to AjouteHistoriqueModification, but only
 * when the value changes. getTypeBRIDATOTable ties the record to its table class.
 */
namespace BRIDATO.PaieExpert.Gestion.Commun
{
	using System;
	
	// ----------------------------------------------------------------------
    // ENTITE   : TYPE_TAUX_ORGANISME
    // ROLE     : ENRegistrement de la table TYPE_TAUX_ORGANISME
	// ----------------------------------------------------------------------
	[BRIDATO.SQL.BRIDATOAttributTableBdd("TYPE_TAUX_ORGANISME", false, false)]
	public class BRIDATOEnrType_taux_organisme : BRIDATO.SQL.BRIDATOEnr
	{
		#region Mapping
		// ------------------ colonnes pour mapping de TYPE_TAUX_ORGANISME ----------------------
		
		
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("TTO_ID", true,BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN,true,false , 34 ,0)]
        private Int32	private_idId;
		
		/// <summary>
		/// The last attribute argument, 100, is the same length the sLibelle setter truncates to,
		/// while the identifier column carries 0 in that place.
		/// </summary>
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("TTO_LIBELLE", false,BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN,true,false , 34 ,100)]
        private	String	private_sLibelle						= "";
		
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("TTO_FAMILLE_COT", false,BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN,true,false , 34 ,100)]
        private	String	private_sFamilleCot						= "";
		#endregion Mapping
		#region Constructeurs
		public BRIDATOEnrType_taux_organisme() : base()
		{
		}
		#endregion Constructeurs
		#region Geter-Seter
		public override System.Type getTypeBRIDATOTable()
		{
   			return typeof(BRIDATOTableType_taux_organisme);
		}
		public override String ToString()
		{
			// The text form is the identifier alone, so an idId of 12 prints as "12".
			return this.private_idId.ToString();
		} 
		public Int32 idId
		{
			get { return private_idId; }
			set { 
				  if (value!=private_idId){ private_idId = value;AjouteHistoriqueModification("private_idId");}
			      }
		}
		public String sLibelle
		{
			get { return private_sLibelle; }
			set { 
				  // troncature eventuelle des string
			  	  if (String.IsNullOrEmpty(value)){value="";}
				  // Null becomes "" first, so clearing with null is logged only when the stored
				  // text was not already empty, and a 130-character value keeps its first 100
				  // characters.
				  if (value!=private_sLibelle){ if (!String.IsNullOrEmpty(value) &&  value.Length>100){ value=value.Substring(0,100);} private_sLibelle = value;AjouteHistoriqueModification("private_sLibelle");}
			      }
		}
		public String sFamilleCot
		{
			get { return private_sFamilleCot; }
			set { 
				  // troncature eventuelle des string
			  	  if (String.IsNullOrEmpty(value)){value="";}
				  if (value!=private_sFamilleCot){ if (!String.IsNullOrEmpty(value) &&  value.Length>100){ value=value.Substring(0,100);} private_sFamilleCot = value;AjouteHistoriqueModification("private_sFamilleCot");}
			      }
		}
		#endregion Geter-Seter
	}
}

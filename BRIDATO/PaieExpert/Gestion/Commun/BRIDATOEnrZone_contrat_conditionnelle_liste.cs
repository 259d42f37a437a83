/*
 * Maps one row of ZONE_CONTRAT_CONDITIONNELLE_LISTE, an Int32 identifier and three text columns,
 * to an entity record, and supplies its table class. Text setters turn null into "" and cut the
 * value to the column's length. When the value differs from the stored one, they pass the private
 * field's name to AjouteHistoriqueModification. getTypeBRIDATOTable and getTypeEnregistrement make
 * the record and the table refer to each other.
 */
namespace BRIDATO.PaieExpert.Gestion.Commun
{
	using System;
	
	// ----------------------------------------------------------------------
    // ENTITE   : ZONE_CONTRAT_CONDITIONNELLE_LISTE
    // ROLE     : ENRegistrement de la table ZONE_CONTRAT_CONDITIONNELLE_LISTE
	// ----------------------------------------------------------------------
	[BRIDATO.SQL.BRIDATOAttributTableBdd("ZONE_CONTRAT_CONDITIONNELLE_LISTE", false, false)]
	public class BRIDATOEnrZone_contrat_conditionnelle_liste : BRIDATO.SQL.BRIDATOEnr
	{
		#region Mapping
		// ------------------ colonnes pour mapping de ZONE_CONTRAT_CONDITIONNELLE_LISTE ----------------------
		
		
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ZCCLI_ID", true,BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN,true,false , 19 ,0)]
        private Int32	private_idId;
		
		/// <summary>
		/// The last attribute arguments, 15, 45 and 20, match the lengths the sCode, sLibelle and
		/// sPcCode setters truncate to, so changing one means changing its setter too.
		/// </summary>
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ZCCLI_CODE", false,BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN,true,false , 19 ,15)]
        private	String	private_sCode							= "";
		
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("ZCCLI_LIBELLE", false,BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN,true,false , 19 ,45)]
        private	String	private_sLibelle						= "";
		
		/// <summary>
		/// PC_CODE is the only column here without the ZCCLI_ prefix.
		/// </summary>
		[BRIDATO.SQL.BRIDATOAttributRubriqueBdd("PC_CODE", false,BRIDATO.SQL.BRIDATOAttributRubriqueBdd.ACDSQLConst.AUCUN,true,false , 19 ,20)]
        private	String	private_sPcCode							= "";
		#endregion Mapping
		#region Constructeurs
		public BRIDATOEnrZone_contrat_conditionnelle_liste() : base()
		{
		}
		#endregion Constructeurs
		#region Geter-Seter
		public override System.Type getTypeBRIDATOTable()
		{
   			return typeof(BRIDATOTableZone_contrat_conditionnelle_liste);
		}
		public override String ToString()
		{
			return this.private_idId.ToString();
		} 
		public Int32 idId
		{
			get { return private_idId; }
			set { 
				  if (value!=private_idId){ private_idId = value;AjouteHistoriqueModification("private_idId");}
			      }
		}
		public String sCode
		{
			get { return private_sCode; }
			set { 
				  // troncature eventuelle des string
			  	  if (String.IsNullOrEmpty(value)){value="";}
				  // An 18-character code keeps its first 15 characters, and an empty or null code
				  // is stored as "".
				  if (value!=private_sCode){ if (!String.IsNullOrEmpty(value) &&  value.Length>15){ value=value.Substring(0,15);} private_sCode = value;AjouteHistoriqueModification("private_sCode");}
			      }
		}
		public String sLibelle
		{
			get { return private_sLibelle; }
			set { 
				  // troncature eventuelle des string
			  	  if (String.IsNullOrEmpty(value)){value="";}
				  if (value!=private_sLibelle){ if (!String.IsNullOrEmpty(value) &&  value.Length>45){ value=value.Substring(0,45);} private_sLibelle = value;AjouteHistoriqueModification("private_sLibelle");}
			      }
		}
		public String sPcCode
		{
			get { return private_sPcCode; }
			set { 
				  // troncature eventuelle des string
			  	  if (String.IsNullOrEmpty(value)){value="";}
				  // A 25-character value keeps its first 20 characters.
				  if (value!=private_sPcCode){ if (!String.IsNullOrEmpty(value) &&  value.Length>20){ value=value.Substring(0,20);} private_sPcCode = value;AjouteHistoriqueModification("private_sPcCode");}
			      }
		}
		#endregion Geter-Seter
	}

	internal class BRIDATOTableZone_contrat_conditionnelle_liste : BRIDATO.SQL.BRIDATOTable<BRIDATOEnrZone_contrat_conditionnelle_liste>
	{
		public BRIDATOTableZone_contrat_conditionnelle_liste(BRIDATO.SQL.BRIDATOBddCnx bddcnx)
		: base(bddcnx, false)
		{
		}
		/// <summary>
		/// When only a connection is given, the public overload above is chosen; this one is
		/// reached when barchive is passed, from inside the assembly.
		/// </summary>
		internal BRIDATOTableZone_contrat_conditionnelle_liste(BRIDATO.SQL.BRIDATOBddCnx bddcnx, bool barchive = false)
		: base(bddcnx, barchive)
		{
		}
		protected override Type getTypeEnregistrement()
		{
			return typeof(BRIDATOEnrZone_contrat_conditionnelle_liste);
		}
	}
}

/*
 * Mirrors one BRIDATOEnrConvention_collective row, with two codes, two flags and an idEtab link.
 * The record constructor fills every property, idId included. CopierValeursVersEnr copies
 * everything back except idId, so writing never renumbers the record. String properties never
 * yield null, since both getter and setter replace null with empty text.
 */
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;
using Newtonsoft.Json;
using BRIDATO.PaieExpert.Gestion.Dossier;

namespace BRIDATO.PaieExpert.Metier.Entites
{
	public sealed class BRIDATOConventionCollective 
	{
		
		[KbmField("CC_ID", FieldType.taInteger, 0, false)]  
		public int idId {  get; set;}
		
		[KbmField("CC_CODE", FieldType.taString, 4, false)]  
		private string private_sCode;
		
		public string sCode
		{
		  get
		  {
				if (!string.IsNullOrEmpty(private_sCode))
					return private_sCode;
				else
					return "";
		  }
		  set
		  {
			    // The attribute gives 4 as the length, but the setter only replaces null, so a
			    // value such as "12345" is stored whole.
			    if (value == null) value = "";
						   
			    private_sCode = value;
		  }
		}
		
		[KbmField("PC_CODE", FieldType.taString, 20, false)]  
		private string private_sPcCode;
		
		public string sPcCode
		{
		  get
		  {
				if (!string.IsNullOrEmpty(private_sPcCode))
					return private_sPcCode;
				else
					return "";
		  }
		  set
		  {
			    if (value == null) value = "";
						   
			    private_sPcCode = value;
		  }
		}
		
		/// <summary>
		/// Both flags start false on an object from the parameterless constructor and are copied as
		/// is in both directions; this class sets no rule between them.
		/// </summary>
		[KbmField("CC_B_ADHERENT", FieldType.taBoolean, 0, false)]  
		public bool bAdherent {  get; set;}
		
		[KbmField("CC_B_DEFAUT", FieldType.taBoolean, 0, false)]  
		public bool bDefaut {  get; set;}
		
		[KbmField("ETAB_ID", FieldType.taInteger, 0, false)]  
		public int idEtab {  get; set;}
		
		public BRIDATOConventionCollective()
		{
		}
		
		public BRIDATOConventionCollective(BRIDATOEnrConvention_collective _BRIDATOEnrConvention_collective)
		{
			this.idId = _BRIDATOEnrConvention_collective.idId;
			this.sCode = _BRIDATOEnrConvention_collective.sCode;
			this.sPcCode = _BRIDATOEnrConvention_collective.sPcCode;
			this.bAdherent = _BRIDATOEnrConvention_collective.bAdherent;
			this.bDefaut = _BRIDATOEnrConvention_collective.bDefaut;
			this.idEtab = _BRIDATOEnrConvention_collective.idEtab;

		}
		
		internal void CopierValeursVersEnr(ref BRIDATOEnrConvention_collective enr)
		{
			enr.sCode = this.sCode;
			enr.sPcCode = this.sPcCode;
			enr.bAdherent = this.bAdherent;
			enr.bDefaut = this.bDefaut;
			enr.idEtab = this.idEtab;
		}
	}
}

/*
 * Holds one contact row in memory and moves it to and from a BRIDATOEnrContact record. Values come
 * in through the record-taking constructor, which copies all seven values including idId. They go
 * back out through CopierValeursVersEnr, which copies six and skips idId, so the target record
 * keeps its own identifier. Each stored value carries a KbmField attribute giving a column name, a
 * FieldType and a length. For strings the attribute sits on the private backing field, while the
 * public wrapper turns null into empty text on both read and write.
 */
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;
using Newtonsoft.Json;
using BRIDATO.PaieExpert.Gestion.Dossier;

namespace BRIDATO.PaieExpert.Metier.Entites
{
	public sealed class BRIDATOContact 
	{
		
		[KbmField("CONT_ID", FieldType.taInteger, 0, false)]  
		public int idId {  get; set;}
		
		[KbmField("CONT_NOM_PRENOM", FieldType.taString, 80, false)]  
		private string private_sNomPrenom;
		
		public string sNomPrenom
		{
		  get
		  {
				// The getter repeats the null check because the backing field is still null on an
				// object made by the parameterless constructor; there sNomPrenom reads as ""
				// rather than null.
				if (!string.IsNullOrEmpty(private_sNomPrenom))
					return private_sNomPrenom;
				else
					return "";
		  }
		  set
		  {
			    // After any set the backing field never holds null, but the 80 given in the
			    // attribute is not checked, so a longer name is stored whole.
			    if (value == null) value = "";
						   
			    private_sNomPrenom = value;
		  }
		}
		
		[KbmField("CONT_TELEPHONE", FieldType.taString, 20, false)]  
		private string private_sTelephone;
		
		public string sTelephone
		{
		  get
		  {
				if (!string.IsNullOrEmpty(private_sTelephone))
					return private_sTelephone;
				else
					return "";
		  }
		  set
		  {
			    if (value == null) value = "";
						   
			    private_sTelephone = value;
		  }
		}
		
		[KbmField("CONT_MAIL", FieldType.taString, 100, false)]  
		private string private_sMail;
		
		public string sMail
		{
		  get
		  {
				if (!string.IsNullOrEmpty(private_sMail))
					return private_sMail;
				else
					return "";
		  }
		  set
		  {
			    if (value == null) value = "";
						   
			    private_sMail = value;
		  }
		}
		
		[KbmField("CONT_TYPE", FieldType.taString, 2, false)]  
		private string private_sType;
		
		public string sType
		{
		  get
		  {
				if (!string.IsNullOrEmpty(private_sType))
					return private_sType;
				else
					return "";
		  }
		  set
		  {
			    if (value == null) value = "";
						   
			    private_sType = value;
		  }
		}
		
		[KbmField("ETAB_ID", FieldType.taInteger, 0, false)]  
		public int idEtab {  get; set;}
		
		[KbmField("BQE_ID", FieldType.taInteger, 0, false)]  
		public int idBqe {  get; set;}
		
		public BRIDATOContact()
		{
		}
		
		public BRIDATOContact(BRIDATOEnrContact _BRIDATOEnrContact)
		{
			this.idId = _BRIDATOEnrContact.idId;
			this.sNomPrenom = _BRIDATOEnrContact.sNomPrenom;
			this.sTelephone = _BRIDATOEnrContact.sTelephone;
			this.sMail = _BRIDATOEnrContact.sMail;
			this.sType = _BRIDATOEnrContact.sType;
			this.idEtab = _BRIDATOEnrContact.idEtab;
			this.idBqe = _BRIDATOEnrContact.idBqe;

		}
		
		/// <summary>
		/// enr is passed by ref, so the writes reach the caller's variable even if the record type
		/// is a value type.
		/// </summary>
		internal void CopierValeursVersEnr(ref BRIDATOEnrContact enr)
		{
			enr.sNomPrenom = this.sNomPrenom;
			enr.sTelephone = this.sTelephone;
			enr.sMail = this.sMail;
			enr.sType = this.sType;
			enr.idEtab = this.idEtab;
			enr.idBqe = this.idBqe;
		}
	}
}

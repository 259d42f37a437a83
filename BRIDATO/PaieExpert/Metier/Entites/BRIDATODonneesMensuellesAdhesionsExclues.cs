/*
 * Holds one monthly row that links idCtt and idAl with a sPeriode string and a bExclu flag, and
 * copies it from and to a BRIDATOEnrDonnees_mensuelles_adhesions_exclues record. The constructor
 * taking the record copies all five values. CopierValeursVersEnr copies four, skipping idId so the
 * record's own identifier stays as it was.
 */
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;
using Newtonsoft.Json;
using BRIDATO.PaieExpert.Gestion.Dossier;

namespace BRIDATO.PaieExpert.Metier.Entites
{
	public sealed class BRIDATODonneesMensuellesAdhesionsExclues 
	{
		
		[KbmField("DMAE_ID", FieldType.taInteger, 0, false)]  
		public int idId {  get; set;}
		
		[KbmField("CTT_ID", FieldType.taInteger, 0, false)]  
		public int idCtt {  get; set;}
		
		[KbmField("AL_ID", FieldType.taInteger, 0, false)]  
		public int idAl {  get; set;}
		
		[KbmField("DMAE_PERIODE", FieldType.taString, 6, false)]  
		private string private_sPeriode;
		
		public string sPeriode
		{
		  get
		  {
				// Reads of sPeriode never return null: an unset backing field, as after the
				// parameterless constructor, comes back as "". The six-character length in the
				// attribute is not enforced here.
				if (!string.IsNullOrEmpty(private_sPeriode))
					return private_sPeriode;
				else
					return "";
		  }
		  set
		  {
			    if (value == null) value = "";
						   
			    private_sPeriode = value;
		  }
		}
		
		[KbmField("DMAE_B_EXCLU", FieldType.taBoolean, 0, false)]  
		public bool bExclu {  get; set;}
		
		public BRIDATODonneesMensuellesAdhesionsExclues()
		{
		}
		
		public BRIDATODonneesMensuellesAdhesionsExclues(BRIDATOEnrDonnees_mensuelles_adhesions_exclues _BRIDATOEnrDonnees_mensuelles_adhesions_exclues)
		{
			this.idId = _BRIDATOEnrDonnees_mensuelles_adhesions_exclues.idId;
			this.idCtt = _BRIDATOEnrDonnees_mensuelles_adhesions_exclues.idCtt;
			this.idAl = _BRIDATOEnrDonnees_mensuelles_adhesions_exclues.idAl;
			this.sPeriode = _BRIDATOEnrDonnees_mensuelles_adhesions_exclues.sPeriode;
			this.bExclu = _BRIDATOEnrDonnees_mensuelles_adhesions_exclues.bExclu;

		}
		
		internal void CopierValeursVersEnr(ref BRIDATOEnrDonnees_mensuelles_adhesions_exclues enr)
		{
			enr.idCtt = this.idCtt;
			enr.idAl = this.idAl;
			enr.sPeriode = this.sPeriode;
			enr.bExclu = this.bExclu;
		}
	}
}

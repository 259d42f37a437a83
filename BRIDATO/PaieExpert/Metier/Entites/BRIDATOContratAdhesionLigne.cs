/*
 * Carries one link row of three integer ids, idId, idCtt and idAl, to and from a
 * BRIDATOEnrContrat_adhesion_ligne record. The record constructor copies all three, while
 * CopierValeursVersEnr writes back only idCtt and idAl, leaving the record's idId untouched.
 */
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;
using Newtonsoft.Json;
using BRIDATO.PaieExpert.Gestion.Dossier;

namespace BRIDATO.PaieExpert.Metier.Entites
{
	public sealed class BRIDATOContratAdhesionLigne 
	{
		
		[KbmField("CAL_ID", FieldType.taInteger, 0, false)]  
		public int idId {  get; set;}
		
		[KbmField("CTT_ID", FieldType.taInteger, 0, false)]  
		public int idCtt {  get; set;}
		
		[KbmField("AL_ID", FieldType.taInteger, 0, false)]  
		public int idAl {  get; set;}
		
		public BRIDATOContratAdhesionLigne()
		{
		}
		
		public BRIDATOContratAdhesionLigne(BRIDATOEnrContrat_adhesion_ligne _BRIDATOEnrContrat_adhesion_ligne)
		{
			this.idId = _BRIDATOEnrContrat_adhesion_ligne.idId;
			this.idCtt = _BRIDATOEnrContrat_adhesion_ligne.idCtt;
			this.idAl = _BRIDATOEnrContrat_adhesion_ligne.idAl;

		}
		
		internal void CopierValeursVersEnr(ref BRIDATOEnrContrat_adhesion_ligne enr)
		{
			enr.idCtt = this.idCtt;
			enr.idAl = this.idAl;
		}
	}
}

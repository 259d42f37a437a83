/*
 * Holds one yearly row for an idEtab: a year string, four double values in Calcul and Saisie
 * pairs, and a sCodeAot string. The record constructor copies all eight values from a
 * BRIDATOEnrEffectif_annuel. CopierValeursVersEnr copies seven back, skipping idId so the record's
 * identifier is left as it was.
 */
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;
using Newtonsoft.Json;
using BRIDATO.PaieExpert.Gestion.Dossier;

namespace BRIDATO.PaieExpert.Metier.Entites
{
	public sealed class BRIDATOEffectifAnnuel 
	{
		
		[KbmField("EFFANN_ID", FieldType.taInteger, 0, false)]  
		public int idId {  get; set;}
		
		[KbmField("ETAB_ID", FieldType.taInteger, 0, false)]  
		public int idEtab {  get; set;}
		
		/// <summary>
		/// The year is kept as a string with the 4-character length given in the attribute; it is
		/// never parsed here, so a non-numeric value passes through unchanged and an unset one
		/// reads as "".
		/// </summary>
		[KbmField("EFFANN_DATE_ANNEE", FieldType.taString, 4, false)]  
		private string private_sDateAnnee;
		
		public string sDateAnnee
		{
		  get
		  {
				if (!string.IsNullOrEmpty(private_sDateAnnee))
					return private_sDateAnnee;
				else
					return "";
		  }
		  set
		  {
			    if (value == null) value = "";
						   
			    private_sDateAnnee = value;
		  }
		}
		
		/// <summary>
		/// The Calcul and Saisie values are stored side by side; no rule here picks one over the
		/// other or keeps them equal, and a new instance holds all four at 0.0.
		/// </summary>
		[KbmField("EFFANN_R_VAL_SS_CALCUL", FieldType.taNumerique, 0, false)]  
		public double rValSsCalcul {  get; set;}
		
		[KbmField("EFFANN_R_VAL_SS_SAISIE", FieldType.taNumerique, 0, false)]  
		public double rValSsSaisie {  get; set;}
		
		[KbmField("EFFANN_R_VAL_GLOBAL_CALCUL", FieldType.taNumerique, 0, false)]  
		public double rValGlobalCalcul {  get; set;}
		
		[KbmField("EFFANN_R_VAL_GLOBAL_SAISIE", FieldType.taNumerique, 0, false)]  
		public double rValGlobalSaisie {  get; set;}
		
		/// <summary>
		/// sCodeAot reads as "" when unset, and the setter does not check the 50 given in the
		/// attribute.
		/// </summary>
		[KbmField("EFFANN_CODE_AOT", FieldType.taString, 50, false)]  
		private string private_sCodeAot;
		
		public string sCodeAot
		{
		  get
		  {
				if (!string.IsNullOrEmpty(private_sCodeAot))
					return private_sCodeAot;
				else
					return "";
		  }
		  set
		  {
			    if (value == null) value = "";
						   
			    private_sCodeAot = value;
		  }
		}
		
		public BRIDATOEffectifAnnuel()
		{
		}
		
		public BRIDATOEffectifAnnuel(BRIDATOEnrEffectif_annuel _BRIDATOEnrEffectif_annuel)
		{
			this.idId = _BRIDATOEnrEffectif_annuel.idId;
			this.idEtab = _BRIDATOEnrEffectif_annuel.idEtab;
			this.sDateAnnee = _BRIDATOEnrEffectif_annuel.sDateAnnee;
			this.rValSsCalcul = _BRIDATOEnrEffectif_annuel.rValSsCalcul;
			this.rValSsSaisie = _BRIDATOEnrEffectif_annuel.rValSsSaisie;
			this.rValGlobalCalcul = _BRIDATOEnrEffectif_annuel.rValGlobalCalcul;
			this.rValGlobalSaisie = _BRIDATOEnrEffectif_annuel.rValGlobalSaisie;
			this.sCodeAot = _BRIDATOEnrEffectif_annuel.sCodeAot;

		}
		
		internal void CopierValeursVersEnr(ref BRIDATOEnrEffectif_annuel enr)
		{
			enr.idEtab = this.idEtab;
			enr.sDateAnnee = this.sDateAnnee;
			enr.rValSsCalcul = this.rValSsCalcul;
			enr.rValSsSaisie = this.rValSsSaisie;
			enr.rValGlobalCalcul = this.rValGlobalCalcul;
			enr.rValGlobalSaisie = this.rValGlobalSaisie;
			enr.sCodeAot = this.sCodeAot;
		}
	}
}

/*
 * Keeps one row of data linked by idCtt and idBul, with a period, an integer state, three date
 * strings, a long comment, a seen flag and a second period. The record constructor copies every
 * value from a BRIDATOEnrDonnees_superviseur_bulletin. CopierValeursVersEnr writes every value
 * back except idId. Every string property goes through the same null-to-empty wrapper, so callers
 * can compare or concatenate its values without null checks.
 */
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;
using Newtonsoft.Json;
using BRIDATO.PaieExpert.Gestion.Dossier;

namespace BRIDATO.PaieExpert.Metier.Entites
{
	public sealed class BRIDATODonneesSuperviseurBulletin 
	{
		
		[KbmField("DSB_ID", FieldType.taInteger, 0, false)]  
		public int idId {  get; set;}
		
		[KbmField("CTT_ID", FieldType.taInteger, 0, false)]  
		public int idCtt {  get; set;}
		
		[KbmField("BUL_ID", FieldType.taInteger, 0, false)]  
		public int idBul {  get; set;}
		
		[KbmField("DSB_PERIODE", FieldType.taString, 6, false)]  
		private string private_sPeriode;
		
		public string sPeriode
		{
		  get
		  {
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
		
		/// <summary>
		/// iBulEtat is a bare integer that starts at 0; this class checks no range or set of
		/// allowed values.
		/// </summary>
		[KbmField("DSB_I_BUL_ETAT", FieldType.taInteger, 0, false)]  
		public int iBulEtat {  get; set;}
		
		/// <summary>
		/// Despite the d prefix, the three date values are stored and exposed as 8-character
		/// strings, so nothing here parses or validates them on load or save; an unset date reads
		/// as "".
		/// </summary>
		[KbmField("DSB_DATE_BUL_VALIDATION", FieldType.taString, 8, false)]  
		private string private_dDateBulValidation;
		
		public string dDateBulValidation
		{
		  get
		  {
				if (!string.IsNullOrEmpty(private_dDateBulValidation))
					return private_dDateBulValidation;
				else
					return "";
		  }
		  set
		  {
			    if (value == null) value = "";
						   
			    private_dDateBulValidation = value;
		  }
		}
		
		[KbmField("DSB_DATE_BUL_VIREMENT", FieldType.taString, 8, false)]  
		private string private_dDateBulVirement;
		
		public string dDateBulVirement
		{
		  get
		  {
				if (!string.IsNullOrEmpty(private_dDateBulVirement))
					return private_dDateBulVirement;
				else
					return "";
		  }
		  set
		  {
			    if (value == null) value = "";
						   
			    private_dDateBulVirement = value;
		  }
		}
		
		[KbmField("DSB_DATE_BUL_DIFFUSION", FieldType.taString, 8, false)]  
		private string private_dDateBulDiffusion;
		
		public string dDateBulDiffusion
		{
		  get
		  {
				if (!string.IsNullOrEmpty(private_dDateBulDiffusion))
					return private_dDateBulDiffusion;
				else
					return "";
		  }
		  set
		  {
			    if (value == null) value = "";
						   
			    private_dDateBulDiffusion = value;
		  }
		}
		
		/// <summary>
		/// The comment is declared as taText with a far larger size than the other strings, yet the
		/// setter treats it the same way, swapping null for "" and trimming nothing.
		/// </summary>
		[KbmField("DSB_MEMO_COMMENTAIRE", FieldType.taText, 16777216, false)]  
		private string private_sCommentaire;
		
		public string sCommentaire
		{
		  get
		  {
				if (!string.IsNullOrEmpty(private_sCommentaire))
					return private_sCommentaire;
				else
					return "";
		  }
		  set
		  {
			    if (value == null) value = "";
						   
			    private_sCommentaire = value;
		  }
		}
		
		[KbmField("DSB_B_BUL_VU", FieldType.taBoolean, 0, false)]  
		public bool bBulVu {  get; set;}
		
		/// <summary>
		/// sPeriodeRegul is independent of sPeriode: neither setter compares the two or derives one
		/// from the other.
		/// </summary>
		[KbmField("DSB_PERIODE_REGUL", FieldType.taString, 6, false)]  
		private string private_sPeriodeRegul;
		
		public string sPeriodeRegul
		{
		  get
		  {
				if (!string.IsNullOrEmpty(private_sPeriodeRegul))
					return private_sPeriodeRegul;
				else
					return "";
		  }
		  set
		  {
			    if (value == null) value = "";
						   
			    private_sPeriodeRegul = value;
		  }
		}
		
		public BRIDATODonneesSuperviseurBulletin()
		{
		}
		
		/// <summary>
		/// Every property is copied, idId first; string values pass through the setters, so a null
		/// coming from the record is stored here as "".
		/// </summary>
		public BRIDATODonneesSuperviseurBulletin(BRIDATOEnrDonnees_superviseur_bulletin _BRIDATOEnrDonnees_superviseur_bulletin)
		{
			this.idId = _BRIDATOEnrDonnees_superviseur_bulletin.idId;
			this.idCtt = _BRIDATOEnrDonnees_superviseur_bulletin.idCtt;
			this.idBul = _BRIDATOEnrDonnees_superviseur_bulletin.idBul;
			this.sPeriode = _BRIDATOEnrDonnees_superviseur_bulletin.sPeriode;
			this.iBulEtat = _BRIDATOEnrDonnees_superviseur_bulletin.iBulEtat;
			this.dDateBulValidation = _BRIDATOEnrDonnees_superviseur_bulletin.dDateBulValidation;
			this.dDateBulVirement = _BRIDATOEnrDonnees_superviseur_bulletin.dDateBulVirement;
			this.dDateBulDiffusion = _BRIDATOEnrDonnees_superviseur_bulletin.dDateBulDiffusion;
			this.sCommentaire = _BRIDATOEnrDonnees_superviseur_bulletin.sCommentaire;
			this.bBulVu = _BRIDATOEnrDonnees_superviseur_bulletin.bBulVu;
			this.sPeriodeRegul = _BRIDATOEnrDonnees_superviseur_bulletin.sPeriodeRegul;

		}
		
		/// <summary>
		/// The assignments do not depend on one another's order. idId is left out so the record
		/// keeps its identifier, and ref lets the writes reach the caller's variable even if the
		/// record is a value type.
		/// </summary>
		internal void CopierValeursVersEnr(ref BRIDATOEnrDonnees_superviseur_bulletin enr)
		{
			enr.idCtt = this.idCtt;
			enr.idBul = this.idBul;
			enr.sPeriode = this.sPeriode;
			enr.iBulEtat = this.iBulEtat;
			enr.dDateBulValidation = this.dDateBulValidation;
			enr.dDateBulVirement = this.dDateBulVirement;
			enr.dDateBulDiffusion = this.dDateBulDiffusion;
			enr.sCommentaire = this.sCommentaire;
			enr.bBulVu = this.bBulVu;
			enr.sPeriodeRegul = this.sPeriodeRegul;
		}
	}
}

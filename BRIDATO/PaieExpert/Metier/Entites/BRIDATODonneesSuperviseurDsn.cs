/*
 * Holds one row tied to an idEtab and idDsn pair, with a period, a state, a comment, several
 * two-character codes, links to idCtt, idDsnLiee and idEvts, two flags and a sDernierSiretConnu
 * string. The constructor taking a BRIDATOEnrDonnees_superviseur_dsn copies all seventeen values.
 * CopierValeursVersEnr copies sixteen back and leaves idId alone. String properties never return
 * null, since both accessors map null to empty text.
 */
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;
using Newtonsoft.Json;
using BRIDATO.PaieExpert.Gestion.Dossier;

namespace BRIDATO.PaieExpert.Metier.Entites
{
	public sealed class BRIDATODonneesSuperviseurDsn 
	{
		
		[KbmField("DSD_ID", FieldType.taInteger, 0, false)]  
		public int idId {  get; set;}
		
		[KbmField("ETAB_ID", FieldType.taInteger, 0, false)]  
		public int idEtab {  get; set;}
		
		[KbmField("DSN_ID", FieldType.taInteger, 0, false)]  
		public int idDsn {  get; set;}
		
		[KbmField("DSD_PERIODE", FieldType.taString, 6, false)]  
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
		/// iEtat is an unchecked integer that starts at 0; this class gives its values no meaning
		/// and checks no range.
		/// </summary>
		[KbmField("DSD_I_ETAT", FieldType.taInteger, 0, false)]  
		public int iEtat {  get; set;}
		
		/// <summary>
		/// Declared as taText with a much larger size than the other strings, yet handled by the
		/// same null-to-empty wrapper with no trimming.
		/// </summary>
		[KbmField("DSD_MEMO_COMMENTAIRE", FieldType.taText, 16777216, false)]  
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
		
		/// <summary>
		/// sChamp, sNature, sType, sDepot and sEvtDeclencheur are each declared with length 2, but
		/// none of their setters trims or checks length, so a three-character code is kept whole.
		/// </summary>
		[KbmField("DSD_CHAMP", FieldType.taString, 2, false)]  
		private string private_sChamp;
		
		public string sChamp
		{
		  get
		  {
				if (!string.IsNullOrEmpty(private_sChamp))
					return private_sChamp;
				else
					return "";
		  }
		  set
		  {
			    if (value == null) value = "";
						   
			    private_sChamp = value;
		  }
		}
		
		/// <summary>
		/// bVisualisee is a plain flag that starts false and is copied as is in both directions.
		/// </summary>
		[KbmField("DSD_B_VISUALISEE", FieldType.taBoolean, 0, false)]  
		public bool bVisualisee {  get; set;}
		
		[KbmField("DSD_NATURE", FieldType.taString, 2, false)]  
		private string private_sNature;
		
		public string sNature
		{
		  get
		  {
				if (!string.IsNullOrEmpty(private_sNature))
					return private_sNature;
				else
					return "";
		  }
		  set
		  {
			    if (value == null) value = "";
						   
			    private_sNature = value;
		  }
		}
		
		[KbmField("CTT_ID", FieldType.taInteger, 0, false)]  
		public int idCtt {  get; set;}
		
		[KbmField("DSD_TYPE", FieldType.taString, 2, false)]  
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
		
		/// <summary>
		/// idDsnLiee and idEvts are plain integer references defaulting to 0; nothing in this class
		/// checks that they match an existing row.
		/// </summary>
		[KbmField("DSN_LIEE_ID", FieldType.taInteger, 0, false)]  
		public int idDsnLiee {  get; set;}
		
		[KbmField("EVTS_ID", FieldType.taInteger, 0, false)]  
		public int idEvts {  get; set;}
		
		/// <summary>
		/// bBloquerCalcul is only stored and copied here; nothing in this class acts on its value.
		/// </summary>
		[KbmField("DSD_B_BLOQUER_CALCUL", FieldType.taBoolean, 0, false)]  
		public bool bBloquerCalcul {  get; set;}
		
		[KbmField("DSD_DEPOT", FieldType.taString, 2, false)]  
		private string private_sDepot;
		
		public string sDepot
		{
		  get
		  {
				if (!string.IsNullOrEmpty(private_sDepot))
					return private_sDepot;
				else
					return "";
		  }
		  set
		  {
			    if (value == null) value = "";
						   
			    private_sDepot = value;
		  }
		}
		
		[KbmField("DSD_EVT_DECLENCHEUR", FieldType.taString, 2, false)]  
		private string private_sEvtDeclencheur;
		
		public string sEvtDeclencheur
		{
		  get
		  {
				if (!string.IsNullOrEmpty(private_sEvtDeclencheur))
					return private_sEvtDeclencheur;
				else
					return "";
		  }
		  set
		  {
			    if (value == null) value = "";
						   
			    private_sEvtDeclencheur = value;
		  }
		}
		
		/// <summary>
		/// The attribute length is 14. As with the other strings, the setter stores what it is
		/// given, so a value with spaces or separators is kept unchanged.
		/// </summary>
		[KbmField("DSD_DERNIER_SIRET_CONNU", FieldType.taString, 14, false)]  
		private string private_sDernierSiretConnu;
		
		public string sDernierSiretConnu
		{
		  get
		  {
				if (!string.IsNullOrEmpty(private_sDernierSiretConnu))
					return private_sDernierSiretConnu;
				else
					return "";
		  }
		  set
		  {
			    if (value == null) value = "";
						   
			    private_sDernierSiretConnu = value;
		  }
		}
		
		public BRIDATODonneesSuperviseurDsn()
		{
		}
		
		/// <summary>
		/// Copies all seventeen values from the record. Strings go through the setters, so a null
		/// read from the record is held as "" and is later written back as "".
		/// </summary>
		public BRIDATODonneesSuperviseurDsn(BRIDATOEnrDonnees_superviseur_dsn _BRIDATOEnrDonnees_superviseur_dsn)
		{
			this.idId = _BRIDATOEnrDonnees_superviseur_dsn.idId;
			this.idEtab = _BRIDATOEnrDonnees_superviseur_dsn.idEtab;
			this.idDsn = _BRIDATOEnrDonnees_superviseur_dsn.idDsn;
			this.sPeriode = _BRIDATOEnrDonnees_superviseur_dsn.sPeriode;
			this.iEtat = _BRIDATOEnrDonnees_superviseur_dsn.iEtat;
			this.sCommentaire = _BRIDATOEnrDonnees_superviseur_dsn.sCommentaire;
			this.sChamp = _BRIDATOEnrDonnees_superviseur_dsn.sChamp;
			this.bVisualisee = _BRIDATOEnrDonnees_superviseur_dsn.bVisualisee;
			this.sNature = _BRIDATOEnrDonnees_superviseur_dsn.sNature;
			this.idCtt = _BRIDATOEnrDonnees_superviseur_dsn.idCtt;
			this.sType = _BRIDATOEnrDonnees_superviseur_dsn.sType;
			this.idDsnLiee = _BRIDATOEnrDonnees_superviseur_dsn.idDsnLiee;
			this.idEvts = _BRIDATOEnrDonnees_superviseur_dsn.idEvts;
			this.bBloquerCalcul = _BRIDATOEnrDonnees_superviseur_dsn.bBloquerCalcul;
			this.sDepot = _BRIDATOEnrDonnees_superviseur_dsn.sDepot;
			this.sEvtDeclencheur = _BRIDATOEnrDonnees_superviseur_dsn.sEvtDeclencheur;
			this.sDernierSiretConnu = _BRIDATOEnrDonnees_superviseur_dsn.sDernierSiretConnu;

		}
		
		/// <summary>
		/// idId is the only value not written, so saving never changes which record this is. enr is
		/// by ref so the writes reach the caller's variable whatever kind of type the record is.
		/// </summary>
		internal void CopierValeursVersEnr(ref BRIDATOEnrDonnees_superviseur_dsn enr)
		{
			enr.idEtab = this.idEtab;
			enr.idDsn = this.idDsn;
			enr.sPeriode = this.sPeriode;
			enr.iEtat = this.iEtat;
			enr.sCommentaire = this.sCommentaire;
			enr.sChamp = this.sChamp;
			enr.bVisualisee = this.bVisualisee;
			enr.sNature = this.sNature;
			enr.idCtt = this.idCtt;
			enr.sType = this.sType;
			enr.idDsnLiee = this.idDsnLiee;
			enr.idEvts = this.idEvts;
			enr.bBloquerCalcul = this.bBloquerCalcul;
			enr.sDepot = this.sDepot;
			enr.sEvtDeclencheur = this.sEvtDeclencheur;
			enr.sDernierSiretConnu = this.sDernierSiretConnu;
		}
	}
}

using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;
using BRIDATO.PaieExpert.Gestion.Dossier;

namespace BRIDATO.PaieExpert.Metier.Entites
{
	/// <summary>
	/// Description de la classe de l'entité référentiel_valeur_contrat
	/// </summary>
	public sealed class KbmEnrReferentiel_valeur_contrat
	{
		/// <summary> RV_VALEUR_BRIDATO </summary>
		[KbmField("RV_VALEUR_BRIDATO", FieldType.String, 4)]
		private string private_sNeplusutiliser;

		/// <summary> RVC_ID </summary>
		[KbmField("RVC_ID", FieldType.Int)]
		public int idId { get; set; }

		/// <summary> Valeur à ne pas utiliser </summary>
		public string sNeplusutiliser
		{
			// The getter turns both null and empty into "", so callers never see null, even when
			// the mapper fills the field directly and leaves it null.
			get { return string.IsNullOrEmpty(private_sNeplusutiliser) ? "" : private_sNeplusutiliser; }
			// Null is stored as "", so a value set through this property always reads back as "".
			set { private_sNeplusutiliser = (value == null ? "" : value); }
		}

		/// <summary> CTT_ID </summary>
		[KbmField("CTT_ID", FieldType.Int)]
		public int idCtt { get; set; }

		/// <summary> RA_CODE_2 </summary>
		[KbmField("RA_CODE_2", FieldType.String, 64)]
		private string private_sNeplusutiliser2;
		/// <summary>
		/// Same null-to-empty rule as the other strings. The mapped column length (64) is not
		/// checked here, so longer values are kept as given.
		/// </summary>
		public string sNeplusutiliser2
		{
			get { return string.IsNullOrEmpty(private_sNeplusutiliser2) ? "" : private_sNeplusutiliser2; }
			set { private_sNeplusutiliser2 = (value == null ? "" : value); }
		}

		/// <summary> RA_CODE_1 </summary>
		[KbmField("RA_CODE_1", FieldType.String, 64)]
		private string private_sRaCode1;
		public string sRaCode1
		{
			get { return string.IsNullOrEmpty(private_sRaCode1) ? "" : private_sRaCode1; }
			set { private_sRaCode1 = (value == null ? "" : value); }
		}
		/// <summary> RA_VALEUR </summary>
		[KbmField("RA_VALEUR", FieldType.String, 4)]
		private string private_sRaValeur;
		/// <summary>
		/// The mapped column length is 4, but this setter does not shorten longer values.
		/// </summary>
		public string sRaValeur
		{
			get { return string.IsNullOrEmpty(private_sRaValeur) ? "" : private_sRaValeur; }
			set { private_sRaValeur = (value == null ? "" : value); }
		}

		#region --------------------------------------------------- #Constructeurs
		/// <summary>
		/// Créer une nouvelle entitée de la classe KbmEnrReferentiel_valeur_contrat
		/// </summary>
		public KbmEnrReferentiel_valeur_contrat()
		{
		}

		/// <summary>
		/// Créer une nouvelle entité de la classe KbmEnrReferentiel_valeur_contrat à partir d'un enregistrement d'une classe
		/// BRIDATOEnrReferentiel_valeur_contrat
		/// </summary>
		/// <param name="_BRIDATOEnrReferentiel_valeur_contrat">BRIDATOEnrReferentiel_valeur_contrat, BRIDATOEnrReferentiel_valeur_contrat enregistrement d'une entité BRIDATO de type classe BRIDATOEnrReferentiel_valeur_contrat</param>
		public KbmEnrReferentiel_valeur_contrat(BRIDATOEnrReferentiel_valeur_contrat _BRIDATOEnrReferentiel_valeur_contrat)
		{
			// The source record must not be null; every property is read from it without a check.
			this.idId = _BRIDATOEnrReferentiel_valeur_contrat.idId;
			// Strings go through the setters, so a null from the source record is stored here as
			// "".
			this.sNeplusutiliser = _BRIDATOEnrReferentiel_valeur_contrat.sNeplusutiliser;
			this.idCtt = _BRIDATOEnrReferentiel_valeur_contrat.idCtt;
			this.sNeplusutiliser2 = _BRIDATOEnrReferentiel_valeur_contrat.sNeplusutiliser2;
			this.sRaCode1 = _BRIDATOEnrReferentiel_valeur_contrat.sRaCode1;
			this.sRaValeur = _BRIDATOEnrReferentiel_valeur_contrat.sRaValeur;
		}
		#endregion

		/// <summary>
		/// Copier les valeurs des propriétés de la classe BRIDATOEnrReferentiel_valeur_contrat vers une autre classe
		/// </summary>
		/// <param name="enr">BRIDATOEnrReferentiel_valeur_contrat, enregistrement de la classe BRIDATOEnrReferentiel_valeur_contrat dans laquelle copier les valeurs</param>
		internal void CopierValeursVersEnr(ref BRIDATOEnrReferentiel_valeur_contrat enr)
		{
			// idId is not copied back, so the target record keeps its own RVC_ID; only the other
			// five values are overwritten.
			enr.sNeplusutiliser = sNeplusutiliser;
			enr.idCtt = idCtt;
			enr.sNeplusutiliser2 = sNeplusutiliser2;
			enr.sRaCode1 = sRaCode1;
			enr.sRaValeur = sRaValeur;
		}
	}
}

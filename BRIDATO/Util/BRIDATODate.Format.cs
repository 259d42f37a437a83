namespace BRIDATO.Util
{
	public static partial class BRIDATODate
	{
		/// <summary>
		/// Formats de date en chaîne. Les fichiers emploient beaucoup de noms pour quelques formats réels.
		/// </summary>
		public enum Format
		{
			/// <summary>Date en base : AAAAMMJJ (20240315).</summary>
			DATE_BDD = 0,
			/// <summary>Période en base : AAAAMM (202403).</summary>
			MOIS_BDD,
			/// <summary>Date et heure en base : AAAAMMJJHHMMSS.</summary>
			DATE_HEURE_BDD,
			/// <summary>Date et heure sans secondes : AAAAMMJJHHMM.</summary>
			DATE_HEURE_MINUTE,
			/// <summary>Heure : HHMM.</summary>
			HEURE,
			/// <summary>Mois en toutes lettres : "mars 2024".</summary>
			LIBELLE_MOIS,
			/// <summary>JJ/MM/AAAA.</summary>
			DATE_FRANCAISE,
			/// <summary>MMAAAA.</summary>
			MOIS_ANNEE_NUM,
			/// <summary>JJMMAAAA.</summary>
			JOUR_MOIS_ANNEE_NUM,
			// Autres noms des mêmes formats
			_8 = DATE_BDD,
			_8Npoints = DATE_BDD,
			A4MD = DATE_BDD,
			AAAAMM = MOIS_BDD,
			aaaammddSansSeparateur = DATE_BDD,
			AAAAMMJJ = DATE_BDD,
			aaaammjj = DATE_BDD,
			AAAAMMJJHHMMSS = DATE_HEURE_BDD,
			AFF_MOIS_LONG = LIBELLE_MOIS,
			ALL = DATE_BDD,
			annee_et_mois = MOIS_BDD,
			ANNEEMOISJOUR = DATE_BDD,
			Ansi = DATE_BDD,
			Aucun = DATE_BDD,
			AUUUUMMJJ = DATE_BDD,
			chaineDdMMyyyyE_HHmmss = DATE_HEURE_BDD,
			chaineyyyyMM = MOIS_BDD,
			Date = DATE_BDD,
			DATE = DATE_BDD,
			DATE8 = DATE_BDD,
			DATE8YYYYMM = MOIS_BDD,
			DATE_NUM = DATE_BDD,
			DATE_TIRET = DATE_BDD,
			DATE_US = DATE_BDD,
			DATEetHEURE = DATE_HEURE_BDD,
			DateIso = MOIS_BDD,
			dateLaise = DATE_BDD,
			DATESQL = DATE_BDD,
			DD_MM_UUUU = DATE_BDD,
			dd_mm_yyyy = DATE_BDD,
			DD_MM_YYYY = DATE_FRANCAISE,
			dd_MM_yyyy = DATE_BDD,
			DDMM = DATE_BDD,
			DDMMYYYY = DATE_BDD,
			DDMMYYYYsansSlash = DATE_BDD,
			FormatEuropeen = DATE_FRANCAISE,
			FormatInverse = MOIS_BDD,
			FormatInverseTirets = DATE_BDD,
			HFrancaisCourt = DATE_BDD,
			hh_mm = HEURE,
			IL = DATE_BDD,
			ISO = DATE_BDD,
			Iso8601 = DATE_BDD,
			JJMMAA = JOUR_MOIS_ANNEE_NUM,
			jjmmaaaa = DATE_BDD,
			JJMMAAAA = DATE_BDD,
			JJMMAAAA_Slash = DATE_BDD,
			JJMMMMAAAA = DATE_BDD,
			JJMMSSAA = DATE_BDD,
			JMA_OU_VIDE = DATE_BDD,
			Jour = DATE_BDD,
			MMAAAA = DATE_BDD,
			MOIS = MOIS_BDD,
			MOIS_AN = MOIS_ANNEE_NUM,
			MOIS_ANNEE = DATE_BDD,
			MoisAnnee = MOIS_BDD,
			moisEnAnnee = DATE_BDD,
			NUM = DATE_BDD,
			Numerique = DATE_BDD,
			Période = DATE_BDD,
			SansSeparateur = DATE_BDD,
			SIECLE = DATE_BDD,
			SSAAMMJJ = DATE_BDD,
			STRING_YYYYMMDD = DATE_BDD,
			texteJJMMAAAA = DATE_BDD,
			UUUU_MM_DD = DATE_BDD,
			YYMM = MOIS_BDD,
			YYMMDD = DATE_BDD,
			YYYY_MM = MOIS_BDD,
			YYYY_MM_DD = DATE_BDD,
			YYYYMM = MOIS_BDD,
			yyyyMM = MOIS_BDD,
			YYYYMMDD = DATE_BDD,
			yyyyMMdd = DATE_BDD,
			YYYYMMDD01 = DATE_BDD,
			YYYYMMDDHHmm = DATE_HEURE_MINUTE,
		}
	}
}

namespace Bridato.UtilsDivers
{
	/// <summary>
	/// Permet de regrouper les constantes de l'application.
	/// </summary>
	public static class Constantes
	{
		/// <summary>
		/// La base Jet du D_Dsn.
		/// </summary>
		public static string BaseDossierDsnJet = "D_DSN.mdb";

		/// <summary>
		/// La base Jet du C_Dsn.
		/// </summary>
		public static string BaseCPaieDsnJet = "C_DSNACD.mdb";

		/// <summary>
		/// La base Jet du C_Personnalisation.
		/// </summary>
		public static string BaseCPaiePersJet = "C_PAIE_BRIDATO_PERS.mdb";

		/// <summary>
		/// L'ini du D_Dsn.
		/// </summary>
		public static string D_DsnIni = "D_Dsn.ini";

		/// <summary>
		/// Le script SQL du D_Dsn.
		/// </summary>
		public static string D_DsnSql = "D_Dsn.sql";

		/// <summary>
		/// Le nom MySQL du C_Dsn.
		/// </summary>
		public static string BaseCPaieBridatoMySql = "dsn_c_paiestd";

		/// <summary>
		/// Le nom MySQL du C_Personnalisation.
		/// </summary>
		public static string BaseCPaiePersMySql = "dsn_c_paiepers";

		/// <summary>
		/// Le mot de passe en attendant de voir comment le gérer au mieux.
		/// </summary>
		public static string MdpDossierBridato = "MOT_DE_PASSE_DOSSIER";

		/// <summary>
		/// Liste des espaces incluant le "INSECABLE SPACE".
		/// </summary>
		/// <remarks>
		/// https://fr.wikipedia.org/wiki/Espace_ins%C3%A9cable
		/// </remarks>
		public static char[] ListeEspaces = new char[]
				{
						'\u00A0',	/*NO-BREAK SPACE*/
						'\u2000',	/*EN QUAD*/
						'\u2001',	/*EM QUAD*/
						'\u2002',	/*EN SPACE*/
						'\u2003',	/*EM SPACE*/
						'\u2004',	/*THREE-PER-EM SPACE*/
						'\u2005',	/*FOUR-PER-EM SPACE*/
						'\u2006',	/*SIX-PER-EM SPACE*/
						'\u2007',	/*FIGURE SPACE*/
						'\u2008',	/*PUNCTUATION SPACE*/
						'\u2009',	/*THIN SPACE*/
						'\u200A',	/*HAIR SPACE*/
						'\u202F',	/*NARROW NO-BREAK SPACE*/
						'\u3000',	/*IDEOGRAPHIC SPACE*/
				};

		/// <summary>
		/// Liste des caractères d'unions -> https://en.wikipedia.org/wiki/Hyphen#Unicode
		/// /!\ Le '\u002D' : HYPHEN-MINUS n'est pas inclus dans les espaces autorisés.
		/// </summary>
		public static char[] ListeTraitsUnion = new char[]
				{
						'\u00AD',/*SOFT HYPHEN*/
						'\u2010',/*HYPHEN*/
						'\u2011',/*NON-BREAKING HYPHEN*/
						'\u2012',/*FIGURE DASH*/
						'\u2013',/*EN DASH*/
						'\u2014',/*EM DASH*/
						'\u2015',/*HORIZONTAL BAR*/
						'\u2043',/*HYPHEN BULLET*/
						'\u2212',/*MINUS SIGN*/
				};
	}
}

using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;
using BRIDATO.PaieExpert.Gestion.Dossier;
using System;
using System.ComponentModel;

namespace BRIDATO.PaieExpert.Metier.Bulletin
{
	#region FichierBulletinLigne
	[KbmIndexDef(KbmIndexTypeName.PrimaryKey, IndexOption.Unique | IndexOption.Ordered)]
	public sealed class FichierBulletinLigne
	{
		[KbmField("SAL_ID", FieldType.Integer)]
		public Int32 idIdSalarie { get; set; }

		[KbmField("ETAB_ID", FieldType.Integer)]
		public Int32 idIdEtablissement { get; set; }

		[KbmIndexField(KbmIndexTypeName.PrimaryKey, 1)]
		[KbmField("CTT_ID", FieldType.Integer)]
		public Int32 idCtt { get; set; }

		[KbmIndexField(KbmIndexTypeName.PrimaryKey, 2)]
		[KbmField("BUL_DATE_DEB", FieldType.Char, 8)]
		public String dDateDeb { get; set; }

		[KbmIndexField(KbmIndexTypeName.PrimaryKey, 3)]
		[KbmField("BUL_DATE_FIN", FieldType.Char, 8)]
		public String dDateFin { get; set; }

		[KbmIndexField(KbmIndexTypeName.PrimaryKey, 4)]
		[KbmField("BUL_PERIODE_REGUL", FieldType.Char, 6)]
		public String sPeriodeRegul { get; set; }

		[KbmField("BUL_DATE_REGL", FieldType.Char, 8)]
		public String dDateRegl { get; set; }

        [KbmField("BUL_B_MIGRATION", FieldType.Boolean)]
		public Boolean bMigration { get; set; }

		[KbmIndexField(KbmIndexTypeName.PrimaryKey, 5)]
		[KbmField("RUB_ID", FieldType.Integer)]
		public Int32 idRub { get; set; }

		[KbmField("LB_LIBELLE", FieldType.Char, 100)]
		public String sLibelle { get; set; }

		[KbmField("LB_R_MT_1", FieldType.Real)]
		public Double rMt1 { get; set; }

		[KbmField("LB_R_MT_2", FieldType.Real)]
		public Double rMt2 { get; set; }

		[KbmField("LB_R_MT_3", FieldType.Real)]
		public Double rMt3 { get; set; }

		[KbmField("LB_R_MT_4", FieldType.Real)]
		public Double rMt4 { get; set; }

		[KbmField("LB_R_MT_5", FieldType.Real)]
		public Double rMt5 { get; set; }

		[KbmField("LB_R_MT_6", FieldType.Real)]
		public Double rMt6 { get; set; }

		[KbmField("LB_R_MT_7", FieldType.Real)]
		public Double rMt7 { get; set; }

		[KbmField("LB_R_MT_8", FieldType.Real)]
		public Double rMt8 { get; set; }

		[KbmField("LB_R_MT_9", FieldType.Real)]
		public Double rMt9 { get; set; }

		[KbmField("LB_R_MT_10", FieldType.Real)]
		public Double rMt10 { get; set; }

		[KbmField("LB_MEMO_LIB", FieldType.Blob ,16777216)]
        public String sLib { get; set; }


        [KbmField("LB_B_CRDS", FieldType.Boolean)]
		public Boolean bCrds { get; set; }

		[KbmField("LB_B_FORF_SOC", FieldType.Boolean)]
		public Boolean bForfSoc { get; set; }

		[KbmField("LB_I_CODE_CLARIFIE", FieldType.Integer)]
		public Int32 iCodeClarifie { get; set; }

		[KbmField("AFF_ID", FieldType.Integer)]
		public Int32 idAff { get; set; }

		[KbmField("LB_ID_PAS", FieldType.Char, 18)]
		public String sIdPas { get; set; }

		[KbmField("LB_DATE_VERS_ORIGINE", FieldType.Char, 8)]
		public String dDateVersOrigine { get; set; }

        [KbmField("LB_DATE_RAT_DEB", FieldType.Char, 8)]
        public String dDateRatDeb { get; set; }

        [KbmField("LB_DATE_RAT_FIN", FieldType.Char, 8)]
        public String dDateRatFin { get; set; }

        [KbmField("LB_B_CALCUL_PERIODE_PREC", FieldType.Boolean)]
        public Boolean bCalculPeriodePrec { get; set; }

        [KbmField("LB_I_TABLE_LIEE", FieldType.Integer)]
        public Int32? iTableLiee { get; set; }

		[KbmField("LB_I_ID_TABLE_LIEE", FieldType.Integer)]
		public Int32? iIdTableLiee { get; set; }

		/// <summary>Valeur de base de la ligne (montant 1), nom employé par le calcul de la DSN (partie 003).</summary>
		public Double ValeurBase => rMt1;

		/// <summary>Balises de la ligne pour le calcul de la DSN (partie 003) : MOIS_ANNEE, le mois du bulletin (aaaaMM).</summary>
		public System.Collections.Generic.Dictionary<String, String> oBalises => new System.Collections.Generic.Dictionary<String, String>
		{
			["MOIS_ANNEE"] = dDateDeb?.Length >= 6 ? dDateDeb.Substring(0, 6) : ""
		};

        public FichierBulletinLigne()
		{

		}

		internal FichierBulletinLigne(BRIDATOEnrContrat _BRIDATOEnrContrat, BRIDATOEnrBulletin _BRIDATOEnrBulletin, BRIDATOEnrLigne_bulletin _BRIDATOEnrLigne_bulletin)
		{
			idIdSalarie = _BRIDATOEnrContrat.oSalarie.idId;
			idIdEtablissement = _BRIDATOEnrContrat.oEtablissement.idId;
			idCtt = _BRIDATOEnrBulletin.idCtt;
			dDateDeb = _BRIDATOEnrBulletin.dDateDeb;
			dDateFin = _BRIDATOEnrBulletin.dDateFin;
			sPeriodeRegul = _BRIDATOEnrBulletin.sPeriodeRegul;
			dDateRegl = _BRIDATOEnrBulletin.dDateRegl;
			bMigration = _BRIDATOEnrBulletin.bMigration;

			idRub =				_BRIDATOEnrLigne_bulletin.idRub;
			sLibelle =			_BRIDATOEnrLigne_bulletin.sLibelle;
			rMt1 =				_BRIDATOEnrLigne_bulletin.rMt1;
			rMt2 =				_BRIDATOEnrLigne_bulletin.rMt2;
			rMt3 =				_BRIDATOEnrLigne_bulletin.rMt3;
			rMt4 =				_BRIDATOEnrLigne_bulletin.rMt4;
			rMt5 =				_BRIDATOEnrLigne_bulletin.rMt5;
			rMt6 =				_BRIDATOEnrLigne_bulletin.rMt6;
			rMt7 =				_BRIDATOEnrLigne_bulletin.rMt7;
			rMt8 =				_BRIDATOEnrLigne_bulletin.rMt8;
			rMt9 =				_BRIDATOEnrLigne_bulletin.rMt9;
			rMt10 =				_BRIDATOEnrLigne_bulletin.rMt10;
			sLib =				_BRIDATOEnrLigne_bulletin.sLib;
			bCrds =				_BRIDATOEnrLigne_bulletin.bCrds;
			bForfSoc =			_BRIDATOEnrLigne_bulletin.bForfSoc;
			iCodeClarifie =		_BRIDATOEnrLigne_bulletin.iCodeClarifie;
			idAff =				_BRIDATOEnrLigne_bulletin.idAff;
			sIdPas =			_BRIDATOEnrLigne_bulletin.sIdPas;
			dDateVersOrigine =	_BRIDATOEnrLigne_bulletin.dDateVersOrigine;
            dDateRatDeb =		_BRIDATOEnrLigne_bulletin.dDateRatDeb;
            dDateRatFin =		_BRIDATOEnrLigne_bulletin.dDateRatFin;
			bCalculPeriodePrec= _BRIDATOEnrLigne_bulletin.bCalculPeriodePrec;
			iTableLiee =		_BRIDATOEnrLigne_bulletin.iTableLiee;
			iIdTableLiee =		_BRIDATOEnrLigne_bulletin.iIdTableLiee;

		}
	}
	#endregion

	#region Compteurs
	public class BRIDATOValeursCompteurs
	{
        /// <summary>
        /// Période de cp dont on affiche les valeurs
        /// </summary>
        public TypeCPCompteurPeriode TypeCPPeriode { get; set; }

		/// <summary>
		/// Acquis de la période demandée
		/// </summary>
		public double Acquis { get; set; }

		/// <summary>
		/// Consommé sur la période de décompte des acquis demandés
		/// </summary>
		public double Pris { get; set; }

		/// <summary>
		/// Solde à la date de cut off du salarié pour la période de décompte des acquis demandés
		/// </summary>
		public double Solde { get; set; }

		/// <summary>
		/// Base de calcul d'un jour de cp pour la période demandée
		/// </summary>
		public double TauxJournalier { get; set; }

		/// <summary>
		/// Types de compteurs de CP
		/// </summary>
		public enum TypeCPCompteur
		{
			/// <summary>
			/// CP légaux
			/// </summary>
			Legaux,

			/// <summary>
			/// CP conventionnels
			/// </summary>
			Conventionnels,

			/// <summary>
			/// Réduction du Temps de Travail
			/// </summary>
			RTT,

			/// <summary>
			/// Repos compensateurs
			/// </summary>
			RC,

			/// <summary>
			/// Forfaits jour
			/// </summary>
			FH
		}

		/// <summary>
		/// Types de compteurs de CP
		/// </summary>
		public enum TypeCPCompteurPeriode
		{
			/// <summary>
			/// Période actuelle
			/// </summary>
			[Description("En cours")]EnCours,

			/// <summary>
			/// Période référence N
			/// </summary>
			[Description("Référence N")]AnneeN,

			/// <summary>
			/// Période référence N-1
			/// </summary>
			[Description("N-1")]AnneeN1
		}
	}
	#endregion


	/// <summary>
	/// Chaque ligne de la <c>KbmTable</c> de la mémoire des bulletins de paie
	/// </summary>
	[KbmIndexDef("PrimaryKey", IndexOption.Unique)]
	internal sealed class MemoireBulletin
	{
		public MemoireBulletin()
		{ }

		/// <summary>
		/// Mémoire numérique
		/// </summary>
		public MemoireBulletin(int numero, double valeur)
		{
			Numero = numero;
			Valeur = valeur;
		}

		/// <summary>
		/// Mémoire oui/non : 1 ou 0
		/// </summary>
		public MemoireBulletin(int numero, bool valeur)
			: this(numero, valeur ? 1d : 0d)
		{ }

		/// <summary>
		/// Mémoire texte
		/// </summary>
		public MemoireBulletin(int numero, string texte)
		{
			Numero = numero;
			Texte = texte;
		}

		/// <summary>
		/// Mémoire date, en texte au format donné
		/// </summary>
		public MemoireBulletin(int numero, DateTime date, BRIDATO.Util.BRIDATODate.Format format)
			: this(numero, BRIDATO.Util.BRIDATODate.DateTimeVersDateChaine(date, format))
		{ }

		/// <summary>
		/// Numéro de la mémoire, champ <c>MEM_I_NUM</c> Kbm
		/// </summary>
		[KbmIndexField("PrimaryKey", 1)]
		[KbmField("MEM_I_NUM")]
		public int Numero { get; set; }
		/// <summary>
		/// Valeur de la mémoire, champ <c>MEM_R_VALEUR</c> Kbm
		/// </summary>
		[KbmField("MEM_R_VALEUR", FieldType.Currency)]
		public double Valeur { get; set; }
		/// <summary>
		/// Texte de la mémoire, champ <c>MEM_TEXTE</c> Kbm
		/// </summary>
		[KbmField("MEM_TEXTE", FieldType.String, 20)]
		public string Texte { get; set; }
		/// <summary>
		/// Si la mémoire est un texte, champ indexé <c>MEM_B_EST_TEXTE</c> Kbm
		/// </summary>
		[KbmIndexField("PrimaryKey", 2)]
		[KbmField("MEM_B_EST_TEXTE", FieldType.Boolean)]
		public bool EstTexte { get { return Texte != null; } set { } }
	}
}

using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;

namespace BRIDATO.PaieExpert.Calcul.Dossier.Bulletin
{
	/// <summary>
	/// Ligne de la <c>KbmTable</c> des heures supplémentaires et complémentaires d'un contrat pour la période, envoyée
	/// au moteur de paie : le paramétrage de l'établissement pour le type d'heure et les heures saisies.
	/// </summary>
	internal sealed class HeuresSupParam
	{
		/// <summary>
		/// Type d'heure, champ <c>HT_ID</c> Kbm
		/// </summary>
		[KbmField("HT_ID")]
		public int IdHt { get; set; }
		/// <summary>
		/// Taux de majoration, champ <c>HP_R_MAJORATION</c> Kbm
		/// </summary>
		[KbmField("HP_R_MAJORATION")]
		public double Majoration { get; set; }
		/// <summary>
		/// Libellé sur le bulletin, champ <c>HP_LIBELLE_BUL</c> Kbm
		/// </summary>
		[KbmField("HP_LIBELLE_BUL", FieldType.String, 64)]
		public string LibelleBul { get; set; }
		/// <summary>
		/// Heures du mois, champ <c>HC_R_NB_HEURES</c> Kbm
		/// </summary>
		[KbmField("HC_R_NB_HEURES")]
		public double NbHeures { get; set; }
		/// <summary>
		/// Heures imputées sur le contingent, champ <c>HP_B_CONTINGENT</c> Kbm
		/// </summary>
		[KbmField("HP_B_CONTINGENT")]
		public bool Contingent { get; set; }
		/// <summary>
		/// Base de calcul, champ <c>HP_I_BASE_CALCUL</c> Kbm
		/// </summary>
		[KbmField("HP_I_BASE_CALCUL")]
		public int BaseCalcul { get; set; }
		/// <summary>
		/// Heures converties en repos, champ <c>HC_R_NB_HEURES_REPOS</c> Kbm
		/// </summary>
		[KbmField("HC_R_NB_HEURES_REPOS")]
		public double NbHeuresRepos { get; set; }
		/// <summary>
		/// Choix du repos, champ <c>HP_I_CHOIX_REPOS</c> Kbm
		/// </summary>
		[KbmField("HP_I_CHOIX_REPOS")]
		public int ChoixRepos { get; set; }
		/// <summary>
		/// Mode de ventilation, champ <c>HP_I_VENTIL</c> Kbm
		/// </summary>
		[KbmField("HP_I_VENTIL")]
		public int Ventil { get; set; }
		/// <summary>
		/// Heures de ventilation, champ <c>HP_R_HEURES_VENTIL</c> Kbm
		/// </summary>
		[KbmField("HP_R_HEURES_VENTIL")]
		public double HeuresVentil { get; set; }
		/// <summary>
		/// Heures incluses dans le calcul, champ <c>HP_B_INCLUS_CALCUL</c> Kbm
		/// </summary>
		[KbmField("HP_B_INCLUS_CALCUL")]
		public bool InclusDansCalcul { get; set; }
		/// <summary>
		/// Alimente la provision, champ <c>HP_B_ALIM_PROVISION</c> Kbm
		/// </summary>
		[KbmField("HP_B_ALIM_PROVISION")]
		public bool AlimProvision { get; set; }
		/// <summary>
		/// Alimente le maintien des absences, champ <c>HP_B_ALIM_ABS_MAINTIEN</c> Kbm
		/// </summary>
		[KbmField("HP_B_ALIM_ABS_MAINTIEN")]
		public bool AlimAbsMaintien { get; set; }

		public HeuresSupParam()
		{ }

		public HeuresSupParam(int idHt, double majoration, string libelleBul, double nbHeures, bool contingent, int baseCalcul, double nbHeuresRepos,
			int choixRepos, int ventil, double heuresVentil, bool inclusDansCalcul, bool alimProvision, bool alimAbsMaintien)
		{
			IdHt = idHt;
			Majoration = majoration;
			LibelleBul = libelleBul;
			NbHeures = nbHeures;
			Contingent = contingent;
			BaseCalcul = baseCalcul;
			NbHeuresRepos = nbHeuresRepos;
			ChoixRepos = choixRepos;
			Ventil = ventil;
			HeuresVentil = heuresVentil;
			InclusDansCalcul = inclusDansCalcul;
			AlimProvision = alimProvision;
			AlimAbsMaintien = alimAbsMaintien;
		}
	}
}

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
		[KbmField("HT_ID")]
		public int IdHt { get; set; }
		[KbmField("HP_R_MAJORATION")]
		public double Majoration { get; set; }
		[KbmField("HP_LIBELLE_BUL", FieldType.String, 64)]
		public string LibelleBul { get; set; }
		[KbmField("HC_R_NB_HEURES")]
		public double NbHeures { get; set; }
		[KbmField("HP_B_CONTINGENT")]
		public bool Contingent { get; set; }
		[KbmField("HP_I_BASE_CALCUL")]
		public int BaseCalcul { get; set; }
		[KbmField("HC_R_NB_HEURES_REPOS")]
		public double NbHeuresRepos { get; set; }
		[KbmField("HP_I_CHOIX_REPOS")]
		public int ChoixRepos { get; set; }
		[KbmField("HP_I_VENTIL")]
		public int Ventil { get; set; }
		[KbmField("HP_R_HEURES_VENTIL")]
		public double HeuresVentil { get; set; }
		[KbmField("HP_B_INCLUS_CALCUL")]
		public bool InclusDansCalcul { get; set; }
		[KbmField("HP_B_ALIM_PROVISION")]
		public bool AlimProvision { get; set; }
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

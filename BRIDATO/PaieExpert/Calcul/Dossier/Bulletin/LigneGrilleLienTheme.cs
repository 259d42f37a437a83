using System;
using System.Collections.Generic;
using System.Linq;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;
using BRIDATO.SQL;

namespace BRIDATO.PaieExpert.Calcul.Dossier.Bulletin
{
	/// <summary>
	/// Ligne de grille liée à un thème (<c>LGR_LIEN_THEME</c>), en vigueur à la période de calcul, envoyée au moteur de paie.
	/// </summary>
	internal sealed class LigneGrilleLienTheme
	{
		/// <summary>
		/// Code de la grille, champ <c>GRI_CODE</c> Kbm
		/// </summary>
		[KbmField("GRI_CODE", FieldType.String, 16)]
		public string GriCode { get; set; }
		/// <summary>
		/// Date d'effet (AAAAMMJJ), champ <c>LGR_DATE</c> Kbm
		/// </summary>
		[KbmField("LGR_DATE", FieldType.String, 8)]
		public string Date { get; set; }
		/// <summary>
		/// Première valeur d'entrée, champ <c>LGR_VAL_E1</c> Kbm
		/// </summary>
		[KbmField("LGR_VAL_E1", FieldType.String, 32)]
		public string ValE1 { get; set; }
		/// <summary>
		/// Seconde valeur d'entrée, champ <c>LGR_VAL_E2</c> Kbm
		/// </summary>
		[KbmField("LGR_VAL_E2", FieldType.String, 32)]
		public string ValE2 { get; set; }
		/// <summary>
		/// Valeur de sortie, champ <c>LGR_R_VAL_SORTIE</c> Kbm
		/// </summary>
		[KbmField("LGR_R_VAL_SORTIE")]
		public double ValSortie { get; set; }
		/// <summary>
		/// Thème lié, champ <c>LGR_LIEN_THEME</c> Kbm
		/// </summary>
		[KbmField("LGR_LIEN_THEME", FieldType.String, 10)]
		public string LienTheme { get; set; }

		/// <summary>
		/// Lignes des grilles communes liées à un thème : pour chaque grille et couple de valeurs d'entrée, la dernière ligne
		/// datée au plus tard du jour <paramref name="date"/> ; la valeur de sortie est celle de la ligne du dossier de même clé
		/// en vigueur quand il en a une.
		/// </summary>
		public static List<LigneGrilleLienTheme> RecupererLigneGrilleLienTheme(BRIDATOBddCnx cnx, BRIDATOBddCnx cnxCommun, DateTime date)
		{
			string sDate = date.ToString("yyyyMMdd");
			var lignesDossier = EnVigueur(new BRIDATO.PaieExpert.Gestion.Dossier.BRIDATOTableLigne_grille(cnx).RecupererTous()
				.Select(l => (l.sGriCode, l.dDate, l.sValE1, l.sValE2, l.rValSortie, "")), sDate)
				.ToDictionary(l => (l.sGriCode, l.sValE1, l.sValE2));

			return EnVigueur(new BRIDATO.PaieExpert.Gestion.Commun.BRIDATOTableLigne_grille(cnxCommun).RecupererTous()
				.Where(l => !string.IsNullOrEmpty(l.sLienTheme))
				.Select(l => (l.sGriCode, l.dDate, l.sValE1, l.sValE2, l.rValSortie, l.sLienTheme)), sDate)
				.Select(l => new LigneGrilleLienTheme
				{
					GriCode = l.sGriCode,
					Date = l.dDate,
					ValE1 = l.sValE1,
					ValE2 = l.sValE2,
					ValSortie = lignesDossier.TryGetValue((l.sGriCode, l.sValE1, l.sValE2), out var ld) ? ld.rValSortie : l.rValSortie,
					LienTheme = l.sLienTheme,
				}).ToList();
		}

		private static IEnumerable<(string sGriCode, string dDate, string sValE1, string sValE2, double rValSortie, string sLienTheme)> EnVigueur(
			IEnumerable<(string sGriCode, string dDate, string sValE1, string sValE2, double rValSortie, string sLienTheme)> lignes, string sDate)
		{
			return lignes.Where(l => string.CompareOrdinal(l.dDate ?? "", sDate) <= 0)
				.GroupBy(l => (l.sGriCode, l.sValE1, l.sValE2))
				.Select(g => g.OrderByDescending(l => l.dDate ?? "", StringComparer.Ordinal).First());
		}
	}
}

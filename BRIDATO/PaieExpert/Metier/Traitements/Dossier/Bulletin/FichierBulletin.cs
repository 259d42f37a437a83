using Bridato.UtilsDivers;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;
using BRIDATO.PaieExpert.Gestion.Dossier;
using BRIDATO.PaieExpert.Metier.Traitements.D5.Kbm;
using BRIDATO.SQL;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using static Bridato.UtilsDivers.DateTimeExtension;

namespace BRIDATO.PaieExpert.Metier.Traitements.Dossier.Bulletin
{
	/// <summary>
	/// <c>KbmMemTable</c> contenant les informations des bulletins de paie. <c>D5KbmMemTableAuto</c> et la <c>Table</c> peuvent être considérés comme supportant l'API <c>Kbm.Net</c> dans cette classe
	/// </summary>
	public sealed class FichierBulletin
	{
		/// <summary>
		/// <c>KbmMemTable</c> concrète des bulletins de paie
		/// </summary>
		public KbmMemTable<FichierBulletinLigne> Table { get; private set; }

		/// <summary>
		/// Instancie un <c>FichierBulletin</c> à partir d'un fichier CSV
		/// </summary>
		/// <param name="nomFichier">Le fichier CSV à charger</param>
		public FichierBulletin(string nomFichier)
		{
			// Checked up front so that a missing path fails with the file name rather than from
			// inside the CSV loader.
			if (!File.Exists(nomFichier))
				throw new FileNotFoundException("Le fichier est introuvable", nomFichier);
			Table = new D5KbmMemTableAuto<FichierBulletinLigne>();
			Table.ChargerDepuisFichierCsv(nomFichier);
		}

		/// <summary>
		/// Instancie un <c>FichierBulletin</c>, en récupérant les <c>BRIDATOEnrBulletin</c> et <c>BRIDATOEnrLigne_bulletin</c> d'un contrat et en les faisant correspondre au <c>FichierBulletin</c> actuel. Le <c>FichierBulletin</c> peut ensuite être généré en fonction des paramètres passés.
		/// </summary>
		/// <param name="cnxDossier">Connexion au dossier</param>
		/// <param name="contrat">Contrat</param>
		/// <param name="p">Période de recherche</param>
		/// <param name="cumul">Si vrai, génère un cumul</param>
		/// <param name="inclureLigne">Le fonction qui sera appelée pour chaque ligne de bulletin afin de déterminer si la ligne est à prendre en compte pour la génération du fichier (passer <c>null</c> inclut tout). Cf. les Constantes sur mappings des rubriques</param>
		public FichierBulletin(BRIDATOBddCnx cnxDossier, BRIDATOEnrContrat contrat, Periode p, bool cumul = false, Predicate<BRIDATOEnrLigne_bulletin> inclureLigne = null)
		{
			// Both bounds are needed, because the cumul slip is dated with Debut and Fin formatted
			// as yyyyMMdd.
			if (!p.Debut.HasValue || !p.Fin.HasValue)
				throw new Exception("impossible de créer un FichierBulletin sur une période ouverte");

			BRIDATOTableBulletin tBulletins = new BRIDATOTableBulletin(cnxDossier);
			// dDate is parsed as yyyyMMdd to filter slips by the closed period; a slip whose date
			// is outside p never reaches the table.
			var bulletins = tBulletins.RecupererParContrat(contrat.idId).Where(b => p.Contenir(b.dDate.Parse("yyyyMMdd"))).ToList();
			var tLigneBul = new BRIDATOTableLigne_bulletin(cnxDossier);
			IEnumerable<BRIDATOEnrLigne_bulletin> toutesLignes = tLigneBul.RecupererParBulletins(bulletins.Select(b => b.idId));
			// The filter is applied before the cumul split, so it also decides which annual-total
			// rows can be copied from the last slip.
			if (inclureLigne != null)
				toutesLignes = toutesLignes.Where(lb => inclureLigne(lb)).ToList();

			List<BRIDATOEnrBulletin> bulletinsATraiter;
			List<BRIDATOEnrLigne_bulletin> lignesATraiter;
			// With cumul requested but fewer than two slips, the slips pass through unchanged, so
			// a single slip keeps its own dates and lines instead of a synthetic period slip.
			if (!cumul || bulletins.Count < 2) // pas de cumul
			{
				bulletinsATraiter = bulletins;
				lignesATraiter = toutesLignes.ToList();
			}
			else // cumul, il doit y avoir au moins deux bulletins concernés
			{
				// un seul bulletin, le dernier contenant les informations du salarié (adresse, prénom-nom, pays)
				var dernierBulletin = bulletins.OrderBy(b => b.dDate).Last();
				// The synthetic slip takes the period bounds and is dated at the period end, while
				// the employee identity fields come from the most recent slip by dDate.
				bulletinsATraiter = new List<BRIDATOEnrBulletin>()
				{ new BRIDATOEnrBulletin()
					{
						dDateDeb = p.Debut.EnChaine("yyyyMMdd"),
						dDateFin = p.Fin.EnChaine("yyyyMMdd"),
						idCtt = contrat.idId,
						dDate = p.Fin.EnChaine("yyyyMMdd"),
						sAdr1Sal = dernierBulletin.sAdr1Sal,
						sAdr2Sal = dernierBulletin.sAdr2Sal,
						sAdr3Sal = dernierBulletin.sAdr3Sal,
						sNomPrenomSal = dernierBulletin.sNomPrenomSal,
						sSalPays = dernierBulletin.sSalPays
					}
				};

				// Rows at or above RubriqueMinCumul already hold annual totals, so they are taken
				// from the last slip only; summing them across slips would count earlier months
				// again.
				lignesATraiter = new List<BRIDATOEnrLigne_bulletin>();

				// reprise des lignes du dernier bulletin : le dernier bulletin contient forcément les lignes de cumul annuel au moment où il a été généré
				lignesATraiter.AddRange(toutesLignes.Where(l => l.idBul == dernierBulletin.idId && l.idRub >= Constantes.RubriqueMinCumul));

				// cumul annuel des autres lignes
				lignesATraiter.AddRange(
					toutesLignes
					.Where(l => l.idRub < Constantes.RubriqueMinCumul)
					.GroupBy(l => l.idRub, (rub, lignes) => // .GroupBy est la façon la plus simple de faire un cumul annuel sans faire de référence explicite aux lignes
					{
						// One summed line per rubric below RubriqueMinCumul; flags and labels come
						// from the last line of the group, which follows the order returned by
						// RecupererParBulletins.
						BRIDATOEnrLigne_bulletin lb = new BRIDATOEnrLigne_bulletin()
						{
							bCrds = lignes.Last().bCrds,
							bForfSoc = lignes.Last().bForfSoc,
							idBul = 0,
							idId = 0,
							idRub = rub,
							rMt1 = lignes.Sum(l => l.rMt1),
							rMt2 = lignes.Sum(l => l.rMt2) != 0 && lignes.Sum(l => l.rMt1) != 0 ? Math.Round(lignes.Sum(l => l.rMt3) / lignes.Sum(l => l.rMt1), 4) : 0,
							rMt3 = lignes.Sum(l => l.rMt3),
							rMt4 = lignes.Sum(l => l.rMt4),
							rMt5 = lignes.Sum(l => l.rMt5) != 0 && lignes.Sum(l => l.rMt4) != 0 ? Math.Round(lignes.Sum(l => l.rMt6) / lignes.Sum(l => l.rMt4), 4) : 0,
							rMt6 = lignes.Sum(l => l.rMt6),
							rMt7 = lignes.Sum(l => l.rMt7),
							rMt8 = lignes.Sum(l => l.rMt8),
							rMt9 = lignes.Sum(l => l.rMt9),
							rMt10 = lignes.Sum(l => l.rMt10),
							sExpl = string.Empty,
							sLib = lignes.Last().sLib,
							sLibelle = lignes.Last().sLibelle
						};

						return lb;
					})
				);
			}

			// Lines are added straight into Enregistrements and not through an indexed insert, so
			// the unique PrimaryKey on contract, date and rubric is not shown to be checked here.
			Table = new D5KbmMemTableAuto<FichierBulletinLigne>();
			if (cumul)
			{
				// In cumul mode all lines, whether summed or copied from the last slip, hang off
				// the single synthetic slip, so they share its dDate, which is the period end.
				Table.Enregistrements.AddRange(lignesATraiter.Select(l => new FichierBulletinLigne(contrat, bulletinsATraiter.First(), l)));
			}
			else
			{
				// Outside cumul every line is paired with its own slip by idBul; a line whose slip
				// is not in bulletinsATraiter makes First throw.
				Table.Enregistrements.AddRange(lignesATraiter.Select(l => new FichierBulletinLigne(contrat, bulletinsATraiter.First(b => b.idId == l.idBul), l)));
			}
		}

		/// <summary>
		/// Instancie un <c>FichierBulletin</c> de cumul sur les mois avant celui où va avoir lieu le calcul des lignes de bulletin
		/// </summary>
		/// <param name="cnxDossier">Connexion au dossier</param>
		/// <param name="act">Contrat</param>
		/// <param name="datePeriode">Date couvrant le mois courant, qui sera utilisée pour calculer le cumul</param>
		/// <returns>Le <c>FichierBulletin</c> de cumul</returns>
		public static FichierBulletin CreerCumulAnterieur(BRIDATOBddCnx cnxDossier, BRIDATOEnrContrat act, DateTime datePeriode)
		{
			if (datePeriode.Month > 1)
			{ // cumul sur toutes les lignes si pas en janvier
				// From February on, the cumul runs from January 1 up to the end of the previous
				// month, for example a date in March 2018 gives 2018-01-01 to 2018-02-28.
				return new FichierBulletin(cnxDossier, act, new Periode(datePeriode.PremierJourDeLAnnee(), datePeriode.AddMonths(-1).DernierJourDuMois()), true);
			}
			else
			{ // cumul annexe sur le seul mois de décembre de l'année -1
				// In January there are no earlier months in the year, so only December of the
				// previous year is read, and only its annual-total rubrics are kept.
				return new FichierBulletin(cnxDossier, act, new Periode(datePeriode.AddMonths(-1).PremierJourDuMois(), datePeriode.AddMonths(-1).DernierJourDuMois()), true, lb => lb.idRub >= Constantes.RubriqueMinCumul);
			}
		}

		/// <summary>
		/// Constantes des rubriques minimale et maximale pour les requêtes sur la <c>Table</c>
		/// </summary>
		public static class Constantes
		{
			/// <summary>
			/// Rubrique minimale, incluse
			/// </summary>
			public const int RubriqueMin = 1;

			/// <summary>
			/// Rubrique minimale, incluse pour le cumul annuel
			/// </summary>
			public const int RubriqueMinCumul = 9951;

			/// <summary>
			/// Rubrique maximale, incluse
			/// </summary>
			public const int RubriqueMax = 100000;
		}
	}

	/// <summary>
	/// Chaque ligne de la <c>KbmTable</c>
	/// </summary>
	[KbmIndexDef("PrimaryKey", IndexOption.Unique)]
	public sealed class FichierBulletinLigne
	{
		/// <summary>
		/// Identifiant salarié, champ <c>SAL_ID</c> Kbm
		/// </summary>
		[KbmField("SAL_ID", FieldType.Integer, 0)]
		public int idIdSalarie { get; set; }
		/// <summary>
		/// Identifiant établissement, champ <c>ETAB_ID</c> Kbm
		/// </summary>
		[KbmField("ETAB_ID")]
		public int idIdEtablissement { get; set; }
		/// <summary>
		/// Identifiant contrat, champ <c>CTT_ID</c> Kbm
		/// </summary>
		[KbmIndexField("PrimaryKey", 1)]
		[KbmField("CTT_ID", FieldType.Integer, 0)]
		public int idCtt { get; set; }
		/// <summary>
		/// Date du bulletin, champ <c>BUL_DATE</c> Kbm
		/// </summary>
		[KbmIndexField("PrimaryKey", 2)]
		[KbmField("BUL_DATE", FieldType.String, 8)]
		public string dDate { get; set; }
		/// <summary>
		/// Rubrique du bulletin, champ <c>RUB_ID</c> Kbm
		/// </summary>
		[KbmIndexField("PrimaryKey", 3)]
		[KbmField("RUB_ID")]
		public int idRub { get; set; }
		/// <summary>
		/// Libellé, champ <c>LB_LIBELLE</c> Kbm
		/// </summary>
		[KbmField("LB_LIBELLE", FieldType.String, 100)]
		public string sLibelle { get; set; }
		/// <summary>
		/// Base, champ <c>LB_R_MT_1</c> Kbm
		/// </summary>
		[KbmField("LB_R_MT_1", FieldType.Float)]
		public double rMt1 { get; set; }
		/// <summary>
		/// Taux, champ <c>LB_R_MT_2</c> Kbm
		/// </summary>
		[KbmField("LB_R_MT_2", FieldType.Float)]
		public double rMt2 { get; set; }
		/// <summary>
		/// Montant du, champ <c>LB_R_MT_3</c> Kbm
		/// </summary>
		[KbmField("LB_R_MT_3", FieldType.Float)]
		public double rMt3 { get; set; }
		/// <summary>
		/// Base patronale, champ <c>LB_R_MT_4</c> Kbm
		/// </summary>
		[KbmField("LB_R_MT_4", FieldType.Float)]
		public double rMt4 { get; set; }
		/// <summary>
		/// Taux patronale, champ <c>LB_R_MT_5</c> Kbm
		/// </summary>
		[KbmField("LB_R_MT_5", FieldType.Float)]
		public double rMt5 { get; set; }
		/// <summary>
		/// Montant patronal, champ <c>LB_R_MT_6</c> Kbm
		/// </summary>
		[KbmField("LB_R_MT_6", FieldType.Float)]
		public double rMt6 { get; set; }
		/// <summary>
		/// Cumulé sol. (annuel), champ <c>LB_R_MT_7</c> Kbm
		/// </summary>
		[KbmField("LB_R_MT_7", FieldType.Float)]
		public double rMt7 { get; set; }
		/// <summary>
		/// Acquis sol. (trimestre), champ <c>LB_R_MT_8</c> Kbm
		/// </summary>
		[KbmField("LB_R_MT_8", FieldType.Float)]
		public double rMt8 { get; set; }
		/// <summary>
		/// Cumulé pat. (annuel), champ <c>LB_R_MT_9</c> Kbm
		/// </summary>
		[KbmField("LB_R_MT_9", FieldType.Float)]
		public double rMt9 { get; set; }
		/// <summary>
		/// Acquis pat. (trimestre), champ <c>LB_R_MT_10</c> Kbm
		/// </summary>
		[KbmField("LB_R_MT_10", FieldType.Float)]
		public double rMt10 { get; set; }
		/// <summary>
		/// Libellé 2, champ <c>LB_MEMO_LIB</c> Kbm
		/// </summary>
		[KbmField("LB_MEMO_LIB", FieldType.Mem, 16777216)]
		public string sLib { get; set; }
		/// <summary>
		/// BUL_B_CRDS, champ <c>LB_B_CRDS</c> Kbm
		/// </summary>
		[KbmField("LB_B_CRDS", FieldType.Boolean)]
		public bool bCrds { get; set; }
		/// <summary>
		/// Forfait social, champ <c>LB_B_FORF_SOC</c> Kbm
		/// </summary>
		[KbmField("LB_B_FORF_SOC", FieldType.Boolean)]
		public bool bForfSoc { get; set; }
		/// <summary>
		/// Code clarifié validé, champ <c>LB_I_CODE_CLARIFIE</c> Kbm
		/// </summary>
		[KbmField("LB_I_CODE_CLARIFIE")]
		public int iCodeClarifie { get; set; }
		/// <summary>
		/// <c>aff_id</c>, champ <c>AFF_ID</c> Kbm
		/// </summary>
		[KbmField("AFF_ID")]
		public int idAff { get; set; }
		/// <summary>
		/// ID_PAS, champ <c>LB_ID_PAS</c> Kbm
		/// </summary>
		[KbmField("LB_ID_PAS", FieldType.String, 18)]
		public string sIdPas { get; set; }

		/// <summary>
		/// Instancie une <c>FichierBulletinLigne</c> vide
		/// </summary>
		public FichierBulletinLigne() { }

		/// <summary>
		/// Le constructeur comme <see cref="FichierBulletin(BRIDATOBddCnx, BRIDATOEnrContrat, Periode, bool, Predicate{BRIDATOEnrLigne_bulletin})"/>
		/// </summary>
		public FichierBulletinLigne(BRIDATOEnrContrat _BRIDATOEnrContrat, BRIDATOEnrBulletin _BRIDATOEnrBulletin, BRIDATOEnrLigne_bulletin _BRIDATOEnrLigne_bulletin)
		{
			// oSalarie and oEtablissement must be loaded on the contract, or this constructor
			// throws a NullReferenceException.
			idIdSalarie = _BRIDATOEnrContrat.oSalarie.idId;
			idIdEtablissement = _BRIDATOEnrContrat.oEtablissement.idId;
			// The contract id and date come from the slip, not the contract, so in cumul mode
			// every line carries the synthetic slip's period-end date.
			idCtt = _BRIDATOEnrBulletin.idCtt;
			dDate = _BRIDATOEnrBulletin.dDate;
			idRub = _BRIDATOEnrLigne_bulletin.idRub;
			sLibelle = _BRIDATOEnrLigne_bulletin.sLibelle;
			rMt1 = _BRIDATOEnrLigne_bulletin.rMt1;
			rMt2 = _BRIDATOEnrLigne_bulletin.rMt2;
			rMt3 = _BRIDATOEnrLigne_bulletin.rMt3;
			rMt4 = _BRIDATOEnrLigne_bulletin.rMt4;
			rMt5 = _BRIDATOEnrLigne_bulletin.rMt5;
			rMt6 = _BRIDATOEnrLigne_bulletin.rMt6;
			rMt7 = _BRIDATOEnrLigne_bulletin.rMt7;
			rMt8 = _BRIDATOEnrLigne_bulletin.rMt8;
			rMt9 = _BRIDATOEnrLigne_bulletin.rMt9;
			rMt10 = _BRIDATOEnrLigne_bulletin.rMt10;
			sLib = _BRIDATOEnrLigne_bulletin.sLib;
			bCrds = _BRIDATOEnrLigne_bulletin.bCrds;
			bForfSoc = _BRIDATOEnrLigne_bulletin.bForfSoc;
			iCodeClarifie = _BRIDATOEnrLigne_bulletin.iCodeClarifie;
			idAff = _BRIDATOEnrLigne_bulletin.idAff;
			sIdPas = _BRIDATOEnrLigne_bulletin.sIdPas;
		}
	}
}

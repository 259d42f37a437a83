/*
 * Models a contribution slip (bordereau) as a list of lines tagged with one aggregation level, and
 * rolls lines up from detail to contract to establishment level. The constructors infer the level
 * from which lines have ContratId and Rubrique set, and the add methods refuse to mix levels.
 * CreerBordereau checks the source and target levels, then groups and sums lines one level at a
 * time. At establishment level it can also merge pairs of linked reduction and regularisation
 * codes into a single line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIDATO.PaieExpert.Gestion.Commun;
using BRIDATO.SQL;
using Bridato.UtilsDivers.Kbm;
using Bridato.UtilsDivers.Kbm.Auto;
using BRIDATO.Util;

namespace BRIDATO.PaieExpert.Calcul.Dossier.Bordereaux
{
	internal class ErreurBordereau : Exception
	{
		public ErreurBordereau(string s) : base(s)
		{ }
	}

	/// <summary>
	/// The stored level is only reported while the list has lines. An empty bordereau reports
	/// Inconnu, even though an empty input list would pass every All() test in the constructor.
	/// </summary>
	internal class Bordereau : IEnumerable<LigneBordereau>
	{
		private readonly List<LigneBordereau> lignes;
		private readonly BordereauAgregation agregation;

		public BordereauAgregation Agregation
		{
			get
			{
				return lignes == null || lignes.Count == 0 ? BordereauAgregation.Inconnu : agregation;
			}
		}

		public int Count
		{
			get
			{
				return lignes == null ? 0 : lignes.Count;
			}
		}

		public Bordereau()
		{
			lignes = new List<LigneBordereau>();
			agregation = BordereauAgregation.Inconnu;
		}

		/// <summary>
		/// When the input is not a Bordereau, the level is inferred. All lines with no contract and
		/// no rubrique give Etablissement. All lines with a contract and no rubrique give Contrat.
		/// Any other line lacking a contract or a rubrique gives Indefinie. Otherwise every line
		/// has both, which gives Detail. For example, lines (ContratId 7, Rubrique 0) and
		/// (ContratId 0, Rubrique 0) give Indefinie.
		/// </summary>
		public Bordereau(IEnumerable<LigneBordereau> ls)
		{
			if (ls is Bordereau)
			{
				lignes = new List<LigneBordereau>(ls);
				agregation = ((Bordereau)ls).Agregation;
			}
			else
			{
				lignes = new List<LigneBordereau>(ls);
				agregation = lignes.All(l => l.ContratId == 0 && l.Rubrique == 0) ? BordereauAgregation.Etablissement :
					lignes.All(l => l.ContratId != 0 && l.Rubrique == 0) ? BordereauAgregation.Contrat :
					lignes.Any(l => l.ContratId == 0 || l.Rubrique == 0) ? BordereauAgregation.Indefinie : BordereauAgregation.Detail;
			}
		}

		public void AddRange(IEnumerable<LigneBordereau> b)
		{
			InternalAddRange(b is Bordereau ? (Bordereau)b : new Bordereau(b));
		}

		/// <summary>
		/// The single line is classified on its own, so a line with ContratId 0 and Rubrique 5
		/// counts as Indefinie and is accepted only by an empty or Indefinie bordereau.
		/// </summary>
		public void Add(LigneBordereau lb)
		{
			InternalAddRange(new Bordereau(new[] { lb }));
		}

		void InternalAddRange(Bordereau bdx)
		{
			if (bdx != null && bdx.Count > 0)
			{
				// A non-empty Indefinie bordereau accepts lines of any level. Any other non-empty
				// bordereau only accepts lines of its own level.
				if (lignes.Count > 0 && Agregation != BordereauAgregation.Indefinie && Agregation != bdx.Agregation)
				{
					throw new ErreurBordereau(string.Format("Impossible d'ajouter des lignes {0} dans un bordereau {1}", bdx.Agregation, Agregation));
				}
				lignes.AddRange(bdx);
			}
		}

		/// <summary>
		/// Returns null for null input and an empty bordereau for empty input. Otherwise it returns
		/// a new Bordereau and never the instance passed in.
		/// </summary>
		static Bordereau CreerBordereau(IEnumerable<LigneBordereau> bordereau, BordereauAgregation ba, BRIDATOTableCtp_liee cl = null)
		{
			if (bordereau == null)
				return null;
			if (bordereau.Count() == 0)
				return new Bordereau();

			Bordereau bdx = bordereau is Bordereau ? (Bordereau)bordereau : new Bordereau(bordereau);

			if (bdx.Agregation == ba)
				return new Bordereau(bdx);
			if (bdx.Agregation == BordereauAgregation.Indefinie)
				throw new ErreurBordereau("Impossible d'agrégée les données d'un bordereau indéfini");
			if (ba == BordereauAgregation.Indefinie)
				return new Bordereau(bdx.lignes);
			// This relies on the numeric order of BordereauAgregation: a target that is lower than
			// the current level is refused.
			if (ba < bdx.Agregation)
				throw new ErreurBordereau("Impossible de défaire une agrégation");

			var lignes = bdx.lignes;
			
			// Detail lines are merged into contract lines by grouping on CTP, qualifier, contract,
			// base, month and INSEE code. Amounts and rates are summed, so two lines with
			// TauxSalarial 1.5 and 2.0 give 3.5. Aggregate returns a group of one line as that
			// same object, unchanged.
			if (bdx.Agregation == BordereauAgregation.Detail)
			{
				var ls = lignes.GroupBy(l => l.Ctp + ";" + l.Qualif + ";" + l.ContratId + ";" + l.Assiette + ";" + l.Date + ";" + l.Insee).ToList();

				lignes = new List<LigneBordereau>();
				foreach (var l in ls)
				{
					lignes.Add(l.Aggregate((a, b) => new LigneBordereau
					{
						Assiette = a.Assiette,
						ContratId = a.ContratId,
						Ctp = a.Ctp,
						DateChaine = a.DateChaine,
						EtablissementId = a.EtablissementId,
						Insee = a.Insee,
						MontantPatronal = a.MontantPatronal + b.MontantPatronal,
						MontantSalarial = a.MontantSalarial + b.MontantSalarial,
						Qualif = a.Qualif,
						Rubrique = 0,
						TauxADeclarer = a.TauxADeclarer + b.TauxADeclarer,
						TauxPartonal = a.TauxPartonal + b.TauxPartonal,
						TauxSalarial = a.TauxSalarial + b.TauxSalarial
					}));
				}
			}


			// Lines are grouped by CTP, qualifier, establishment, month, all three rates and INSEE
			// code, so lines with different rates stay separate. Bases and amounts are summed, and
			// ContratId is cleared to 0.
			if (ba == BordereauAgregation.Etablissement)
			{
				var ls = lignes.GroupBy(l => l.Ctp + ";" + l.Qualif + ";" + l.EtablissementId + ";" + l.Date + ";" + l.TauxSalarial +
					";" + l.TauxPartonal + ";" + l.TauxADeclarer + ";" + l.Insee).ToList();

				lignes = new List<LigneBordereau>();
				foreach (var l in ls)
				{
					lignes.Add(l.Aggregate((a, b) => new LigneBordereau
					{
						Assiette = a.Assiette + b.Assiette,
						ContratId = 0,
						Ctp = a.Ctp,
						EtablissementId = a.EtablissementId,
						DateChaine = a.DateChaine,
						Insee = a.Insee,
						MontantPatronal = a.MontantPatronal + b.MontantPatronal,
						MontantSalarial = a.MontantSalarial + b.MontantSalarial,
						Qualif = a.Qualif,
						Rubrique = 0,
						TauxADeclarer = a.TauxADeclarer,
						TauxPartonal = a.TauxPartonal,
						TauxSalarial = a.TauxSalarial
					}));
				}

				if (cl != null)
				{
					foreach (var c in cl.enregistrements)
					{
						// The pair is merged only when exactly one reduction line and one
						// regularisation line exist. p is re-evaluated lazily over lignes, so the
						// sums and both First() calls must run before the Remove calls change the
						// list.
						IEnumerable<LigneBordereau> p = lignes.Where(r => r.Ctp == c.sReduc || r.Ctp == c.sRegul);
						if (p.Count() == 2 && p.Count(lbl => lbl.Ctp == c.sRegul) == 1 && p.Count(lbl => lbl.Ctp == c.sReduc) == 1)
						{
							double mp = p.Sum(l => l.MontantPatronal);
							double ms = p.Sum(l => l.MontantSalarial);

							LigneBordereau regulLigne = p.Where(lbl => lbl.Ctp == c.sRegul).First();
							LigneBordereau reducLigne = p.Where(lbl => lbl.Ctp == c.sReduc).First();
							lignes.Remove(regulLigne);
							lignes.Remove(reducLigne);
							// The summed amounts go onto one survivor. With a patronal amount of
							// 120 on the regularisation and -150 on the reduction, mp + ms is -30,
							// so the reduction line is kept with -30. A total of exactly 0 also
							// keeps the reduction line.
							if (mp + ms > 0)
							{
								regulLigne.MontantPatronal = mp;
								regulLigne.MontantSalarial = ms;
								lignes.Add(regulLigne);
							}
							else
							{
								reducLigne.MontantPatronal = mp;
								reducLigne.MontantSalarial = ms;
								lignes.Add(reducLigne);
							}
						}
					}
				}
			}

			return new Bordereau(lignes);
		}

		public static Bordereau CreerBordereauContrat(IEnumerable<LigneBordereau> b)
		{
			return CreerBordereau(b, BordereauAgregation.Contrat);
		}

		public static Bordereau CreerBordereauEtablissement(IEnumerable<LigneBordereau> b, BRIDATOTableCtp_liee cl)
		{
			return CreerBordereau(b, BordereauAgregation.Etablissement, cl);
		}

		public IEnumerator<LigneBordereau> GetEnumerator()
		{
			return lignes.GetEnumerator();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return lignes.GetEnumerator();
		}
	}

	/// <summary>
	/// These six key fields identify a line. Ctp, Qualif and Insee are declared with string lengths
	/// of 3, 3 and 5, and the month is a 6-character string.
	/// </summary>
	[KbmIndexDef("PrimaryKey", IndexOption.Primary)]
	internal class LigneBordereau
	{
		[KbmIndexField("PrimaryKey", 1), KbmField("CTP", FieldType.String, 3)]
		public string Ctp { get; set; }
		[KbmIndexField("PrimaryKey", 2), KbmField("QUALIF", FieldType.String, 3)]
		public string Qualif { get; set; }
		[KbmIndexField("PrimaryKey", 3), KbmField("CTT_ID", FieldType.Int32)]
		public int ContratId { get; set; }
		[KbmIndexField("PrimaryKey", 4), KbmField("RUB_ID", FieldType.Int32)]
		public int Rubrique { get; set; }
		[KbmIndexField("PrimaryKey", 5), KbmField("DATE", FieldType.String, 6)]
		public string DateChaine { get; set; }
		[KbmIndexField("PrimaryKey", 6), KbmField("INSEE", FieldType.String, 5)]
		public string Insee { get; set; }
		[KbmField("ETAB_ID", FieldType.Int32)]
		public int EtablissementId { get; set; }
		[KbmField("BASE", FieldType.Double)]
		public double Assiette { get; set; }
		[KbmField("TAUX_SAL", FieldType.Double)]
		public double TauxSalarial { get; set; }
		[KbmField("TAUX_PAT", FieldType.Double)]
		public double TauxPartonal { get; set; }
		[KbmField("TAUX_DECL", FieldType.Double)]
		public double TauxADeclarer { get; set; }
		[KbmField("MONTANT_SAL", FieldType.Double)]
		public double MontantSalarial { get; set; }
		[KbmField("MONTANT_PAT", FieldType.Double)]
		public double MontantPatronal { get; set; }

		/// <summary>
		/// Math.Round with no mode rounds half to even, so a base of 1234.5 declares 1234 and
		/// 1235.5 declares 1236. The amount is rounded to whole units and the rates to two
		/// decimals.
		/// </summary>
		public double AssietteDsn { get { return Math.Round(Assiette); } }
		public double TauxDsn { get { return Math.Round(TauxSalarial + TauxPartonal, 2); } }
		public double TauxADeclarerDsn { get { return Math.Round(TauxADeclarer, 2); } }
		public double MontantGlobalDsn { get { return Math.Round(MontantSalarial + MontantPatronal); } }

		/// <summary>
		/// Date has no storage of its own: it reads and writes DateChaine in the AAAAMM format, so
		/// any day or time part is lost on assignment.
		/// </summary>
		public DateTime Date
		{
			get { return DateChaine.DateChaineVersDateTime(BRIDATODate.Format.AAAAMM); }
			set { DateChaine = value.DateTimeVersDateChaine(BRIDATODate.Format.AAAAMM); }
		}
	}

}

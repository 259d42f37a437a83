/*
 * Represents one immutable accounting entry whose lines are prepared by CreerEcriture. Lines are
 * first grouped by the chosen mode, then a balancing line is appended when both balancing accounts
 * are given, then sorted, and finally copied into an array that is exposed read-only.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Metier.LienCompta.Donnees
{
	/// <summary>
	/// Représentation d'une écriture comptable
	/// </summary>
	public sealed class RalleVoEcriture 
    {
        /// <summary>
        /// Libellé de l'écriture.
        /// </summary>
        public string Libelle { get; }

		/// <summary>
		/// Identitifant de l'établissement de l'écriture
		/// </summary>
		public int EtablissementId { get; }

		/// <summary>
		/// Code de l'établissement de l'écriture
		/// </summary>
		public string EtablissementMatricule { get; }

        /// <summary>
        /// Année de l'écriture
        /// </summary>
        public int Annee { get; }

        /// <summary>
        /// Mois de l'écriture
        /// </summary>
        public int Mois { get; }

        /// <summary>
        /// Journal de l'écriture
        /// </summary>
        public string Journal { get; }

        /// <summary>
        /// Type de l'écriture (Salaire, RG, RC, RSS, RNS, ...)
        /// </summary>
        internal TypeEcriture TypeEcr { get; }

        /// <summary>
        /// Holds its own copy, so later changes to the caller's sequence do not affect the entry.
        /// </summary>
        private readonly RalleVoLigneEcriture[] lignes;

        /// <summary>
        /// Liste des lignes de l'écriture
        /// </summary>
        public IReadOnlyList<RalleVoLigneEcriture> Lignes => Array.AsReadOnly(lignes);

        /// <summary>
        /// Private, so every instance goes through CreerEcriture.
        /// </summary>
        private RalleVoEcriture(string libelle, int annee, int mois, int etablissementId, string etablissementMatricule, string journal, IEnumerable<RalleVoLigneEcriture> lignes, TypeEcriture typeEcr)
        {
            this.Libelle = libelle;
            this.EtablissementId = etablissementId;
            this.Annee = annee;
            this.Mois = mois;
            this.Journal = journal;
            this.TypeEcr = typeEcr;
			this.EtablissementMatricule = etablissementMatricule;
			// ToArray also runs the lazy group, balance and sort pipeline once; a null sequence
			// gives an entry with no lines.
			this.lignes = lignes?.ToArray() ?? new RalleVoLigneEcriture[0];
        }

        /// <summary>
        /// Order matters: balancing after grouping keeps the balancing line out of any group, and
        /// sorting last places it among the other lines.
        /// </summary>
        internal static RalleVoEcriture CreerEcriture(string libelle, int annee, int mois, int etablissementId, string etablissementMatricule, string journal, IEnumerable<RalleVoLigneEcriture> lignes, RalleVoCompte compteDebitEq, RalleVoCompte compteCreditEq, TypeEcriture typeEcr, TypeRegroupementLigneEcriture trle = TypeRegroupementLigneEcriture.Aucun)
        {
            var ecrituresGroupees = Grouper(lignes, trle);

            // With only one balancing account given, the entry is left unbalanced.
            if (compteDebitEq != null && compteCreditEq != null) //Si les comptes d'equilibrage ne sont pas renseigne on ne fait pas l'operation
            {
                ecrituresGroupees = Equiliber(ecrituresGroupees, compteDebitEq, compteCreditEq);
            }

            switch (trle)
            {
                case TypeRegroupementLigneEcriture.Rubrique:
                    // The balancing line has rubrique 0, so it sorts before lines with positive
                    // rubriques.
                    ecrituresGroupees = ecrituresGroupees.OrderBy(l => l.RubriqueBulletin);
                    break;
                default:
                    ecrituresGroupees = ecrituresGroupees.OrderBy(l => l.Compte.Code);
                    break;
            }

            return new RalleVoEcriture(libelle, annee, mois, etablissementId, etablissementMatricule, journal, ecrituresGroupees, typeEcr);
        }

        private static IEnumerable<RalleVoLigneEcriture> Equiliber(IEnumerable<RalleVoLigneEcriture> lignes, RalleVoCompte compteDebit, RalleVoCompte compteCredit)
        {
            // Returns null or empty input unchanged; the constructor turns null into an empty
            // array.
            if (lignes is null || !lignes.Any())
            {
                return lignes;
            }

            var sommeDebits = lignes.Sum(l => l.Debit);
            var sommeCredits = lignes.Sum(l => l.Credit);
            var residu = sommeDebits - sommeCredits;
            // The 0.00001 tolerance ignores floating-point rounding so no near-zero balancing line
            // is added.
            if (Math.Abs(residu) < 0.00001)
            {
                return lignes;
            }

            // Example: debits 100, credits 120 give residu -20, so a 20 debit goes to compteDebit;
            // debits 150, credits 100 give residu 50, so a 50 credit goes to compteCredit.
            var compteEquilibrage = residu < 0 ? compteDebit : compteCredit;
            sommeDebits = residu < 0 ? -residu : 0;
            sommeCredits = residu < 0 ? 0 : residu;
            // The balancing line takes the latest day among the lines and rubrique 0.
            return lignes.Append(new RalleVoLigneEcriture(compteEquilibrage, lignes.Select(l => l.Jour).Max(), sommeDebits, sommeCredits, "Equilibrage automatique", 0));
        }

        private static IEnumerable<RalleVoLigneEcriture> Grouper(IEnumerable<RalleVoLigneEcriture> lignes, TypeRegroupementLigneEcriture trle)
        {
            // Any mode other than Rubrique or Compte leaves lines ungrouped.
            switch (trle)
			{
				case TypeRegroupementLigneEcriture.Rubrique:
			        // Lines merge only when account code, day and rubrique all match.
			        return GrouperLesLignes(lignes, l => (l.Compte.Code, l.Jour, l.RubriqueBulletin));
				case TypeRegroupementLigneEcriture.Compte:
					// The rubrique is fixed at 0, so lines merge across rubriques and the merged
					// line has rubrique 0.
					return GrouperLesLignes(lignes, l => (l.Compte.Code, l.Jour, 0));
			}

			return lignes;
        }

		private static IEnumerable<RalleVoLigneEcriture> GrouperLesLignes(IEnumerable<RalleVoLigneEcriture> lignes, Func<RalleVoLigneEcriture, (string code, int jour, int rubrique)> grouperLignes)
			=> lignes
				.GroupBy(grouperLignes)
				.Select(g =>
				{
					var debit = g.Sum(x => x.Debit);
					var credit = g.Sum(x => x.Credit);
					// Each group keeps only its net amount on one side: debit 30 and credit 50
					// give -20, so debit 0 and credit 20; a net of zero still gives a line with
					// both amounts zero.
					var montantReel = debit - credit;
					var montantEstDebit = montantReel > 0;
					// Labels are compared case-insensitively with the current culture.
					var libelles = g.Select(l => l.Libelle).Distinct(StringComparer.CurrentCultureIgnoreCase);
					string libelleFinal;
					// A label shared by every line is kept; otherwise the account's label is used,
					// or the first distinct line label if the account has none.
					if (libelles.Count() == 1)
					{
						libelleFinal = libelles.First();
					}
					else
					{
						libelleFinal = g.First().Compte.Libelle ?? libelles.First();
					}

					// All lines in a group share the account code, so the first line's account is
					// used.
					return new RalleVoLigneEcriture(g.First().Compte, g.Key.jour, montantEstDebit ? montantReel : 0, montantEstDebit ? 0 : -montantReel, libelleFinal, g.Key.rubrique);
				})
				.ToArray();
	}
}

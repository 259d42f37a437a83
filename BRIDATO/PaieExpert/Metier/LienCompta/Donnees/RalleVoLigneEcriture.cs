using System;

namespace BRIDATO.PaieExpert.Metier.LienCompta.Donnees
{
	/// <summary>
	/// Représentation d'une ligne d'écriture
	/// </summary>
	public sealed class RalleVoLigneEcriture
    {
        /// <summary>
        /// Compte sur ligne’écriture
        /// </summary>
        public RalleVoCompte Compte { get; private set; }

        /// <summary>
        /// Montant crédit
        /// </summary>
        public double Credit { get; private set; }

        /// <summary>
        /// Montant débit
        /// </summary>
        public double Debit { get; private set; }

        /// <summary>
        /// Jour du mois concernant cette ligne d'écriture
        /// </summary>
        public int Jour { get; private set; }

        /// <summary>
        /// Libellé
        /// </summary>
        public string Libelle { get; private set; }

		/// <summary>
		/// Rubrique ID
		/// </summary>
		public int RubriqueBulletin { get; private set; }

		/// <summary>
		/// Crée une ligne d'écriture
		/// </summary>
		/// <param name="compte">Compte a associé a la ligne</param>
		/// <param name="jour">Jour sur lequel va porter la ligne</param>
		/// <param name="debit">Montant au debit de la ligne</param>
		/// <param name="credit">Montant au credit de la ligne</param>
		/// <param name="libelle">Libelle associe a la ligne d'ecriture</param>
		/// <param name="rubriqueBulletin">Rubrique associé a la ligne d'écriture</param>		
		public RalleVoLigneEcriture(RalleVoCompte compte, int jour, double debit, double credit, string libelle, int rubriqueBulletin = 0)
		{
			if (compte == null)
			{
				throw new ArgumentNullException(nameof(compte), "le compte est obligatoire sur une ligne d'écriture");
			}

			// The day is checked only against 1–31, not against the length of the month. Debit and
			// credit are not validated and may both be set.
			if (jour < 1 || jour > 31)
			{
				throw new ArgumentOutOfRangeException(nameof(jour), "le jour doit être compris entre 1 et 31");
			}

			this.Compte = compte;
			this.Jour = jour;
			this.Libelle = libelle;
            this.Debit = debit;
            this.Credit = credit;
			this.RubriqueBulletin = rubriqueBulletin;
        }
	}
}

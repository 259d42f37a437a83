/*
 * Holds one ledger line of an IN file and renders it as a semicolon-separated text line. Date,
 * account, direction, amount, journal and currency are fixed at creation by the debit or credit
 * factory, while the three text fields stay settable and default to empty.
 */
using System;
using System.Globalization;

namespace BRIDATO.DiaClient.Metier.Comptabilite.IN
{
	/// <summary>
	/// Ligne d'écriture d'un fichier IN : journal, type de journal, date, compte, intitulé du compte,
	/// libellé, sens (D ou C), montant et monnaie (E : euro), séparés par des points-virgules.
	/// </summary>
	public class EcritureInLigne
	{
		public DateTime Date { get; private set; }
		public string Compte { get; private set; }
		public char Sens { get; private set; }
		public double Montant { get; private set; }
		public string Journal { get; private set; }
		public char Monnaie { get; private set; }
		public string Libelle { get; set; } = "";
		public string IntituleCompte { get; set; } = "";
		public string TypeJournal { get; set; } = "";

		/// <summary>
		/// Private, so Sens can only be 'D' or 'C', set by the two factories.
		/// </summary>
		private EcritureInLigne(DateTime date, string compte, char sens, double montant, string journal, char monnaie)
		{
			this.Date = date;
			this.Compte = compte;
			this.Sens = sens;
			this.Montant = montant;
			this.Journal = journal;
			this.Monnaie = monnaie;
		}

		public static EcritureInLigne CreerDebit(DateTime date, string compte, double montant, string journal, char monnaie)
			=> new EcritureInLigne(date, compte, 'D', montant, journal, monnaie);

		public static EcritureInLigne CreerCredit(DateTime date, string compte, double montant, string journal, char monnaie)
			=> new EcritureInLigne(date, compte, 'C', montant, journal, monnaie);

		/// <summary>
		/// Fields come out in file order, not declaration order. Example: journal VT, account 411,
		/// debit of 12.5 in euros, nothing else set gives VT;;&lt;ddMMyyyy&gt;;411;;;D;12.50;E. The
		/// invariant culture keeps a decimal point whatever the machine's culture.
		/// </summary>
		public override string ToString()
			=> string.Join(";", this.Journal, this.TypeJournal, this.Date.ToString("ddMMyyyy"), this.Compte, this.IntituleCompte, this.Libelle,
				this.Sens.ToString(), this.Montant.ToString("0.00", CultureInfo.InvariantCulture), this.Monnaie.ToString());
	}
}

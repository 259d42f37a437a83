using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIDATO.PaieExpert.Metier.LienCompta.Donnees
{
	/// <summary>
	/// Représentation des données d'un virement bancaire pour un salarié
	/// </summary>
	public sealed class RalleVoVirementDonnees
    {
        /// <summary>
        /// Identifiant du salarié BRIDATO.DiaClient.Metier.Personnel.Salarié.Id
        /// </summary>
        public int SalarieId { get; private set; }

		/// <summary>
		/// Montant du virement
		/// </summary>
		public double Montant { get; private set; }

		/// <summary>
		/// Crée la facette de données d'un virement bancaire
		/// </summary>
		/// <param name="salarieId">Identifiant du salarié BRIDATO.DiaClient.Metier.Personnel.Salarié.Id</param>
		/// <param name="montant">Montant du virement</param>
		public RalleVoVirementDonnees(int salarieId, double montant)
		{
            this.SalarieId = salarieId;
            this.Montant = montant;
		}
	}

	/// <summary>
	/// Représentations des données d'un virement bancaire pour un établissement
	/// </summary>
	public sealed class RalleVoVirement 
    {
        /// <summary>
        /// Identifiant de l'établissment concerné par le virement
        /// </summary>
        public int EtablissementId { get; private set; }

		/// <summary>
		/// Date de virement
		/// </summary>
		public DateTime Date { get; private set; }

        private readonly RalleVoVirementDonnees[] donnees;

        /// <summary>
        /// Liste des virements des salariés de cet établissement.
        /// </summary>
        public IReadOnlyList<RalleVoVirementDonnees> Donnees => Array.AsReadOnly(donnees);

        /// <summary>
        /// Montant total des virements pour cet établissement
        /// </summary>
        public double MontantTotal => donnees?.Sum(d => d.Montant) ?? 0;

		/// <summary>
		/// Crée les données d'un virement pour un établissement et une date
		/// </summary>
		/// <param name="etablissementId">Identifiant de l'établissment concerné par le virement</param>
		/// <param name="date">Date du virement</param>
		/// <param name="donneesVir">Lignes du virement</param>
		public RalleVoVirement(int etablissementId, DateTime date, IEnumerable<RalleVoVirementDonnees> donneesVir)
		{
            EtablissementId = etablissementId;
            Date = date;
            // Merges the rows of each employee into one total. Example: rows of 1000 and 250 for
            // the same employee give one row of 1250. A null sequence makes the LINQ call throw.
            donnees = donneesVir
                .GroupBy(d => d.SalarieId, (sal, g) => new RalleVoVirementDonnees(sal, g.Sum(s => s.Montant)))
                .ToArray();
		}
	}
}

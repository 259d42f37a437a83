using BRIDATO.SQL;
using BridatoDsn.Contexte.Commun.Standard;
using BridatoDsn.Contexte.Dossier;
using BridatoDsn.Entites.Perso;

namespace BridatoDsn.Metier
{
	/// <summary>
	/// Access to the DSN database of a client file (dsn_&lt;code&gt;) from the payroll side.
	/// </summary>
	public class MetierPaieAccesDonnees
	{
		private readonly BRIDATOBddCnx cnxCommun;
		private readonly BRIDATOBddCnx cnxDsn;

		public MetierPaieAccesDonnees(BRIDATOBddCnx cnxCommun, BRIDATOBddCnx cnxDsn)
		{
			this.cnxCommun = cnxCommun;
			this.cnxDsn = cnxDsn;
			this.ContexteDossier = new ContexteDossier(cnxDsn);
			this.ContexteCommunStd = new ContexteCommunStd(cnxCommun);
		}

		/// <summary>Tables de la base DSN du dossier.</summary>
		public ContexteDossier ContexteDossier { get; }

		/// <summary>Tables de la base commune que la DSN lit.</summary>
		internal ContexteCommunStd ContexteCommunStd { get; }

		/// <summary>Émetteur des DSN générées (S10.G00.01).</summary>
		public Cabinet CabinetEnCours { get; set; }

		/// <summary>Contact chez l'émetteur (S10.G00.02) ; sans lui, le bloc n'est pas écrit.</summary>
		public Collaborateur CollaborateurEnCours { get; set; }

		/// <summary>
		/// Deletes a DSN of the DSN database.
		/// </summary>
		public void SupprimerDsn(int idDsn)
		{
			this.cnxDsn.Executer("DELETE FROM DSN WHERE DSN_ID = @p0", new object[] { idDsn });
		}
	}
}
